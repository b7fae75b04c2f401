/*
 * xUnit tests of the NETXP controls. Each test builds a control, shows it on a Form, and drives it
 * through Raise, which calls the control's protected On* handlers by reflection in place of real
 * input. The tests check several behaviours: AutoTextBox keeps typed entries per header and
 * removes one on Delete; pane groups shift the groups below them; XPLink highlights and raises
 * clicks; SkinnedPanel stays transparent; XTimer stays uninitialized.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cylerio.NETXP.Components;
using Cylerio.NETXP.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cylerio.Tests
{
	public class NETXPTests
	{
		// Calls a protected On* handler, as a key press or a click on the control would.
		internal static void Raise(Control control, string handler, EventArgs e)
		{
			// The lookup is on typeof(Control) with the exact EventArgs type, so it finds the base
			// declaration; Invoke still dispatches to any override in the control's class.
			typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null)
				.Invoke(control, new object[] { e });
		}

		static Form Show(Control control)
		{
			Form form = new Form();
			form.Controls.Add(control);
			form.Show();
			// DoEvents processes the window messages pending after Show before the test goes on.
			Application.DoEvents();
			return form;
		}

		static object[] ItemsOf(ComboBox box)
		{
			object[] items = new object[box.Items.Count];
			box.Items.CopyTo(items, 0);
			return items;
		}

		static AutoTextBox ShowBox(string text)
		{
			AutoTextBox box = new AutoTextBox();
			box.AutoCompleteHeader = "AutoTextBoxTest";
			Show(box);
			// The text is set only after the box is shown on its form.
			box.Text = text;
			return box;
		}

		[Fact]
		public void AutoTextBoxRemembersTypedTextPerHeaderAndDeleteRemovesTheSelectedEntry()
		{
			// The entries for header AutoTextBoxTest are expected in this file; deleting it first
			// makes the list start empty.
			string list = Path.Combine(Application.StartupPath, "Temp/AutoTextBoxTest.xml");
			File.Delete(list);
			ShowBox("alpha").FindForm().Close();
			// Empty text is expected not to be stored: after three boxes close, the list holds
			// only alpha and beta.
			ShowBox("").FindForm().Close();
			ShowBox("beta").FindForm().Close();

			AutoTextBox box = ShowBox("");
			Assert.Equal(new object[] { "alpha", "beta" }, ItemsOf(box));

			box.SelectedIndex = 0;
			// With the first entry selected, a Delete key-up should remove it, and a new box with
			// the same header should load the list without it.
			Raise(box, "OnKeyUp", new KeyEventArgs(Keys.Delete));
			Assert.Equal(new object[] { "beta" }, ItemsOf(box));
			AutoTextBox other = ShowBox("");
			Assert.Equal(new object[] { "beta" }, ItemsOf(other));
			other.FindForm().Close();
			box.FindForm().Close();
			File.Delete(list);
		}

		[Fact]
		public void GroupsBelowFollowAGroupsChangeInHeight()
		{
			XPTaskPane pane = new XPTaskPane();
			XPTaskPaneGroup[] groups = new XPTaskPaneGroup[3];
			for (int i = 0; i < 3; i++)
			{
				groups[i] = new XPTaskPaneGroup();
				groups[i].Name = "group" + i;
				groups[i].SetBounds(0, i * 100, 150, 90);
				pane.Controls.Add(groups[i]);
			}
			Form form = Show(pane);

			// Groups start 100 apart with height 90. Group0 growing by 50 moves both groups below
			// it from 100 and 200 to 150 and 250. Group1 shrinking by 30 moves group2 to 220.
			// Group0 shrinking by 50 moves the others to 100 and 170.
			groups[0].Height = 140;
			Assert.Equal(new int[] { 0, 150, 250 }, new int[] { groups[0].Top, groups[1].Top, groups[2].Top });
			groups[1].Height = 60;
			Assert.Equal(new int[] { 0, 150, 220 }, new int[] { groups[0].Top, groups[1].Top, groups[2].Top });
			groups[0].Height = 90;
			Assert.Equal(new int[] { 0, 100, 170 }, new int[] { groups[0].Top, groups[1].Top, groups[2].Top });
			Assert.False(XPTaskPane.IsThemed);
			form.Close();
		}

		[Fact]
		public void XPLinkHighlightsOnHoverAndRaisesLinkClicked()
		{
			XPLink link = new XPLink();
			link.Text = "Open";
			link.HotColor = Color.Red;
			int clicks = 0;
			link.LinkClicked += delegate { clicks++; };
			Form form = Show(link);
			Label text = null;
			foreach (Control c in link.Controls)
				if (c.Text == "Open") text = (Label)c;

			// Mouse events go to the inner Label that shows the link text, found above by matching
			// its text.
			Raise(text, "OnMouseEnter", EventArgs.Empty);
			Assert.Equal(Color.Red, text.ForeColor);
			Assert.True(text.Font.Underline);
			Raise(text, "OnMouseLeave", EventArgs.Empty);
			Assert.Equal(link.ForeColor, text.ForeColor);
			Assert.False(text.Font.Underline);
			Raise(text, "OnClick", EventArgs.Empty);
			Assert.Equal(1, clicks);
			form.Close();
		}

		[Fact]
		public void SkinnedPanelPaintsPlainlyAndStaysTransparent()
		{
			SkinnedPanel panel = new SkinnedPanel();
			panel.BackColor = Color.Red;
			// Setting red is expected to leave BackColor Transparent, so the pixel at (5, 5)
			// should show the form's green.
			Assert.Equal(Color.Transparent, panel.BackColor);
			Form form = Show(panel);
			form.BackColor = Color.Green;
			Assert.False(panel.UseTheme);
			Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
			panel.DrawToBitmap(bitmap, new Rectangle(0, 0, panel.Width, panel.Height));
			Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
			form.Close();
		}

		[Fact]
		public void XTimerStaysUninitializedOffWindows()
		{
			// In the test environment Init is expected to leave XTimer uninitialized, so Begin
			// returns false and End returns 0.
			XTimer.Init();
			Assert.False(XTimer.Initialized);
			Assert.False(XTimer.Begin());
			Assert.Equal(0.0, XTimer.End());
		}
	}
}
