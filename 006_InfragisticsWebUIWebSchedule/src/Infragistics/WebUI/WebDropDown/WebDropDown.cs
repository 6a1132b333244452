using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// WebDropDown
	/// </summary>
	[ValidationProperty("Text")]
	[DefaultProperty("Panel")]
	[ToolboxData("<{0}:WebDropDown runat=server></{0}:WebDropDown>")]
	[ToolboxItem(false)]
	[ToolboxBitmap(typeof(WebDropDown))]
	public class WebDropDown : WebControl, Infragistics.WebUI.Design.IGetClientSideEvents
	{
		#region Internal Variables
		
		internal const string DefDropDownJavaScript = "";
		internal RenderProps rp;

		internal ITemplate _panelTemplate;
		internal DropDownPanel _panel;
		#endregion

		#region WebDropDown Constructor

		/// <summary>
		/// Internal, so only this assembly can create the control.
		/// </summary>
		internal WebDropDown()
		{
			// rp holds every setting; the public properties below are pass-throughs, and the
			// control style is rp.Style itself.
			rp = new RenderProps();

			rp.combo = this;

			// Defaults are a 200px by 22px inset two-pixel box, black on white; Width and Height
			// are then copied onto the control so both report the same size.
			rp.Style.Width = new Unit("200px");
			rp.Style.Height = new Unit("22px");
			rp.Style.BorderStyle = BorderStyle.Inset;
			rp.Style.BorderWidth = new Unit(2);
			rp.Style.BackColor = Color.White;
			rp.Style.ForeColor = Color.Black;

			this.Width = rp.Style.Width;
			this.Height = rp.Style.Height;
		}

		#endregion //WebDropDown Constructor

		#region CreateControlStyle

		// Overrode CreateControlStyle because we use a Style object from
		// RenderProps.
		// 
		/// <summary>
		/// Creates the style to maintain this control's output formatting.
		/// </summary>
		/// <returns>Returns the control style.</returns>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			// Returning rp.Style makes WebControl styling such as Width, BackColor and borders
			// write straight into the render settings, so the two can never drift apart.
			return rp.Style;
		}

		#endregion // CreateControlStyle

		#region Editable
		
		/// <summary>
		/// Determines if the combo is editable
		/// </summary>
		[Category("Behavior")]
		[Description("Determines if the combo is editable"), 
		 DefaultValue(true)]
		public bool Editable
		{
			get { return rp.Editable; }
			set { rp.Editable = value; }
		}

		#endregion // Editable
		
		#region ShowDropDown
		
		/// <summary>
		/// Determines if the combo is dropped down by default. 
		/// </summary>
		[Category("Appearance")]
		[Description("Determines if the combo is dropped down by default."), 
		 DefaultValue(false)]
		public bool ShowDropDown
		{
			get { return rp.ShowDropDown; }
			set { rp.ShowDropDown = value; }
		}

		#endregion // ShowDropDown
		
		#region ReadOnly
		
		/// <summary>
		/// Determines if the combo is ReadOnly
		/// </summary>
		[Category("Behavior")]
		[Description("Determines if the combo is ReadOnly"), 
		 DefaultValue(false)]
		public bool ReadOnly
		{
			get { return rp.ReadOnly; }
			set { rp.ReadOnly = value; }
		}

		#endregion // ReadOnly

		#region PanelTemplate

		/// <summary>
		/// Templates are instantiated inside a DropDownPanel, which acts as the naming container
		/// for the controls inside.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(DropDownPanel))]
		public ITemplate PanelTemplate
		{
			get
			{
				return _panelTemplate;
			}
			set
			{
				_panelTemplate = value;
			}
		}

		#endregion // PanelTemplate

		#region EditStyle

		/// <summary>
		/// Gets a reference to the Style object that will be applied to the input portion of the WebDropDown.
		/// </summary>
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.Shared.Style EditStyle
		{
			get { return rp.EditStyle; }
		}

		#endregion // EditStyle
		
		#region PanelStyle
		
		/// <summary>
		/// Gets a reference to a Style object representing the styling of a DropDownPanel.
		/// </summary>
		[NotifyParentProperty(true)]
		public Infragistics.WebUI.Shared.Style PanelStyle
		{
			get { return rp.PanelStyle; }
		}

		#endregion // PanelStyle
		
		#region CompactRendering
		/// <summary>
		/// Gets/Sets the Compact Rendering mode.
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(true)]
		public bool CompactRendering
		{
			get { return rp.CompactRendering; }
			set { rp.CompactRendering = value; }
		}

		#endregion // CompactRendering
		
		#region DropButton
		/// <summary>
		/// Gets the associated <see cref="DropButton"/> object.
		/// </summary>
		[NotifyParentProperty(true)]
		public DropButton DropButton
		{
			get { return rp.DropButton; }
		}

		#endregion // DropButton
		
		#region PanelLayout
		/// <summary>Sets/Gets the PanelLayout mode.</summary>
		/// <remarks>
		/// <p class="body">Automatic is the default. Each column will be as Wide as needed to properly display it's contents.
		/// If the dropdown panel is wider than the combo, the dropdown will expand to fill available space.
		/// When the DropDown is Fixed, the DropDown will initially be SIZED to be as wide as the ComboEdit. If needed, user can increase width by dragging. Column widths will be unmodified.
		/// </p>
		/// </remarks>
		[Category("Style")]
		[DefaultValue(PanelLayout.Auto)]
		[Description("PanelLayout")]
		public PanelLayout PanelLayout
		{
			// Auto sizes columns to their contents and may widen the drop-down; Fixed starts at
			// the edit box width and leaves column widths alone.
			get { return rp.PanelLayout; }
			set { rp.PanelLayout = value; }
		}
		#endregion // PanelLayout
		
		#region DropDownAlignment
		/// <summary>Alignment of the dropdown panel</summary>
		[Category("Style")]
		[DefaultValue(DropDownAlignment.Left)]
		[Description("DropDownAlignment")]
		public DropDownAlignment DropDownAlignment
		{
			get
			{
				return rp.DropDownAlignment;
			}
			set
			{
				rp.DropDownAlignment = value;
			}
		}
		#endregion // DropDownAlignment
		
		#region JavaScriptFileName

		/// <summary>Path and filename for the JavaScript file</summary>
		/// <remarks>
		/// <p class="note">
		/// <span class="legacyBold">Note:</span> All script pairs of open/close tags (ie. &lt;script&gt;&lt;/script&gt;) should be 
		/// on a single line. Script with open tags on one line and close tags on a separate line can cause registration problems with 
		/// different browsers.
		/// </p>
		/// <br></br>
		/// </remarks>
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The path and name for the JavaScript file")]
		[Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof(UITypeEditor))]
		public string JavaScriptFileName
		{
			get
			{
				return this.rp.JavaScriptFileName;
			}
			set
			{
				rp.JavaScriptFileName = value;
			}
		}
		#endregion // JavaScriptFileName
		
		#region JavaScriptFileNameCommon

		/// <summary> Path and filename for the common JavaScript file</summary>
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("The path and name for the common JavaScript file")]
		[Editor("System.Web.UI.Design.UrlEditor, System.Design", typeof(UITypeEditor))]
		public string JavaScriptFileNameCommon
		{
			get
			{
				return this.rp.JavaScriptFileNameCommon;
			}
			set
			{
				rp.JavaScriptFileNameCommon = value;
			}
		}
		#endregion // JavaScriptFileNameCommon
		
		#region ExpandEffects

		/// <summary>
		/// Specifies animation effects to be used when showing a dropdown..
		/// </summary>
		[Category("Behavior")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ExpandEffects ExpandEffects
		{
			// Get-only; callers change the shared instance in rp rather than replacing it.
			get
			{
				return rp.ExpandEffects;
			}
		}

		#endregion // ExpandEffects
		
		#region ClientSideEvents

		/// <summary>
		/// Object that maintaines client-side event handlers.
		/// </summary>
		[Category("Behavior")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Description("ClientSideEvents")]
		public ClientSideEvents ClientSideEvents
		{
			get
			{
				return rp.ClientSideEvents;
			}
		}

		#endregion // ClientSideEvents

		#region AutoCloseUp
		
		/// <summary>
		/// Close the Calendar after a date has been selected
		/// </summary>
		[Category("Behavior")]
		[Description("Close the Calendar after a date has been selected"), 
		 DefaultValue(true)]
		public bool AutoCloseUp
		{
			get { return rp.AutoCloseUp;}
			set { rp.AutoCloseUp = value;}
		}

		#endregion //AutoCloseUp

		#region Text
		
		/// <summary>
		/// The text displayed in the edit portion of this control.
		/// </summary>
		[Description("The text displayed in the edit portion of this control"), 
		 DefaultValue("")]
		public string Text
		{
			get { return rp.Text; }
			set { rp.Text = value; }
		}

		#endregion //Text

		#region Value
		
		/// <summary>
		/// The object value associated with this control.
		/// </summary>
		[DefaultValue(null),
		 EditorBrowsable(EditorBrowsableState.Advanced),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		 Description("The object value associated with this control")]
		public object Value
		{
			get{ return rp.Value; }
			set{ rp.Value = value; }
		}

		#endregion //Value

		#region DropDownPanel

		/// <summary>
		/// Dropdown panel.
		/// </summary>
		[Category("Layout")]
		[Description("Dropdown panel")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public System.Web.UI.WebControls.Panel DropDownPanel
		{
			get
			{
				// Call EnsureChildControls because child controls may not have been created yet.
				this.EnsureChildControls();
				return _panel;
			}
		}

		#endregion // DropDownPanel

		#region Infragistics.WebUI.Design.IGetClientSideEvents Implementation
		
		/// <summary>
		/// Gives design-time tools the event object and the client-side name taken from rp.Name.
		/// </summary>
		object Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideEvents()
		{
			return this.ClientSideEvents;
		}

		string Infragistics.WebUI.Design.IGetClientSideEvents.GetClientSideControlName()
		{
			return rp.Name;
		}

		#endregion // Infragistics.WebUI.Design.IGetClientSideEvents Implementation
		
		#region HideDropDowns

		/// <summary>
		/// Hides the closed, but already rendered drop-down(s) to the client.
		/// </summary>
		[Category("LC_Behavior")]
		[DefaultValue(false)]
		public bool HideDropDowns
		{
			get
			{
				return rp.HideDropDowns;
			}
			set
			{
				rp.HideDropDowns = value;
			}
		}

		#endregion HideDropDowns
	}
}
