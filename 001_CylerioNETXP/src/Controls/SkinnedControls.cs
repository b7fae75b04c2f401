/*
 * Two WinForms controls for themed UIs. SkinnedPanel checks UXTheme.IsAppThemed; when the app is
 * themed it paints the "TAB" theme background onto a raw device context through
 * UXTheme.DrawBackground, and for a partial repaint it limits the drawing to the deepest child
 * that wholly holds the clip area. When the app is not themed it falls back to normal panel
 * painting. XPLink combines two labels, an image strip docked left and a text label filling the
 * rest. Its text turns HotColor and underlined while hovered, and clicking the text raises
 * LinkClicked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Cylerio.NETXP.Wrappers;

namespace Cylerio.NETXP.Controls
{
	[ToolboxBitmap(typeof(SkinnedPanel), "SkinnedPanel.bmp")]
	public class SkinnedPanel : Panel
	{
		public SkinnedPanel()
		{
			BackColor = Color.Transparent;
		}

		[Browsable(false)]
		new public Image BackgroundImage
		{
			get
			{
				return base.BackgroundImage;
			}
		}

		[Browsable(false)]
		new public Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				// The assigned value is ignored; the stored color is always Transparent so the
				// themed background shows through.
				base.BackColor = Color.Transparent;
			}
		}

		public bool UseTheme
		{
			get
			{
				return UXTheme.IsAppThemed();
			}
		}
		
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if(UseTheme)
			{
				try
				{
					// The float clip bounds, in client coordinates, are truncated to ints before
					// being compared with Width and Height.
					int ox = (int)e.Graphics.VisibleClipBounds.Left;
					int oy = (int)e.Graphics.VisibleClipBounds.Top;
					int dx = (int)e.Graphics.VisibleClipBounds.Width;
					int dy = (int)e.Graphics.VisibleClipBounds.Height;
					// A clip smaller than the panel means only part is being repainted, so the
					// theme is drawn just for the child that wholly contains that area, or for the
					// area itself when no child does.
					if(ox != 0 || oy != 0 || dx != Width || dy != Height)
					{
						if(!PaintChildrenBackground(e.Graphics, this, new Rectangle(ox, oy, dx, dy), 0, 0))
							ThemedPaintBackground(e.Graphics, ox, oy, dx, dy, 0, 0);
					}
					else
					{
						// Full repaint: the theme is laid across the whole panel with no offset.
						ThemedPaintBackground(e.Graphics, 0, 0, Width, Height, 0, 0);
					}
				}
				catch(Exception)
				{
					
				}
			}
			else
			{
				base.OnPaintBackground(e);
			}
		}
		
		/// <summary>
		/// Repeats the themed fill from OnPaintBackground, then calls base.OnPaint so Paint
		/// handlers draw over the theme, not under it; exceptions from theming are swallowed here
		/// too.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if(UseTheme)
			{
				try
				{
					int ox = (int)e.Graphics.VisibleClipBounds.Left;
					int oy = (int)e.Graphics.VisibleClipBounds.Top;
					int dx = (int)e.Graphics.VisibleClipBounds.Width;
					int dy = (int)e.Graphics.VisibleClipBounds.Height;
					if(ox != 0 || oy != 0 || dx != Width || dy != Height)
					{
						if(!PaintChildrenBackground(e.Graphics, this, new Rectangle(ox, oy, dx, dy), 0, 0))
							ThemedPaintBackground(e.Graphics, ox, oy, dx, dy, 0, 0);
					}
					else
					{
						ThemedPaintBackground(e.Graphics, 0, 0, Width, Height, 0, 0);
					}
				}
				catch(Exception)
				{
					
				}
			}
			base.OnPaint(e);
		}

		/// <summary>
		/// Recursively finds the deepest control whose bounds wholly contain rect, given in the
		/// client coordinates of control, and paints the theme over that control's whole rectangle;
		/// ofx and ofy add up control's offset from the panel. Returns false when no child contains
		/// rect. Example: child at (10,20) sized 100x50, clip (15,25,5,5): the child contains it,
		/// recursion gets (5,5,5,5) with offset (10,20), and with no matching grandchild the theme
		/// is drawn over (10,20,100,50) with offset (0,0).
		/// </summary>
		private bool PaintChildrenBackground(Graphics graphics, Control control, Rectangle rect, int ofx, int ofy)
		{
			foreach(Control c in control.Controls)
			{
				Rectangle cr = new Rectangle(c.Location, c.Size);
				if(cr.Contains(rect))
				{
					// found parent
					Rectangle r = rect;
					r.Offset(-c.Left, -c.Top);
					if(PaintChildrenBackground(graphics, c, r, ofx + c.Left, ofy + c.Top))
						return true;
					
					ThemedPaintBackground(graphics, c.Left, c.Top, c.Width, c.Height, ofx, ofy);
					return true;
				}
			}
			return false;
		}
		
		/// <summary>
		/// Passes the panel's full Width by Height shifted by (-ofx,-ofy) and the ox, oy, dx, dy
		/// area, with fixed part and state numbers; the Graphics must not be used between GetHdc
		/// and ReleaseHdc.
		/// </summary>
		private void ThemedPaintBackground(Graphics graphics, int ox, int oy, int dx, int dy, int ofx, int ofy)
		{
			IntPtr hdc = graphics.GetHdc();
			UXTheme.DrawBackground("TAB", 10, 1, hdc, -ofx, -ofy, Width, Height, ox, oy, dx, dy);
			graphics.ReleaseHdc(hdc);
		}
		
	}

	[ToolboxBitmap(typeof(XPLink), "XPLink.bmp")]
	[DefaultEvent("LinkClicked")]
	public class XPLink : Control
	{
		/// <summary>
		/// Text color while hovered; starts as the system active caption color.
		/// </summary>
		private Color hotColor = SystemColors.ActiveCaption;

		#region Properties
		[Category("Appearance")]
		public Image Image
		{
			get
			{
				return picture.Image;
			}
			set
			{
				picture.Image = value;
			}
		}

		[Category("Appearance")]
		public Color HotColor
		{
			get
			{
				return hotColor;
			}
			set
			{
				hotColor = value;
			}
		}

		public event LinkLabelLinkClickedEventHandler LinkClicked;

		/// <summary>
		/// The text lives on the inner label; Refresh repaints it at once.
		/// </summary>
		public override string Text
		{
			get
			{
				return linkLabel.Text;
			}
			set
			{
				linkLabel.Text = value;
				linkLabel.Refresh();
			}
		}
		#endregion

		#region Construction and Destruction
		public XPLink()
			: base()
		{
			//Reduces Flicker
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.UserPaint, true);
			// Must run before UpdateColor below, which reads linkLabel's Font and would find no
			// label otherwise.
			InitializeComponent();
			ForeColor = SystemColors.HotTrack;
			UpdateColor(linkLabel);
		}

		/// <summary>
		/// linkLabel is added before picture, so picture sits lower in z-order and is docked first,
		/// taking its left strip before the Fill label gets the rest.
		/// </summary>
		private void InitializeComponent()
		{
			BackColor = Color.Transparent;

			picture = new Label();
			linkLabel = new Label();

			this.SuspendLayout();

			this.picture.BackColor = System.Drawing.Color.Transparent;
			this.picture.Location = new System.Drawing.Point(0, 0);
			this.picture.Name = "picture";
			this.picture.Size = new System.Drawing.Size(24, 16);
			this.picture.TabIndex = 0;
			this.picture.Text = "";
			this.picture.ImageAlign = ContentAlignment.MiddleLeft;
			this.picture.Dock = DockStyle.Left;
			this.picture.Visible = true;
			
			this.linkLabel.FlatStyle = FlatStyle.Standard;
			this.linkLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkLabel.BackColor = System.Drawing.Color.Transparent;
			this.linkLabel.Location = new System.Drawing.Point(24, 0);
			this.linkLabel.Name = "linkLabel";
			this.linkLabel.Size = new System.Drawing.Size(88, 16);
			this.linkLabel.TabIndex = 1;
			this.linkLabel.Dock = DockStyle.Fill;
			this.linkLabel.Visible = true;
			
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.linkLabel,
																		   this.picture});
			this.Size = new System.Drawing.Size(112, 16);
			this.ResumeLayout(false);
			
			this.linkLabel.MouseEnter += new EventHandler(linkLabel_MouseEnter);
			this.linkLabel.MouseLeave += new EventHandler(linkLabel_MouseLeave);
			this.linkLabel.Click += new EventHandler(linkLabel_Click);
			this.ResizeRedraw = true;
		}

		protected override void OnResize(EventArgs e)
		{
			// Sizes the image strip to the image width plus 8 pixels, e.g. a 16-pixel icon gives
			// 24, the initial width; with no image the strip keeps its width.
			if(picture.Image != null)
			{
				picture.Width = picture.Image.Width + 8;
			}
			
			base.OnResize (e);

		}


		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Hover look: HotColor and an underlined copy of the label's font; a new Font is created
		/// on each call.
		/// </summary>
		internal void UpdateMouseOverHoverColor(Label l)
		{
			l.ForeColor = HotColor;
			l.Font = new Font(l.Font, FontStyle.Underline);
		}

		/// <summary>
		/// Resting look that undoes the hover style: the control's ForeColor and a regular copy of
		/// the font.
		/// </summary>
		internal void UpdateColor(Label l)
		{
			l.ForeColor = ForeColor;
			l.Font = new Font(l.Font, FontStyle.Regular);
		}
		#endregion

		#region Event Handlers
		private void linkLabel_MouseEnter(Object sender, EventArgs e)
		{
			UpdateMouseOverHoverColor(linkLabel);
			linkLabel.Refresh();
		}

		private void linkLabel_MouseLeave(Object sender, EventArgs e)
		{
			UpdateColor(linkLabel);
			linkLabel.Refresh();
		}

		private void linkLabel_Click(Object sender, EventArgs e)
		{
			// Handlers receive the inner label as sender, not the XPLink, and event args with no
			// link.
			if(LinkClicked != null)
			{
				LinkClicked(sender, new LinkLabelLinkClickedEventArgs(null));
			}
		}
		#endregion

		#region Inner Variables
		private Label picture;
		internal Label linkLabel;
		#endregion
	}
}
