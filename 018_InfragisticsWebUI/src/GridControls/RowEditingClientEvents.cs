/*
 * Holds the script hooks for the four row editing template client events as strings, each stored
 * under a numeric slot through the base class's GetProperty and SetProperty. The constructor
 * appends the four event names and keeps a reference to the template. No PostBackAction override
 * is present, so whether these events post back is left to the base class.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Security;
using System.Security.Permissions;
using System.Drawing.Design;



using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Layout;
using Infragistics.Web.ClientPublishSubscribe;

namespace Infragistics.Web.UI.GridControls
{
    #region GridRowEditingClientEvents
    /// <summary>
    /// Defines the Client Side events for the Row Editing behavior
    /// </summary>
    public class RowEditingClientEvents : BehaviorClientEventsBase
    {
        /// <summary>
        /// Slots begin at 0x03, because NumberOfProperties (7) minus NumberOfPropertiesLocal (4)
        /// leaves slots 0 to 2 to the base class.
        /// </summary>
        private const int TemplateOpeningID = 0x03;
        private const int TemplateOpenedID = 0x04;

        private const int TemplateClosingID = 0x05;
        private const int TemplateClosedID = 0x06;

        private const int NumberOfPropertiesLocal = 0x04;
        /// <summary>
        /// Hides the base constant, so this class counts 7 slots, enough for IDs through 0x06.
        /// </summary>
        protected new const int NumberOfProperties = 0x07;
        /// <summary>
        /// Same order as the IDs, TemplateOpening for 0x03 through TemplateClosed for 0x06; a new
        /// event needs its name here at the position of its ID.
        /// </summary>
        private static string[] _namesLocal = new string[] { 
            "TemplateOpening", 
            "TemplateOpened", 
            "TemplateClosing", 
            "TemplateClosed" };

        /// <summary>
        /// The template passed to the constructor, readable only through the private EditRow
        /// property.
        /// </summary>
        private RowEditingTemplate _editRow;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of RowEditingClientEvents
        /// </summary>
        /// <param name="owner">Grid to be owner of the events</param>
        /// <param name="editRow">RowEditingTemplate instance to attach to</param>
        /// <param name="trackViewState"></param>
        public RowEditingClientEvents( WebDataGrid owner, RowEditingTemplate editRow, bool trackViewState )
            : base( owner, trackViewState )
        {
			this.AddNames( _namesLocal );
			this._editRow = editRow;
		}
		#endregion Constructor

        #region EditRow
        private RowEditingTemplate EditRow
        {
            get
            {
                return this._editRow;
            }
        }
        #endregion EditRow

        #region Properties

        #region TemplateOpening
        /// <summary>
        /// Gets/sets the TemplateOpening event hook.
        /// </summary>
		[
		LocalizedDescription( "LE_RowEditTemplate_TemplateOpening" ),
		DefaultValue( "" ),
		NotifyParentProperty( true ),
		ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView(true)]
        public string TemplateOpening
        {
			// The opening hook gets the cancelable CancelEditRowEventArgs, so a handler can stop
			// the template from opening.
			get
			{
				return this.GetProperty( TemplateOpeningID );
			}
			set
			{
				this.SetProperty( TemplateOpeningID, value );
			}
        }
        #endregion TemplateOpening

        #region TemplateOpened
        /// <summary>
        /// Gets/sets the TemplateOpened event hook.
        /// </summary>
		[
		LocalizedDescription( "LE_RowEditTemplate_TemplateOpened" ),
		DefaultValue( "" ),
		NotifyParentProperty( true ),
		ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView(true)]
        public string TemplateOpened
        {
			// The opened hook gets the plain EditRowEventArgs, which carries no cancel flag.
			get
			{
				return this.GetProperty( TemplateOpenedID );
			}
			set
			{
				this.SetProperty( TemplateOpenedID, value );
			}
        }
        #endregion TemplateOpened

        #region TemplateClosing
        /// <summary>
        /// Gets/sets the TemplateClosing event hook.
        /// </summary>
		[
		LocalizedDescription( "LE_RowEditTemplate_TemplateClosing" ),
		DefaultValue( "" ),
		NotifyParentProperty( true ),
		ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.CancelEditRowEventArgs" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView(true)]
        public string TemplateClosing
        {
			// The closing hook is cancelable, like TemplateOpening.
			get
			{
				return this.GetProperty( TemplateClosingID );
			}
			set
			{
				this.SetProperty( TemplateClosingID, value );
			}
        }
        #endregion TemplateClosing

        #region TemplateClosed
        /// <summary>
        /// Gets/sets the TemplateClosed event hook.
        /// </summary>
		[
		LocalizedDescription( "LE_RowEditTemplate_TemplateClosed" ),
		DefaultValue( "" ),
		NotifyParentProperty( true ),
		ClientSideEventArguments( "sender", "Infragistics.Web.UI.WebDataGrid", "eventArgs", "Infragistics.Web.UI.EditRowEventArgs" ),
		Editor( "Infragistics.Web.UI.Design.ClientSideEventEditor, Ixnelia.Web.Design.v12.2, Version=12.2.20122.2257, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )]
        [SwitchToDesignView(true)]
        public string TemplateClosed
        {
			// The closed hook uses slot 0x06, the last one counted in NumberOfProperties.
			get
			{
				return this.GetProperty( TemplateClosedID );
			}
			set
			{
				this.SetProperty( TemplateClosedID, value );
			}
        }
        #endregion TemplateClosed

        #endregion Properties
	}
	#endregion GridRowEditingClientEvents
}
