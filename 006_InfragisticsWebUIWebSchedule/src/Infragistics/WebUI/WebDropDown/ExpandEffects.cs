using System;
using System.Web.UI;
using System.ComponentModel;
using System.Drawing;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// Class ExpandEffects.
	/// </summary>
	/// <remarks>
	/// Useful to specify visual effects to display a dropdown.
	/// </remarks>
	public class ExpandEffects : IStateManager
	{
		#region Constants

		/// <summary>
		/// Duration defaults to 300 milliseconds; Opacity -1 means unspecified, otherwise a
		/// percentage from 0 to 100.
		/// </summary>
		private const int DefaultDuration = 300;
		private const int DefaultOpacity = -1;
		#endregion // Constants
		#region Private Variables

		private bool _isTrackingViewState = false;
		private StateBag _viewState;
		#endregion // Private Variables
		#region Properties

		#region Public Properties

		#region Type

		/// <summary>
		/// Specifies animation effect to use when expanding pop-up elements.
		/// </summary>
		[NotifyParentProperty(true)]		
		[DefaultValue(ExpandEffectType.NotSet)]
		[LocalizedDescription("LD_ExpandEffects_Type")]
		public ExpandEffectType Type
		{
			get
			{
				object o = this.ViewState["Type"];
				// The stored value is unboxed straight to the enum, so only ExpandEffectType
				// values may be put under "Type".
				return ( o == null ) ? ExpandEffectType.NotSet : (ExpandEffectType)o;
			}
			set
			{				
				this.ViewState["Type"] = value;
			}
		}

		#endregion Type
    
		#region Duration

		/// <summary>
		/// How long should it take to complete the expand animation in milliseconds.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultDuration)]
		[LocalizedDescription("LD_ExpandEffects_Duration")]
		public int Duration
		{
			get
			{
				object o = this.ViewState["Duration"];
				return o is int ? (int)o : DefaultDuration;
			}
			set
			{
				this.ViewState["Duration"] = value;
			}
		}

		#endregion Duration
    
		#region Opacity		

		/// <summary>
		/// While the pop-up element is animated it's opacity can be set to this opacity
		/// value. <b>Opacity</b> is represented in percents (between 0 and 100).
		/// A value of -1 means unspecified.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(DefaultOpacity)]
		[LocalizedDescription("LD_ExpandEffects_Opacity")]
		public int Opacity
		{
			get
			{
				object o = this.ViewState["Opacity"];
				return o is int ? (int)o : DefaultOpacity;
			}
			set
			{				
				this.ViewState["Opacity"] = value;
			}
		}

		#endregion Opacity

		#region ShadowColor

		/// <summary>
		/// Color to use to render a shadow when animating the pop-up element.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "LightGray")]
		[LocalizedDescription("LD_ExpandEffects_ShadowColor")]
		public Color ShadowColor
		{
			get
			{
				object o = this.ViewState["ShadowColor"];
				// A missing entry reads as LightGray, the same value HasData treats as the
				// default.
				return ( null == o ) ? Color.LightGray : (Color)o;
			}
			set
			{
				this.ViewState["ShadowColor"] = value;
			}
		}

		#endregion ShadowColor

		#region ShadowWidth

		/// <summary>
		/// Thickness of the shadow. The shadow is not animated and is rendered with each frame of the
		/// animation.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[LocalizedDescription("LD_ExpandEffects_ShadowWidth")]
		public int ShadowWidth
		{
			get
			{
				object o = this.ViewState["ShadowWidth"];
				return o is int ? (int)o : 0;
			}
			set
			{
				this.ViewState["ShadowWidth"] = value;
			}
		}

		#endregion ShadowWidth

		#endregion Public Properties

		#region Internal Properties

		#region ViewState
		/// <summary>
		/// Returns the state bag for tracking dirty state.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if ( null == _viewState )
				{
					// Created lazily, and it joins tracking that already started so that changes
					// are saved.
					_viewState = new StateBag();

					if ( _isTrackingViewState )
						( (IStateManager)_viewState ).TrackViewState( );
				}

				return _viewState;
			}
		}
		#endregion ViewState

		#endregion Internal Properties
		#endregion Properties

		#region Methods

		#region Public
		/// <summary>
		/// Converts the object into a string representation.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string str = string.Empty;

			int w = this.ShadowWidth;
			if ( w > 0 )
			{
				// Builds for example "Shadow: 4px, Effect: X" from the width and effect type; the
				// generic has-data text is used only when both are absent.
				str = "Shadow: " + w + "px";
			}

			ExpandEffectType e = this.Type;
			if ( ExpandEffectType.NotSet != e )
			{
				if ( str.Length > 0 )
					str += ", ";

				str += "Effect: " + e.ToString();
			}

			if ( str.Length == 0 && HasData() )
			{
				try
				{
					str = SR.GetString("ToString_HasData");
				}
				catch(System.Resources.MissingManifestResourceException)
				{
				}
			}

			return str;
		}
		#endregion Public

		#region MSCompNameSpace

		#region HasData

		internal bool HasData()
		{
			// True when any property differs from its getter default; a Duration explicitly set to
			// 300 still counts as no data.
			return 
				Type != ExpandEffectType.NotSet		||
				Duration != DefaultDuration			||
				Opacity != -1						||
				ShadowColor != Color.LightGray		||
				ShadowWidth > 0;
		}

		#endregion HasData

		#region Reset
		/// <summary>
		/// Resets all of the properties back to their default values.
		/// </summary>
		public void Reset()
		{
			// Clearing the bag puts every property back to its default.
			if ( _viewState != null )
				_viewState.Clear();
		}
		#endregion Reset

		#endregion MSCompNameSpace

		#region IStateManager Interface Implementation
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return _isTrackingViewState;
			}
		}

		void IStateManager.LoadViewState(object savedState)
		{
			// A null saved state leaves current values alone and does not create a bag.
			if ( savedState != null )
			{
				((IStateManager)this.ViewState).LoadViewState(savedState);
			}
		}

		object IStateManager.SaveViewState()
		{
			if ( _viewState != null )
			{
				return ((IStateManager)_viewState).SaveViewState();
			}

			// Null tells LoadViewState on the next request that there is nothing to restore.
			return null;
		}

		void IStateManager.TrackViewState()
		{
			_isTrackingViewState = true;

			if ( _viewState != null )
				((IStateManager)_viewState).TrackViewState();
		}

		#endregion IStateManager Interface Implementation
		
		#endregion Methods
	}
}
