/*
 * Supplies design-time smart-tag panels and drop-down value editors for the web editor controls.
 * TextEditorDesigner accepts only a WebTextEditor and hands the host a cached action list. That
 * list works out once which kind of editor it is serving and shows only the properties that fit
 * that kind. Writes to nested objects are followed by a top-level property write so the designer
 * registers the change. The drop-down editors show a list or text box through the Windows Forms
 * editor service and map the user's pick back to a stored value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Designer for WebTextEditor and its subclasses; Initialize must succeed before ActionLists is
	/// used, because the action list reads _editor directly.
	/// </summary>
	public class TextEditorDesigner : DesignerBase
	{
		/// <summary>
		/// Set by Initialize and non-null after it returns; the nested action list reads it to
		/// detect the editor kind and to reach nested objects such as AutoPostBackFlags and
		/// Buttons.
		/// </summary>
		private Infragistics.Web.UI.EditorControls.WebTextEditor 		_editor;
		/// <summary>
		/// Built lazily on first access to ActionLists and then reused, so every request returns
		/// the same list instance.
		/// </summary>
		private DesignerActionListCollection _ActionLists;
		/// <summary>
		/// Initializes the designer with the specified component.
		/// </summary>
		/// <param name="component"></param>
		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// Uses a soft cast so that a wrong component type gives null here and reaches the
			// explicit ArgumentException below, not an InvalidCastException.
			this._editor = component as Infragistics.Web.UI.EditorControls.WebTextEditor; 

			if(this._editor == null)
			{
				// Rejects the component before base.Initialize runs, so the base designer is never
				// set up for a foreign control.
				throw new ArgumentException(Infragistics.Web.UI.Design.SR.GetString("LS_TextEditorDesigner_InitializeException"), "component");
				
			}

			// Runs only after validation, so the base designer is initialised only for a
			// WebTextEditor.
			base.Initialize(component);

		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// Created on first access only; a later change to the editor's type would not
				// rebuild this list.
				if (_ActionLists == null)
				{
					_ActionLists = new DesignerActionListCollection();
					_ActionLists.Add(new TextEditorDesignerActionList(this));
				}
				return _ActionLists;
			}
		}

		/// <summary>
		/// Smart-tag list whose properties proxy the editor's real properties through
		/// TypeDescriptor, so the host sees the edits as designer changes.
		/// </summary>
		internal class TextEditorDesignerActionList : DesignerActionList
		{
			private TextEditorDesigner _designer;

			public TextEditorDesignerActionList(TextEditorDesigner designer) : base(designer.Component) { _designer = designer; }


			/// <summary>
			/// Cached editor kind: -1 means not yet resolved, 0 is plain text, 1 mask, 2 date-time
			/// and 4 numeric.
			/// </summary>
			private int _type = -1;

			private bool IsText { get { this.CheckType(); return this._type == 0;}	}

			private bool IsMask { get { this.CheckType(); return this._type == 1;}	}

			private bool IsDate { get { this.CheckType(); return this._type == 2;}	}

			/// <summary>
			/// Tests "&gt;= 4" rather than equality, so any kind code of 4 or above counts as
			/// numeric.
			/// </summary>
			private bool IsNumeric { get { this.CheckType(); return this._type >= 4;}	}

			/// <summary>
			/// Resolves _type once and then returns early on every later call; every Is* property
			/// calls it first.
			/// </summary>
			private void CheckType()
			{
				if (this._type >= 0)
					return;

				WebTextEditor editor = this._designer == null ? null : this._designer._editor;

				// Leaves _type at -1 when there is no editor, so every Is* property reports false
				// and the check is retried on the next call.
				if (editor == null)
					return;

				// The type tests run in this order and the first match wins; an editor matching
				// none of them is treated as plain text (0).
				if (editor is WebMaskEditor)
				{
					this._type = 1;
					return;
				}

				if (editor is Infragistics.Web.UI.EditorControls.WebDateTimeEditor)
				{
					this._type = 2;
					return;
				}

				if (editor is Infragistics.Web.UI.EditorControls.WebNumericEditor)
				{
					this._type = 4;
					return;
				}

				this._type = 0;

			}

			/// <summary>
			/// The order of the Add calls is the display order in the panel. AutoPostBack and
			/// ReadOnly are always listed, then items that depend on the kind. For example, a date
			/// editor gets Nullable, DateDataMode, SpinButtons, EditModeFormat and
			/// DisplayModeFormat.
			/// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				WebTextEditor editor = this._designer._editor;

					
				DesignerActionItemCollection items = new DesignerActionItemCollection();

				System.String resLoc;
				System.String group;
				System.String displayMemberDescription;

				group = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_Properties");

				resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_AutoPostBack");
				displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_AutoPostBackDescription");
				items.Add(new DesignerActionPropertyItem("AutoPostBack", resLoc, group, displayMemberDescription));

				resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_ReadOnly");
				displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_ReadOnlyDescription");
				items.Add(new DesignerActionPropertyItem("ReadOnly", resLoc, group, displayMemberDescription));

				// Nullable is offered only to numeric and date editors.
				if (this.IsNumeric || this.IsDate)
				{
					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_Nullable");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_NullableDescription");
					items.Add(new DesignerActionPropertyItem("Nullable", resLoc, group, displayMemberDescription));
				}


				// A plain text editor gets TextMode; every other kind gets the data-mode item in
				// its place.
				if (this.IsText)
				{
					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_TextMode");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_TextModeDescription");
					items.Add(new DesignerActionPropertyItem("TextMode", resLoc, group, displayMemberDescription));
				}
				else 
				{
					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_DataMode");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_DataModeDescription");
					// Picks the proxy property whose enum type matches the editor kind; each of
					// the three names maps to the editor's single DataMode property.
					String name = this.IsNumeric ? "NumericDataMode" : this.IsDate ? "DateDataMode" : "MaskDataMode";   
					items.Add(new DesignerActionPropertyItem(name, resLoc, group, displayMemberDescription));
				}


				if (this.IsNumeric || this.IsDate)
				{
					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_SpinButtons");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_SpinButtonsDescription");
					items.Add(new DesignerActionPropertyItem("SpinButtons", resLoc, group, displayMemberDescription));
				}

				if (this.IsDate)
				{
					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_EditModeFormat");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_EditModeFormatDescription");
					items.Add(new DesignerActionPropertyItem("EditModeFormat", resLoc, group, displayMemberDescription));

					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_DisplayModeFormat");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_DisplayModeFormatDescription");
					items.Add(new DesignerActionPropertyItem("DisplayModeFormat", resLoc, group, displayMemberDescription));
				}

				if (this.IsNumeric)
				{
					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_MinDecimalPlaces");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_MinDecimalPlacesDescription");
					items.Add(new DesignerActionPropertyItem("MinDecimalPlaces", resLoc, group, displayMemberDescription));

					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_MaxDecimalPlaces");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_MaxDecimalPlacesDescription");
					items.Add(new DesignerActionPropertyItem("MaxDecimalPlaces", resLoc, group, displayMemberDescription));
				}

				if (this.IsMask)
				{
					resLoc = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_InputMask");
					displayMemberDescription = Infragistics.Web.UI.Design.SR.GetString("LD_TextEditorDesigner_InputMaskDescription");
					items.Add(new DesignerActionPropertyItem("InputMask", resLoc, group, displayMemberDescription));
				}
				// Always appended last; the method item calls ShowAboutBox on this list by
				// reflection.
				items.Add(new DesignerActionMethodItem(this, "ShowAboutBox"
					, Infragistics.Web.UI.Design.Resources.DesignerStrings.SmartTag_About, "Description Text"));

				return items;
			}
		
			#region Properties

				public bool AutoPostBack
				{
					// Reports true only when the ValueChanged flag is On; a missing editor reads
					// as false.
					get { return this._designer._editor != null && this._designer._editor.AutoPostBackFlags.ValueChanged == AutoPostBackFlag.On; }
					set 
					{
						if (this._designer == null || this._designer._editor == null)
							return;

						// Writes the flag through the descriptor of the nested flags object
						// instead of assigning it directly, so the change goes through the
						// component model.
						object flags = this._designer._editor.AutoPostBackFlags;

						TypeDescriptor.GetProperties(flags)["ValueChanged"].SetValue(flags, value ? AutoPostBackFlag.On : AutoPostBackFlag.Off);

						// The nested-object write above does not touch a property of the editor
						// itself, so a top-level write follows to make the host treat the control
						// as changed.
						this.ForceSerialization();
					}
				}

				/// <summary>
				/// Proxies Buttons.SpinButtonsDisplay; with no editor the getter reports None and
				/// the setter does nothing.
				/// </summary>
				public Infragistics.Web.UI.EditorControls.ButtonDisplay SpinButtons
				{
					get
					{

						if (this._designer._editor != null)
							return this._designer._editor.Buttons.SpinButtonsDisplay;
						else
							return Infragistics.Web.UI.EditorControls.ButtonDisplay.None;
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						object buttons = this._designer._editor.Buttons;

						// Same pattern as AutoPostBack: write through the nested object's
						// descriptor, then force a top-level change.
						TypeDescriptor.GetProperties(buttons)["SpinButtonsDisplay"].SetValue(buttons, value);

						this.ForceSerialization();

					}
				}

				/// <summary>
				/// Proxies TextMode, a direct property of the editor, so a single descriptor write
				/// on the editor is enough and no extra serialization step follows.
				/// </summary>
				public System.Web.UI.WebControls.TextBoxMode TextMode
				{
					get
					{

						if (this._designer._editor != null)
							return this._designer._editor.TextMode;
						else
							return System.Web.UI.WebControls.TextBoxMode.SingleLine;
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["TextMode"].SetValue(this._designer._editor, value);
					
					}
				}


				public Infragistics.Web.UI.EditorControls.NumericDataMode NumericDataMode
				{
					get
					{
						// The three DataMode proxies all read the same DataMode property and cast
						// it to their own enum. Only the one that matches the editor kind is
						// offered in the panel, so the cast matches the stored value.
						return (Infragistics.Web.UI.EditorControls.NumericDataMode)TypeDescriptor.GetProperties(Component)["DataMode"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						// Writes through the editor's descriptor so the value change reaches the
						// designer host.
						TypeDescriptor.GetProperties(this._designer._editor)["DataMode"].SetValue(this._designer._editor, value);
					
					}
				}

				public Infragistics.Web.UI.EditorControls.DateDataMode DateDataMode
				{
					get
					{
						return (Infragistics.Web.UI.EditorControls.DateDataMode)TypeDescriptor.GetProperties(Component)["DataMode"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["DataMode"].SetValue(this._designer._editor, value);
					
					}
				}

				public Infragistics.Web.UI.EditorControls.MaskDataMode MaskDataMode
				{
					get
					{
						return (Infragistics.Web.UI.EditorControls.MaskDataMode)TypeDescriptor.GetProperties(Component)["DataMode"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["DataMode"].SetValue(this._designer._editor, value);
					
					}
				}

				public int? MinDecimalPlaces
				{
					get
					{
						// The property is read as a nullable int, so null means no value is set.
						return (int?)TypeDescriptor.GetProperties(Component)["MinDecimalPlaces"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["MinDecimalPlaces"].SetValue(this._designer._editor, value);
					
					}
				}

				public int? MaxDecimalPlaces
				{
					get
					{
						return (int?)TypeDescriptor.GetProperties(Component)["MaxDecimalPlaces"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["MaxDecimalPlaces"].SetValue(this._designer._editor, value);
					
					}
				}

				/// <summary>
				/// Makes the host show MaskUITypeEditor's drop-down of preset masks when this
				/// property is edited in the panel.
				/// </summary>
				[Editor(typeof(MaskUITypeEditor), typeof(UITypeEditor))]
				public String InputMask
				{
					get
					{
						return (String)TypeDescriptor.GetProperties(Component)["InputMask"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["InputMask"].SetValue(this._designer._editor, value);
					
					}
				}

				/// <summary>
				/// Both format properties use DateFormatUITypeEditor, which offers standard .NET
				/// date-time format specifiers and a few custom patterns.
				/// </summary>
				[Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor))]
				public String EditModeFormat
				{
					get
					{
						return (String)TypeDescriptor.GetProperties(Component)["EditModeFormat"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["EditModeFormat"].SetValue(this._designer._editor, value);
					
					}
				}

				[Editor(typeof(DateFormatUITypeEditor), typeof(UITypeEditor))]
				public String DisplayModeFormat
				{
					get
					{
						return (String)TypeDescriptor.GetProperties(Component)["DisplayModeFormat"].GetValue(Component);
					}
					set 
					{

						if (this._designer == null || this._designer._editor == null)
							return;

						TypeDescriptor.GetProperties(this._designer._editor)["DisplayModeFormat"].SetValue(this._designer._editor, value);
					
					}
				}

				/// <summary>
				/// Unlike the proxies above, reads and writes Component through its descriptors and
				/// has no null guard.
				/// </summary>
				public bool Nullable
				{
					get
					{
						return (bool)TypeDescriptor.GetProperties(Component)["Nullable"].GetValue(Component);
					}
					set 
					{
						TypeDescriptor.GetProperties(Component)["Nullable"].SetValue(Component, value);
					}
				}

				/// <summary>
				/// ForceSerialization relies on this setter, because it writes a top-level property
				/// of the control through its descriptor.
				/// </summary>
				public bool ReadOnly
				{
					get
					{
						return (bool)TypeDescriptor.GetProperties(Component)["ReadOnly"].GetValue(Component);
					}
					set 
					{
						TypeDescriptor.GetProperties(Component)["ReadOnly"].SetValue(Component, value);
					}
				}

				#endregion // Properties
			

			/// <summary>
			/// Writes ReadOnly back with its own value; the value stays the same, but the
			/// descriptor write raises a change on the control itself, so edits to nested objects
			/// are persisted.
			/// </summary>
			private void ForceSerialization()
			{
				this.ReadOnly = this.ReadOnly;
			}
			
		
			/// <summary>
			/// Target of the About method item; forwards to the designer's about box with this list
			/// as sender.
			/// </summary>
			public void ShowAboutBox()
			{
				this._designer.ShowAboutBox(this, null);
			}
		}

	}

	#region DateFormatDropDown
	/// <summary>
	/// Drop-down editor that maps the friendly names in formatNames to the format strings in
	/// formatValues by shared index.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DateFormatUITypeEditor : UITypeEditor 
	{
		
		/// <summary>
		/// Set only by OnListClick. It tells a real pick apart from closing the drop-down any other
		/// way, and is reset after a pick is used.
		/// </summary>
		bool clicked;
		/// <summary>
		/// Kept in a field so OnListClick can close the drop-down that EditValue opened.
		/// </summary>
		IWindowsFormsEditorService service;
		
		/// <summary>
		/// Opens a list of format names, pre-selects the current value if it is known, and blocks
		/// until the drop-down closes. It returns the matching format string only if an item was
		/// clicked; otherwise it returns the value unchanged.
		/// </summary>
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			if (context != null && context.Instance != null && provider != null)
			{
				service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                
				if (service != null) 
				{
					ListBox listBox = new ListBox();
					listBox.BorderStyle = BorderStyle.None;
					// Adds one display name per entry, in index order, so list index i lines up
					// with formatValues[i].
					int i = - 1;
					while (++i < formatNames.Length) 
					{
						listBox.Items.Add(GetLocalizedName(i));
					}
					// .NET treats these upper- and lower-case specifiers as the same pattern, so
					// folding them to the lower-case form lets them match the entries below.
					if ("R".Equals(value)) value = "r"; // type doesn't match value from dropdown
					if ("M".Equals(value)) value = "m"; // type doesn't match value from dropdown
					if ("Y".Equals(value)) value = "y"; // type doesn't match value from dropdown
					// Searches from the end; if the current value is not among the entries,
					// nothing is pre-selected.
					for (i = formatValues.Length; --i >= 0; )
					{
						if (formatValues[i].Equals(value)) 
						{
							listBox.SelectedIndex = i;
							break;
						}
					}
					listBox.Click += new EventHandler(OnListClick);
					// Shrinks the list to its preferred height plus one pixel when the default
					// height is at least that tall, so the drop-down has no empty space.
					if (listBox.Height >= listBox.PreferredHeight)
						listBox.Height = listBox.PreferredHeight + 1;
					// Blocks until CloseDropDown is called or the user dismisses the drop-down.
					service.DropDownControl(listBox);
					// Any close without a click, for example pressing Escape, falls through and
					// keeps the original value.
					if (listBox.SelectedItem != null && clicked) 
					{
						clicked = false;
						i = listBox.SelectedIndex;
						if (i >= 0) 
						{
							return formatValues[i];
						}
					}
				}
			}
			return value;
		}
		
		private string GetLocalizedName(int id) 
		{
			return formatNames[id];
		}
		
		//Specify that the Value editor has a drop-down list style.
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.DropDown;
		}
		
		public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context) 
		{  
			return false;
		}
		
		private void OnListClick(object sender, EventArgs e) 
		{
			clicked = true;
			if (service != null) 	service.CloseDropDown();
			 
		}
		
		/// <summary>
		/// Display names that parallel formatValues index for index; both arrays have 18 entries,
		/// and the last four show the custom pattern itself as the name.
		/// </summary>
		static string[] formatNames = new string[]
			{
				// Dates:
				SR.GetString("LS_TextEditorDesigner_DateFormat_ShortDate"), 
				SR.GetString("LS_TextEditorDesigner_DateFormat_LongDate"), 
				SR.GetString("LS_TextEditorDesigner_DateFormat_LongDateShortTime"), 
				SR.GetString("LS_TextEditorDesigner_DateFormat_LongDateLongTime"), 
				SR.GetString("LS_TextEditorDesigner_DateFormat_GeneralShortDateShortTime"), 
				SR.GetString("LS_TextEditorDesigner_DateFormat_GeneralShortDateLongTime"), 
				// Time:
				SR.GetString("LS_TextEditorDesigner_DateFormat_ShortTime"),
				SR.GetString("LS_TextEditorDesigner_DateFormat_LongTime"),
				// Miscellaneous:
				SR.GetString("LS_TextEditorDesigner_DateFormat_RFC1123"),
				SR.GetString("LS_TextEditorDesigner_DateFormat_SortableISO8601"),
				SR.GetString("LS_TextEditorDesigner_DateFormat_UniversalSortable"),
				SR.GetString("LS_TextEditorDesigner_DateFormat_FullDateTime"),
				SR.GetString("LS_TextEditorDesigner_DateFormat_MonthDay"),
				SR.GetString("LS_TextEditorDesigner_DateFormat_YearMonth"),
				//Extra examples...
				"MM/dd/yyyy",
				"MM/dd/yyyy h:mm:ss tt",
				"MMM-dd-yyyy ddd",
				"H:mm:ss fff"
			};

		/// <summary>
		/// Standard .NET date-time format specifiers followed by custom patterns; the entry at
		/// index i is what choosing formatNames[i] stores.
		/// </summary>
		static string[] formatValues = new string[]
			{
				// Dates:
				"d", "D", "f", "F", "g", "G",
				// Time:
				"t", "T",
				// Miscellaneous:
				"r",
				"s",
				"u",
				"U", 
				"m",
				"y",
				//Extra examples...
				"MM/dd/yyyy",
				"MM/dd/yyyy h:mm:ss tt",
				"MMM-dd-yyyy ddd",
				"H:mm:ss fff"
			};
        
	}
	#endregion //DateFormatUITypeEditor

	#region MaskDropDown
	/// <summary>
	/// Drop-down editor offering preset input masks; names and values come from resources and are
	/// paired by index.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class MaskUITypeEditor : UITypeEditor 
	{
		/// <summary>
		/// Display names that parallel maskValues; both arrays have five entries.
		/// </summary>
		static string[] maskNames = new string[]
			{
				SR.GetString("LS_TextEditorDesigner_MaskNames_TelephoneNumber1"),
				SR.GetString("LS_TextEditorDesigner_MaskNames_TelephoneNumber2"),
				SR.GetString("LS_TextEditorDesigner_MaskNames_SocialSecurity"),
				SR.GetString("LS_TextEditorDesigner_MaskNames_ZipCode"),
				SR.GetString("LS_TextEditorDesigner_MaskNames_State"),
			};

		static string[] maskValues = new string[]
			{
				SR.GetString("LS_TextEditorDesigner_MaskValues_TelephoneNumber1"),
				SR.GetString("LS_TextEditorDesigner_MaskValues_TelephoneNumber2"),
				SR.GetString("LS_TextEditorDesigner_MaskValues_SocialSecurity"),
				SR.GetString("LS_TextEditorDesigner_MaskValues_ZipCode"),
				SR.GetString("LS_TextEditorDesigner_MaskValues_State"),
			};

		bool clicked;
		/// <summary>
		/// Rebuilt by FillValues on each EditValue call, with values[i] matching list item i.
		/// </summary>
		object[] values;

		IWindowsFormsEditorService service;
		
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value) 
		{
			if (context != null && context.Instance != null && provider != null)
			{
				service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                
				if (service != null) 
				{
					ListBox listBox = new ListBox();
					listBox.BorderStyle = BorderStyle.None;

					// Must run before the search below, because it fills both the list items and
					// the values array.
					this.FillValues(listBox);

					int i;

					// Searches from the end for the current mask; no match leaves nothing
					// selected.
					for (i = values.Length; --i >= 0; )
					{
						if (values[i].Equals(value)) 
						{
							listBox.SelectedIndex = i;
							break;
						}
					}
					listBox.Click += new EventHandler(OnListClick);
					if (listBox.Height >= listBox.PreferredHeight)
						listBox.Height = listBox.PreferredHeight + 1;
					service.DropDownControl(listBox);
					// As in the date editor, only a click commits a new value; any other close
					// returns the original.
					if (listBox.SelectedItem != null && clicked) 
					{
						clicked = false;
						i = listBox.SelectedIndex;
						if (i >= 0) 
						{
							return values[i];
						}
					}
				}
			}
            
			return value;
		}

		/// <summary>
		/// Fills the list with names and values with masks in one pass, so index i is the same
		/// entry in both.
		/// </summary>
		void FillValues(ListBox listBox)
		{
			int i = -1;
			int l = maskNames.Length;

			this.values = new string[l];

			while (++i < l) 
			{
				listBox.Items.Add(this.GetLocalizedName(i, true));
				this.values[i] = GetLocalizedName(i, false); 
			}
		}

		/// <summary>
		/// Returns the display name when name is true and the mask string otherwise.
		/// </summary>
		private string GetLocalizedName(int id, bool name) 
		{
			if (name)
				return maskNames[id];

			return maskValues[id];
		}
		
		//Specify that the Value editor has a drop-down list style.
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.DropDown;
		}
		
		public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context) 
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

	#endregion //MaskUITypeEditor

	#region Multiline string with pipes editor

	/// <summary>
	/// Edits a pipe-separated string as one line per item in a drop-down text box. A literal pipe
	/// inside an item is stored as "&amp;pipe;".
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class StringListWithPipesUITypeEditor : UITypeEditor
	{
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				IWindowsFormsEditorService service = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
                
				if (service != null) 
				{
					TextBox textBox = new TextBox();
					textBox.BorderStyle = BorderStyle.None;
					textBox.Multiline = true;
					textBox.WordWrap = false;
					textBox.ScrollBars = ScrollBars.Both;
					textBox.MinimumSize = new System.Drawing.Size(120,220);
					textBox.AcceptsReturn = true;
					// Splits the stored string into lines before the box is shown; a null or empty
					// value leaves the box empty.
					this.FillList(textBox, value as string);

					service.DropDownControl(textBox);
					
					// Whatever the box holds when the drop-down closes is committed; there is no
					// cancel path.
					return this.GetList(textBox);

				}
			}

			return value;
		}

		/// <summary>
		/// Splits on "|" first, then turns "&amp;pipe;" back into "|". For example,
		/// "a|b&amp;pipe;c" becomes the lines "a" and "b|c".
		/// </summary>
		private void FillList(TextBox textBox, String list)
		{
			if (list == null || list.Length == 0)
				return;

			String[] items = list.Split(new Char[]{'|'});

			for (int i = 0; i < items.Length; i++)
				items[i] = items[i].Replace("&pipe;", "|");

			textBox.Lines = items;
		}

		/// <summary>
		/// Joins lines with "|" after escaping each literal pipe. For example, lines "a" and "b|c"
		/// give "a|b&amp;pipe;c"; with fewer than two lines the whole text is escaped and returned
		/// as it is.
		/// </summary>
		private String GetList(TextBox textBox)
		{
			String[] lines = textBox.Lines;
			if (lines == null || lines.Length < 2)
				return textBox.Text.Replace("|", "&pipe;");

			System.Text.StringBuilder builder = new System.Text.StringBuilder();

			for (int i = 0; i < lines.Length; i++)
			{
				if (i > 0)
					builder.Append('|');

				String str = lines[i].Replace("|", "&pipe;");
				builder.Append(str);
			}

			return builder.ToString();

		}

		
		//Specify that the Value editor has a drop-down list style.
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context) 
		{
			return UITypeEditorEditStyle.DropDown;
		}
		
		public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context) 
		{  
			return false;
		}

	}
	#endregion

}
