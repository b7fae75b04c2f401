namespace Cylerio.NETXP.Components
{
	using System;
	using System.Diagnostics;
	using Cylerio.NETXP.Wrappers;
	
	///<summary>A high-resolution stopwatch class.</summary>
	public class XTimer
	{
		/// <summary>
		/// Counter ticks per second; stays 0 until Init succeeds, so End guards on initialized
		/// before dividing by it.
		/// </summary>
		private static long frequency;
		private static long begintime;
		private static bool initialized;

		///<summary>Returns the frequency of the HW counter.</summary>
		public static long Frequency { get { return frequency; } }
		///<summary>Returns the begin time.</summary>
		public static long BeginTime { get { return begintime; } }
		///<summary>Returns if XTimer is initialized and usable.</summary>
		public static bool Initialized { get { return initialized; } }
		///<summary>Initializes XTimer for use.</summary>
		public static void Init()
		{
			// On any other platform initialized stays false, and Begin and End then return false
			// and 0.
			if (Environment.OSVersion.Platform ==  PlatformID.Win32NT || // use Win32 functions :-)
					 Environment.OSVersion.Platform == PlatformID.Win32Windows)
				initialized = Win32.QueryPerformanceFrequency(ref frequency) == 1;
		}

		///<summary>Begins the timer and records the time that it began at.</summary>
		public static bool Begin()
		{
			if (!initialized) return false;
			// Raised priority lasts until End restores Normal; a Begin without a matching End
			// leaves the process at High.
			Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
			return Win32.QueryPerformanceCounter(ref begintime) == 1;	 // record begin
		}

		///<summary>Ends the timer and records the time that it ended at.</summary>
		///<returns>Ellapsed time in floating-point microseconds. Returns 0 on error.</returns>
		public static double End()
		{
			if (!initialized) return 0.0;
			long time = 0;
			// The return value is ignored here, so a failed query yields a negative difference
			// rather than 0.
			Win32.QueryPerformanceCounter(ref time);
			Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Normal;
			// Ticks to microseconds: 3,000 ticks at 1,000,000 Hz gives 3000.0.
			return ((time-begintime)*1000000.0)/frequency;
		}
	}
}
