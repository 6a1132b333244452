using System;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// A text editor whose entry follows an input mask; its run bot raises InvalidValue through it.
	/// </summary>
	public class WebMaskEditor : WebTextEditor
	{
		public WebMaskEditor()
		{
			_editType = 1;
		}

		public event InvalidValueHandler InvalidValue
		{
			add { this.Events.AddHandler(ServerEvent_InvalidValue, value); }
			remove { this.Events.RemoveHandler(ServerEvent_InvalidValue, value); }
		}

		protected internal virtual void OnInvalidValue(EventArgs e)
		{
			InvalidValueHandler handler = this.Events[ServerEvent_InvalidValue] as InvalidValueHandler;
			if (handler != null && e != null)
				handler(this, e);
		}
	}
}
