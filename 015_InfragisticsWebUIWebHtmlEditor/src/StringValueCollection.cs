using System;
using System.Collections.Specialized;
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
	public class StringValueCollection : NameValueCollection
	{
		internal bool Modified;
		internal bool Custom;

		/// <summary>
		/// StringValueCollection constructor.
		/// </summary>
		public StringValueCollection() : base() { }

		/// <summary>
		/// StringValueCollection constructor.
		/// </summary>
		public StringValueCollection(string list)
		{
			this.List = list;
        }

		/// <summary>
		/// Gets/sets the property List.
		/// </summary>
		public string List
		{
			get
			{
				StringBuilder builder = new StringBuilder();
				// Keys are captured once before the loop; each key's values come back joined by
				// commas from the indexer.
				string[] keys = this.AllKeys;
				try 
				{
					foreach (string key in keys)
					{
						// The test is Length > 1, not > 0, so a first pair that writes a single
						// character (empty key and empty value give just "=") gets no separator
						// before the next pair.
						if (builder.Length > 1)
						{
							builder.Append('&');
						}
						builder.Append(key).Append('=').Append(this[key]);
					}
				}
				catch (Exception) { }
				return builder.ToString();
			}
			set
			{
				try 
				{
					// The old contents are removed first, so a null value, which throws on Split
					// and is swallowed, still leaves the collection empty.
					this.Clear();
					string a = value;
					string[] parms = a.Split('&');
					foreach (string parm in parms)
					{
						string[] vals = parm.Split('=');
						// Only pieces with exactly one '=' are kept: "a=1&b&c=2=3" keeps only a=1.
						// Repeated keys gather several values under one key.
						if (vals.Length == 2)
						{
							this.Add(vals[0], vals[1]);
						}
					}
				}
				catch (Exception) { }
			}
		}

		#region Overridden System.Collections.NameValueCollection Functions
		/// <summary>
		/// Adds a list of values to the specified key.
		/// <param name="name">The specified key.</param>
		/// <param name="value">The value to add.</param>
		/// </summary>
		public override void Add(string name, string value)
		{
			this.Custom = this.Modified = true;
			base.Add(name, value);
		}

		/// <summary>
		/// Sets the specified key to the specified value.
		/// </summary>
		public override void Set(string name, string value)
		{
			this.Custom = this.Modified = true;
			base.Set(name, value);
		}


		/// <summary>
		/// Removes all values associated with the specified key.
		/// </summary>
		public override void Remove(string name) 
		{
			this.Custom = this.Modified = true;
			base.Remove(name);
		}

		#endregion		
	}
}
