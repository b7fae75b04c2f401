using System;

namespace Cylerio.Support
{
  /// <summary>
  /// How important a logged event is.
  /// </summary>
  [Serializable()]
  public enum EventPriority
  {
    /// <summary>
    /// The numbers are stored in the log, so keep them fixed.
    /// </summary>
    Low = 0,
    Medium = 1,
    Severe = 2,
    Fatal = 3,
  }
}
