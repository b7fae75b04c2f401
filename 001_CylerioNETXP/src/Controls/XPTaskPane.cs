/*
 * A scrolling, double-buffered container for XPTaskPaneGroup controls that paints a plain
 * BackColor background. GroupMoved lets a group that changed size push the groups below it by the
 * same amount. IsThemed reports whether visual styles are in effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cylerio.NETXP.Wrappers;
using System.Security.Permissions;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace Cylerio.NETXP.Controls
{
	[ToolboxBitmap(typeof(XPTaskPane), "XPTaskPane.bmp")]
	public sealed class XPTaskPane : ContainerControl
	{
		[DllImport("uxtheme.dll")]
		private static extern uint IsThemeActive();
		[DllImport("uxtheme.dll")]
		private static extern uint IsAppThemed();
		[DllImport("uxtheme.dll")]
		private static extern uint GetThemeAppProperties();
		[DllImport("uxtheme.dll")]
		private static extern IntPtr OpenThemeData(IntPtr hWnd, [MarshalAs(UnmanagedType.LPTStr)] string classList);
		[DllImport("uxtheme.dll")]
		private static extern void CloseThemeData(IntPtr hTheme);
		
		/// <summary>
		/// True only on Win32NT at version 5.1.2462 or later, when uxtheme reports a theme active
		/// and the app themed, the app properties have bit value 2 set, and
		/// ImageHelper.Version.Major is at least 6.
		/// </summary>
		public static bool IsThemed
		{
			get
			{
				PlatformID p = Environment.OSVersion.Platform;
				Version v = Environment.OSVersion.Version;
				Version vReqd = new Version(5, 1, 2462, 0);
				bool osSupportsThemes = (v >= vReqd) && (p == PlatformID.Win32NT);
				bool bIsThemeActive = false;

				if(osSupportsThemes)
				{
					if((IsThemeActive() == 1) && 
						(IsAppThemed() == 1) && 
						((GetThemeAppProperties() & 2) != 0) &&
						ImageHelper.Version.Major >= 6)
						bIsThemeActive = true;
				}
				return bIsThemeActive;
			}
		}

		/// <summary>
		/// Shifts by delta each child whose exact type is XPTaskPaneGroup, whose Name differs from
		/// name and whose Top is greater than top, setting moving around the change. Example: delta
		/// 40, top 100: a group at 150 moves to 190, one at 80 stays. An exception from one control
		/// is swallowed and the loop goes on.
		/// </summary>
		public void GroupMoved(string name, int delta, int top)
		{
			foreach(Control c in Controls)
			{
				try
				{
					if(c.GetType().Equals(typeof(XPTaskPaneGroup)) &&
						!((XPTaskPaneGroup)c).Name.Equals(name) &&
						((XPTaskPaneGroup)c).Top > top)
					{
						((XPTaskPaneGroup)c).moving = true;
						((XPTaskPaneGroup)c).Top += delta;
						((XPTaskPaneGroup)c).moving = false;
					}
				}
				catch(Exception)
				{
				}
			}
		}
		
		public XPTaskPane()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ContainerControl, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			
			SuspendLayout();
			AutoScroll = true;
			Name = "XPTaskPane";
			Size = new System.Drawing.Size(168, 408);
			// Zero padding lets docked groups reach the pane edges.
			DockPadding.All = 0;
			DockPadding.Top = 0;
			ResizeRedraw = true;
			ResumeLayout(false);
		}

		/// <summary>
		/// Fills only the clip rectangle with BackColor, so areas not exposed are left alone;
		/// errors are swallowed.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			try
			{
				Graphics graphics = e.Graphics;
				graphics.InterpolationMode = InterpolationMode.NearestNeighbor;
				graphics.SmoothingMode = SmoothingMode.None;
				SolidBrush sbNoBorder = new SolidBrush(BackColor);
				graphics.FillRectangle(sbNoBorder, e.ClipRectangle);
				sbNoBorder.Dispose();
			}
			catch(Exception)
			{}
		}
		

		protected override void OnPaint(PaintEventArgs e)
		{
			// Calling the base class OnPaint
			base.OnPaint(e);

		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
