/*
 * Edits a property whose type is a [Flags] enum through a drop-down list of checkboxes, one per
 * enum member. EditValue first confirms the enum carries FlagsAttribute; other types fall back to
 * the base editor. GetChoicePanel fills a shared ListView, tagging each item with its member's
 * value and pre-checking the members fully present in the current value. After the drop-down
 * closes, GetChoices ORs the tags of the checked items into the new value, unless _cancel was set.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Summary description for FieldEnumUIEditor.
	/// </summary>
	public class FieldEnumUIEditor : UITypeEditor
	{
		/// <summary>
		/// Captured in EditValue and used by CloseDropDown to close the same drop-down.
		/// </summary>
		private IWindowsFormsEditorService edSvc  = null;
		/// <summary>
		/// Reset to false before each drop-down; when true afterwards, EditValue returns the
		/// original value untouched.
		/// </summary>
		private bool _cancel;
		/// <summary>
		/// Created on the first GetChoicePanel call and reused later, with its items cleared each
		/// time.
		/// </summary>
		private ListView  lv;
		
		
		public FieldEnumUIEditor()
		{
		
		}

		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
				// DropDown style makes the property grid call EditValue so it can host the
				// checkbox list beneath the property.
				return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Gives true only when the descriptor's property type is an enum marked with
		/// FlagsAttribute; a null context or descriptor gives false.
		/// </summary>
		private bool IsFlagsEnum(ITypeDescriptorContext context)
		{
			if(context != null && context.PropertyDescriptor != null && context.PropertyDescriptor.PropertyType.IsEnum)
			{
				Type t = context.PropertyDescriptor.PropertyType;
				if(t != null)
				{
					AttributeCollection ac = TypeDescriptor.GetAttributes(t);
					if(ac != null)
					{
						if(ac[typeof(FlagsAttribute)] != null)
							return true;
					}
				}
			}
			return false;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if(IsFlagsEnum(context))
			{
				// Without an editor service there is nothing to host the list, so control reaches
				// base.EditValue.
				edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				if(edSvc != null)
				{
					Control ctrl = GetChoicePanel(context,value);
					_cancel = false;
					// DropDownControl blocks until the drop-down closes, so the checked items and
					// _cancel read below reflect the user's choice.
					edSvc.DropDownControl(ctrl);

					if(_cancel)
						return value;

					return GetChoices();

				}
			}

		
			return base.EditValue(context, provider, value);
		}

		/// <summary>
		/// Example: checked items tagged 1 and 4 give 5; no checked items, or no list, give 0.
		/// </summary>
		private int GetChoices()
		{
			if(lv != null)
			{
				ListView.CheckedListViewItemCollection tx = lv.CheckedItems;
				if(tx == null)	
					return 0;
				int i = 0;
				foreach(ListViewItem txt in tx)
				{
				
					int  _value = (int)txt.Tag;
					i |= _value;
					
				}

				return i;
			}
			return 0;
		}

		// Usese CheckCombo Box(ListView embedded inside Panel) with checkboxes
		private Control GetChoicePanel(ITypeDescriptorContext context,object value)
		{
			// GetNames and GetValues list members in matching order, so index i pairs a name with
			// its value.
			string[] names = Enum.GetNames(value.GetType());
			object val = Enum.GetValues(value.GetType());
			int[] values = val as int[];
			Panel panel = new Panel();			
			if(lv == null)
			{
				lv = new ListView();
				lv.CheckBoxes = true;
				lv.Alignment = ListViewAlignment.Left;  
				lv.FullRowSelect = true;
				lv.MultiSelect = false;
				lv.View = View.List;
				lv.Scrollable = true;
				lv.BorderStyle = BorderStyle.None;

			}
			else
			{
				lv.Items.Clear();
			}
			
				

			int currentValue = (int) value;

			for(int i = 0; i < names.Length; i++)
			{
				ListViewItem currentItem = lv.Items.Add( new ListViewItem(names[i]));
				currentItem.Tag = values[i];

				int thisValue = values[i];
				// A zero member is skipped, since 0 & x == 0 would check it for every value.
				if(thisValue != 0)
				{
					// Checked only when all of its bits are set: with current value 5, member 1 is
					// checked but member 3 is not, because 3 & 5 is 1.
					if( (thisValue & currentValue) == thisValue)
						currentItem.Checked = true;
					
				}
			}
			
			lv.Dock = DockStyle.Fill;
			
			// The panel is new on every call while lv is reused, so adding lv moves it into this
			// panel.
			panel.Controls.Add(lv);
			
			return panel;

		}
		
		private void CloseDropDown()
		{
			if(edSvc != null)
				edSvc.CloseDropDown();    

		}

		/// <summary>
		/// Setting the flag before closing makes EditValue return the unchanged value.
		/// </summary>
		private void Cancel_Click(Object sender, EventArgs e) 
		{
			_cancel = true;
			CloseDropDown();
		
		}

		private void OK_Click(Object sender, EventArgs e) 
		{
			CloseDropDown();
		}
	}
}
