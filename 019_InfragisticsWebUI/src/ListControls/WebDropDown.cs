using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Which of the drop-down's client events post back.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class DropDownAutoPostBackFlags : ObjectBase
	{
		public AutoPostBackFlag ValueChanged
		{
			get { return this.GetValue("VC", AutoPostBackFlag.Off); }
			set { this.SetValue("VC", value); }
		}

		public AutoPostBackFlag SelectionChanged
		{
			get { return this.GetValue("SC", AutoPostBackFlag.Off); }
			set { this.SetValue("SC", value); }
		}
	}

	/// <summary>
	/// A drop-down list: its items are bound from a data source by TextField and ValueField; the
	/// value that the client picks comes back with the postback.
	/// </summary>
	[ToolboxData("<{0}:WebDropDown runat=server Width=\"200px\"></{0}:WebDropDown>")]
	public class WebDropDown : FlatDataBoundControl
	{
		private DropDownAutoPostBackFlags _autoPostBackFlags;
		private List<Pair> _items = new List<Pair>();

		protected override RunBot CreateRunBot()
		{
			return new DropDownBot(this);
		}

		/// <summary>
		/// The drop-down's items stay in its view state, so a postback shows them unbound.
		/// </summary>
		protected override object SaveAdditionalViewState()
		{
			return _items.Count == 0 ? null : new ArrayList(_items);
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			ArrayList items = savedState as ArrayList;
			if (items == null)
				return;
			_items.Clear();
			foreach (Pair item in items)
				_items.Add(item);
		}

		/// <summary>
		/// Takes the value that the select element posts as the drop-down's current value.
		/// </summary>
		private class DropDownBot : RunBot
		{
			public DropDownBot(WebDropDown dropDown)
				: base(dropDown)
			{
			}

			protected internal override bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
			{
				string value = postCollection[postDataKey + "_value"];
				if (value != null)
					((WebDropDown)this.Control).CurrentValue = value;
				return base.HandleLoadPostData(postDataKey, postCollection);
			}
		}

		protected override RendererBase CreateRenderer()
		{
			return new DropDownRenderer();
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new DropDownClientEvents(this, true);
		}

		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return null;
		}

		public DropDownClientEvents ClientEvents
		{
			get { return (DropDownClientEvents)this.GetClientEventsObject(); }
		}

		[DefaultValue(false)]
		public bool AutoPostBack
		{
			get { object o = ViewState["AutoPostBack"]; return o != null && (bool)o; }
			set { ViewState["AutoPostBack"] = value; }
		}

		public DropDownAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new DropDownAutoPostBackFlags();
				return _autoPostBackFlags;
			}
		}

		/// <summary>
		/// The field of the data source whose values the items show.
		/// </summary>
		[DefaultValue("")]
		public string TextField
		{
			get { return (string)ViewState["TextField"] ?? string.Empty; }
			set { ViewState["TextField"] = value; }
		}

		/// <summary>
		/// The field of the data source whose values the items stand for.
		/// </summary>
		[DefaultValue("")]
		public string ValueField
		{
			get { return (string)ViewState["ValueField"] ?? string.Empty; }
			set { ViewState["ValueField"] = value; }
		}

		/// <summary>
		/// The value of the picked item.
		/// </summary>
		[DefaultValue("")]
		public string CurrentValue
		{
			get { return (string)ViewState["CurrentValue"] ?? string.Empty; }
			set { ViewState["CurrentValue"] = value; }
		}

		/// <summary>
		/// The bound items, as pairs of text and value.
		/// </summary>
		internal List<Pair> Items
		{
			get { return _items; }
		}

		/// <summary>
		/// The text of the item whose value is given, or null.
		/// </summary>
		public string GetText(string value)
		{
			foreach (Pair item in _items)
				if (string.Equals((string)item.Second, value))
					return (string)item.First;
			return null;
		}

		/// <summary>
		/// Reads the items from the data source: each record's TextField and ValueField.
		/// </summary>
		public override void DataBind()
		{
			_items.Clear();
			IEnumerable records = DataBindingManager.GetRecords(this.GetDataSource(), new Infragistics.Web.UI.Framework.Data.DataBinding { DataMember = this.DataMember });
			if (records != null)
			{
				foreach (object record in records)
				{
					string text = Convert.ToString(DataBinder.GetPropertyValue(record, this.TextField));
					string value = this.ValueField.Length == 0 ? text : Convert.ToString(DataBinder.GetPropertyValue(record, this.ValueField));
					_items.Add(new Pair(text, value));
				}
			}
			this.MarkAsDataBound();
		}
	}

	/// <summary>
	/// Renders the drop-down as a select element whose options are its items.
	/// </summary>
	internal class DropDownRenderer : RendererBase
	{
		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			WebDropDown dropDown = (WebDropDown)this.Control;
			writer.Write("<select id=\"{0}\" name=\"{1}_value\">", dropDown.ClientID, dropDown.UniqueID);
			foreach (Pair item in dropDown.Items)
			{
				string value = HttpUtility.HtmlAttributeEncode((string)item.Second);
				writer.Write(value == HttpUtility.HtmlAttributeEncode(dropDown.CurrentValue) ? "<option value=\"{0}\" selected=\"selected\">" : "<option value=\"{0}\">", value);
				writer.WriteEncodedText((string)item.First);
				writer.Write("</option>");
			}
			writer.Write("</select>");
		}
	}

	/// <summary>
	/// How the drop-down's pager offers its pages.
	/// </summary>
	public enum PagerMode
	{
		Numeric,
		NextPrevious,
		NextPreviousFirstLast,
		NumericFirstLast
	}
}
