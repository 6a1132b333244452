using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using Infragistics.WebUI.Shared;
using Microsoft.Win32;
using System.Text;
using System.Runtime.InteropServices;

#region DateFormatUITypeEditor

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// A type editor used to edit date and time formats. It enables the user to select from a dropdown display of possible styles.
	/// </summary>
	[ ComVisible(false) ]
	public class DateFormatUITypeEditor : UITypeEditor
	{
        /// <summary>
        /// Display names for the drop-down, index-aligned with formatValues: entry i is shown and
        /// formatValues[i] is returned. Add or reorder both arrays together.
        /// </summary>
        private static string[] formatNames = 
		{
			"Short Date",
			"Long Date",
			"Long Date and Short Time",	
			"Long Date and Long Time",
			"General Short Date and Short Time",
			"General Short Date and Long Time",
			"Short Time",
			"Long Time",
			"RFC 1123",
			"Sortable ISO 8601",
			"Universal Sortable",
			"Full Date and Time",
			"Month Day",
			"Year Month",
			"MM/dd/yyyy",
			"MM/dd/yyyy h:mm:ss tt",
			"MMM-dd-yyyy ddd",
			"H:mm:ss fff"
		};

		/// <summary>
		/// Standard .NET format specifiers first, then custom patterns. GetLocalizedName looks up
		/// resources only for the first 14 entries, so the custom patterns from index 14 on always
		/// show their literal text.
		/// </summary>
		private static string[] formatValues = 
		{
			"d",
			"D",
			"f",
			"F",
			"g",
			"G",
			"t",
			"T",
			"r",
			"s",
			"u",
			"U",
			"m",
			"y",
			"MM/dd/yyyy",
			"MM/dd/yyyy h:mm:ss tt",
			"MMM-dd-yyyy ddd",
			"H:mm:ss fff"
		};

		/// <summary>
		/// Set only by OnListClick. Closing the drop-down any other way leaves it false, so
		/// EditValue returns the original value unchanged.
		/// </summary>
		bool clicked = false;
		/// <summary>
		/// Kept as a field so the click handler can close the drop-down that EditValue opened.
		/// </summary>
		IWindowsFormsEditorService service = null;
		
		/// <summary>
		/// Edits the specified object's value using the editor style indicated by GetEditStyle.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <param name="provider">An System.IServiceProvider that this editor can use to obtain services.</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>The new value of the object. If the value of the object hasn't changed, this should return the same object it was passed.</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			// Without a design context or provider there is no drop-down service, so the value
			// passes through untouched.
			if (context != null && context.Instance != null && provider != null) 
			{
				service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (service != null) 
				{
					//Create a ListBox and populate it with our mask values.
					ListBox listBox = new ListBox();
					listBox.BorderStyle = BorderStyle.None;
					// Starts at -1 because of the pre-increment, so the loop adds indices 0
					// through Length-1. When it ends, i equals formatNames.Length, which the
					// reverse search below relies on.
					int i = -1;
					while (++i < formatNames.Length)
					{
						listBox.Items.Add(GetLocalizedName(i));
					}

					// "R", "M" and "Y" are accepted .NET aliases of "r", "m" and "y". They are
					// folded to lowercase so an existing uppercase value still finds its entry in
					// formatValues.
					if( "R".Equals(value) )
						value = "r";
					if( "M".Equals(value) )
						value = "m";
					if( "Y".Equals(value) )
						value = "y";
					// Searches backwards from the last index. A value that matches no entry, such
					// as an arbitrary custom format, leaves the list with no selection.
					while (i-- > 0) 
					{
						if (formatValues[i].Equals(value)) 
						{
							listBox.SelectedIndex = i;
							break;
						}
					}
					listBox.Click += new System.EventHandler(OnListClick);
					// display all the masks when drop down is opened
					if (listBox.Height >= listBox.PreferredHeight)
						listBox.Height = listBox.PreferredHeight+1;
					service.DropDownControl(listBox);
					// Requiring clicked means a selection made without a click (for example with
					// the keyboard, then closing) does not change the value.
					if (listBox.SelectedItem != null && clicked) 
					{
						// Reset so the next EditValue call on this instance starts unclicked.
						clicked = false;
						i = listBox.SelectedIndex;
						if (i >= 0) 
							return formatValues[i];
					}
				}
			}
			return value;
		}

		/// <summary>
		/// Return a localized name for the format identified by the given id.
		/// </summary>
		/// <param name="id">The index of the format string to localize.</param>
		/// <returns>The localized format name.</returns>
		private string GetLocalizedName(int id) 
		{
			// The resource key is built from the display name with inner spaces removed. For
			// example "Short Date" becomes "LD_DateFormatEditor_ShortDate".
			string name = formatNames[id];
            if (id < 14)
            {
                StringBuilder localizedString = new StringBuilder(name);
                // The scan runs from Length-3 down to index 2, skipping the first two and last two
                // characters. Going backwards keeps lower indices valid after each Remove.
                id = localizedString.Length - 2;
                while (id-- > 2)
                {
                    if (localizedString[id] == ' ')
                        localizedString.Remove(id, 1);
                }
                localizedString.Insert(0, "LD_DateFormatEditor_");
                try
                {
                    // A missing or empty resource falls back to the hard-coded English name.
                    string localizedName = DesignerProxy.SR.GetString(localizedString.ToString());
                    if (localizedName != null && localizedName.Length > 0)
                        return localizedName;
                }
                catch (System.Resources.MissingManifestResourceException)
                {
                    // nothing to do, default to hard coded value.
                }
            }
			return name;
		}

		/// <summary>
		/// Gets the editing style of the System.Drawing.Design.UITypeEditor.EditValue(System.ComponentModel.ITypeDescriptorContext,System.IServiceProvider,System.Object)   method.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <returns>A System.Drawing.Design.UITypeEditorEditStyle value that indicates the style of editor used by the System.Drawing.Design.UITypeEditor.EditValue(System.ComponentModel.ITypeDescriptorContext,System.IServiceProvider,System.Object) method. If the System.Drawing.Design.UITypeEditor does not support this method, then System.Drawing.Design.UITypeEditor.GetEditStyle() will return System.Drawing.Design.UITypeEditorEditStyle.None.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Indicates whether the editor supports painting a representation of the value.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <returns>Always false.</returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}

		private void OnListClick(object sender, EventArgs e) 
		{
			clicked = true;
			if (service != null)
				service.CloseDropDown();
		}
	}

} // namespace Infragistics.WebUI.WebDataInput

#endregion // DateFormatUITypeEditor

#region MaskUITypeEditor

namespace Infragistics.WebUI.WebDataInput
{
	/// <summary>
	/// A type editor used to edit mask values. It enables the user to select from a dropdown list of masks.
	/// </summary>
	[ ComVisible(false) ]
	public class MaskUITypeEditor : UITypeEditor
	{
		/// <summary>
		/// Display names, index-aligned with maskValues. They are used only when no usable XML mask
		/// file is found.
		/// </summary>
		private static string[] maskNames = 
		{
			"Telephone Number1",
			"Telephone Number2",
			"Social Security",
			"Zip Code",
			"State"
		};

		private static string[] maskValues = 
		{
			"(###) ###-####",
			"(###) ###-#### Ext. 99999",
			"###-##-####",
			"#####",
			">LL"
		};

		/// <summary>
		/// Set by the list click handler. Only a click commits the selection.
		/// </summary>
		bool clicked = false;
		/// <summary>
		/// Filled by FillValues on each EditValue call, index-aligned with the list box items. It
		/// holds either the XML values or the built-in defaults.
		/// </summary>
		object[] values = null;
		IWindowsFormsEditorService service = null;
		
		/// <summary>
		/// Edits the specified object's value using the editor style indicated by GetEditStyle.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <param name="provider">An System.IServiceProvider that this editor can use to obtain services.</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>The new value of the object. If the value of the object hasn't changed, this should return the same object it was passed.</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			if (context != null && context.Instance != null && provider != null) 
			{
				service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (service != null) 
				{
					//Create a ListBox and populate it with our mask values.
					ListBox listBox = new ListBox();
					listBox.BorderStyle = BorderStyle.None;
					FillValues(listBox);
					// Reverse search for the current mask. If no entry matches, nothing is
					// selected.
					int i = values.Length;
					while (i-- > 0) 
					{
						if (values[i].Equals(value)) 
						{
							listBox.SelectedIndex = i;
							break;
						}
					}
					listBox.Click += new System.EventHandler(OnListClick);
					// display all the masks when drop down is opened
					if (listBox.Height >= listBox.PreferredHeight)
						listBox.Height = listBox.PreferredHeight+1;
					service.DropDownControl(listBox);
					if (listBox.SelectedItem != null && clicked) 
					{
						clicked = false;
						i = listBox.SelectedIndex;
						if (i >= 0) 
							return values[i];
					}
				}
			}
			return value;
		}

		private void FillValues(ListBox listBox) 
		{
			// A registry entry, if present, names the install folder that holds FormatMasks.xml.
			// The default value is read and the file name is appended directly, so the stored path
			// must end with a separator.
			RegistryKey regKey = Registry.ClassesRoot.OpenSubKey(@"Infragistics.UltraWebDataInput.NET\Version1\InstallDir");
			int count = 0;
			XmlTextReader reader = null;

			//First guess : dedicated xml configuration file
			if (regKey != null) 
			{
				string filename = (string)regKey.GetValue("")+@"FormatMasks.xml";
				try 
				{
					reader = new XmlTextReader(filename);
					// A null resolver stops the reader from fetching external DTDs or entities.
					reader.XmlResolver = null;
				} 
				catch (System.IO.FileNotFoundException ) {}
			}

			// Second try: default values
			int maxCount;
			if (reader != null) 
			{
				ArrayList valuesList = null;
				while (true) 
				{
					try 
					{
						// The XmlTextReader constructor does not open the file; the first Read
						// does. That is where a missing file surfaces, so it is caught here too.
						if (!reader.Read())
							break;
					} 
					catch (System.IO.FileNotFoundException)
					{
						break;
					}
					// Every element is inspected regardless of its name. Only elements carrying
					// both a non-empty Name and Value attribute become entries, so the root
					// element is skipped naturally.
					if (reader.NodeType == XmlNodeType.Element) 
					{
						if (valuesList == null)
							valuesList = new ArrayList();
						string name = reader.GetAttribute("Name");
						string val = reader.GetAttribute("Value");
						if (name != null && name.Length > 0 && val != null && val.Length >0) 
						{
							listBox.Items.Add(name);
							valuesList.Add(val);
							count++;
						}
					}
				}
				reader.Close();
				// If the file yields no valid entries, the code falls through to the built-in
				// masks. Note that any file names already added to the list would remain in that
				// case.
				if (count > 0) 
				{
					values = valuesList.ToArray();
					return;
				}
			}
			maxCount = maskNames.Length;
			// Starts at -1 for the pre-increment loop, filling indices 0 through maxCount-1.
			count = -1;
			values = new string[maxCount];
			while (++count < maxCount) 
			{
				listBox.Items.Add(GetLocalizedName(count, true));
				// The mask text itself can be localized through a "_Value" resource, so the
				// returned mask may differ by culture.
				values[count] = GetLocalizedName(count, false);
			}
		}

		/// <summary>
		/// Return a localized name for the format identified by the given id.
		/// </summary>
		/// <param name="id">The index of the format string to localize.</param>
		/// <param name="name">true for name, false for value.</param>
		/// <returns>The localized format name.</returns>
		private string GetLocalizedName(int id, bool name)
		{
			string retVal = maskNames[id];
			StringBuilder localizedString = new StringBuilder(retVal);
			// Inner spaces are removed (skipping the first and last two characters), then the
			// prefix and a suffix are added. For example, "Zip Code" with name=true becomes
			// "LD_MaskPropertyEditor_ZipCode_Name".
			int i = localizedString.Length - 2;
			while (i-- > 2)
			{
				if (localizedString[i] == ' ')
					localizedString.Remove(i, 1);
			}
			localizedString.Append(name ? "_Name" : "_Value");
			localizedString.Insert(0, "LD_MaskPropertyEditor_");
			try
			{
				string localizedName = DesignerProxy.SR.GetString(localizedString.ToString());
				if (localizedName != null && localizedName.Length > 0)
					return localizedName;
			}
			catch (System.Resources.MissingManifestResourceException)
			{
				// nothing to do, default to hard coded value.
			}
			// Fallback when no resource exists: the hard-coded mask for a value request, or the
			// English name otherwise.
			if (!name)
				return maskValues[id];
			return retVal;
		}

		/// <summary>
		/// Gets the editing style of the System.Drawing.Design.UITypeEditor.EditValue(System.ComponentModel.ITypeDescriptorContext,System.IServiceProvider,System.Object)   method.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <returns>A System.Drawing.Design.UITypeEditorEditStyle value that indicates the style of editor used by the System.Drawing.Design.UITypeEditor.EditValue(System.ComponentModel.ITypeDescriptorContext,System.IServiceProvider,System.Object) method. If the System.Drawing.Design.UITypeEditor does not support this method, then System.Drawing.Design.UITypeEditor.GetEditStyle() will return System.Drawing.Design.UITypeEditorEditStyle.None.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Indicates whether the editor supports painting a representation of the value.
		/// </summary>
		/// <param name="context">An System.ComponentModel.ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <returns>Always false.</returns>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return false;
		}

		private void OnListClick(Object sender, EventArgs e) 
		{
			clicked = true;
			if (service != null)
				service.CloseDropDown();
		}
	}

} // namespace Infragistics.WebUI.WebDataInput

#endregion // MaskUITypeEditor
