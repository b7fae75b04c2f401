namespace Cylerio.Support
{
  /// <summary>
  /// Used to show variable name and value in a trace log.
  /// </summary>
  public class Parameter
	{
    /// <summary>
    /// Converts a variable name and value to a string description.
    /// </summary>
    /// <param name="paramname">Name of the variable.</param>
    /// <param name="paramvalue">Value of the variable.</param>
    /// <returns></returns>
    public static string Describe(string paramname, object paramvalue)
		{
      // With "x" and 5 the result is "x=5"; a null paramvalue gives "x=".
      return paramname + "=" + paramvalue;
		}

		public Parameter()
		{
		}
	}
}
