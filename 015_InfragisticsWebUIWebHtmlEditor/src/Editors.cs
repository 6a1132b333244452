/*
 * Design-time hooks for the editor. Two entry points open the property builder form on a chosen
 * page, two collection editors fix the item type they create, and a modal editor and a type
 * converter handle key=value string collections. The editors change the objects they are given in
 * place and return the same value. They rely on OnComponentChanged or the dialog result to tell
 * the designer that something changed.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Opens the property builder on the toolbar page for the editor being edited.
	/// </summary>
	public class PropertyBuilderEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal makes the property grid show an ellipsis button that calls EditValue.
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			object instance = context == null ? null : context.Instance;
			WebHtmlEditor editor = instance as WebHtmlEditor;
			// The property may belong to a child control, in which case the form opens on that
			// child's owning editor.
			if (editor == null && instance is BaseChildControl)
				editor = ((BaseChildControl)instance).OwnerEditor;
			if (editor != null)
			{
				// The form writes its changes onto the editor, not into value, so value is
				// returned as it came.
				using (PropertyBuilderForm form = new PropertyBuilderForm(editor, "Toolbar"))
					form.ShowDialog();
				if (context != null)
					context.OnComponentChanged();
			}
			return value;
		}
	}

	/// <summary>
	/// Opens the property builder on the general page for the editor that the designer edits.
	/// </summary>
	public class PropertyBuilder : System.Windows.Forms.Design.WindowsFormsComponentEditor
	{
		public override bool EditComponent(ITypeDescriptorContext context, object component, IWin32Window owner)
		{
			WebHtmlEditor editor = component as WebHtmlEditor;
			if (editor == null)
				return false;
			using (PropertyBuilderForm form = new PropertyBuilderForm(editor, "General"))
			{
				// When the editor is sited, the designer's IUIService shows the form so it is
				// parented to the design surface; otherwise it is shown over owner.
				System.Windows.Forms.Design.IUIService ui = editor.Site == null ? null : (System.Windows.Forms.Design.IUIService)editor.Site.GetService(typeof(System.Windows.Forms.Design.IUIService));
				// Only OK counts as an edit for the caller.
				return (ui != null ? ui.ShowDialog(form) : form.ShowDialog(owner)) == DialogResult.OK;
			}
		}
	}

	/// <summary>
	/// Edits the items of a menu.
	/// </summary>
	public class MenuItems : CollectionEditor
	{
		public MenuItems(Type type) : base(type) { }

		/// <summary>
		/// The collection editor's Add button creates instances of this type.
		/// </summary>
		protected override Type CreateCollectionItemType() { return typeof(HtmlBoxMenuItem); }
	}

	/// <summary>
	/// Edits the items of a toolbar drop-down.
	/// </summary>
	public class DropDownItems : CollectionEditor
	{
		public DropDownItems(Type type) : base(type) { }

		protected override Type CreateCollectionItemType() { return typeof(ToolbarDropDownItem); }
	}

	/// <summary>
	/// Edits a StringValueCollection as "key=value" lines.
	/// </summary>
	public class StringsCollection : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			ICollection list = value as ICollection;
			if (list != null)
			{
				// The form edits the collection in place and only on OK, so the same reference is
				// returned and OnComponentChanged is the only signal of a change.
				using (FontListForm form = new FontListForm(list))
					if (form.ShowDialog() == DialogResult.OK && context != null)
						context.OnComponentChanged();
			}
			return value;
		}
	}

	/// <summary>
	/// Converts a StringValueCollection to and from its List text, "key=value&amp;key=value".
	/// </summary>
	public class StringValueCollectionConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string list = value as string;
			// Any string, including an empty one, becomes a new collection built from it; other
			// source types go to the base converter.
			return list != null ? new StringValueCollection(list) : base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			StringValueCollection strings = value as StringValueCollection;
			// Only a StringValueCollection converted to string is handled here, by returning its
			// List text; the base converter handles every other case.
			if (destinationType == typeof(string) && strings != null)
				return strings.List;
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
