using System;

namespace Cylerio.Support
{
  /// <summary>
  /// Kind of a logged event.
  /// </summary>
  [Serializable()]
  public enum EventType
  {
    /// <summary>
    /// The numbers are stored in the log, so keep them fixed.
    /// </summary>
    Assign = 0,
    Call = 1,
    Error = 2,
    Condition = 3,
    General = 4,
    UserAction = 5,
    Exception = 6,
  }
}
