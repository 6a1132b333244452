using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Web.UI;
using Infragistics.WebUI.Shared;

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
	}

	/// <summary>
	/// Renders a SmartWebControl: its styles, its HTML and its client-side properties.
	/// </summary>
	public abstract class SmartRenderer : RendererBase
	{
		protected SmartWebControl smartWebControl;
		protected WebAgent webAgent;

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

		public virtual void RenderContents(HtmlTextWriter writer)
		{
		}

		/// <summary>
		/// Adds the control's client-side properties to the list, in the order the client reads
		/// them.
		/// </summary>
		protected virtual void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
		{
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
			get { return GetValue("AlternateText", string.Empty); }
			set { SetValue("AlternateText", value == null ? string.Empty : value); }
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
