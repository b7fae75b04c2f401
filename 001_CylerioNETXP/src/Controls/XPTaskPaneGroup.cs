using System;
using System.Windows.Forms;

namespace Cylerio.NETXP.Controls
{
	///<summary>A group of controls in an XPTaskPane; the groups below it follow its changes in height.</summary>
	public class XPTaskPaneGroup : Panel
	{
		/// <summary>
		/// True while the pane moves this group, so the move is not reported back.
		/// </summary>
		internal bool moving = false;
		private int lastHeight;

		///<summary>Initializes a new instance of the XPTaskPaneGroup class.</summary>
		public XPTaskPaneGroup()
		{
			lastHeight = Height;
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			int delta = Height - lastHeight;
			lastHeight = Height;
			XPTaskPane pane = Parent as XPTaskPane;
			if (!moving && delta != 0 && pane != null)
				pane.GroupMoved(Name, delta, Top);
		}
	}
}
