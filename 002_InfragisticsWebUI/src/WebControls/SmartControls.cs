using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.IO;
using System.Text;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebControls
{
	/// <summary>
	/// The writer a SmartWebControl renders through; it writes to the page's writer.
	/// </summary>
	public class SmartHtmlTextWriter : HtmlTextWriter
	{
		public SmartHtmlTextWriter(TextWriter writer) : base(writer)
		{
		}
	}

	/// <summary>
	/// The client-side event handlers of a SmartWebControl, kept by event name.
	/// </summary>
	public abstract class SmartClientEvents : WebObjectBase
	{
		protected SmartClientEvents()
		{
		}

		protected SmartClientEvents(object owner, bool trackViewState) : base(owner, trackViewState)
		{
		}

		/// <summary>
		/// The names of the client-side events, in the order the properties use them.
		/// </summary>
		protected abstract string[] GetClientEventNameList();

		/// <summary>
		/// Whether the client event at this index posts the page back.
		/// </summary>
		protected virtual bool IsAutoPostBack(int indexOfClientEventName)
		{
			return false;
		}

		/// <summary>
		/// Appends the events as a script array of [handler, posts back] pairs.
		/// </summary>
		internal void RenderClientEvents(StringBuilder buffer)
		{
			string[] names = GetClientEventNameList();
			buffer.Append('[');
			for (int i = 0; i < names.Length; i++)
			{
				if (i > 0)
					buffer.Append(',');
				buffer.Append('[').Append(SmartRenderer.ToScript(GetValue(names[i], string.Empty)))
					.Append(',').Append(IsAutoPostBack(i) ? "true" : "false").Append(']');
			}
			buffer.Append(']');
		}
	}

	/// <summary>
	/// Renders a SmartWebControl: its styles, its HTML and its client-side properties.
	/// </summary>
	public abstract class SmartRenderer : RendererBase
	{
		protected SmartWebControl smartWebControl;
		protected internal WebAgent webAgent;

		protected SmartRenderer(SmartWebControl smartWebControl, WebAgent webAgent)
		{
			this.smartWebControl = smartWebControl;
			this.webAgent = webAgent;
		}

		public Page Page { get { return smartWebControl.Page; } }

		public string ClientID { get { return smartWebControl.ClientID; } }

		public string UniqueID { get { return smartWebControl.UniqueID; } }

		protected internal virtual void InitializeStyles(WebAgent webAgent)
		{
		}

		public virtual void PreRender()
		{
		}

		public override void VisitObjects(HtmlTextWriter output)
		{
			RenderContents(output);
		}

		/// <summary>
		/// The styles of the structure elements of the control, by name.
		/// </summary>
		protected internal readonly Hashtable Structures = new Hashtable();

		/// <summary>
		/// Adds the attributes of the style to the next tag: its classes and its own values.
		/// </summary>
		protected internal void RenderStyle(HtmlTextWriter writer, Style style)
		{
			RenderStyle(this, writer, style);
		}

		internal static void RenderStyle(SmartRenderer renderer, HtmlTextWriter writer, Style style)
		{
			if (style == null)
				return;
			Style own = new Style();
			own.CopyFrom(style);
			own.CssClass = renderer != null ? renderer.webAgent.GetStyleClassString(style) : style.CssClass;
			own.AddAttributesToRender(writer, null);
		}

		/// <summary>
		/// A new style holding the first style with the second laid over it.
		/// </summary>
		protected internal Style AppendStyle(Style style, Style over)
		{
			return AppendStyles(style, over);
		}

		/// <summary>
		/// Appends the classes of the style as a script string.
		/// </summary>
		protected void RenderPropertyStyle(Style style, StringBuilder buffer)
		{
			buffer.Append(ToScript(style == null ? string.Empty : webAgent.GetStyleClassString(style)));
		}

		internal static Style AppendStyles(Style style, Style over)
		{
			if (over == null)
				return style;
			Style result = new Style();
			if (style != null)
				result.CopyFrom(style);
			string css = result.CssClass;
			result.Merge(over, false);
			result.CssClass = JoinClasses(css, over.CssClass);
			result.internalClass = JoinClasses(style == null ? null : style.internalClass, over.internalClass);
			result.internalClassDefault = JoinClasses(style == null ? null : style.internalClassDefault, over.internalClassDefault);
			return result;
		}

		private static string JoinClasses(string first, string second)
		{
			if (string.IsNullOrEmpty(first) || first == second)
				return second == null ? string.Empty : second;
			return string.IsNullOrEmpty(second) ? first : first + " " + second;
		}

		public virtual void RenderContents(HtmlTextWriter writer)
		{
		}

		/// <summary>
		/// Adds the control's client-side properties to the list, in the order the client reads
		/// them.
		/// </summary>
		protected virtual void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
		{
			AppendProperties(propertyList, buffer);
			SmartClientEvents events = ((IGetClientSideEvents)smartWebControl).GetClientSideEvents() as SmartClientEvents;
			if (events != null)
			{
				events.RenderClientEvents(buffer);
				buffer.Append(',');
			}
		}

		/// <summary>
		/// Adds the control's sub-object properties to the script buffer.
		/// </summary>
		protected virtual void RenderObjectProperties(ArrayList propertyObjectList, StringBuilder buffer)
		{
			AppendProperties(propertyObjectList, buffer);
		}

		/// <summary>
		/// Adds the control's collections to the script buffer, each as an array.
		/// </summary>
		protected virtual void RenderCollectionProperties(ArrayList collectionList, StringBuilder buffer)
		{
			AppendProperties(collectionList, buffer);
		}

		/// <summary>
		/// Appends each value of the list as a script value followed by a comma, and empties it.
		/// </summary>
		private static void AppendProperties(ArrayList list, StringBuilder buffer)
		{
			foreach (object property in list)
				buffer.Append(ToScript(property)).Append(',');
			list.Clear();
		}

		/// <summary>
		/// The script that hands the control's properties to its client object:
		/// <c>igName_initialize("ClientID",[UniqueID,ClientID,properties...]);</c>
		/// </summary>
		public virtual StringBuilder RenderControlScript(string controlName)
		{
			ArrayList list = new ArrayList();
			StringBuilder props = new StringBuilder();
			list.Add(UniqueID);
			list.Add(ClientID);
			RenderControlProperties(list, props);
			RenderObjectProperties(list, props);
			RenderCollectionProperties(list, props);
			if (props.Length > 0 && props[props.Length - 1] == ',')
				props.Length--;
			StringBuilder script = new StringBuilder();
			script.Append("ig").Append(controlName).Append("_initialize(").Append(ToScript(ClientID))
				.Append(",[").Append(props.ToString()).Append("]);");
			return script;
		}

		/// <summary>
		/// Writes the script block that creates the control's client object.
		/// </summary>
		public virtual void RenderControlCreate(HtmlTextWriter writer, string controlName)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
			writer.RenderBeginTag(HtmlTextWriterTag.Script);
			writer.Write(RenderControlScript(controlName).ToString());
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the hidden field the client fills with its changes; the control reads it back
		/// as ClientID + "_Data" when the page posts.
		/// </summary>
		public virtual void RenderPostDataField(HtmlTextWriter writer)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_Data");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, ClientID + "_Data");
			writer.AddAttribute(HtmlTextWriterAttribute.Value, string.Empty);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}

		/// <summary>
		/// A value as a script literal: strings quoted, booleans and numbers as they are, dates as
		/// Date objects, styles by their class.
		/// </summary>
		internal static string ToScript(object value)
		{
			if (value == null)
				return "null";
			if (value is bool)
				return (bool)value ? "true" : "false";
			if (value is System.DateTime)
			{
				System.DateTime d = (System.DateTime)value;
				return string.Format(CultureInfo.InvariantCulture, "new Date({0},{1},{2},{3},{4},{5})", d.Year, d.Month - 1, d.Day, d.Hour, d.Minute, d.Second);
			}
			if (value is System.Enum)
				return System.Convert.ToInt32(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			if (value is System.IConvertible && !(value is string) && !(value is char))
				return System.Convert.ToString(value, CultureInfo.InvariantCulture);
			if (value is System.Web.UI.WebControls.Style)
				value = ((System.Web.UI.WebControls.Style)value).CssClass;
			if (value is IList)
			{
				StringBuilder items = new StringBuilder("[");
				foreach (object item in (IList)value)
					items.Append(items.Length > 1 ? "," : "").Append(ToScript(item));
				return items.Append(']').ToString();
			}
			return "\"" + HttpUtility.JavaScriptStringEncode(value.ToString()) + "\"";
		}
	}

	/// <summary>
	/// An image of a control: its URL, size and alternate text.
	/// </summary>
	public class Image : WebObjectBase
	{
		public Image()
		{
		}

		public Image(object owner, bool trackViewState) : base(owner, trackViewState)
		{
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string Url
		{
			get { return GetValue("Url", string.Empty); }
			set { SetValue("Url", value == null ? string.Empty : value); }
		}

		[DefaultValue(""), NotifyParentProperty(true)]
		public string AlternateText
		{
			get { return GetValue("AlternateText", DefaultAlternateText); }
			set { SetValue("AlternateText", value == null ? string.Empty : value); }
		}

		/// <summary>
		/// The alternate text while none is set; it is not kept in view state.
		/// </summary>
		[Browsable(false)]
		public string DefaultAlternateText { get; set; } = string.Empty;

		public bool ShouldSerialize()
		{
			return !IsEmpty;
		}

		/// <summary>
		/// Writes the image as an img tag with its URL, size and alternate text.
		/// </summary>
		public void Render(System.Web.UI.HtmlTextWriter writer)
		{
			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Src, Url);
			writer.AddAttribute(System.Web.UI.HtmlTextWriterAttribute.Alt, AlternateText);
			if (!Width.IsEmpty)
				writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Width, Width.ToString(CultureInfo.InvariantCulture));
			if (!Height.IsEmpty)
				writer.AddStyleAttribute(System.Web.UI.HtmlTextWriterStyle.Height, Height.ToString(CultureInfo.InvariantCulture));
			writer.RenderBeginTag(System.Web.UI.HtmlTextWriterTag.Img);
			writer.RenderEndTag();
		}

		[NotifyParentProperty(true)]
		public System.Web.UI.WebControls.Unit Width
		{
			get { return (System.Web.UI.WebControls.Unit)GetValue("Width", (object)System.Web.UI.WebControls.Unit.Empty); }
			set { SetValue("Width", value); }
		}

		[NotifyParentProperty(true)]
		public System.Web.UI.WebControls.Unit Height
		{
			get { return (System.Web.UI.WebControls.Unit)GetValue("Height", (object)System.Web.UI.WebControls.Unit.Empty); }
			set { SetValue("Height", value); }
		}
	}
}
