namespace Cylerio.NETXP.Wrappers
{
	using System;
	using System.Runtime.InteropServices;

	///<summary>Wrappers for kernel32 functions.</summary>
	public class Win32
	{
		private Win32()
		{
		}

		///<summary>Gets the frequency of the high-resolution counter. Returns 1 on success.</summary>
		[DllImport("kernel32.dll")]
		public static extern int QueryPerformanceFrequency(ref long frequency);

		///<summary>Gets the current value of the high-resolution counter. Returns 1 on success.</summary>
		[DllImport("kernel32.dll")]
		public static extern int QueryPerformanceCounter(ref long count);
	}
}
