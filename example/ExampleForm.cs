/*
 * Builds a form with a task pane of two link groups on the left, and an AutoTextBox and a
 * SkinnedPanel on the right. Every link records a user action through Trace. The first link of the
 * first group toggles that group's height, and the first link of the second group calls
 * Updates.Check. Main turns on visual styles and calls Trace.Init before Application.Run. It calls
 * Trace.End after Run returns, once the form is closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cylerio.NETXP.Controls;
using Cylerio.Support;

namespace Cylerio.Example
{
	///<summary>A short example of the two libraries: a task pane of links, an AutoTextBox and a SkinnedPanel.</summary>
	public class ExampleForm : Form
	{
		private const int ProductID = 1;
		private const string ProductVersion = "1.0.0";
		private XPTaskPaneGroup tasks;
		private int expandedHeight;

		///<summary>Initializes the example's form.</summary>
		public ExampleForm()
		{
			Text = "Cylerio example";
			ClientSize = new Size(440, 240);

			XPTaskPane pane = new XPTaskPane();
			pane.Dock = DockStyle.Left;
			pane.BackColor = Color.LightSteelBlue;
			tasks = AddGroup(pane, "tasks", 8, new string[] { "Collapse or expand", "Open", "Save" });
			// The height right after creation is kept so the toggle can tell expanded from
			// collapsed; for three links it is 8 + 3 * 20 = 68.
			expandedHeight = tasks.Height;
			// The help group starts 8 pixels below the tasks group: tasks.Bottom is 8 + 68 = 76,
			// so help's top is 84.
			XPTaskPaneGroup help = AddGroup(pane, "help", tasks.Bottom + 8, new string[] { "Check for updates" });
			((XPLink)tasks.Controls[0]).LinkClicked += new LinkLabelLinkClickedEventHandler(collapse_LinkClicked);
			((XPLink)help.Controls[0]).LinkClicked += new LinkLabelLinkClickedEventHandler(updates_LinkClicked);

			AutoTextBox search = new AutoTextBox();
			search.AutoCompleteHeader = "ExampleSearch";
			search.SetBounds(184, 16, 240, 24);

			SkinnedPanel panel = new SkinnedPanel();
			panel.SetBounds(184, 56, 240, 160);
			Label note = new Label();
			note.Text = "A SkinnedPanel: the themed tab background on Windows, plain elsewhere.";
			note.SetBounds(8, 8, 224, 48);
			panel.Controls.Add(note);

			Controls.AddRange(new Control[] { search, panel, pane });
		}

		/// <summary>
		/// Each link gets link_LinkClicked here, so the handlers the constructor adds afterwards
		/// run after the trace call.
		/// </summary>
		private XPTaskPaneGroup AddGroup(XPTaskPane pane, string name, int top, string[] links)
		{
			XPTaskPaneGroup group = new XPTaskPaneGroup();
			group.Name = name;
			group.BackColor = Color.White;
			// Height is 8 plus 20 per link. The last link, at 4 + (n - 1) * 20 with height 16,
			// ends at 20n and stays inside.
			group.SetBounds(8, top, 152, 8 + links.Length * 20);
			for (int i = 0; i < links.Length; i++)
			{
				XPLink link = new XPLink();
				link.Text = links[i];
				link.SetBounds(8, 4 + i * 20, 136, 16);
				link.LinkClicked += new LinkLabelLinkClickedEventHandler(link_LinkClicked);
				group.Controls.Add(link);
			}
			pane.Controls.Add(group);
			return group;
		}

		private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Trace.AddUserAction(((Control)sender).Text, "");
		}

		private void collapse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only the first link stays in sight when collapsed; the group below follows.
			tasks.Height = tasks.Height == expandedHeight ? 24 : expandedHeight;
		}

		private void updates_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Updates.Check(ProductID, ProductVersion);
		}

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Trace.Init();
			Application.Run(new ExampleForm());
			Trace.End();
		}
	}
}
