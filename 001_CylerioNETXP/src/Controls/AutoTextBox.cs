/*
 * A drop-down combo box keeps its item list in an XML file named after AutoCompleteHeader under
 * the application's Temp folder. The list is loaded when the window handle is created. It is saved
 * on validation, on handle destruction and after Delete removes the selected entry. Each save also
 * adds the current text if it is new. Read and write errors are swallowed.
 */
namespace Cylerio.NETXP.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Collections.Specialized;
	using Cylerio.NETXP.Utility;
	
	/// <summary>
	/// This is an extension to the System.Windows.Forms.ComboBox class.  
	/// Change History:
	///		May 02, 2003(v1.0): Initial Release
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(AutoTextBox), "AutoTextBox.bmp")]
	public class AutoTextBox : ComboBox
	{
		private string autoCompleteHeader;	// filename

		///<summary>Initializes a new instance of the AutoTextBox class.</summary>
		public AutoTextBox()
		{
			// Name is copied once here, so renaming the control later does not change the file;
			// set AutoCompleteHeader instead.
			autoCompleteHeader = this.Name;
			base.DropDownStyle = ComboBoxStyle.DropDown;
		}

		//Begin Plumbing
		[Browsable(false)]
		new private ComboBoxStyle DropDownStyle { get { return base.DropDownStyle; }	}

		///<summary>Gets or sets the name of the file used to persist the list.</summary>
		public string AutoCompleteHeader {
			get { return autoCompleteHeader; }
			set { autoCompleteHeader = value; }
		}
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ReadList();
		}
		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp(e);
			if (e.KeyCode == Keys.Delete && SelectedIndex >= 0) { // remove from list
				Items.RemoveAt(SelectedIndex);
				SaveList();
			}
		}
		//End Plumbing


		private void ReadList()
		{
			if (DesignMode) return;
			StringCollection list = new StringCollection();
			try {
				// For example, header "City" reads StartupPath\Temp\City.xml; a missing or
				// unreadable file leaves Items unchanged.
				list = (StringCollection)Utility.Deserialize(Application.StartupPath + "\\Temp\\" + autoCompleteHeader +
					".xml", typeof(StringCollection));
				Items.Clear();
				foreach (string s in list)
					Items.Add(s);
			}
			catch (Exception) {}
		}
		private void SaveList()
		{
			if (DesignMode) return;
			try	{
				Directory.CreateDirectory(Application.StartupPath + "\\Temp");
			} catch (Exception) {}
			try {	
				StringCollection list = new StringCollection();
				// Nonempty text not yet listed is appended, so validating a new entry stores it.
				if (!Items.Contains(this.Text) && this.Text.Length > 0)
					Items.Add(this.Text);
				foreach (string s in Items)
					list.Add(s);
				Utility.Serialize(list, Application.StartupPath + "\\Temp\\" + autoCompleteHeader +
					".xml", false);
				// Clearing and reloading makes Items match exactly what was written.
				Items.Clear();
				ReadList();
			} catch (Exception) {}
		}

		protected override void DestroyHandle() 
		{
			SaveList();
			base.DestroyHandle();
		}
		protected override void OnHandleDestroyed(EventArgs e) 
		{
			SaveList();
			base.OnHandleDestroyed(e);
		}
		protected override void OnValidated(EventArgs e) 
		{
			SaveList();
			base.OnValidated(e);
		}
	}
}
