/*
 * Keeps StringItem objects in a list, gives each one an ID and raises Changed whenever the list is
 * cleared, inserted into, set or removed from. Add also subscribes to the item's own Changed, so
 * editing that item's Text raises the collection's Changed too. Removing, replacing or clearing
 * unsubscribes the item. The lastID field is the shared state used for numbering, through both Add
 * and OnInsert.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Cylerio.Support
{
	public class StringCollection : CollectionBase
	{

		public event EventHandler Changed;
		/// <summary>
		/// Next ID handed to an item whose ID is -1; it only ever grows.
		/// </summary>
		int lastID = 0;

		/// <summary>
		/// Init for the StringCollection class.
		/// </summary>
		public StringCollection() : base()
		{
			lastID = 0;
		}

		/// <summary>
		/// Handlers are dropped before the base clears the list, so the cleared items can no longer
		/// raise this collection's Changed.
		/// </summary>
		protected override void OnClear()
		{
			foreach(object value in List)
				if(value is StringItem)
					((StringItem)value).Changed -= new EventHandler(item_Changed);
			base.OnClear();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete ();
			RaiseChanged();
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);		
			RaiseChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete(index, value);
			if(value is StringItem)
				((StringItem)value).Changed -= new EventHandler(item_Changed);
			RaiseChanged();		
		}

		protected override void OnSetComplete(int index, object oldValue, object newValue)
		{
			base.OnSetComplete (index, oldValue, newValue);		
			if(oldValue is StringItem)
				((StringItem)oldValue).Changed -= new EventHandler(item_Changed);
			RaiseChanged();
		}

		protected override void OnInsert(int index, object value)
		{
			try
			{
        StringItem item = (StringItem)value;

				// Unnumbered items take lastID. An explicit ID moves lastID past it when it is not
				// already past, so IDs 3 then 1 leave lastID at 4.
				if(item.ID==-1)
				{
          item.ID = lastID;
					lastID++;
				}
				else
				{
          lastID = Math.Max(lastID, item.ID + 1);
				}

				base.OnInsert (index, item);
			}
			catch(Exception ex)
			{
				// Failures, such as a value that isn't a StringItem, are logged and thrown on, so
				// the insert is skipped.
				Trace.AddException(ex);
				throw;
			}
		}

		/// <summary>
		/// Returns the list index, or -1 when any step throws (a null item fails at item.ID); the
		/// failure is logged, not thrown. List.Add runs OnInsert and OnInsertComplete, so Changed
		/// is raised there and again here.
		/// </summary>
		public int Add(StringItem item)
		{
			int retval = -1;
			try
			{
        if (item.ID == -1)
				{
          item.ID = lastID;
					lastID++;
				}
				else
				{
          lastID = Math.Max(lastID, item.ID + 1);
				}

        item.Changed += new EventHandler(item_Changed);

				retval = List.Add (item);
				RaiseChanged();
			}
			catch(Exception ex)
			{
				Trace.AddException(ex);
			}

			return retval;
		}


		/// <summary>
		/// Linear scan that returns the first item with a matching ID, or null when none matches or
		/// the scan throws (logged).
		/// </summary>
		public StringItem Get(int ID)
		{
			try
			{
				foreach(StringItem item in List)
				{
          if (item.ID == ID)
					{
						return item;
					}
				}
			}
			catch(Exception ex)
			{
				Trace.AddException(ex);
			}

			return null;
		}

		public StringItem this[int index]
		{
			get 
			{ 
				return (StringItem)List[index];
			}
			set 
			{ 
				// This passes through OnSetComplete, which unhooks the old item and raises
				// Changed; the new item is neither numbered nor subscribed here.
				List[index] = value; 
				RaiseChanged();
			}
		}

		private void RaiseChanged()
		{
			if(Changed != null)
				Changed(this,EventArgs.Empty);
		}

    private void item_Changed(object sender, EventArgs e)
		{
			RaiseChanged();
		}
	}
}
