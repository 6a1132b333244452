using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;
using Infragistics.WebUI.WebDropDown;
using Style = Infragistics.WebUI.Shared.Style;

namespace Infragistics.WebUI.WebDropDown
{
	/// <summary>
	/// Settings are kept in a private StateBag plus two lazily created styles, so they survive
	/// postbacks only after the owner calls TrackViewState and round-trips SaveViewState and
	/// LoadViewState.
	/// </summary>
	public class DropButton : IStateManager
	{
		#region Variables, Constructor

		internal const string Image1Name = "igsch_xpblueup.gif";
		internal const string Image2Name = "igsch_xpbluedn.gif";

		/// <summary>
		/// Returned by AlternateText whenever no string was stored, so the getter never yields null
		/// until a null is assigned explicitly.
		/// </summary>
		internal const string AltTextDefault = "[Default]";

		internal const string DefImageUp = "";
		internal const string DefImageDown = "";
		internal const string DefImageHover = "";
		internal const string DefImageDisabled = "";

		private Style style;
		private Style hoverStyle;

		/// <summary>
		/// Passed to Style.UpdateDesigner so design-time changes from the reset methods are
		/// reported against the hosting control.
		/// </summary>
		internal object owner;

		private bool isTrackingViewState;
		private StateBag viewState;

		/// <summary>
		/// Initializes a new instance of the <see cref="DropButton"/> class.
		/// </summary>
		public DropButton() { }

		#endregion

		/// <summary>
		/// Gets or sets the alternate text.
		/// </summary>
		/// <value>The alternate text.</value>
		[LocalizedDescription("LD_DropButton_P_AlternateText")]
		[NotifyParentProperty(true)]
		[DefaultValue(AltTextDefault)]
		public string AlternateText
		{
			get
			{
				object o = ViewState["alt"];
				// The type test means a missing key or a non-string entry both fall back to the
				// default.
				return ( o is string ) ? (string)o : AltTextDefault;
			}
			set
			{
				ViewState["alt"] = value;
			}
		}

		/// <summary>ImageUrl1 - url for image 1.</summary>
		/// <remarks><p class="body">
		/// Controls the image used for the button.  The Image Url 1 is used 
        /// as the default image.
		/// </p></remarks>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_DropButton_P_ImageUrl1")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefImageUp)]
		[UrlProperty]
		public string ImageUrl1
		{
			get
			{
				object o = ViewState["ImageUrl1"];
				// An unset URL reads as DefImageUp, the same value HasData compares against, so an
				// unset image never counts as data.
				return ( o is string ) ? (string)o : DefImageUp;
			}
			set
			{
				ViewState["ImageUrl1"] = value;
			}
		}

		/// <summary>ImageUrl2 - url for image 2.</summary>
		/// <remarks>
		/// <p class="body">Controls the image used for the button when it is down</p>
		/// </remarks>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_DropButton_P_ImageUrl2")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefImageDown)]
		[UrlProperty]
		public string ImageUrl2
		{
			get
			{
				object o = ViewState["ImageUrl2"];
				return ( o is string ) ? (string)o : DefImageDown;
			}
			set
			{
				ViewState["ImageUrl2"] = value;
			}
		}

		/// <summary>Image Url for the hover state.</summary>
		/// <remarks>
		/// <p class="body">Controls the image used for the button when the user's mouse is over the control.</p>
		/// </remarks>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_DropButton_P_ImageUrlHover")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefImageHover)]
		[UrlProperty]
		public string ImageUrlHover
		{
			get
			{
				object o = ViewState["ImageUrlHover"];
				return ( o is string ) ? (string)o : DefImageHover;
			}
			set
			{
				ViewState["ImageUrlHover"] = value;
			}
		}

		/// <summary>Image URL for the disabled state.</summary>
		/// <remarks>
		/// <p class="body">Controls the image used for the button when the button is disabled.</p>
		/// </remarks>
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_DropButton_P_ImageUrlDisabled")]
		[NotifyParentProperty(true)]
		[DefaultValue(DefImageDisabled)]
		[UrlProperty]
		public string ImageUrlDisabled
		{
			get
			{
				object o = ViewState["ImageUrlDisabled"];
				return ( o is string ) ? (string)o : DefImageDisabled;
			}
			set
			{
				ViewState["ImageUrlDisabled"] = value;
			}
		}

		#region Style

		/// <summary>Sets the styles applied for the active state of the control.</summary>
		[LocalizedDescription("LD_DropButton_P_Style")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public Style Style
		{
			get
			{
				// Created on first read so callers never see null; if tracking has already
				// started, the new style starts tracking too, otherwise its changes would not be
				// saved.
				if ( this.style == null )
				{
					this.style = new Style();
					if ( this.IsTrackingViewState )
						( (IStateManager)this.style ).TrackViewState();
				}

				return this.style;
			}
			set
			{
				this.style = value;

				// An assigned style must join tracking that is already running, or its later edits
				// are lost on postback.
				if ( IsTrackingViewState && this.style != null )
					( (IStateManager)this.style ).TrackViewState();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStyle()
		{
			// Checks the field rather than the property, so asking whether to serialize never
			// creates an empty style.
			return Style.HasData( this.style );
		}

		/// <summary>Resets the style.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStyle()
		{
			// A style that was never created has nothing to reset, so the designer is only
			// notified when there was one.
			if ( this.style != null )
			{
				this.style.Reset();
				UpdateDesigner();
			}
		}

		#endregion //Style

		#region HoverStyle

		/// <summary>Sets the styles applied for the hover state of the control.</summary>
		[DefaultValue(null)]
		[LocalizedDescription("LD_DropButton_P_HoverStyle")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public Style HoverStyle
		{
			get
			{
				if ( this.hoverStyle == null )
				{
					this.hoverStyle = new Style();
					if ( this.IsTrackingViewState )
						( (IStateManager)this.hoverStyle ).TrackViewState();
				}

				return this.hoverStyle;
			}
			set
			{
				this.hoverStyle = value;

				if ( IsTrackingViewState && this.hoverStyle != null )
					( (IStateManager)this.hoverStyle ).TrackViewState();
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHoverStyle()
		{
			return Style.HasData(hoverStyle);
		}

		/// <summary>Resets the hover style.</summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHoverStyle()
		{
			if ( this.hoverStyle != null )
			{
				this.hoverStyle.Reset();
				UpdateDesigner();
			}
		}

		#endregion //HoverStyle	
	

		/// <summary>Converts the <see cref="DropButton"/> to a string.</summary>
		public override string ToString()
		{
			string str = string.Empty;

			// Yields an empty string when nothing is set; a missing resource also leaves it empty
			// instead of throwing.
			if ( HasData() )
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

		internal bool HasData()
		{
			// Only the up and down images count; hover and disabled URLs alone do not make HasData
			// true.
			if(!this.ImageUrl1.ToLower(CultureInfo.InvariantCulture).Equals("".ToLower(CultureInfo.InvariantCulture)))
				return true;
		
			if(!this.ImageUrl2.ToLower(CultureInfo.InvariantCulture).Equals("".ToLower(CultureInfo.InvariantCulture)))
				return true;

			// The fields are passed, not the properties, so this check never creates a style as a
			// side effect.
			if ( Style.HasData( style ) )
				return true;

			if ( Style.HasData( hoverStyle ) )
				return true;

			return false;
		}

		/// <summary>Clears any Style and sub style properties back to their default state.</summary>
		public void Reset()
		{
			// Clears stored values, so every property reads back its default afterward.
			if ( this.viewState != null )
				this.viewState.Clear();

			if ( this.style != null )
				this.style.Reset();

			if ( this.hoverStyle != null )
				this.hoverStyle.Reset();
		}

		internal void UpdateDesigner()
		{
			Style.UpdateDesigner(this.owner, "DropButton");
		}

		#region IStateManager Interface Implementation

		/// <summary>Gets or sets whether the view state is currently being tracked.</summary>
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
		/// Returns the state bag for this object.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		protected StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					// Created with case-sensitive keys, so "alt" and "ImageUrl1" must be spelled
					// exactly as in the accessors.
					this.viewState = new StateBag( false );

					if ( this.IsTrackingViewState )
						( (IStateManager)this.viewState ).TrackViewState( );
				}

				return this.viewState;
			}
		}

		#endregion

		#region SetDirty

		/// <summary>
		/// Marks every stored key dirty so that all current values, not only those changed since
		/// tracking began, go into the next saved state.
		/// </summary>
		internal void SetDirty( )
		{
			if ( this.viewState != null )
			{
				ICollection keys = this.viewState.Keys;
				foreach (string vsKey in keys)
				{
					this.viewState.SetItemDirty(vsKey, true);
				}
			}
		}
		#endregion SetDirty

		#region IStateManager Interface Implementation
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		void IStateManager.LoadViewState(object savedState)
		{
			object[] states = null;
			if (savedState == null)
				return;

			// Expects the three-slot array written by SaveViewState: slot 0 is the bag, 1 the
			// style, 2 the hover style; the order must match on both sides.
			states = (object[])savedState;

			if (states[0] != null)
				((IStateManager)this.ViewState).LoadViewState(states[0]);

			// Going through the property creates the style on demand so saved state has a target
			// to load into.
			if (states[1] != null)
				((IStateManager)this.Style).LoadViewState(states[1]);

			if (states[2] != null)
				((IStateManager)this.HoverStyle).LoadViewState(states[2]);
		}

		object IStateManager.SaveViewState()
		{
			// Slots stay null for parts that were never created, and LoadViewState skips null
			// slots.
			object[] states = new object[3];

			if (this.viewState != null)
				states[0] = ((IStateManager)this.viewState).SaveViewState();

			if (this.style != null)
				states[1] = ((IStateManager)this.Style).SaveViewState();

			if (this.hoverStyle != null)
				states[2] = ((IStateManager)this.HoverStyle).SaveViewState();

			return states;
		}

		void IStateManager.TrackViewState()
		{
			this.IsTrackingViewState = true;

			// Parts that exist start tracking here; a bag or style created later starts tracking
			// from its own getter instead.
			if ( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();

			if (this.style != null)
				((IStateManager)this.Style).TrackViewState();

			if (this.hoverStyle != null)
				((IStateManager)this.HoverStyle).TrackViewState();
		}
		#endregion IStateManager Interface Implementation
	}
}
