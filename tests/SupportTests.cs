/*
 * Tests of Cylerio.Support. They cover the XML trace log written by Trace and read back by
 * Trace.Load, StringCollection's numbering of items and its Changed event, and
 * Parameter.Describe's formatting. The alias makes Trace mean the Support class rather than
 * System.Diagnostics.Trace.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Cylerio.Support;
using Xunit;
using Trace = Cylerio.Support.Trace;

namespace Cylerio.Tests
{
	public class SupportTests
	{
		[Fact]
		public void TraceWritesEveryEventToTheLogAndLoadReadsThemBack()
		{
			string log = Path.Combine(Application.StartupPath, "Trace.logx");
			File.Delete(log);
			// The exception is thrown and caught so that it carries a real stack trace when
			// logged.
			InvalidOperationException thrown = null;
			try
			{
				throw new InvalidOperationException("boom");
			}
			catch (InvalidOperationException ex)
			{
				thrown = ex;
			}

			Trace.Init();
			Trace.Strace(new StackTrace(true));
			Trace.AddGeneral("say \"hi\" & go", "comment");
			// Loading the file before End checks that the log is already well-formed XML, with the
			// quote and ampersand in the message escaped.
			new XmlDocument().Load(log);
			Trace.AddCall("Call", "id", "5");
			Trace.AddAssign("x", null);
			Trace.AddException(thrown);
			Trace.AddError("error", "failed", EventPriority.Severe);
			Trace.End();

			// Init is expected to write the first three events, Strace the "Trace Event", and End
			// the last one, giving ten in this order.
			string[] expected = { "Beginning Trace Log", "OS Version", "Application Version", "Trace Event",
				"say \"hi\" & go", "Call", "x", "boom", "error", "End of Log" };
			XmlDocument doc = new XmlDocument();
			doc.Load(log);
			XmlNodeList events = doc.SelectNodes("/TraceLog/Event");
			Assert.Equal(expected.Length, events.Count);
			for (int i = 0; i < expected.Length; i++)
				Assert.Equal(expected[i], events[i].Attributes["Message"].Value);
			// Index 5 is the AddCall event; its two extra arguments are expected to be joined with
			// a comma in Comment.
			Assert.Equal("id,5", events[5].Attributes["Comment"].Value);
			Assert.Contains("System.InvalidOperationException: boom", events[7].Attributes["Exception"].Value);

			Trace.TraceLog = null;
			Assert.True(Trace.Load());
			Assert.Equal(expected.Length, Trace.TraceLog.Tables[0].Rows.Count);
			for (int i = 0; i < expected.Length; i++)
				Assert.Equal(expected[i], Trace.TraceLog.Tables[0].Rows[i]["Message"]);
			// Index 8 is the AddError event; its priority is expected to be stored as the enum's
			// integer value.
			Assert.Equal((int)EventPriority.Severe, Convert.ToInt32(Trace.TraceLog.Tables[0].Rows[8]["Priority"]));

			// A file that is not XML should make Load return false and leave the table loaded
			// before in place.
			File.WriteAllText(log, "not a log");
			Assert.False(Trace.Load());
			Assert.Equal(expected.Length, Trace.TraceLog.Tables[0].Rows.Count);
			File.Delete(log);
		}

		[Fact]
		public void StringCollectionNumbersItemsFindsThemByIDAndReportsChanges()
		{
			StringCollection list = new StringCollection();
			int changes = 0;
			list.Changed += delegate { changes++; };
			StringItem first = new StringItem();
			StringItem numbered = new StringItem();
			numbered.ID = 10;
			StringItem next = new StringItem();
			list.Add(first);
			list.Add(numbered);
			list.Add(next);

			// An item without an ID is expected to get 0, while the item set to 10 keeps it. The
			// item added next gets one past the highest, 11.
			Assert.Equal(0, first.ID);
			Assert.Equal(11, next.ID);
			Assert.Same(numbered, list.Get(10));
			Assert.Null(list.Get(5));
			Assert.True(changes > 0);
			changes = 0;
			next.Text = new string[] { "text" };
			// Setting Text should raise Changed once, and ToString should give the ID, a colon,
			// then the text.
			Assert.Equal(1, changes);
			Assert.Equal("11: text", next.ToString());
		}

		[Fact]
		public void ParameterDescribesNameAndValue()
		{
			Assert.Equal("x=5", Parameter.Describe("x", 5));
			Assert.Equal("x=", Parameter.Describe("x", null));
		}
	}
}
