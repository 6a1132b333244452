using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Shared;
using System.Collections;
using Infragistics.Web.UI.Framework.JScript;


namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A behavior that empowers <see cref="WebDataGrid"/> with the <b>RowEditTemplate</b> editing functionality.
	/// </summary>
	[LocalizedDescription("BHVRD_RowEditingTemplate")]
	[Infragistics.Web.UI.Framework.LocalizedDisplayName("BHVR_RowEditingTemplate")]
	[ParentObjectType( typeof( EditingCore ) ), GridBehaviorDesigner("Infragistics.Web.UI.Design.RowEditingTemplateDesigner," + AssemblyRef.IgWebUIDesign)]
	public class RowEditingTemplate : GridBehavior, ITemplateBehavior, IClearBehaviorColumnInfo, IInheritableBehavior, IHierarchicalBehavior
	{
		
		/// <summary>
		/// This is created lazily by EditModeActions. Code that only needs to test whether it
		/// exists reads this field, so that reading does not create it.
		/// </summary>
		private RowEditModeActions _editModeActions;
		private RowEditingClientBindingCollection _clientBindings;

		internal const string BehaviorName = "RowEditingTemplate";

		/// <summary>
		/// These are short state keys for GetValue/SetValue. They must stay unique within this
		/// behavior.
		/// </summary>
		private const string OKButtonID = "ERP0";
		private const string CancelButtonID = "ERP1";
		private const string ENABLE_INHERITANCE = "ERP2";

		private GridBehaviorEvents.AfterGridRenderHandler _afterGridRender;

		#region Template directive fileds

		private ITemplate			_editRowTemplate;
		private TemplateContainer	_editRowTemplateContainer;

		#endregion // Template directive fileds

		/// <summary>
		/// This is the default drop-down z-index and must stay in step with the DefaultValue(10000)
		/// attribute on DropDownZIndex.
		/// </summary>
		private int dropDownZIndex = 10000;

		/// <summary>
		/// Constructor
		/// </summary>
		public RowEditingTemplate()
		{

		}

		/// <summary>
		/// Returns a <see cref="RowEditModeActions"/> instance that contains UI Start/End edit actions properties
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)
		, NotifyParentProperty(true)
		, LocalizedDescription("LD_P_EditModeActions")
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual RowEditModeActions EditModeActions
		{
			get
			{
				if ( _editModeActions == null )
				{
					_editModeActions = new RowEditModeActions();
				}

				return _editModeActions;
			}
		}


		/// <summary>
		/// Returns or sets items that are associated with <see cref="RowEditingClientBinding"/> instances that map data cells within the grid 
		/// with client-side controls defined within the scope of the template.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DefaultValue((string)null)]
		[MergableProperty(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_ERT_CLIENTBINDINGS")]
		[Editor("Infragistics.Web.UI.Design.ClientBindingsUITypeEditor," + AssemblyRef.IgWebUIDesign, typeof(UITypeEditor))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual RowEditingClientBindingCollection ClientBindings
		{
			get
			{
				if ( _clientBindings == null )
					_clientBindings = CreateClientBindings();
				return _clientBindings;
			}
		}

		/// <summary>
		/// Returns or sets the ID of a button within the scope of the <see cref="TemplateContainer"/> that when clicked saves changes and closes the template.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_ERT_OKButton")]
		[Editor("Infragistics.Web.UI.Design.TemplateButtonIDsUITypeEditor," + AssemblyRef.IgWebUIDesign, typeof(UITypeEditor))]
		public virtual string OKButton
		{
			get
			{
				return ( string )this.GetValue( OKButtonID, string.Empty );
			}
			set
			{
				SetValue(OKButtonID, value);
			}
		}

		/// <summary>
		/// Returns or sets the ID of a client-side control within the scope of the <see cref="TemplateContainer"/> that when clicked cancels changes and closes the template.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_P_ERT_CancelButton")]
		[Editor("Infragistics.Web.UI.Design.TemplateButtonIDsUITypeEditor," + AssemblyRef.IgWebUIDesign, typeof(UITypeEditor))]
		public virtual string CancelButton
		{
			get
			{
				return ( string )this.GetValue( CancelButtonID, string.Empty );
			}
			set
			{
				SetValue(CancelButtonID, value);
			}
		}

		/// <summary>
		/// Gets or sets the drop-down down z-index when the grid's animations are enabled
		/// </summary>
		[LocalizedDescription("LD_P_ERT_DropDownZIndex")]
		[NotifyParentProperty(true)]
		[DefaultValue(10000)]
		public virtual int DropDownZIndex
		{
			get
			{
				return dropDownZIndex;
			}
			set
			{
				dropDownZIndex = value;
			}
		}

		/// <summary>
		/// Returns a <see cref="RowEditingClientEvents"/> instance that specifies client-side events.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		[NotifyParentProperty(true)]
		public RowEditingClientEvents RowEditingClientEvents
		{
			get
			{
				return this.ClientEvents as RowEditingClientEvents;
			}
		}

		/// <summary>
		/// Returns a <see cref="RowEditingClientEvents"/> instance that serves as placeholder for client-side event bindings.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new RowEditingClientEvents(this.Grid, this, this.IsTrackingViewState);
		}

		/// <summary>
		/// Returns a <see cref="RowEditingClientBindingCollection"/> instance that contains client-bindings for the current instance.
		/// </summary>
		/// <returns></returns>
		protected virtual RowEditingClientBindingCollection CreateClientBindings()
		{
			return new RowEditingClientBindingCollection( this );
		}

		/// <summary>
		/// Returns the number of properties, which serve as a placeholder for offsets.
		/// </summary>
		protected override int PropCount
		{
			get
			{
				// This behavior stores one property in its own offset slot.
				return 1;
			}
		}

		/// <summary>
		/// Returns or sets the name of the RowEditingTemplate instance.
		/// </summary>
		public override string Name
		{
			get
			{
				return RowEditingTemplate.BehaviorName;
			}
		}

		/// <summary>
		/// Called when the behavior is on loaded.
		/// </summary>
		protected override void OnLoad()
		{
			// This unhooks any earlier handler first, so a repeated load does not render the
			// template twice.
			if ( null != this._afterGridRender )
			{
				this.Grid.BehaviorEvents.AfterGridRender -= this._afterGridRender;
			}

			this._afterGridRender = new GridBehaviorEvents.AfterGridRenderHandler( this.BehaviorEvents_AfterGridRender );
			this.Grid.BehaviorEvents.AfterGridRender += this._afterGridRender;
		}

		/// <summary>
		/// Called when the behavior is on unloaded.
		/// </summary>
		protected override void OnUnload()
		{
			if ( this._afterGridRender != null )
			{
				this.Grid.BehaviorEvents.AfterGridRender -= this._afterGridRender;
				this._afterGridRender = null;
			}

			// Unloading also removes the template container from the grid.
			this.OnPartialClear();
		}

		/// <summary>
		/// Called when the behavior is on partial clear.
		/// </summary>
		protected override void OnPartialClear()
		{
			base.OnPartialClear();

			if ( this.HasRowEditingTemplate )
			{
				// The controls are emptied before the container is detached from the grid.
				// Dropping the reference then makes HasRowEditingTemplate false, so the next
				// InstantiateTemplates builds the template again.
				this.TemplateContainer.Controls.Clear();
				this.Grid.TemplateContainerControl.Controls.Remove( this.TemplateContainer );
				// Clear this ref
				this._editRowTemplateContainer = null;
			}
		}

		/// <summary>
		/// Registers client-side required scripts.
		/// </summary>
		protected override void RegisterScripts( List<ScriptReference> scriptReferences )
		{
			base.RegisterScripts( scriptReferences );

			// For animation support
			scriptReferences.Add( ControlRunBot.ResolveScriptReference( "Infragistics.Web.UI.SharedScripts",
				"Infragistics.Web.UI.SharedScripts_obf", "igAnimation.js" ) );

			scriptReferences.Add( ControlRunBot.ResolveScriptReference( "Infragistics.Web.UI.SharedScripts",
				"Infragistics.Web.UI.SharedScripts_obf", "igDropDown.js" ) );

			scriptReferences.Add( ControlRunBot.ResolveScriptReference( "Infragistics.Web.UI.GridControls.WebDataGrid.js",
				"Infragistics.Web.UI.GridControls.WebDataGrid.js_obf", "igWebDataGridRowEditingTemplate.js" ) );
		}

		/// <summary>
		/// Adds client-side objects that need to be serialized to the protected property objects list.
		/// </summary>
		protected override void SaveClientObjects( System.Collections.ArrayList propertyObjectList )
		{
			// This must be added first, because LoadClientObjects reads objects[0] as the edit
			// mode actions.
			propertyObjectList.Add( this.EditModeActions );
			base.SaveClientObjects( propertyObjectList );
		}

		/// <summary>
		/// Adds client-side collections that need to be serialized to the list of collections.
		/// </summary>
		/// <param name="collectionList">The collection lists</param>
		protected override void SaveClientCollections( ArrayList collectionList )
		{
			base.SaveClientCollections( collectionList );
			ArrayList array = new ArrayList(); 

			// This reads through the property, so a collection is created even when there are no
			// bindings, and an empty list is still sent to the client.
			foreach ( RowEditingClientBinding clientBinding in this.ClientBindings )
			{
				array.Add( clientBinding );
			}

			collectionList.Add( array );
		}

		/// <summary>
		/// Deserializes behavior collections in the order that they were serialized.
		/// </summary>
		/// <param name="collections">A collection array</param>
		protected override void LoadClientCollections( object[] collections )
		{
			// This assumes the client returns bindings as a dictionary keyed by column key. A key
			// with no matching binding is ignored. A null collection here would throw in the
			// foreach.
			Dictionary<string, object> collection = collections[ 0 ] as Dictionary<string, object>;

			foreach ( KeyValuePair<string, object> i in collection )
			{
				RowEditingClientBinding clientBinding = this.ClientBindings[ i.Key ];
				if ( null != clientBinding )
				{
					( ( IClientState )clientBinding ).LoadClientProperties( i.Value as object[] ); 
				}
			}
		}

		/// <summary>
		/// Deserializes client-side objects in the same order that they were serialized.
		/// </summary>
		/// <param name="objects">An array of object owners</param>
		protected override int LoadClientObjects( object[] objects )
		{
			( ( IClientState )this.EditModeActions ).LoadClientState( objects[ 0 ] as object[] );
			return base.LoadClientObjects( objects );
		}

		/// <summary>
		/// Called to apply transactions to client-side objects.
		/// </summary>
		protected override void LoadClientObjectsTransactionList()
		{
			( ( IClientState )this.EditModeActions).LoadTransationList( false );
		}

		/// <summary>
		/// Writes information about the current instance to the client.
		/// </summary>
		protected override void SaveClientProperties()
		{
			if (this.HasRowEditingTemplate)
			{
				// The container is written into the page only when it exists, so the client
				// receives the template ID, the buttons and the z-index only in that case.
				this.WriteClientOnlyProperty( "tid", this.TemplateContainer.ClientID );
				this.WriteClientOnlyProperty( "ddzi", this.DropDownZIndex );

				WebControl ctrl;

				if ( !string.IsNullOrEmpty(this.OKButton))
				{
					// An OK or Cancel button ID that names no WebControl is skipped without
					// raising an error.
					if ( ( ctrl = this.FindControlInTemplate( this.OKButton ) as WebControl ) != null )
						this.WriteClientOnlyProperty( "okbtn", ctrl.ClientID );
				}

				if ( !string.IsNullOrEmpty(this.CancelButton) )
				{
					if ( ( ctrl = this.FindControlInTemplate( this.CancelButton ) as WebControl ) != null )
						this.WriteClientOnlyProperty( "cbtn", ctrl.ClientID );
				}

				GridCheckBox chkBox = new GridCheckBox(Grid.RunBot);
				
				// Initially all checks are disabled
				this.WriteClientOnlyProperty( "off", 
					chkBox.GetRenderImageUrl( CheckBoxState.Unchecked ));

			}

			base.SaveClientProperties();
		}

		/// <summary>
		/// Copy state to another <see cref="ObjectBase"/> instance.
		/// </summary>
		/// <param name="obj">A target instance</param>
		/// <param name="deep">A bool value that determines whether the copy operation is a deep copy</param>
		public override void CopyTo( ObjectBase obj, bool deep )
		{
			base.CopyTo( obj, deep );
			RowEditingTemplate editRow = ( RowEditingTemplate )obj;
			// This checks the field rather than the property, so copying does not create empty
			// actions on the source.
			if (this._editModeActions != null)
			{
				this.EditModeActions.CopyTo( editRow.EditModeActions );
			}

			if ( deep )
			{
				// The template reference is shared with the copy, not duplicated. The bindings are
				// cloned one by one and appended to whatever the target already holds.
				editRow.Template = this.Template;
				foreach (RowEditingClientBinding binding in this.ClientBindings)
				{
					editRow.ClientBindings.Add(binding.Clone() as RowEditingClientBinding);	
				}
			}
		}

		private void BehaviorEvents_AfterGridRender( object sender, RenderEventArgs e )
		{
			if ( this.HasRowEditingTemplate )
			{
				// The container is rendered after the grid as an absolutely positioned hidden div,
				// and the client script shows it. The div ID must match the "tid" value written in
				// SaveClientProperties.
				e.Writer.AddAttribute(HtmlTextWriterAttribute.Id, this.TemplateContainer.ClientID);
				e.Writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
				e.Writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");

				e.Writer.RenderBeginTag(HtmlTextWriterTag.Div);
				this.TemplateContainer.RenderControl( e.Writer );
				e.Writer.RenderEndTag();
				
			}
		}

		#region ITemplateBehavior Members

		/// <summary>
		/// Returns a <see cref="ITemplate"/> reference asscoiated with the current instance.
		/// </summary>
		[Browsable(false), PersistenceMode(PersistenceMode.InnerProperty)]
		public ITemplate Template
		{
			get
			{
				return this._editRowTemplate;
			}
			set
			{
				this._editRowTemplate = value;
			}
		}

		/// <summary>
		/// Returns a reference to the <see cref="TemplateContainer"/> instance that is associated with the current template behavior.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public TemplateContainer TemplateContainer
		{
			get
			{
				if ( this._editRowTemplateContainer == null )
				{
					this._editRowTemplateContainer = new TemplateContainer( this );
					// This fixed ID makes the client IDs of the template controls predictable
					// under the grid's template container.
					this._editRowTemplateContainer.ID = "ret";
				}
				return this._editRowTemplateContainer;
			}
		}

		/// <summary>
		/// Indicates whether the instance provides a template container.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public bool HasRowEditingTemplate
		{
			get
			{
				// We do not need the template in design mode.
				if ( this.Grid != null && this.Grid.RunBot.DesignMode )
					return false;

				return this._editRowTemplateContainer != null;
			}
		}

		private string[] _templateNames = new string[]{
			"Template" 
			,SR.GetString("LD_RowEditingTemplate_TN_RowEditTemplate")
		};
		/// <summary>
		/// Returns a list of template names.
		/// </summary>
		/// <returns></returns>
		public string[] GetTemplateNames()
		{
			return this._templateNames;
		}

		/// <summary>
		/// Creates an instance of the <see cref="TemplateContainer"/>.
		/// </summary>
		public void InstantiateTemplates()
		{
			// In debug builds validate the client bindings, else, the user may waste time not knowing why their client bindings are never being applied
			if ( !this.Grid.RunBot.DesignMode && this.HasRowEditingTemplate &&
				FrameworkAssemblyRef.IsDebug )
			{
				Hashtable columnTable = new Hashtable();
				Hashtable controlTable = new Hashtable();
				foreach ( RowEditingClientBinding binding in this._clientBindings )
				{
					// Each column key and each control ID may appear in at most one binding. A
					// duplicate column is reported ahead of a duplicate control.
					if ( columnTable.ContainsKey( binding.ColumnKey ) ||
						controlTable.ContainsKey( binding.ControlID ) )
					{
						if ( columnTable.ContainsKey( binding.ColumnKey ) )
						{
							throw new InvalidOperationException( 
								string.Format( SR.GetString( "LE_EditRowClientBinding_DuplicateKey" ), binding.ColumnKey ) );
						}

						throw new InvalidOperationException( 
							string.Format( SR.GetString( "LE_EditRowClientBinding_DuplicateControlID" ), binding.ControlID ) );
					}
					columnTable.Add( binding.ColumnKey, null );
					controlTable.Add( binding.ControlID, null );
				}
			}

			if ( !this.Enabled )
				return;

			// If there is no template container yet but there is the template, then do this template instantiation
			if ( !this.HasRowEditingTemplate && this.Template != null)
			{
				this.TemplateContainer.Controls.Clear();

				// The template is instantiated before the container is added to the grid, and data
				// binding runs only after it is in the tree.
				this.Template.InstantiateIn( this.TemplateContainer );
				this.Grid.TemplateContainerControl.Controls.Add(this.TemplateContainer);
				this.TemplateContainer.DataBind();

				
			}
			// If the container is there but the template has been removed, then clear the container.
			else if ( this.HasRowEditingTemplate && this.Template == null )
			{
				this.TemplateContainer.Controls.Clear();
			}

			if ( this.HasRowEditingTemplate )
			{
				this.ClientBindings.SyncWithControls( this.TemplateContainer.Controls );
			}
		}
		#endregion // ITemplateBehavior Members

		#region IClearBehaviorColumnInfo Members
		/// <summary>
		/// Implementation of IClearBehaviorColumnInfo.ClearBehaviorColumnInfo
		/// </summary>
		public void ClearBehaviorColumnInfo()
		{
			this.ClientBindings.Clear();
			return;
		}
		#endregion // IClearBehaviorColumnInfo Members

		#region IInheritableBehavior Members

		/// <summary>
		/// Indicates whether inheritance is enabled.
		/// </summary>
		[DefaultValue( false ), NotifyParentProperty( true )]
		[LocalizedDescription( "LD_WHDG_HB_P_EnableInheritance" )]
		public bool EnableInheritance
		{
			get
			{
				return this.GetValue( ENABLE_INHERITANCE, false );
			}
			set
			{
				this.SetValue( ENABLE_INHERITANCE, value );
			}
		}

		void IInheritableBehavior.CopyBandEvents( IBand band )
		{
			// This method has no meaning here as nothing needs to get copied over
		}

		#endregion // IInheritableBehavior

		#region Clone
		/// <summary>
		/// Clone this instance.
		/// </summary>
		public override object Clone()
		{
			RowEditingTemplate newEditingTemplate = ( RowEditingTemplate )base.Clone();

			// The field is tested first so that Clone does not create an empty collection on the
			// source.
			if ( _clientBindings != null && ClientBindings.Count > 0 )
			{
				for ( int i = _clientBindings.Count, j = 0; j < i; j++ )
				{
					newEditingTemplate.ClientBindings.Add( ( RowEditingClientBinding )_clientBindings[ j ].Clone() );
				}
			}

			if ( this._editModeActions != null )
			{
				this.EditModeActions.CopyTo( newEditingTemplate.EditModeActions );
			}

			return newEditingTemplate;
		}

		protected override void LoadViewState( object savedState )
		{
			// Need to get the band behavior if not already set.
			base.LoadViewState( savedState );
			if ( this.Grid != null && this.Grid is ContainerGrid )
			{
				IBand band = ( ( ContainerGrid )this.Grid ).Band;
				if ( band != null && band.BandHasBehaviors && 
					band.Behaviors.EditingCore != null && band.Behaviors.EditingCore.Behaviors.RowEditTemplate != null )
				{
					RowEditingClientBindingCollection rowBindings = band.Behaviors.EditingCore.Behaviors.RowEditTemplate.ClientBindings;
					
					// Bindings are inherited from the band's template only when this instance has
					// never touched its own bindings. Each binding is cloned, so changes here do
					// not affect the band.
					if ( this._clientBindings == null && 
						rowBindings != null && rowBindings.Count > 0 )
					{
						for ( int i = 0; i < rowBindings.Count; i++ )
						{
							this.ClientBindings.Add( ( RowEditingClientBinding )rowBindings[ i ].Clone() );
						}
					}

					if (null == this.Template &&
						null != band.Behaviors.EditingCore.Behaviors.RowEditTemplate.Template)
					{
						this.Template = band.Behaviors.EditingCore.Behaviors.RowEditTemplate.Template;
					}
				}
			}
		}
		#endregion //Clone

		internal Control FindControlInTemplate( string id )
		{
			// This tries the naming-container lookup first. If that fails, it searches one level
			// of children and their naming containers, and stops at the first match.
			Control ret = this.TemplateContainer.FindControl( id );

			// Deep zero level search
			if ( ret == null )
			{
				foreach ( Control ctrl in this.TemplateContainer.Controls )
				{
					if ( ctrl.ID == id )
						ret = ctrl;
					else
						ret = ctrl.FindControl(id);
					if (ret != null) 
						break;
				}
			}
			return ret;
		}
	}
}
