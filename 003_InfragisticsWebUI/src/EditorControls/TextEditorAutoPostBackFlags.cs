/*
 * Keeps, for a text editor, which of three client events post the page back: a value change, the
 * Enter key and a click on the custom button. Each is stored as an int under its own key in the
 * base object's values.
 */
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// The client events of a text editor that post the page back.
	/// </summary>
	public class TextEditorAutoPostBackFlags : ObjectBase
	{
		/// <summary>
		/// Each property reads and writes under its own key; two properties given one key would
		/// share a single value.
		/// </summary>
		private const string ValueChangedID = "A";
		private const string EnterKeyDownID = "B";
		private const string CustomButtonClickID = "C";

		public TextEditorAutoPostBackFlags(bool trackViewState) : base(trackViewState)
		{
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag ValueChanged
		{
			get { return (AutoPostBackFlag)this.GetValue(ValueChangedID, (int)AutoPostBackFlag.Off); }
			set { this.SetValue(ValueChangedID, (int)value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag EnterKeyDown
		{
			get { return (AutoPostBackFlag)this.GetValue(EnterKeyDownID, (int)AutoPostBackFlag.Off); }
			set { this.SetValue(EnterKeyDownID, (int)value); }
		}

		[DefaultValue(AutoPostBackFlag.Off)]
		[NotifyParentProperty(true)]
		public AutoPostBackFlag CustomButtonClick
		{
			get { return (AutoPostBackFlag)this.GetValue(CustomButtonClickID, (int)AutoPostBackFlag.Off); }
			set { this.SetValue(CustomButtonClickID, (int)value); }
		}

		public override string ToString()
		{
			// Returns an empty string while IsEmpty holds, and otherwise the resource text
			// LD_HasData.
			return this.IsEmpty ? string.Empty : SR.GetString("LD_HasData");
		}
	}
}
