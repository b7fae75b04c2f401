/*
 * Reads the version of comctl32 by passing a DLLVERSIONINFO to its exported DllGetVersion. It
 * returns major, minor and build as a Version with revision 0.
 */
namespace Cylerio.NETXP.Wrappers
{
	using System;
	using System.Runtime.InteropServices;

	///<summary>Information on the common controls library.</summary>
	public class ImageHelper
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct DLLVERSIONINFO
		{
			public int cbSize;
			public int dwMajorVersion;
			public int dwMinorVersion;
			public int dwBuildNumber;
			public int dwPlatformID;
		}

		[DllImport("comctl32.dll")]
		private static extern int DllGetVersion(ref DLLVERSIONINFO pdvi);

		private ImageHelper()
		{
		}

		///<summary>Returns the version of the common controls library (comctl32).</summary>
		public static Version Version
		{
			get
			{
				DLLVERSIONINFO info = new DLLVERSIONINFO();
				// cbSize must hold the size of the structure, five ints or 20 bytes, before the
				// call.
				info.cbSize = Marshal.SizeOf(typeof(DLLVERSIONINFO));
				DllGetVersion(ref info);
				return new Version(info.dwMajorVersion, info.dwMinorVersion, info.dwBuildNumber, 0);
			}
		}
	}
}
