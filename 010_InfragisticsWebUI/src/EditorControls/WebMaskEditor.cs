using System;
using System.ComponentModel;
using System.Text;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// A text editor whose entry follows an input mask (the mask characters of
	/// System.ComponentModel.MaskedTextProvider, such as 0 for a required digit); a posted entry
	/// that breaks or does not fill the mask is refused, and its run bot raises InvalidValue.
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
		[DefaultValue("")]
		public string InputMask
		{
			get { return this.ViewState["InputMask"] as string ?? string.Empty; }
			set { this.ViewState["InputMask"] = value; }
		}

		[DefaultValue(MaskDataMode.RawText)]
		public MaskDataMode DataMode
		{
			get { object value = this.ViewState["DataMode"]; return value == null ? MaskDataMode.RawText : (MaskDataMode)value; }
			set { this.ViewState["DataMode"] = value; }
		}

		/// <summary>
		/// The mask's provider holding the text, or null when no mask is set or the text breaks it.
		/// </summary>
		private MaskedTextProvider Apply(string text)
		{
			if (this.InputMask.Length == 0 || string.IsNullOrEmpty(text))
				return null;
			MaskedTextProvider provider = new MaskedTextProvider(this.InputMask);
			return provider.Set(text) ? provider : null;
		}

		/// <summary>
		/// The entered characters alone, or with the mask's literals when DataMode is Text; a text
		/// set is put into the mask, literals and prompt characters kept.
		/// </summary>
		public override string Text
		{
			get
			{
				string text = base.Text;
				MaskedTextProvider provider = this.Apply(text);
				return provider == null ? text : provider.ToString(false, this.DataMode == MaskDataMode.Text);
			}
			set
			{
				MaskedTextProvider provider = this.Apply(value);
				base.Text = provider == null ? value : provider.ToString(true, true);
			}
		}

		protected internal override void SetPostValue(string value)
		{
			MaskedTextProvider provider = this.Apply(value);
			if (this.InputMask.Length > 0 && value.Length > 0 && (provider == null || !provider.MaskCompleted))
				this.invalidValue = EventArgs.Empty;
			else
				base.SetPostValue(value);
		}

		/// <summary>
		/// Gives the client the mask and the text in it.
		/// </summary>
		public override void RenderProps(StringBuilder str)
		{
			str.Append('"').Append(this.ToClientString(this.InputMask)).Append("\",\"");
			str.Append(this.ToClientString(base.Text)).Append('"');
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
