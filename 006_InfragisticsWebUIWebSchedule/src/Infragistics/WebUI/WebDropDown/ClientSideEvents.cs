/*
 * Holds the names of client-side script handlers for drop-down events in a StateBag created on
 * first use, and takes part in ASP.NET view state through IStateManager. Each event property
 * stores its handler name under a key equal to the property name and reads back an empty string
 * when unset. The state hooks follow the usual order: TrackViewState before values that should
 * persist are set, SaveViewState to capture them, and LoadViewState on the next request to restore
 * them. The tracking flag is kept even before the bag exists and is applied when the bag is
 * created.
 */
namespace Infragistics.WebUI.WebDropDown
{
	using System;
	using Infragistics.WebUI.WebSchedule;

	/// <summary>
	/// Enumerates properties that can be selected for Client Side Events.
	/// </summary>
	public class ClientSideEvents : System.Web.UI.IStateManager
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ClientSideEvents() 
		{
		}

		/// <summary>
		/// Clear the cached client side event handlers.
		/// </summary>
		public void Reset()
		{
			// Clears an existing bag only; if no bag exists there is nothing to clear, and none is
			// created.
			if(this._viewState != null)
			{
				this._viewState.Clear();
			}
		}

		internal static bool IsDataPossible(ClientSideEvents evts)
		{
			// True only when evts is non-null and its bag exists with at least one entry. For
			// example, a fresh instance gives false, setting ValueChanged = "onChange" gives true,
			// and a following Reset gives false again. Reading a property creates the bag but adds
			// no entry.
			return evts != null && 
				evts._viewState != null && evts._viewState.Count > 0;
		}

		#region Property: ValueChanged

		/// <summary>
		/// Assembly-qualified type name passed as a string to each Editor attribute below, so the
		/// designer resolves the editor type by name at design time and no compile-time reference
		/// to that assembly is needed.
		/// </summary>
		private const string ClientSideEventEditor = "Infragistics.WebUI.Design.ClientSideEventEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		///  Attached a client event method
		/// </summary>
		/// <Example>ClientSideEvents.ValueChanged = "oWebDateChooser_ValueChanged"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, newValue, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_ValueChanged")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string ValueChanged
		{
			get 
			{
				// Reading through ViewState creates the bag if needed; a missing key yields null,
				// which is mapped to "" so callers never get null.
				object _ValueChangedObj = this.ViewState["ValueChanged"];
				return _ValueChangedObj == null ? "" : (string)_ValueChangedObj;
			}
			set
			{
				// Stores the handler name under the key ValueChanged; once tracking is on, the
				// entry counts as changed and is included in SaveViewState.
				this.ViewState["ValueChanged"] = value;
			}
		}
		#endregion

		#region Property: TextChanged
		
		/// <summary>
		///  Attaches a client event method
		/// </summary>
		/// <Example>ClientSideEvents.TextChanged = "oWebDateChooser_TextChanged"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, newText, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_TextChanged")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string TextChanged
		{
			get 
			{
				object _TextChangedObj = this.ViewState["TextChanged"];
				// The getter and setter of each property must use the same literal key; here it is
				// TextChanged.
				return _TextChangedObj == null ? "" : (string)_TextChangedObj;
			}
			set
			{
				this.ViewState["TextChanged"] = value;
			}
		}
		#endregion

		#region Property: BeforeDropDown

		/// <summary>
		///  Attach a client event method
		/// </summary>
		/// <Example>ClientSideEvents.BeforeDropDown = "oWebDateChooser_BeforeDropDown"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_BeforeDropDown")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string BeforeDropDown
		{
			get 
			{
				object _BeforeDropDownObj = this.ViewState["BeforeDropDown"];
				// A missing BeforeDropDown entry reads as "".
				return _BeforeDropDownObj == null ? "" : (string)_BeforeDropDownObj;
			}
			set
			{
				this.ViewState["BeforeDropDown"] = value;
			}
		}
		#endregion

		#region Property: AfterDropDown

		/// <summary>
		///  Attach a client event method
		/// </summary>
		/// <Example>ClientSideEvents.AfterDropDown = "oWebDateChooser_AfterDropDown"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_AfterDropDown")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string AfterDropDown
		{
			get 
			{
				object _AfterDropDownObj = this.ViewState["AfterDropDown"];
				// Same lookup pattern: a missing AfterDropDown entry reads as "".
				return _AfterDropDownObj == null ? "" : (string)_AfterDropDownObj;
			}
			set
			{
				this.ViewState["AfterDropDown"] = value;
			}
		}
		#endregion // Property: AfterDropDown

		#region Property: EditKeyDown

		/// <summary>
		///  Attach a client event method
		/// </summary>
		/// <Example>ClientSideEvents.EditKeyDown = "oWebDateChooser_EditKeyDown"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, keyCode, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_EditKeyDown")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string EditKeyDown
		{
			get 
			{
				object _EditKeyDownObj = this.ViewState["EditKeyDown"];
				// A missing EditKeyDown entry reads as "".
				return _EditKeyDownObj == null ? "" : (string)_EditKeyDownObj;
			}
			set
			{
				this.ViewState["EditKeyDown"] = value;
                
			}
		}
		#endregion // Property: EditKeyDown

		#region Property: EditKeyUp

		/// <summary>
		///  Attach a client event method
		/// </summary>
		/// <Example>ClientSideEvents.EditKeyUp = "oWebDateChooser_EditKeyUp"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, keyCode, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_EditKeyUp")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string EditKeyUp
		{
			get 
			{
				object _EditKeyUpObj = this.ViewState["EditKeyUp"];
				// A missing EditKeyUp entry reads as "".
				return _EditKeyUpObj == null ? "" : (string)_EditKeyUpObj;
			}
			set
			{
				this.ViewState["EditKeyUp"] = value;
			}
		}
		#endregion // Property: EditKeyUp

		#region Property: BeforeCloseUp

		/// <summary>
		///  Attach a client event method
		/// </summary>
		/// <Example>ClientSideEvents.BeforeCloseUp = "oWebDateChooser_BeforeCloseUp"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_BeforeCloseUp")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string BeforeCloseUp
		{
			get 
			{
				// The key is BeforeCloseUp, matching the setter below; the local variable name has
				// no effect on the lookup.
				object _DropDownClosedObj = this.ViewState["BeforeCloseUp"];
				return _DropDownClosedObj == null ? "" : (string)_DropDownClosedObj;
			}
			set
			{
				this.ViewState["BeforeCloseUp"] = value;
			}
		}
		#endregion //Property: BeforeCloseUp

		#region Property: AfterCloseUp

		/// <summary>
		///  Attach a client event method
		/// </summary>
		/// <Example>ClientSideEvents.AfterCloseUp = "oWebDateChooser_AfterCloseUp"</Example>
		[Infragistics.WebUI.Design.ClientSideEventArguments("oDateChooser, dropDownPanel, oEvent")]
		[System.ComponentModel.NotifyParentProperty(true)]
		[System.ComponentModel.DefaultValue("")]
		[Infragistics.WebUI.WebSchedule.LocalizedDescription("LD_ClientSideEvents_P_AfterCloseUp")]
		[System.ComponentModel.Editor(ClientSideEvents.ClientSideEventEditor, typeof(System.Drawing.Design.UITypeEditor))]
		public string AfterCloseUp
		{
			get 
			{
				// The key is AfterCloseUp; it is distinct from BeforeCloseUp, so the two handlers
				// are stored separately.
				object _DropDownClosedObj = this.ViewState["AfterCloseUp"];
				return _DropDownClosedObj == null ? "" : (string)_DropDownClosedObj;
			}
			set
			{
				this.ViewState["AfterCloseUp"] = value;
				
			}
		}
		#endregion //Property: AfterCloseUp

		#region Other Properties
		/// <summary>
		/// Returns the StateBag that stores ClientEvent properties.
		/// </summary>
		[ System.ComponentModel.Browsable(false) ]
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		protected System.Web.UI.StateBag ViewState 
		{
			get
			{
				if( this._viewState == null )
				{
					// Created with ignoreCase false, so keys are case-sensitive and must match the
					// literals used by the properties exactly.
					this._viewState = new System.Web.UI.StateBag( false );
					
					// If TrackViewState ran before the bag existed, tracking is turned on now, so
					// values set afterwards are still saved.
					if( this._isTrackingViewState )
						((System.Web.UI.IStateManager)this._viewState).TrackViewState();
				}

				return this._viewState;

			}
		}

		/// <summary>
		/// Called by ASP.NET; indicates whether the instance is tracking state across page processing life cycle or not.
		/// </summary>
		bool System.Web.UI.IStateManager.IsTrackingViewState 
		{
			get
			{
				// Explicit implementation: the flag is visible only through IStateManager, while
				// the other three state members are public and virtual.
				return this._isTrackingViewState;
			}
		}

		#endregion //Other Properties

		#region Other Methods
		/// <summary>
		/// Called by ASP.NET; it indicates the object to load its state from the ViewState.
		/// </summary>
		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual void LoadViewState( object savedState )
		{
			// A null saved state leaves the bag as it is; otherwise the ViewState getter creates
			// the bag if needed before loading into it.
			if( savedState != null )
			{
               
				((System.Web.UI.IStateManager)this.ViewState).LoadViewState( savedState );
                
			}
		}

		/// <summary>
		/// Called by ASP.NET; it instructs the object to save its state to the ViewState.
		/// </summary>
		/// <returns>An object representing all of the state you want to save.</returns>
		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual object SaveViewState()
		{
			// Returns null when no property was ever read or set, because the bag is then never
			// created. Otherwise it returns the bag's saved state, which covers entries changed
			// while tracking.
			if( this._viewState != null )
			{
				object savedState;
                
				savedState = ((System.Web.UI.IStateManager)this._viewState).SaveViewState();
                
				return savedState;
			}
			return null;
		}

		/// <summary>
		/// Called by ASP.NET; it enables state tracking for the object; track the changes.
		/// </summary>
		[ System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public virtual void TrackViewState()
		{
			// The flag is set first so that a bag created later by the ViewState getter also
			// starts tracking; an existing bag is switched on directly.
			this._isTrackingViewState = true;
            
			if( this._viewState != null )
                
				((System.Web.UI.IStateManager)this._viewState).TrackViewState();
			
		}
		#endregion //Other Methods

		#region Member Variables

		/// <summary>
		/// Both fields start at their defaults, not tracking and no bag; the bag is created only by
		/// the ViewState getter.
		/// </summary>
		private bool             _isTrackingViewState;
		private System.Web.UI.StateBag _viewState;

		#endregion //Member Variables
	}
}
