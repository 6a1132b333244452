using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Shared;
using System.Security.Permissions;
using System.Drawing.Design;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Key WebDateChooser AutoPostBack Events
	/// </summary>
	public class WebDateChooserAutoPostBack : IStateManager
	{
		#region Private Variables

		/// <summary>
		/// Set once by TrackViewState and never cleared here; a StateBag created later starts
		/// tracking at creation.
		/// </summary>
		private bool isTrackingViewState;
		private StateBag _viewState;		
		/// <summary>
		/// Null when built with the parameterless constructor; CalendarMonthChanged then throws on
		/// an unset read or any write.
		/// </summary>
		private WebDateChooser dateChooser;
		#endregion //Private Variable

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the WebDateChooserAutoPostBack class.
		/// </summary>		
		public WebDateChooserAutoPostBack() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the WebDateChooserAutoPostBack class.
		/// </summary>		
		public WebDateChooserAutoPostBack(WebDateChooser dateChooser) : base()
		{
			this.dateChooser = dateChooser;
		}
		#endregion //Constructor


		#region ValueChanged

		/// <summary>
		/// Returns or sets a boolean value that determines if an autopostback should occur when a new value of the DateTimeChooser is selected. Default value is false.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( false )]
		[LocalizedDescription( "LD_WebDateChooserAutoPostBack_P_ValueChanged" ) ]		
		public bool ValueChanged 
		{
			get
			{
				// Unset means false, matching [DefaultValue(false)].
				if ( this.ViewState[ "ValueChanged" ] == null )
					return false;

				return (bool)this.ViewState[ "ValueChanged" ];
			}

			set 
			{ 
				this.ViewState[ "ValueChanged" ] = value; 
			}
		}
		#endregion //ValueChanged

		#region CalendarMonthChanged

		/// <summary>
		/// Returns or sets a boolean value that determines if an autopostback should occur when the month is changed in the calendar. Default value is false.
		/// </summary>
		[DefaultValue( false )]
		[LocalizedDescription( "LD_WebDateChooserAutoPostBack_P_CalendarMonthChanged" ) ]
		[NotifyParentProperty( true )]
		public bool CalendarMonthChanged
		{
			get
			{
				// If this has not been set, return the AutoPostBack.VisibleMonthChanged, because
				// this property is being used for the same thing (to AutoPostBack the page). 
				// We don't want to just return the AutoPostBack.VisibleMonthChanged,
				// because you could set CalendarMonthChanged = false and still
				// have AutoPostBack.VisibleMonthChanged == true.
				if (this.ViewState["CalendarMonthChanged"] == null)
					return this.dateChooser.Calendar.AutoPostBack.VisibleMonthChanged;

				return (bool)this.ViewState[ "CalendarMonthChanged" ];
			}

			set 
			{ 
				// The assignment chains: the calendar's VisibleMonthChanged is set first and the
				// same value stored here, keeping both in step.
				this.ViewState[ "CalendarMonthChanged" ] = 
					// Also set the AutoPostBack.VisibleMonthChanged so the
					// result is the same. 
					this.dateChooser.Calendar.AutoPostBack.VisibleMonthChanged = value;
			}
		}
		#endregion //CalendarMonthChanged

		#region ToString

		/// <summary>
		/// Returns a string that represents the current WebDateChooserAutoPostBack object.
		/// </summary>
		public override string ToString()
		{
			string val = string.Empty;

			// Produces a space-separated list of enabled flags, e.g. "ValueChanged
			// CalendarMonthChanged" when both are true, or "" when neither.
			if ( this.ValueChanged )
				val = "ValueChanged";


			if ( this.CalendarMonthChanged )
			{
				if ( val.Length > 0 )
					val += " ";

				val += "CalendarMonthChanged";
			}
			return val;
		}
		#endregion //ToString		
		
		#region ViewState and State Management

		/// <summary>
		/// Gets or sets whether this object is tracking changes to its view state.
		/// </summary>
		protected bool IsTrackingViewState
		{
			get
			{
				return this.isTrackingViewState;
			}

			set
			{
				this.isTrackingViewState = value;
			}
		}

		/// <summary>
		/// A protected property that gets the view state dictionary for this object. This property is read-only.
		/// </summary> 
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if (this._viewState == null)
				{
					// Created lazily; if tracking already began, the new bag must track too or
					// changes made now would not be saved.
					this._viewState = new StateBag(false);
					if (this.IsTrackingViewState)
					{
						((IStateManager)this._viewState).TrackViewState();
					}
				}
				return this._viewState;
			}
		}

		
		/// <summary>
		/// When overridden in a derived class, gets a value indicating whether the server control is tracking its view state changes.
		/// </summary>
		/// <returns>true if a server control is saving changes to its view state; otherwise, false.</returns>
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		
		/// <summary>
		/// When overridden in a derived class, loads the previously saved state of the server control.
		/// </summary>
		/// <param name="savedState">An object that represents the control state to restore.</param>
		void IStateManager.LoadViewState(object savedState)
		{
			// Null means nothing was saved; loading it would force creation of an empty bag.
			if (savedState != null)
			{
				((IStateManager)this.ViewState).LoadViewState(savedState);											
			}
		}

		
		/// <summary>
		/// When overridden in a derived class, saves the changes to a server control's view state to an <see cref="T:System.Object"/> object.
		/// </summary>
		/// <returns>
		/// The object that contains the view state changes. An implementing control can optimize its view state by recording changes relative to when <see cref="M:System.Web.UI.IStateManager.TrackViewState"/> was called.When the page calls the <see cref="M:System.Web.UI.IStateManager.SaveViewState"/> method, it returns the total view state.
		/// </returns>
		object IStateManager.SaveViewState()
		{
			object _state = null;

			// Reads the field, not the property, so saving never allocates a bag that was never
			// used; returns null then.
			if (this._viewState != null)
			{
				_state = ((IStateManager)this.ViewState).SaveViewState();				
			}

			return _state;
		}

		
		/// <summary>
		/// When overridden in a derived class, causes the control to begin tracking changes to its view state.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			// Repeated calls are no-ops.
			if (this.IsTrackingViewState)
			{
				return;
			}
			this.IsTrackingViewState = true;
			if (this._viewState != null)
			{
				((IStateManager)this._viewState).TrackViewState();
			}
		}
	
		#endregion //ViewState and State Management
	}
}
