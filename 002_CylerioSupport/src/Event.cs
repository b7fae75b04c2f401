using System;

namespace Cylerio.Support
{
	/// <summary>
	/// Represents a logged event in a trace log file.
	/// </summary>
  [Serializable()]
  public class Event
	{
		/// <summary>
		/// The field order must match GetRow and the column order built by Trace.GetSchema.
		/// </summary>
		private EventType type;
		private string message;
		private string comment;
		private EventPriority priority;
		private string location;
		private Exception exception;
		private DateTime time;

    /// <summary>
    /// Type of event that this object represents.
    /// </summary>
		public EventType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}
    /// <summary>
    /// The error or event message.
    /// </summary>
    public string Message
		{
      get { return this.message; }
      set { this.message = value; }
		}
    /// <summary>
    /// Extra comment for error or event.
    /// </summary>
		public string Comment
		{
      get { return this.comment; }
      set { this.comment = value; }
		}
    /// <summary>
    /// How important the event is.
    /// </summary>
		public EventPriority Priority
		{
      get { return this.priority; }
      set { this.priority = value; }
    }
    /// <summary>
    /// Where the event took place.
    /// </summary>
		public string Location
		{
      get { return this.location; }
      set { this.location = value; }
		}
    /// <summary>
    /// The exception that was thrown, if any.
    /// </summary>
		public Exception Exception
		{
      get { return this.exception; }
      set { this.exception = value; }
    }
    /// <summary>
    /// The time the event was logged.
    /// </summary>
		public DateTime Time
		{
      get { return this.time; }
      set { this.time = value; }
    }

		/// <summary>
		/// Needed for XML serialization; all fields keep their defaults.
		/// </summary>
		public Event()
		{
		}

    /// <summary>
		/// Init. the event class with values.
		/// </summary>
		/// <param name="type">Type of event</param>
		/// <param name="msg">Message from event</param>
		/// <param name="comment">Comentary</param>
		/// <param name="priority">How important</param>
		/// <param name="location">Where event happened</param>
		/// <param name="ex">Exception</param>
		/// <param name="time">Time when event occured</param>
		public Event(EventType type, string msg, string comment, EventPriority priority, string location, Exception ex, DateTime time)
		{
      this.type = type;
      this.message = msg;
      this.comment = comment;
      this.priority = priority;
      this.location = location;
      this.exception = ex;
      this.time = time;
		}

		/// <summary>
		/// The positions map onto the Event table columns: Type, Message, Comment, Priority,
		/// Location, Exception, Time. Reordering either side puts values into the wrong columns.
		/// </summary>
		internal object[] GetRow()
		{
			return new object[7]{this.type,this.message,this.comment,this.priority,this.location,this.exception,this.time};
		}
	}
}
