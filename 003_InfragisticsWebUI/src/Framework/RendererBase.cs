using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// Writes a control's markup; the control's run bot hands it the writer when the page renders.
	/// </summary>
	public class RendererBase
	{
		/// <summary>
		/// The attribute by which the client script finds the control's elements.
		/// </summary>
		protected internal const string ClientAttributeMarker = "mkr";

		/// <summary>
		/// The attribute that tells the client script not to walk into an element.
		/// </summary>
		protected internal const string ClientAttributeNoWalk = "nw";

		private IControlMain _owner;

		public RendererBase()
		{
		}

		internal void Initialize(IControlMain owner)
		{
			_owner = owner;
		}

		/// <summary>
		/// The control that this renderer writes.
		/// </summary>
		public Control Control
		{
			get { return _owner as Control; }
		}

		public Page Page
		{
			get { return this.Control == null ? null : this.Control.Page; }
		}

		public RunBot RunBot
		{
			get { return _owner == null ? null : _owner.RunBot; }
		}

		public StyleBot StyleBot
		{
			get { return this.RunBot == null ? null : this.RunBot.StyleBot; }
		}

		public bool DesignMode
		{
			get { return this.RunBot != null && this.RunBot.DesignMode; }
		}

		internal void Render(HtmlTextWriter writer)
		{
			this.AddAttributesToRender(writer);
			this.RenderContents(writer);
		}

		/// <summary>
		/// Adds the attributes of the control's outer element.
		/// </summary>
		protected virtual void AddAttributesToRender(HtmlTextWriter writer)
		{
		}

		/// <summary>
		/// Writes the control's markup; writes nothing unless a derived renderer does.
		/// </summary>
		protected internal virtual void RenderContents(HtmlTextWriter writer)
		{
		}
	}
}
