namespace Cylerio.NETXP.Wrappers
{
	using System;
	using System.Runtime.InteropServices;

	///<summary>Wrappers for the visual styles functions of uxtheme.</summary>
	public class UXTheme
	{
		[StructLayout(LayoutKind.Sequential)]
		private struct RECT
		{
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;

			public RECT(int x, int y, int width, int height)
			{
				Left = x;
				Top = y;
				Right = x + width;
				Bottom = y + height;
			}
		}

		[DllImport("uxtheme.dll", EntryPoint="IsAppThemed")]
		private static extern bool IsAppThemedNative();
		[DllImport("uxtheme.dll", CharSet=CharSet.Unicode)]
		private static extern IntPtr OpenThemeData(IntPtr hWnd, string classList);
		[DllImport("uxtheme.dll")]
		private static extern int CloseThemeData(IntPtr hTheme);
		[DllImport("uxtheme.dll")]
		private static extern int DrawThemeBackground(IntPtr hTheme, IntPtr hdc, int partId, int stateId, ref RECT rect, ref RECT clipRect);

		private UXTheme()
		{
		}

		///<summary>Returns if the application is drawn with visual styles; always false off Windows NT.</summary>
		public static bool IsAppThemed()
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				return false;
			return IsAppThemedNative();
		}

		///<summary>Draws a part of the theme class list in the given rectangle, limited to the clip rectangle.</summary>
		public static void DrawBackground(string classList, int part, int state, IntPtr hdc, int x, int y, int width, int height, int clipX, int clipY, int clipWidth, int clipHeight)
		{
			IntPtr theme = OpenThemeData(IntPtr.Zero, classList);
			if (theme == IntPtr.Zero) return;
			RECT rect = new RECT(x, y, width, height);
			RECT clip = new RECT(clipX, clipY, clipWidth, clipHeight);
			DrawThemeBackground(theme, hdc, part, state, ref rect, ref clip);
			CloseThemeData(theme);
		}
	}
}
