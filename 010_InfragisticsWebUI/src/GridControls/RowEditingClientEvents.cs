using System;
using Infragistics.Web.UI.Framework;

using System.ComponentModel;
using System.Web.UI;
using System.Drawing.Design;


namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Specifies the client events for a <see cref="RowEditingTemplate"/> behavior.
	/// </summary>
	public class RowEditingClientEvents : BehaviorClientEventsBase
	{
		#region Fields

		/// <summary>
		/// Event IDs continue from 3, so the base class presumably uses slots 0 to 2. The four IDs
		/// must stay consecutive and in the same order as _namesLocal.
		/// </summary>
		private const int TemplateOpeningID = 3;
		private const int TemplateOpenedID = TemplateOpeningID + 1;
		private const int TemplateClosingID = TemplateOpenedID + 1;
		private const int TemplateClosedID = TemplateClosingID + 1;
		/// <summary>
		/// This evaluates to 4, which is (6 + 1) - 3, and matches the four names below.
		/// </summary>
		private const int NumberOfPropertiesLocal = TemplateClosedID + 1 - TemplateOpeningID;
		/// <summary>
		/// This is 3 base slots plus 4 local ones, giving 7. It must stay equal to
		/// TemplateOpeningID + NumberOfPropertiesLocal.
		/// </summary>
		protected new const int NumberOfProperties = 7;


		private RowEditingTemplate _editRow;
		/// <summary>
		/// The order must match the IDs 3 to 6, because AddNames registers these names after the
		/// base names.
		/// </summary>
		private string[] _namesLocal = new string[] {
                "TemplateOpening",
                "TemplateOpened",
                "TemplateClosing",
                "TemplateClosed"
			 };

		#endregion //Fields

		#region Constructor

		public RowEditingClientEvents(WebDataGrid owner, RowEditingTemplate editRow, bool trackViewState)
			: base(owner, trackViewState)
		{
			AddNames(_namesLocal);
			_editRow = editRow;
		}
		#endregion //Constructor

		#region Properties

		#region Private
		private RowEditingTemplate EditRow
		{
			get
			{
				return _editRow;
			}
		}
		#endregion //Private

		#region Public

		/// <summary>
		/// Client-side event that is triggered when the edit row template is preparing to open.
		/// </summary>
		/// <decsription>
		/// Returns or sets the client-side event that is triggered when the edit row template is preparing to open. 
		/// </decsription>
		[DefaultValue(""), NotifyParentProperty(true)]
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpening")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.IgWebUIDesign, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
		public String TemplateOpening
		{
			get
			{
				return GetProperty(TemplateOpeningID);
			}
			set
			{
				SetProperty(TemplateOpeningID, value);
			}
		}

		/// <summary>
		/// Client-side event that is triggered when the edit row template is open.
		/// </summary>
		/// <decsription>
		/// Returns or sets the client-side event that is triggered when the edit row template is open. 
		/// </decsription>
		[DefaultValue(""), NotifyParentProperty(true)]
		[LocalizedDescription("LE_RowEditTemplate_TemplateOpened")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.IgWebUIDesign, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
		public String TemplateOpened
		{
			get
			{
				return GetProperty(TemplateOpenedID);
			}
			set
			{
				SetProperty(TemplateOpenedID, value);
			}
		}

		/// <summary>
		/// Client-side event that is triggered when the edit row template is preparing to close.
		/// </summary>
		/// <decsription>
		/// Returns or sets the client-side event that is triggered when the edit row template is preparing to close. 
		/// </decsription>
		[DefaultValue(""), NotifyParentProperty(true)]
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosing")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.IgWebUIDesign, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs")]
		public String TemplateClosing
		{
			get
			{
				return GetProperty(TemplateClosingID);
			}
			set
			{
				SetProperty(TemplateClosingID, value);
			}
		}

		/// <summary>
		/// Client-side event that is triggered when the edit row template is closed.
		/// </summary>
		/// <decsription>
		/// Returns or sets the client-side event that is triggered when the edit row template is closed. 
		/// </decsription>
		[DefaultValue(""), NotifyParentProperty(true)]
		[LocalizedDescription("LE_RowEditTemplate_TemplateClosed")]
		[Editor("Infragistics.Web.UI.Design.ClientSideEventEditor, " + AssemblyRef.IgWebUIDesign, typeof(UITypeEditor))]
		[SwitchToDesignView(true)]
		[ClientSideEventArguments("sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs")]
		public String TemplateClosed
		{
			get
			{
				return GetProperty(TemplateClosedID);
			}
			set
			{
				SetProperty(TemplateClosedID, value);
			}
		}

		#endregion //Public

		#endregion //Properties
	}
}
