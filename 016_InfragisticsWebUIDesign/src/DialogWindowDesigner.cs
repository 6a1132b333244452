using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

using Infragistics.Shared;
using Infragistics.Web;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.LayoutControls;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// DialogWindowDesigner is the designer object for the WebDialogWindow control.
	/// </summary>
	public class DialogWindowDesigner : DesignerBase
	{
		#region Private Member Variables

		private WebDialogWindow _dialogWindow;
		private DesignerActionListCollection _ActionLists;
		private TemplateGroupCollection _templateGroups;

		#endregion //Private Member Variables

		#region Initialize

        /// <summary>
        /// Initializes the DialogWindowDesigner.
        /// </summary>
        /// <param name="component"></param>
        public override void Initialize( IComponent component )
		{
			// Only a WebDialogWindow is accepted. The fields and regions below rely on its
			// ContentPane and Header.
			_dialogWindow = component as WebDialogWindow;
			if ( _dialogWindow == null )
			{
				string message = SR.GetString( "LS_Designer_ComponentException" );
                // The fallback is used when the resource is missing or lacks a {0} placeholder, so
                // the control name always appears in the message.
                if ( message == null || message.IndexOf( "{0}" ) < 0 )
                    message = "Initialize designer: component must be an instance of {0} control";

                message = String.Format( System.Globalization.CultureInfo.InvariantCulture, message, new object[] { "WebDialogWindow" } );

                throw new ArgumentException( message, "component" );
			}
			base.Initialize( component );
		}

		#endregion // Initialize

		#region ActionLists

        /// <summary>
        /// Gets a collection of DesignerActionList objects supporting the SmartTag feature.
        /// </summary>
        public override System.ComponentModel.Design.DesignerActionListCollection ActionLists
		{
			get
			{
				// The list is built once and reused for every smart tag request on this designer.
				if ( null == _ActionLists )
				{
					_ActionLists = new DesignerActionListCollection();
					_ActionLists.Add( new DialogWindowDesignerActionList( this ) );
				}
				return _ActionLists;
			}
		}

		#endregion //ActionLists

		#region DialogWindowDesignerActionList

		/// <summary>
		/// Support for Visual Studio 2005 SmartTags
		/// </summary>
		internal class DialogWindowDesignerActionList : DesignerActionList
		{
			#region Private Member Variables

			private DialogWindowDesigner _designer;

			#endregion //Private Member Variables

			#region Constructor

			/// <summary>
			/// Creates a new SmartTag for the DialogWindow
			/// </summary>
			/// <param name="designer"></param>
			public DialogWindowDesignerActionList( DialogWindowDesigner designer ) : base( designer.Component )
			{
				_designer = designer;	
			}

			#endregion //Constructor

			#region GetSortedActionItems

			/// <summary>
			/// Get the smart tags for the DialogWindow
			/// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection itemCollection = new DesignerActionItemCollection();
				
				// Properties Category
				string propertiesCategory = SR.GetString( "SmartTag_Category_Properties" );
				// Every resource lookup here falls back to built-in English text when it returns
				// null or empty.
				if ( propertiesCategory == null || propertiesCategory.Length == 0 )
					propertiesCategory = "Properties";

				#region Add Behavior Properties

				string description = SR.GetString( "SmartTag_DesignTimeMinimize_Description" );
				string displayName = SR.GetString( "LD_DialogWindowDesigner_DesignTimeMinimize" );
				if ( description == null || description.Length == 0 )
					description = "When set to true, the dialog minimizes in the designer so that it doesn't take up a lot of space. This is a DesignTime only property.";
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Design Time Minimize";
				// Property names must match public properties on this action list. The action
				// service reads and writes them by name.
				itemCollection.Add( new DesignerActionPropertyItem( "DesignTimeMinimize", displayName, propertiesCategory, description ) );
				
				description = SR.GetString( "SmartTag_Moveable_Description" );
				displayName = SR.GetString( "LD_DialogWindowDesigner_Moveable" );
				if ( description == null || description.Length == 0 )
					description = "Gets/Sets whether the dialog will be movable at runtime.";
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Moveable";
				itemCollection.Add( new DesignerActionPropertyItem( "Moveable", displayName, propertiesCategory, description ) );

				description = SR.GetString( "SmartTag_Resizable_Description" );
				displayName = SR.GetString( "LD_DialogWindowDesigner_Resizable" );
				if ( description == null || description.Length == 0 )
					description = "Gets/Sets whether the dialog will be resizable at runtime.";
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Resizable";
				itemCollection.Add( new DesignerActionPropertyItem( "Resizable", displayName, propertiesCategory, description ) );
				
				description = SR.GetString( "SmartTag_Modal_Description" );
				displayName = SR.GetString( "LD_DialogWindowDesigner_Modal" );
				if ( description == null || description.Length == 0 )
					description = "Gets/Sets whether the dialog is modal.";
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Modal";
				itemCollection.Add( new DesignerActionPropertyItem( "Modal", displayName, propertiesCategory, description ) );
				
				description = SR.GetString( "SmartTag_WindowState_Description" );
				displayName = SR.GetString( "LD_DialogWindowDesigner_WindowState" );
				if ( description == null || description.Length == 0 )
					description = "Gets/Sets the current DialogWindowState of the Dialog.";
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Window State";
				itemCollection.Add( new DesignerActionPropertyItem( "WindowState", displayName, propertiesCategory, description ) );
				
				description = SR.GetString( "SmartTag_InitialLocation_Description" );
				displayName = SR.GetString( "LD_DialogWindowDesigner_InitialLocation" );
				if ( description == null || description.Length == 0 )
					description = "Gets/Sets where the dialog will be displayed when it is displayed.";
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Initial Location";
				itemCollection.Add( new DesignerActionPropertyItem( "InitialLocation", displayName, propertiesCategory, description ) );

				#endregion //Add Behavior Properties

				#region Add Button Properties

				// Buttons Category
				string buttonCategory = SR.GetString( "SmartTag_Category_Buttons" );
				if ( buttonCategory == null || buttonCategory.Length == 0 )
					buttonCategory = "Buttons";

				// One description is shared by all three button entries; only the display name
				// changes.
				description = SR.GetString( "SmartTag_Buttons_Description" );
				displayName = SR.GetString( "LD_DialogWindowDesigner_CloseButton" );
				if ( description == null || description.Length == 0 )
					description = "Gets/Sets whether the button is Visible.";
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Close Button";
				itemCollection.Add( new DesignerActionPropertyItem( "Close", displayName, buttonCategory, description ) );
				displayName = SR.GetString( "LD_DialogWindowDesigner_MinimizeButton" );
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Minimize Button";
				itemCollection.Add( new DesignerActionPropertyItem( "Minimize", displayName, buttonCategory, description ) );
				displayName = SR.GetString( "LD_DialogWindowDesigner_MaximizeButton" );
				if ( displayName == null || displayName.Length == 0 )
					displayName = "Maximize Button";
				itemCollection.Add( new DesignerActionPropertyItem( "Maximize", displayName, buttonCategory, description ) );

				#endregion //Add Button Properties

				#region Add AboutBox Methods

				//	About
				string aboutCategory = SR.GetString( "LD_DialogWindowDesigner_Category_ShowAboutBox" );
				if ( aboutCategory == null || aboutCategory.Length == 0 )
					aboutCategory = "About";
				// The method name must match ShowAboutBox below, which is looked up by name.
				itemCollection.Add( new DesignerActionMethodItem( this, "ShowAboutBox", SR.GetString( "SmartTag_About" ), aboutCategory ) );

				#endregion //Add AboutBox Methods

				return itemCollection;
			}

			#endregion //GetSortedActionItems

			#region ShowAboutBox

			/// <summary>
			/// Show About
			/// </summary>
			public void ShowAboutBox( )
			{
				_designer.ShowAboutBox( this, null );
			}

			#endregion //ShowAboutBox

			#region Public Interface

			#region WindowState

			/// <summary>
			/// Gets/Sets the WindowState Property
			/// </summary>
			public DialogWindowState WindowState
			{
				// Going through TypeDescriptor rather than assigning directly lets the designer
				// see the change for undo and persistence.
				get { return (DialogWindowState)TypeDescriptor.GetProperties( this.Component )[ "WindowState" ].GetValue( this.Component ); }
				set	{ TypeDescriptor.GetProperties( this.Component )[ "WindowState" ].SetValue( this.Component, value ); }
			}

			#endregion //WindowState

			#region InitialLocation

			/// <summary>
			/// Gets/Sets the InitialLocation Property
			/// </summary>
			public DialogWindowPosition InitialLocation
			{
				get { return (DialogWindowPosition)TypeDescriptor.GetProperties( this.Component )[ "InitialLocation" ].GetValue( this.Component ); }
                set { TypeDescriptor.GetProperties( this.Component )[ "InitialLocation" ].SetValue( this.Component, value ); }
			}

			#endregion //InitialLocation

			#region DesignTimeMinimize

			/// <summary>
			/// Gets/Sets the DesignTimeMinimize Property
			/// </summary>
			public bool DesignTimeMinimize
			{
				get { return (bool)TypeDescriptor.GetProperties( this.Component )[ "DesignTimeMinimize" ].GetValue( this.Component ); }
				set { TypeDescriptor.GetProperties( this.Component )[ "DesignTimeMinimize" ].SetValue( this.Component, value ); }
			}

			#endregion //DesignTimeMinimize

			#region Moveable

			/// <summary>
			/// Gets/Sets the Moveable Property
			/// </summary>
			public bool Moveable
			{
				get { return (bool)TypeDescriptor.GetProperties( this.Component )[ "Moveable" ].GetValue( this.Component ); }
                set { TypeDescriptor.GetProperties( this.Component )[ "Moveable" ].SetValue( this.Component, value ); }
			}

			#endregion //Moveable

			#region Modal

			/// <summary>
			/// Gets/Sets the Modal Property
			/// </summary>
			public bool Modal
			{
				get { return (bool)TypeDescriptor.GetProperties( this.Component )[ "Modal" ].GetValue( this.Component ); }
                set { TypeDescriptor.GetProperties( this.Component )[ "Modal" ].SetValue( this.Component, value ); }
			}

			#endregion //Modal

			#region Resizable

			/// <summary>
			/// Gets/Sets the Resizable Property
			/// </summary>
			public bool Resizable
			{
				get 
				{ 
					// Resizable has no property of its own. It maps to the Enabled flag on the
					// Resizer sub-object.
					object resizer = TypeDescriptor.GetProperties( this.Component )[ "Resizer" ].GetValue( this.Component );
					return (bool)TypeDescriptor.GetProperties( resizer )[ "Enabled" ].GetValue( resizer );
				}
				set 
				{ 
					object resizer = TypeDescriptor.GetProperties( this.Component )[ "Resizer" ].GetValue( this.Component );
					TypeDescriptor.GetProperties( resizer )[ "Enabled" ].SetValue( resizer, value );
					// Setting a value on a sub-object does not mark the component itself as
					// changed. ForceSerialization raises a change on the component so the new
					// value is kept.
					ForceSerialization( );
				}
			}

			#endregion //Resizable

			#region Close

			/// <summary>
			/// Gets/Sets the visibility of the close button
			/// </summary>
			[PersistenceMode( PersistenceMode.InnerProperty )]
			public bool Close
			{
				get 
				{ 
					// Despite its name, this variable holds the close box, not the whole header.
					object header = (this.Component as WebDialogWindow).Header.CloseBox;
					return (bool)TypeDescriptor.GetProperties( header )[ "Visible" ].GetValue( header ); 
				}
				set 
				{ 
					object header = (this.Component as WebDialogWindow).Header.CloseBox;
					TypeDescriptor.GetProperties( header )[ "Visible" ].SetValue( header, value );
					ForceSerialization( );
				}
			}

			#endregion //Close

			#region Maximize

			/// <summary>
			/// Gets/Sets the visibility of the maximize button
			/// </summary>
			public bool Maximize
			{
				get 
				{ 
					object header = (this.Component as WebDialogWindow).Header.MaximizeBox;
					return (bool)TypeDescriptor.GetProperties( header )[ "Visible" ].GetValue( header );	
				}
				set 
				{ 
					object header = (this.Component as WebDialogWindow).Header.MaximizeBox;
					TypeDescriptor.GetProperties( header )[ "Visible" ].SetValue( header, value );	
					ForceSerialization( );
				}
			}

			#endregion //Maximize

			#region Minimize

			/// <summary>
			/// Gets/Sets the visibility of the minimize button
			/// </summary>
			public bool Minimize
			{
				get 
				{ 
					object header = (this.Component as WebDialogWindow).Header.MinimizeBox;
					return (bool)TypeDescriptor.GetProperties( header )[ "Visible" ].GetValue( header );
				}
				set 
				{ 
					object header = (this.Component as WebDialogWindow).Header.MinimizeBox;
					TypeDescriptor.GetProperties( header )[ "Visible" ].SetValue( header, value );
					ForceSerialization( );
				}
			}

			#endregion //Minimize

			#region ForceSerialization

			private void ForceSerialization( )
			{
				// The reassignment leaves the value the same. Because it goes through the property
				// descriptor, it still notifies a change on the component.
				this.Moveable = this.Moveable;
			}

			#endregion //ForceSerialization

			#endregion //Public Interface

		}

		#endregion //DialogWindowDesignerActionList

		#region TemplateGroups

        /// <summary>
        /// When overridden in a derived class, gets the collection of TemplateGroup objects that are defined for the control.
        /// </summary>
        /// <remarks>
        /// <p class="body">The TemplateGroups property returns the <see cref="T:TemplateGroupCollection"></see> of <see cref="T:TemplateGroup"></see> objects that are defined for the control. You can override this property to define the collection of templates available for your control in order to set content in the designer using the templates that you define.</p>
        /// <p class="body">If the control does not support templates, the property returns the this base property and the collection will be empty.</p>
        /// </remarks>
        public override TemplateGroupCollection TemplateGroups
		{
			get
			{
				// Get the template groups from the base class (design =time collections)
				TemplateGroupCollection coll = base.TemplateGroups;
            
				// The base collection is fetched on every call. The cached dialog groups are
				// created once and appended each time.
				if ( null == _templateGroups )
				{
					// Create the Template Groups and the Template Definitions
					_templateGroups = new TemplateGroupCollection( );
					TemplateGroup tg = new TemplateGroup( "Dialog Templates" );
					// Both templates bind to a property named Template, on the content pane and on
					// the header.
					TemplateDefinition td = new TemplateDefinition( this, "Content Template", _dialogWindow.ContentPane, "Template" );
					td.SupportsDataBinding = true;
					tg.AddTemplateDefinition( td );
					td = new TemplateDefinition( this, "Header Template", _dialogWindow.Header, "Template" );
					td.SupportsDataBinding = true;
					tg.AddTemplateDefinition( td );
					_templateGroups.Add( tg );
				}

				// Add the Template Groups to the collection
				coll.AddRange( _templateGroups );
				return coll;
			}
		}

		#endregion // TemplateGroups

		#region GetEditableDesignerRegionContent

        /// <summary>
        /// Returns the content for the EditableDesignerRegion that should be shown in the designer.
        /// </summary>
        /// <param name="region">The EditableDesignerRegion for which content/</param>
        public override string GetEditableDesignerRegionContent(EditableDesignerRegion region)
		{
			// This assumes the component is sited. Without a designer host, empty content is
			// shown.
			IDesignerHost host = (IDesignerHost)Component.Site.GetService( typeof( IDesignerHost ) );
			if ( null == host )
				return String.Empty; // Error

			// The content Template
            if ( region.Name == "Content" )
			{
				ITemplate template = null;
                template = _dialogWindow.ContentPane.Template;
				if ( template != null )
					return ControlPersister.PersistTemplate( template, host );
			}

			return String.Empty;
		}
		#endregion // GetEditableDesignerRegionContent

		#region SetEditableDesignerRegionContent

        /// <summary>
        /// Sets content back to the control after editing it within the DesignerRegion for the control.
        /// </summary>
        /// <param name="region">The EditableDesignerRegion for which content was edited.</param>
        /// <param name="content">The new content for the EditableDesignerRegion.</param>
        public override void SetEditableDesignerRegionContent(EditableDesignerRegion region, string content)
		{
			IDesignerHost host = (IDesignerHost)Component.Site.GetService( typeof( IDesignerHost ) );
			if ( null == host || region == null || region.Name == null || ! region.Name.Equals( "Content" ) )
				return; // Error

			ITemplate template = null;
			// Null, empty or whitespace-only content clears the template to null instead of
			// parsing an empty one.
			if ( content != null )
			{
				content = content.Trim();
				if ( content.Length > 0 )
				{
					// Convert the content to a template
					template = ControlParser.ParseTemplate( host, content );
				}
			}
			// Only the content pane template is replaced here; the header template is edited
			// through TemplateGroups.
			_dialogWindow.ContentPane.Template = template;
		}

		#endregion // SetEditableDesignerRegionContent

		#region GetDesignTimeHTML

        /// <summary>
        /// Adds the designer regions for the current state of the dialog and returns the design-time HTML.
        /// </summary>
        /// <param name="regions"></param>
        public override string GetDesignTimeHtml(DesignerRegionCollection regions)
		{
			// The checks run in a fixed order: design-time minimize first, then hidden, then
			// normal. Region names must match those handled in OnClick.
			if ( _dialogWindow.DesignTimeMinimize )
			{
				regions.Add( new DesignerRegion( this, "DesignTimeMin" ) );
			}
            else if (_dialogWindow.WindowState == DialogWindowState.Hidden)
			{
				regions.Add( new DesignerRegion( this, "ClosedState" ) );
			}
			else
			{
				if ( _dialogWindow.Header.MinimizeBox.Visible )
				{
					regions.Add( new DesignerRegion( this, "MinButton" ) );
				}
				if ( _dialogWindow.Header.CloseBox.Visible )
				{
					regions.Add( new DesignerRegion( this, "CloseButton" ) );
				}
				// The content region is editable only when HasContentOrUserUrl reports NotSet.
				if ( _dialogWindow.ContentPane.HasContentOrUserUrl( ) == DefaultableBoolean.NotSet )
				{
					regions.Add( new EditableDesignerRegion( this, "Content" ) );
				}
			}
            return base.GetDesignTimeHtml(regions);
		}
		#endregion // GetDesignTimeHTML

		#region OnClick 

        /// <summary>
        /// This method is called when a <see cref="P: DesignerRegion"></see> within the control is clicked.
        /// </summary>
        /// <param name="e">A DesignerRegionMouseEventArgs that contains the event data.</param>
        protected override void OnClick(DesignerRegionMouseEventArgs e)
		{
			if ( e.Region != null )
			{
				if ( e.Region.Name == "MinButton" )
				{
					// Clicking the minimize region toggles between minimized and normal. Any state
					// other than minimized goes to minimized.
					DialogWindowState displayState = DialogWindowState.Normal;
					if ( _dialogWindow.WindowState != DialogWindowState.Minimized )
						displayState = DialogWindowState.Minimized;
					else
						displayState = DialogWindowState.Normal;

                    // Setting through the descriptor records the change, so the designer can
                    // re-render with the new regions.
                    TypeDescriptor.GetProperties(this.Component)["WindowState"].SetValue(this.Component, displayState);
				}
				// This check is separate from the MinButton test. That is harmless, since a region
				// has only one name.
				if ( e.Region.Name == "CloseButton" )
				{
                    TypeDescriptor.GetProperties(this.Component)["WindowState"].SetValue(this.Component, DialogWindowState.Hidden);
				}
				else if ( e.Region.Name == "DesignTimeMin" )
				{
                    // Clicking the minimized placeholder restores the full design view.
                    TypeDescriptor.GetProperties(this.Component)["DesignTimeMinimize"].SetValue(this.Component, false);
				}
                else if (e.Region.Name == "ClosedState")
                {
                    // Clicking the hidden placeholder brings the dialog back to normal in the
                    // designer.
                    TypeDescriptor.GetProperties(this.Component)["WindowState"].SetValue(this.Component, DialogWindowState.Normal);
                }
			}
			// The base handler runs for every click, including clicks outside any named region.
			base.OnClick (e);
		}

		#endregion // OnClick 

}
}
