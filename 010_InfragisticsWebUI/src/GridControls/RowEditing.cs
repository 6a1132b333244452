using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

using System.Diagnostics;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing.Design;

using Infragistics.Web.UI.LayoutControls;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.Framework;
using Infragistics.Web.UI.Framework.LayoutEngine;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Text;
using System.Web.UI.Design;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The behavior for editing rows of a WebDataGrid
	/// </summary>
	[ParentObjectType(typeof(EditingCore))]
	[LocalizedDescription("BHVRD_RowEditing")]
	[LocalizedDisplayName("BHVR_RowEditing")]

	public class RowEditing : EditableBehaviorBase
	{
		internal const string BehaviorName = "RowEditing";
		private const string ButtonCssClassID = "REB";
        private const string ButtonHoverCssClassID = "REBH";
        private const string ButtonFocusCssClassID = "REBF";
		private const string DoneButtonCssClassID = "REDB";
		private const string CancelButtonCssClassID = "RECB";
		private const string DialogCssClassID = "RED";
		
		


		private const string EnableDialogID = "REED";
		private const string DoneButtonHtmlID = "REDBH";
		private const string CancelButtonHtmlID = "RECBH";

		private RoleInfo[] _roleInfos =
			new RoleInfo[]{
				new RoleInfo("EditCell", -1, null, 500), 
				new RoleInfo("RowEditingTD", -1, null, 500),
				new RoleInfo("RowEditingContainer", -1, null, 500),
                new RoleInfo("RowEditingDialog", -1, null, 500),
                new RoleInfo("RowEditingButton", -1, null, 500),
                new RoleInfo("RowEditingButtonHover", -1, null, 500),
                new RoleInfo("RowEditingButtonFocus", -1, null, 500),
				new RoleInfo("RowEditingDone", -1, null, 500),
				new RoleInfo("RowEditingCancel", -1, null, 500)
            }; 
		#region AppStyling Methods

		/// <summary>
		/// Returns the number of roles this behavior uses
		/// </summary>
		protected override int GetRoleCount()
		{
			// The nine roles are read by fixed index in SaveClientProperties (up to index 8), so
			// adding, removing or reordering entries shifts which style each client field gets.
			Debug.Assert(this._roleInfos.Length == 9);
			return this._roleInfos.Length;
		}

		/// <summary>
		/// Returns a RoleInfo by its index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		protected override RoleInfo GetRoleInfo(int index)
		{
			// An index outside the role table returns null instead of throwing; the fixed indexes
			// used in this class all fall inside it.
			if (index < 0 || index >= this.GetRoleCount())
			{
				return null;
			}
			return this._roleInfos[index];
		}

		#endregion // AppStyling Methods

		#region Protected

		/// <summary>
		/// Save additional properties to be sent to client
		/// </summary>
		protected override void SaveClientProperties()
		{
			// The client reads "re" as a comma-separated list by position, so the order of the
			// appends below must not change. Role 0 (EditCell) is not sent here.
			string ret = this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(1).Index);

			// With the dialog off, the list holds only these two fields, e.g. "x,y".
			ret = ret + "," + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(2).Index);

			// With the dialog on, eight more fields follow in this order: hover, focus, dialog,
			// button, Done, Cancel, then the Done label and the Cancel label, ten fields in all.
			if (this.EnableDialog)
			{
				ret = ret + "," + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(5).Index);
                string userDefined = this.ButtonHoverCssClass;
                if (!string.IsNullOrEmpty(userDefined))
                {
                    // Commas in user classes become spaces because a comma would split this field
                    // in two on the client. For example, "a,b" is sent as "a b".
                    ret = ret + " " + userDefined.Replace(',', ' ');
                }
                ret = ret + "," + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(6).Index);
                userDefined = this.ButtonFocusCssClass;
                if (!string.IsNullOrEmpty(userDefined))
                {
                    ret = ret + " " + userDefined.Replace(',', ' ');
                }
				ret = ret + "," + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(3).Index);
				userDefined = this.DialogCssClass;
				if (!string.IsNullOrEmpty(userDefined))
				{
					ret = ret + " " + userDefined.Replace(',', ' ');
				}
				ret = ret + "," + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(4).Index);
				userDefined = this.ButtonCssClass;
				if (!string.IsNullOrEmpty(userDefined))
				{
					ret = ret + " " + userDefined.Replace(',', ' ');
				}
				
				ret = ret + "," + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(7).Index);
				userDefined = this.DoneButtonCssClass;
				if (!string.IsNullOrEmpty(userDefined))
				{
					ret = ret + " " + userDefined.Replace(',', ' ');
				}
				ret = ret + "," + this.Grid.RunBot.StyleBot.GetStyleClassString(GetRoleInfo(8).Index);
				userDefined = this.CancelButtonCssClass;
				if (!string.IsNullOrEmpty(userDefined))
				{
					ret = ret + " " + userDefined.Replace(',', ' ');
				}


				// Each label falls back first to its localized resource string, then to a fixed
				// English word, so the client always gets a non-empty label.
				string htmlText = this.DoneButtonHtml;				
				if (string.IsNullOrEmpty(htmlText))
				{
					htmlText = Infragistics.Web.UI.GridControls.SR.GetString("LS_WDG_RE_DoneButtonHtml");
				}
				if (string.IsNullOrEmpty(htmlText))
				{
					htmlText = "Done";
				}
				// Commas in the label are replaced for the same reason as in the class names, so
				// HTML that contains commas loses them.
				ret = ret + "," + htmlText.Replace(',', ' ');

				htmlText = this.CancelButtonHtml;
				if (string.IsNullOrEmpty(htmlText))
				{
					htmlText = Infragistics.Web.UI.GridControls.SR.GetString("LS_WDG_RE_CancelButtonHtml");
				}
				if (string.IsNullOrEmpty(htmlText))
				{
					htmlText = "Cancel";
				}
				ret = ret + "," + htmlText.Replace(',', ' ');
				
			}
			// The base data is written after "re".
			this.WriteClientOnlyProperty("re", ret);
			base.SaveClientProperties();
		}
		/// <summary>
		/// Called when the behavior is being loaded
		/// </summary>
		protected override void OnLoad()
		{
			base.OnLoad();
		}

		/// <summary>
		/// Called when the Behavior is unloading
		/// </summary>
		protected override void OnUnload()
		{
			base.OnUnload();
		}

		#endregion // Protected

		#region Public

		/// <summary>
		/// The <see cref="Name"/> property returns the name for the behavior. 
		/// This is mainly used by the <see cref="ControlRunBot"/> class when creating, identifying, or removing clientside behaviors.
		/// </summary>
		public override string Name
		{
			get
			{
				return RowEditing.BehaviorName;
			}
		}

		/// <summary>
		/// The <see cref="PropCount"/> property returns the number of properties this class has 
		/// that need to be saved or loaded for each grid instance.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// This counts only the properties of this class that are saved per grid instance.
				return 1;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="ColumnSettingCollection"/> class.
		/// </summary>
		/// <returns>a new instance of the <see cref="ColumnSettingCollection"/> class.</returns>
		public override ColumnSettingCollection CreateColumnSettings()
		{
			// Once this behavior tracks view state, the new collection must track too, or changes
			// made to it are not persisted.
			EditingColumnSettings columnSettings = new EditingColumnSettings(this.Grid);

			if (this.IsTrackingViewState)
			{
				((IStateManager)columnSettings).TrackViewState();
			}

			return columnSettings;
		}

		/// <summary>
		/// Indicates if the <see cref="ColumnSettings"/> need to be serialized or not.
		/// </summary>
		protected bool ShouldSerializeColumnSettings()
		{
			return true;
		}

		/// <summary>
		/// A collection of <see cref="EditingColumnSettings"/>.
		/// </summary>
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_ColumnSettings")]
		[PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor," + AssemblyRef.Design, typeof(UITypeEditor))]
		public EditingColumnSettings ColumnSettings
		{
			get
			{
				return ((IColumnSettings)this).ColumnSettings as EditingColumnSettings;
			}
		}


		/// <summary>
		///<p class="body">Returns/sets the cssClass for the DoneButton and CancelButton</p>
		/// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_ButtonCssClass")]
        public string ButtonCssClass
        {
            get
            {
                return this.GetValue<string>(ButtonCssClassID, "");
            }
            set
            {
                this.SetValue(ButtonCssClassID, value);
            }
        }

		/// <summary>
		///<p class="body">Returns/sets the CssClass for the Done and Cancel buttons when they are hovered over</p>
		/// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_ButtonHoverCssClass")]
        public string ButtonHoverCssClass
        {
            get
            {
                return this.GetValue<string>(ButtonHoverCssClassID, "");
            }
            set
            {
                this.SetValue(ButtonHoverCssClassID, value);
            }
        }
        /// <summary>
		///<p class="body">Returns/sets the CssClass for the Done and Cancel buttons when they are focused</p>
		/// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_ButtonFocusCssClass")]
        public string ButtonFocusCssClass
        {
            get
            {
                return this.GetValue<string>(ButtonFocusCssClassID, "");
            }
            set
            {
                this.SetValue(ButtonFocusCssClassID, value);
            }
        }

		/// <summary>
		///<p class="body">Returns/sets the CssClass for the EditRowTemplate Done button only.</p>
		/// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_DoneButtonCssClass")]
        public string DoneButtonCssClass
        {
            get
            {
                return this.GetValue<string>(DoneButtonCssClassID, "");
            }
            set
            {
                this.SetValue(DoneButtonCssClassID, value);
            }
        }

		/// <summary>
		///<p class="body">Returns/sets the CssClass for the EditRowTemplate Cancel button only.</p>
		/// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CancelButtonCssClass")]
        public string CancelButtonCssClass
        {
            get
            {
				return this.GetValue<string>(CancelButtonCssClassID, "");
            }
            set
            {
                this.SetValue(CancelButtonCssClassID, value);
            }
        }

		/// <summary>
		///<p class="body">Returns/sets the CssClass for the EditRowTemplate dialog.</p>
		/// </summary>
        [DefaultValue("")]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_DialogCssClass")]
        public string DialogCssClass
        {
            get
            {
                return this.GetValue<string>(DialogCssClassID, "");
            }
            set
            {
                this.SetValue(DialogCssClassID, value);
            }
        }

		/// <summary>
		///<p class="body">Returns/sets your choice for using the Row Edit Dialog.</p>
		/// </summary>
        [DefaultValue(true)]
        [NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_EnableDialog")]
        public bool EnableDialog
        {
            get
            {
                return this.GetValue<bool>(EnableDialogID, true);
            }
            set
            {
                this.SetValue(EnableDialogID, value);
            }
        }

		/// <summary>
		/// <p class="body">this property allows you set the text displayed for the button that exits the dialog changes</p>
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_DoneButtonHtml")]
		public string DoneButtonHtml
		{
			get
			{
				return this.GetValue<string>(DoneButtonHtmlID, "");
			}
			set
			{
				this.SetValue(DoneButtonHtmlID, value);
			}
		}

		/// <summary>
		/// <p class="body">this property allows you set the text displayed for the button that cancels the dialog changes</p>
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_WDG_RE_CancelButtonHtml")]
		public string CancelButtonHtml
		{
			get
			{
				return this.GetValue<string>(CancelButtonHtmlID, "");
			}
			set
			{
				this.SetValue(CancelButtonHtmlID, value);
			}
		}

		/// <summary>
		/// Loads the column settings sent back from the client.
		/// </summary>
		/// <param name="data"></param>
		protected override void LoadClientCollections(object[] data)
		{
			// data[0] must be a Dictionary keyed by column key. Keys with no matching setting are
			// skipped.
			foreach (KeyValuePair<string, object> loadKeyValue in data[0] as Dictionary<string, object>)
			{
				EditingColumnSetting cs = this.ColumnSettings[loadKeyValue.Key];
				if (cs != null)
				{
					((IClientState)cs).LoadClientProperties(loadKeyValue.Value as object[]);
				}
			} 
		}

		/// <summary>
		/// Insert additional script files on page.
		/// </summary>
		/// <param name="scriptReferences"></param>
		protected override void RegisterScripts(System.Collections.Generic.List<System.Web.UI.ScriptReference> scriptReferences)
		{
			// Base scripts are added first. The row editing script is added before the editor
			// providers script.
			base.RegisterScripts(scriptReferences);
			scriptReferences.Add(this.ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridRowEditing.js"));
			scriptReferences.Add(this.ControlRunBot.ResolveScriptReference("Infragistics.Web.UI.GridControls.WebDataGrid.js", "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridEditorProviders.js"));
		}
		#region RowEditingClientEvents
		/// <summary>
		/// The <see cref="ClientEventsBase" /> that holds the client event 
		/// that can be processed for 'RowEditing' action.
		/// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_P_ClientEvents")]
        [NotifyParentProperty(true)]
		public RowEditClientEvents RowEditingClientEvents
		{
			get
			{
				return this.ClientEvents as RowEditClientEvents;
			}
		}

		/// <summary>
		/// Create a new instance of client event object.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			// Passing true makes the events track view state from creation.
			return new RowEditClientEvents(Grid, true);
		}

		#endregion // RowEditingClientEvents

		#endregion //Public
	}
}
