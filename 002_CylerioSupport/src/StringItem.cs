/*
 * Holds a string array and an ID, where -1 means not yet numbered by StringCollection. Changed
 * fires only when Text is assigned, not when ID changes or the array is edited in place.
 */
using System;
using System.ComponentModel;

namespace Cylerio.Support
{
	[Serializable()]
	[DesignTimeVisible(false), ToolboxItem(false)]
	public class StringItem : System.ComponentModel.Component
	{
		private EventHandler changed;

		private string[] text;
		public event EventHandler Changed
		{
			add
			{
				changed += value;
			}
			remove
			{
				changed -= value;
			}
		}

    public string[] Text
    {
      get { return text; }
      set
      {
        text = value;
        RaiseChanged();
      }
    }

    public int ID
    {
      get { return id; }
      set
      {
        id = value;
      }
    }
    private int id = -1;
		public StringItem()
    {
    }

    void RaiseChanged()
		{
			if(changed != null)
				changed(this,EventArgs.Empty);
		}

		public override string ToString()
		{
      // ID 2 with text {"a","b"} gives "2: a, b"; null text gives "2: ".
      return id.ToString() + ": " + (text == null ? "" : String.Join(", ", text));
		}
	}
}
