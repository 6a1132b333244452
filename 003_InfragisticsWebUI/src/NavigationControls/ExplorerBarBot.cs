using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	[ToolboxItem(false)]
	public class ExplorerBarBot : RunBot
	{
		#region Private members
		private WebExplorerBar	_weBar;
		#endregion //Private members

		#region Constructor
		public ExplorerBarBot( IControlMain iControlMain ) : base( iControlMain )
		{
			// The cast with "as" leaves _weBar null for any other IControlMain, and later calls
			// such as SaveClientObjects would then throw.
			_weBar				= iControlMain as WebExplorerBar;
		}
		#endregion //Constructor

		#region Public properties

		private WebExplorerBar WeBar
		{
			get 
			{ 
				return _weBar; 
			}
		}
		#endregion //Public properties

		#region Internal properties

		internal List<Pair> EventListInternal
		{
			get
			{
				return this.EventList;
			}
		}

		internal object[] TransactionListsInternal
		{
			get
			{
				return this.TransactionLists;
			}
		}
		#endregion //Internal properties

        #region Base Class Overrides

        protected internal override void PopulateScriptDescriptor(System.Web.UI.ScriptBehaviorDescriptor descriptor)
        {
            base.PopulateScriptDescriptor(descriptor);

            // The client behaviour's name is the control's ID, and its type must match the script
            // class registered in igExplorerBar.js.
            descriptor.Name = this.Control.ID;
            descriptor.Type = "Infragistics.Web.UI.WebExplorerBar";
        }

        /// <summary>
        /// Provides ScriptReference list that will actually load the scripts
        /// </summary>
        /// <param name="scriptReferences">List instance that needs to be filled
        /// for ScriptReference objects.</param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            // add our base script references first
            scriptReferences.Add(this.ResolveScriptReference(
                ExplorerBarAssemblyRef.ExplorerBarFolder,
                ExplorerBarAssemblyRef.ExplorerBarFolder_release,
                ExplorerBarAssemblyRef.ExplorerBar));
        }

        /// <summary>
        /// Used to save the client objects.
        /// </summary>
        /// <remarks>Client objects need to be written against the global javascript object.
        /// For example window or document.</remarks>
        /// <param name="propertyObjectList">List to which the client objects should be added</param>                        
        protected override void SaveClientObjects(ArrayList propertyObjectList)
        {
            // Only the Groups collection is sent as a client object, and the items inside the
            // groups go with it.
            propertyObjectList.Add(_weBar.Groups);
        }

        /// <summary>
        /// Used to save the client properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
            //JJ07162010 - TFS34605
            //JJ02162010 - TFS25013
            //This provides a direct reference to the internal page builder client ID
            //that goes toward making Web design and dom references equivilant
            this.WriteClientOnlyProperty("dtID", this.WeBar.InternalTree.ClientID);
            
            // save expand/collapse button related props
            this.SetInitializeGroupFlagWhenSingleExpandedMode();
            base.WriteClientOnlyProperty("expandImg", this.WeBar.GetResolvedNormalImageUrl(this.WeBar.ExpandButton));
            base.WriteClientOnlyProperty("expandHoverImg", this.WeBar.GetResolvedHoverImageUrl(this.WeBar.ExpandButton));
            base.WriteClientOnlyProperty("collapseImg", this.WeBar.GetResolvedNormalImageUrl(this.WeBar.CollapseButton));
            base.WriteClientOnlyProperty("collapseHoverImg", this.WeBar.GetResolvedHoverImageUrl(this.WeBar.CollapseButton));
			// A tooltip or alt text that is empty or null is left out, so the client falls back to
			// its own default when the value is absent.
			if (!string.IsNullOrEmpty(this.WeBar.ExpandButton.ToolTip))
				base.WriteClientOnlyProperty("expToolTip", this.WeBar.ExpandButton.ToolTip);
			
			if (!string.IsNullOrEmpty(this.WeBar.CollapseButton.ToolTip))
				base.WriteClientOnlyProperty("clpToolTip", this.WeBar.CollapseButton.ToolTip);
			
			if (!string.IsNullOrEmpty(this.WeBar.CollapseButton.AltText))
				base.WriteClientOnlyProperty("clpImgAlt", this.WeBar.CollapseButton.AltText);
			
			if (!string.IsNullOrEmpty(this.WeBar.ExpandButton.AltText))
				base.WriteClientOnlyProperty("expImgAlt", this.WeBar.ExpandButton.AltText);

			// The base call comes last, after every client-only property has been queued.
			base.SaveClientProperties();
		}

		#endregion //Base Class Overrides

		#region Other Base Class Overrides

		/// <summary>
		/// Defers the processing of the posted data while the view state has not been loaded
		/// and no groups have been created yet.
		/// </summary>
		protected override bool DeferLoadPostDataProcessing
		{
			get
			{
				// Posted data is deferred only while both conditions hold: no view state has been
				// loaded and no groups exist. Once groups are built, the data is processed against
				// them.
				if (!this.LoadViewStateCalled && _weBar.Groups.Count == 0)
					return true;

				return false;
			}
		}

		/// <summary>
		/// This method should only be called by the framework.
		/// </summary>
		protected internal override void HandleRaisePostDataChangedEvent()
		{
			base.HandleRaisePostDataChangedEvent();
		}

        #endregion //Other Base Class Overrides

		#region Private methods
        
		private void SetInitializeGroupFlagWhenSingleExpandedMode()
		{
			// set the flag indicating that the first group should be initialized as expanded when 
			// the groups are client side onboarded and its GroupExpandBehavior is OnlyOneExpanded.
			//
			if( this.WeBar.GroupExpandBehavior == GroupExpandBehavior.OnlyOneExpanded )
			{
				// Any round trip counts here, including a normal postback, a cross-page postback,
				// a page callback or this control's own callback.
				bool isPostbackOrCallback = this.Control.Page.IsPostBack || this.Control.Page.IsCrossPagePostBack || 
					this.Control.Page.IsCallback || this.IsCallback;
				// On the first page load with no group marked expanded, the client is told to
				// expand the first group. The value written is always "True" because this branch
				// requires !isPostbackOrCallback.
				if( this.WeBar.Groups.IsExpandedGroupAdded == false && !isPostbackOrCallback)
				{
					this.WriteClientOnlyProperty("exp1stGrpInSE", (!isPostbackOrCallback).ToString());
					return;
				}

				// When a group was added already expanded, its address is sent instead. This
				// happens on round trips as well.
				if( this.WeBar.Groups.IsExpandedGroupAdded )
				{
					foreach( ExplorerBarGroup group in this._weBar.Groups )
					{
						// Only the first expanded group is reported, because just one may stay
						// open in OnlyOneExpanded mode.
						if( group.Expanded )
						{
							this.WriteClientOnlyProperty( "expGrpAddrInSE", group.FullAddress );
							break;
						}
					}
				}
			}
		}
		#endregion // Private methods

		#region Base Class Overrides

		protected override int PropCount
		{
			// PropCount is fixed at 7 and presumably has to match the number of client property
			// slots that the base RunBot expects.
			get { return 7; }
		}

		/// <summary>
		/// Overridden version called to ensure the flags
		/// </summary>
		protected override void EnsureFlags()
		{
			// The base flags are set first. The control is then marked neither draggable nor
			// droppable unless it was set explicitly.
			base.EnsureFlags();

			// i.e. if the control is not explicitly marked as draggable / droppable then false
			this.EnsureFlag(ClientUIFlags.Draggable, DefaultableBoolean.False);
			this.EnsureFlag(ClientUIFlags.Droppable, DefaultableBoolean.False);
		}


		/// <summary>
		/// Used to register the css classes used on client.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			#region RoleInfo []
			// The order of the roles presumably fixes each role's index on the client, so new
			// roles belong at the end. "Control" has 0 and every other role has -1.
			RoleInfo[] roles = new RoleInfo[] 
			{
				new RoleInfo("Control", 0),
				new RoleInfo("Group",			-1),
				new RoleInfo("GroupSelected",	-1),
				new RoleInfo("GroupActive",		-1),
				new RoleInfo("GroupHover",		-1),
				new RoleInfo("Item",			-1),
				new RoleInfo("ItemImage",		-1),
				new RoleInfo("ItemSelected",	-1),
				new RoleInfo("ItemActive",		-1),
				new RoleInfo("ItemHover",		-1),
				new RoleInfo("ItemDisabled",	-1),
				// new roles
				new RoleInfo("GroupContents",	-1), // corresponds to the igeb_Content class
				new RoleInfo("GroupLabel",		-1), // corresponds to the ExplorerBar_GrpHdr class				
				new RoleInfo("GroupDisabled",	-1), // corresponds to the igeb_Grp_Disabled
				new RoleInfo("GroupExpanderImage",	-1), // corresponds to the igeb_G_Ex

				new RoleInfo("ItemLabel",		-1), // corresponds to the ExplorerBarItemLbl class				
				new RoleInfo("Holder",			-1), // corresponds to the igeb_Holder class				
				new RoleInfo("GroupLink",		-1), // corresponds to the igeb_GroupAnchor
				new RoleInfo("ItemLink",		-1), // corresponds to the igeb_Anchor
                
                //JM 02/09/11 - TFS65353 - ItemParent style - This role style is applied to Item elements when Items are nested. Only relevant for item styles.
                new RoleInfo("ItemParent",       -1) // corresponds to the igeb_ItemParent class

			 };
			#endregion // RoleInfo []

			#region StyleInfo

			// The CSS prefix "igeb_" is combined with each role name to build the class names; for
			// example, the role Holder becomes igeb_Holder.
			return new AppStyleInfo(
				"WebExplorerBar", // ShortTypeName
				"ig_explorerbar.css",
				"igeb_",
				roles
				);
			#endregion // SyleInfo
		}
		// JM 05-09-05 changed the suite and selector names so changed style class
		//				suite prefix to just "igeb_" since the new naming convention
		//				is <namespace alias>_<selector name><camel-cased control-defined StyleClassName>

		#endregion // Base Class Overrides
	}

}
