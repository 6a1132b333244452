using System;
using System.Collections;
using System.Text;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Represents a collection of strings.
	/// </summary>
	public class StringArrayList : ArrayList
	{
		/// <summary>
		/// Both flags are set on every change made through this class, including the Clear and Add
		/// calls made while assigning List.
		/// </summary>
		internal bool Modified;
		internal bool Custom;

		/// <summary>
		/// StringArrayList constructor.
		/// </summary>
		public StringArrayList() : base() { }

		/// <summary>
		/// StringArrayList constructor.
		/// </summary>
		public StringArrayList(string list)
		{
			// Assigning List goes through Clear and Add, so a list built from a string starts with
			// Modified and Custom set.
			this.List = list;
        }

		/// <summary>
		/// Adds the object to the end of the array.
		/// </summary>
		public int Add(string value)
		{
			this.Custom = this.Modified = true;
			return base.Add(value);
		}

		/// <summary>
		/// Inserts the object into the ArrayList at the specified index.
		/// </summary>
		public void Insert(int index, string value)
		{
			this.Custom = this.Modified = true;
			base.Insert(index, value);
		}

		/// <summary>
		/// Gets/sets the string list.
		/// </summary>
		public string List
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				foreach (object item in this)
				{
                    // A separator goes in before each item only once something has been written,
                    // so null or empty leading items add no comma. Example: items "a", null, "b"
                    // give "a,b"; "a", "", "b" give "a,,b".
                    if (builder.Length > 0)
					{
						builder.Append(',');
					}
                    if (item != null)
					{
						builder.Append(item.ToString());
					}
				}
				return builder.ToString();
			}
			set 
			{
				try 
				{
					// The old contents are dropped even when the new value is null or empty, so
					// assigning either leaves an empty list.
					this.Clear();
					if (value == null || value.Length == 0)
					{
						return;
					}
					// Items are split on commas without trimming, so "a, b" yields "a" and " b",
					// and ",," yields three empty strings.
					string[] items = value.Split(',');
					foreach (string item in items)
					{
						this.Add(item);
					}
				}
				catch (Exception) { }
			}
		}

		#region Overridden System.Collections.ArrayList Functions
		/// <summary>
		/// Adds the object to the end of the array.
		/// </summary>
		public override int Add(object item)
		{
			this.Custom = this.Modified = true;
			return base.Add(item);
		}

		/// <summary>
		/// Adds the objects in the specified collection to the end of the ArrayList.
		/// </summary>
		public override void AddRange(ICollection c)
		{
			this.Custom = this.Modified = true;
			base.AddRange(c);
		}

		/// <summary>
		/// Inserts the object into the ArrayList at the specified index.
		/// </summary>
		public override void Insert(int index, object item)
		{
			this.Custom = this.Modified = true;
			base.Insert(index, item);
		}

		/// <summary>
		/// Inserts all the elements in a collection into the ArrayList at the specified index.
		/// </summary>
		public override void InsertRange(int index, ICollection c)
		{
			this.Custom = this.Modified = true;
			base.InsertRange(index, c);
		}

		/// <summary>
		/// Removes all the elements in the ArrayList.
		/// </summary>
		public override void Clear()
		{
			this.Custom = this.Modified = true;
			base.Clear();
		}

		/// <summary>
		/// Removes the element at the specified index of the ArrayList.
		/// </summary>
		public override void RemoveAt(int index)
		{
			this.Custom = this.Modified = true;
			base.RemoveAt(index);
		}

		/// <summary>
		/// Removes the first occurrence of the specified object from the ArrayList.
		/// </summary>
		public override void Remove(object obj) 
		{
			this.Custom = this.Modified = true;
			base.Remove(obj);
		}

		/// <summary>
		/// Removes a range of elements from the ArrayList.
		/// </summary>
		public override void RemoveRange(int index, int count)
		{
			this.Custom = this.Modified = true;
			base.RemoveRange(index, count);
		}

		/// <summary>
		/// Copies the elements of a collection over a range of elements in the ArrayList.
		/// </summary>
		public override void SetRange(int index, ICollection c)
		{
			this.Custom = this.Modified = true;
			base.SetRange(index, c);
		}

		#endregion
	}
}
