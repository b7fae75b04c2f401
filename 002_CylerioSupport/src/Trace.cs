using System;
using System.IO;
using System.Data;
using System.Web;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text;

namespace Cylerio.Support
{
  /// <summary>
  /// Trace object for logging errors, etc.
  /// </summary>
  public class Trace
	{
    /// <summary>
    /// Dataset used by trace object to store trace log in.
    /// </summary>
    public static DataSet TraceLog;
    static bool Inited = false;

		/// <summary>
		/// Every column maps to an XML attribute, so each event is one element like the ones
		/// SaveAppend writes by hand.
		/// </summary>
		internal static DataSet GetSchema()
		{
			//Define DataSet
			DataSet LogSet = new DataSet("TraceLog");

			//Add Event Table
			LogSet.Tables.Add("Event");
			// Type.GetType by name with no assembly finds these enums only from this assembly.
			DataColumn col = new DataColumn("Type",System.Type.GetType("Cylerio.Support.EventType"));
			col.ColumnMapping = MappingType.Attribute;
			LogSet.Tables[0].Columns.Add(col);
			col = new DataColumn("Message",System.Type.GetType("System.String"));
			col.ColumnMapping = MappingType.Attribute;
			LogSet.Tables[0].Columns.Add(col);
			col = new DataColumn("Comment",System.Type.GetType("System.String"));
			col.ColumnMapping = MappingType.Attribute;
			LogSet.Tables[0].Columns.Add(col);
			col = new DataColumn("Priority",System.Type.GetType("Cylerio.Support.EventPriority"));
			col.ColumnMapping = MappingType.Attribute;
			LogSet.Tables[0].Columns.Add(col);
			col = new DataColumn("Location",System.Type.GetType("System.String"));
			col.ColumnMapping = MappingType.Attribute;
			LogSet.Tables[0].Columns.Add(col);
			col = new DataColumn("Exception",System.Type.GetType("System.String"));
			col.ColumnMapping = MappingType.Attribute;
			LogSet.Tables[0].Columns.Add(col);
			col = new DataColumn("Time",System.Type.GetType("System.DateTime"));
			col.ColumnMapping = MappingType.Attribute;
			LogSet.Tables[0].Columns.Add(col);

			return LogSet;
		}

    /// <summary>
    /// Initializes (and starts) the trace log.
    /// </summary>
    public static void Init()
		{
			//Check if it is already activated
			if(!Inited)
			{
				//DataSet init
				TraceLog = Trace.GetSchema();

				//Activation event
				Event event1;
				// Frame 0 is Init itself, so the location names this method, not its caller.
				string location = (new StackTrace(true)).GetFrame(0).ToString();
				event1 = new Event(EventType.General,"Beginning Trace Log",System.Windows.Forms.Application.ProductName,EventPriority.Low,location,null,System.DateTime.Now);
				TraceLog.Tables[0].Rows.Add(event1.GetRow());
				event1 = new Event(EventType.General,"OS Version", System.Environment.OSVersion.ToString(),EventPriority.Low,location,null,System.DateTime.Now);
				TraceLog.Tables[0].Rows.Add(event1.GetRow());
				event1 = new Event(EventType.General,"Application Version",System.Windows.Forms.Application.ProductVersion,EventPriority.Low,location,null,System.DateTime.Now);
				TraceLog.Tables[0].Rows.Add(event1.GetRow());
				// Writes the full file with its schema; SaveAppend depends on this file and its
				// closing tag already being there.
				Save();
				
				// It is set only after the first save, so a second call adds no more start rows.
				Inited = true;
			}
		}

    /// <summary>
    /// Ends the trace log.
    /// </summary>
    public static void End()
		{
			//Deactivation event
			Event event1;
			string location = (new StackTrace(true)).GetFrame(0).ToString();
			event1 = new Event(EventType.General,"End of Log","End",EventPriority.Low,location,null,System.DateTime.Now);
			// Throws if Init or Load has never run, because TraceLog is still null.
			TraceLog.Tables[0].Rows.Add(event1.GetRow());
			Save();
		}

    /// <summary>
    /// Logs an event.
    /// </summary>
    /// <param name="strace">Stracktrace of location of logged event.  Automatically appended by trace methods.</param>
    /// <param name="type">Type of event.</param>
    /// <param name="msg">Event message</param>
    /// <param name="comment">Event comment</param>
    /// <param name="priority">Event priority</param>
    /// <param name="ex">Event exception, if none exists set to null</param>
		public static void Add(string strace, EventType type, string msg, string comment, EventPriority priority, Exception ex)
		{
			// Logging before Init or Load is silently dropped.
			if (TraceLog == null)
				return;

			//Add to DataSet (and save if Auto-Saving)
			Event event1 = new Event(type,msg,comment,priority,strace,ex,System.DateTime.Now);
			DataRow row = TraceLog.Tables[0].Rows.Add(event1.GetRow());
      // Only the new row goes to disk; the in-memory DataSet keeps every row.
      SaveAppend(row);
		}

    /// <summary>
    /// Adds a trace event.
    /// </summary>
    /// <param name="st">Stacktrace of location of event.</param>
		public static void Strace(StackTrace st)
		{
      // The frame is kept in the shared static field, and the Add* helpers below pass it as their
      // location until the next call.
      LastLocation = st.GetFrame(0).ToString();
      Add(LastLocation, EventType.General, "Trace Event", "", EventPriority.Low, null);
		}

    /// <summary>
    /// Adds a general event.
    /// </summary>
    /// <param name="message">Message of event.</param>
    /// <param name="comment">Comment of event.</param>
    public static void AddGeneral(string message, string comment)
		{
			// The location is the last value recorded by Strace, or null if Strace was never
			// called.
			Add(LastLocation, EventType.General,message,comment,EventPriority.Low,null);
		}

    /// <summary>
    /// Logs a user action
    /// </summary>
    /// <param name="action">The action taken.</param>
    /// <param name="parameters">The parameters associated with the action taken.</param>
		public static void AddUserAction(string action, string parameters)
		{
			Add( LastLocation, EventType.UserAction,action,parameters,EventPriority.Low,null);
		}

    /// <summary>
    /// Logs an exception.
    /// </summary>
    /// <param name="ex"></param>
		public static void AddException(Exception ex)
		{
			// Exceptions are always logged as Fatal, and the full log is rewritten after the
			// append.
			Add(ex.StackTrace,EventType.Exception,ex.Message,ex.Source,EventPriority.Fatal,ex);
      Save();
		}

    /// <summary>
    /// Logs an assignment made by the code.
    /// </summary>
    /// <param name="variable">Variable name</param>
    /// <param name="value">Variable value</param>
		public static void AddAssign(string variable, object value)
		{
			// A null value is logged as "".
			Add(LastLocation,EventType.Assign,variable,Convert.ToString(value),EventPriority.Low,null);
		}

    /// <summary>
    /// Logs a loop event.
    /// </summary>
    /// <param name="condition">Loop condition.</param>
		public static void AddLoop(string condition)
		{
			Add(LastLocation,EventType.Condition,"Loop",condition,EventPriority.Low,null);
		}

    /// <summary>
    /// Logs a function call event.
    /// </summary>
    /// <param name="function">Function being called.</param>
    /// <param name="parameters">The values passed to the function.</param>
    /// <example>Trace.AddCall("GetCust","id",id.ToString(),"Line "+Line.ToString());</example>
		public static void AddCall(string function, params string[] parameters)
		{
			// For "id" and "5" this gives "id,5". An empty or null list gives "".
			string param_string="";
			if(parameters!=null) 
			{
				foreach(string s in parameters)
				{
					param_string+=s+",";
				}
			}
			if(param_string.Length>0)
				param_string = param_string.Remove(param_string.Length-1,1);

			Add(LastLocation,EventType.Call,function,param_string,EventPriority.Low,null);
		}

    /// <summary>
    /// Logs an error.
    /// </summary>
    /// <param name="message">Error message.</param>
    /// <param name="comment">Error comment.</param>
    /// <param name="priority">Error priority.</param>
		public static void AddError(string message, string comment, EventPriority priority)
		{
			Add(LastLocation,EventType.Error,message,comment,priority,null);
      Save();
		}

    /// <summary>
    /// Logs a condition event, like an if statement.
    /// </summary>
    /// <param name="condition">Condition set.</param>
    /// <param name="result">Result of condition.</param>
    /// <example>Trace.AddCondition("if(i==298)",true);</example>
		public static void AddCondition(string condition, bool result)
		{
			Add(LastLocation,EventType.Condition,condition,result.ToString(),EventPriority.Low,null);
		}

    /// <summary>
    /// Clears the trace log.
    /// </summary>
    public static void Clear()
		{
			// Only memory is cleared; the file on disk is kept until the next Save.
			TraceLog.Clear();
		}

    /// <summary>
    /// Save the current trace log (in memory) to file.
    /// </summary>
    public static void Save()
		{
			try
			{
				// The file is fixed as Trace.logx in the program folder. Failures are shown to the
				// user, not thrown.
				TraceLog.WriteXml(Application.StartupPath+@"\Trace.logx", XmlWriteMode.WriteSchema);
			}
			catch(Exception)
			{
				MessageBox.Show("Error writing trace log!");
			}
		}

    /// <summary>
    /// Appends a trace event to the trace log, instead of saving the entire memory log, used for better performance.
    /// </summary>
    /// <param name="r">A DataRow object representing the event.  Can be created with the Event.GetRow() method.</param>
    public static void SaveAppend(DataRow r)
		{
			try
			{
				//Open trace log
				string logpath = Application.StartupPath+@"\Trace.logx";
				StreamReader sr = new StreamReader(logpath);
				string temp = sr.ReadToEnd();
				sr.Close();
			
				// Each new element goes straight before the root closing tag. If that tag is
				// missing, IndexOf returns -1, Insert throws, and the catch below drops the event.
				int FLoc = temp.IndexOf("</TraceLog>");
				// &, <, > and " are escaped. The Exception attribute is written only when it has
				// text.
				if(r["Exception"].ToString().Length > 0)
          temp = temp.Insert(FLoc,"  <Event Type=\"" + r["Type"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;")+"\" Message=\"" + r["Message"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Comment=\"" + r["Comment"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Priority=\"" + r["Priority"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Location=\"" + r["Location"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Time=\"" + DateTime.Parse(r["Time"].ToString()).ToString("s") + "\" Exception=\"" + r["Exception"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" />" + Environment.NewLine);
				else
          temp = temp.Insert(FLoc, "  <Event Type=\"" + r["Type"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Message=\"" + r["Message"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Comment=\"" + r["Comment"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Priority=\"" + r["Priority"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Location=\"" + r["Location"].ToString().Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;") + "\" Time=\"" + DateTime.Parse(r["Time"].ToString()).ToString("s") + "\" />" + Environment.NewLine);

				//Save to file
				byte[] buf = Encoding.UTF8.GetBytes(temp);
        // FileMode.Create truncates the file, so buf has to hold the whole log.
        FileStream fs = new FileStream(logpath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Write, 4096);
        fs.Write(buf, 0, buf.Length);
        fs.Close();
      }
			catch(Exception)
			{
			}
		}

    /// <summary>
    /// Loads a saved trace log into memory into the internal trace log dataset.
    /// </summary>
    /// <returns></returns>
		public static bool Load()
		{
			try
			{
				if (TraceLog == null)
					TraceLog = GetSchema();

				// With no file, Init starts a new log and false is returned.
				if(File.Exists(Application.StartupPath+@"\Trace.logx"))
				{
					// The events are read into a copy of the columns that GetSchema built, ignoring the
					// schema that Save wrote, so an unreadable file leaves the log in memory as it was.
					DataSet read = TraceLog.Clone();
					read.ReadXml(Application.StartupPath+@"\Trace.logx",XmlReadMode.IgnoreSchema);
					TraceLog.Clear();
					TraceLog.Merge(read);
					return true;
				}
        else
				{
					Init();
				}
			}
			catch (Exception)
			{
			}

			return false;
		}

    static string LastLocation;
	}
}
