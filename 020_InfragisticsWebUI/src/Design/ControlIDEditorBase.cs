using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Drop-down editor of a control ID property: lists the IDs of the page's controls that its
	/// consumer finds applicable, and hands the chosen one to the consumer.
	/// </summary>
	public class ControlIDEditorBase : UITypeEditor
	{
		private readonly IControlIDEditorConsumer consumer;

		public ControlIDEditorBase(IControlIDEditorConsumer consumer)
		{
			this.consumer = consumer;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The property may be edited on the control or on its designer's action list.
			object target = context == null ? null : context.Instance;
			if (target is DesignerActionList)
				target = ((DesignerActionList)target).Component;
			IWindowsFormsEditorService editorService = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (!this.consumer.BoundType.IsInstanceOfType(target) || editorService == null)
				return value;

			using (ListBox list = new ListBox())
			{
				list.BorderStyle = BorderStyle.None;
				this.AddControls(list, this.consumer.GetControls(target));
				list.Click += delegate { editorService.CloseDropDown(); };
				editorService.DropDownControl(list);
				if (list.SelectedItem == null)
					return value;
				value = (string)list.SelectedItem;
			}
			this.consumer.OnValueChanged(target, (string)value);
			return value;
		}

		private void AddControls(ListBox list, System.Web.UI.ControlCollection controls)
		{
			foreach (System.Web.UI.Control control in controls)
			{
				bool setSelected = false;
				if (!string.IsNullOrEmpty(control.ID) && this.consumer.IsApplicable(control, list.Items.Count, ref setSelected))
				{
					int index = list.Items.Add(control.ID);
					if (setSelected)
						list.SelectedIndex = index;
				}
				this.AddControls(list, control.Controls);
			}
		}
	}
}
