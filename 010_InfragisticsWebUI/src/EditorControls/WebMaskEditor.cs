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

		/// <summary>
		/// The mask that the entry follows.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		public string InputMask
		{
			get { return this.ViewState["InputMask"] as string ?? string.Empty; }
			set { this.ViewState["InputMask"] = value; }
		}

		[System.ComponentModel.DefaultValue(MaskDataMode.RawText)]
		public MaskDataMode DataMode
		{
			get { object value = this.ViewState["DataMode"]; return value == null ? MaskDataMode.RawText : (MaskDataMode)value; }
			set { this.ViewState["DataMode"] = value; }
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
