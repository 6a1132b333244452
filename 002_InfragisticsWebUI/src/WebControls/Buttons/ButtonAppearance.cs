/*
 * Holds a button's appearance settings and carries them through ASP.NET view state. The settings
 * are a content shift kept in a lazily created state bag, plus a style, an inner border and an
 * image, each also created on first access. Setting ContentShift, and the reset methods for image,
 * style and inner border, call Refresh, which asks the owner to update its designer for the
 * property name given at construction. TrackViewState passes tracking on to parts that already
 * exist, and parts created later start tracking in their getters. SaveViewState packs the parts in
 * a fixed order that LoadViewState reads back. FillCustomRules must run before GetCustomRule can
 * return anything but null.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design; 
using System.Drawing.Design; 
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls; 
using Infragistics.WebUI.Shared; 
using Style = Infragistics.WebUI.Shared.Style;


namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// Contains a group of properties to store information about the WebButton's appearance. 
	/// </summary>
	public class ButtonAppearance : IStateManager
	{
		#region Desktop constants

		/// <summary>
		/// Key of the content shift entry in the state bag.
		/// </summary>
		private const string ShiftOfContentID = "B";
		#endregion // Desktop constants
	
		#region Desktop variables

		private WebButtonBase owner;
		private string propName;
		private Style style;
		private BorderDetails innerBorder;
		private Image image;

		/// <summary>
		/// Filled by FillCustomRules with one slot per requested name, in the same order; null
		/// until some name is found.
		/// </summary>
		private string[] customRules;

		#endregion // Desktop variables

		private bool isTrackingViewState;
		private StateBag viewState;
		internal int extraPadding = -1;

		#region Constructor

		/// <summary>
		/// The owner may be null, because Refresh checks for it. Passing trackViewState as true
		/// starts tracking at once, so parts created later track as well.
		/// </summary>
		internal ButtonAppearance(WebButtonBase owner, string propName, bool trackViewState)
		{
			this.owner = owner;
			this.propName = propName;

			if ( trackViewState )
				((IStateManager)this).TrackViewState();
		}

		#endregion Constructor

		#region Desktop File

		#region Desktop Properties

		#region Private Properties

		[ Browsable(false), 
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
		]
		private WebButtonBase Owner
		{
			get { return this.owner; }
		}

		#endregion // Private Properties

		#region Public Properties

		/// <summary>
		/// Gets or sets the content shift of the button (when pressed).
		/// </summary>
		[ DefaultValue( ButtonContentShiftType.NotSet ), 
			LocalizedDescription("LD_ButtonAppearance_ContentShift") 
		]
		public ButtonContentShiftType ContentShift
		{
			get
			{
				object o = ViewState[ ButtonAppearance.ShiftOfContentID ];

				// A missing key, or a value of any other type, reads as NotSet.
				return o is ButtonContentShiftType 
					? (ButtonContentShiftType) o : ButtonContentShiftType.NotSet;
			}
			set
			{
				this.ViewState[ ButtonAppearance.ShiftOfContentID ] = value;
				this.Refresh();
			}
		}

		/// <summary>
		/// Gets the <see cref="Infragistics.WebUI.WebControls.Image"/> object corresponding to the image displayed by the button. 
		/// </summary>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentProperty(true),
			PersistenceMode( PersistenceMode.InnerProperty ),
			LocalizedDescription("LD_ButtonAppearance_Image")
		]
		public Image Image
		{
			get
			{
				// Created on first read, with the tracking state the appearance has at that
				// moment.
				if ( image == null )
					image = new Image( null, this.isTrackingViewState );
				return image;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeImage()
		{
			// Only a non-empty Url makes the image worth persisting; width, height or alternate
			// text alone do not.
			return image != null && image.Url.Length > 0;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetImage()
		{
			// If the image was never created, there is nothing to clear and the designer is not
			// refreshed.
			if ( image != null )
			{
				image.Reset();
				this.Refresh();
			}
		}

		/// <summary>
		/// Returns or sets the URL corresponding to the image displayed by the button.
		/// </summary>
		[
			Browsable( false ),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
			EditorBrowsable( EditorBrowsableState.Advanced )
		]
		public string Url
		{
			get 
			{ 
				// Reading Url never creates the image. Writing goes through the Image getter,
				// which does create it.
				return ( this.image != null ) ? this.image.Url : 
					string.Empty;
			}

			set { this.Image.Url = value; }
		}

		/// <summary>
		/// Gets the Style corresponding to the button. 
		/// </summary>
		[ 
			TypeConverter(typeof(ExpandableObjectConverter)),
			NotifyParentProperty( true ),
			PersistenceMode( PersistenceMode.InnerProperty ),
			LocalizedDescription("LD_ButtonAppearance_Style")
			, Editor( "Infragistics.WebUI.Design.StyleEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( UITypeEditor ) )
			, EditorBrowsable(EditorBrowsableState.Never)
			
		]
		public Style ButtonStyle
		{
			get 
			{ 
				// Besides matching the current tracking state, the new style is told its designer
				// owner and property name.
				if ( style == null )
				{
					style = new Style( this.isTrackingViewState );
					style.SetDesignerOwner( this.owner, this.propName );
				}
				return style;
			}
		}

		/// <summary>
		/// Gets the <see cref="Style"/> corresponding to the button. 
		/// </summary>
		[
		Browsable(false)
		,Infragistics.WebUI.Util.Serialization.PresetInnerPersistance()
		]
		public Style Style
		{
			// Style and ButtonStyle return the same instance.
			get { return this.ButtonStyle; }
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeStyle()
		{
			// Uses the field rather than the property, so checking serialization does not create a
			// style.
			return Style.HasData( style );
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetStyle()
		{
			if ( style != null )
			{
				style.Reset();
				this.Refresh();
			}
		}

		/// <summary>
		/// Returns the BorderDetails instance that determinesthe inner border of the button.
		/// </summary>
		[ 
			NotifyParentProperty( true ),
			LocalizedDescription("LD_ButtonAppearance_InnerBorder")
		]
		public BorderDetails InnerBorder
		{
			get 
			{ 
				if ( innerBorder == null )
				{
					innerBorder = new BorderDetails();
					if ( isTrackingViewState )
						((IStateManager)innerBorder).TrackViewState();
				}
				return innerBorder; 
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeInnerBorder()
		{
			// A border that was never created, or is empty, is not persisted.
			return innerBorder != null && !innerBorder.IsEmpty();
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetInnerBorder()
		{
			// Resets and refreshes only when BorderDetails.IsDataPossible accepts the current
			// border.
			if ( BorderDetails.IsDataPossible( innerBorder ) )
			{
				innerBorder.Reset();
				this.Refresh();
			}
		}

		#endregion // Public Properties

		#endregion //Desktop Properties

		#region Desktop Methods

		#region Public Methods

		/// <summary>
		/// Returns a string representation of the object.
		/// </summary>
		/// <returns>A string representation of the object.</returns>
		public override string ToString()
		{
			string result = string.Empty;
		
			// The result stays empty when there is no data, or when the resource string cannot be
			// found.
			if ( this.HasData() )
			{
				try 
				{
					result = SR.GetString("Button_ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}
			return result;
		}
	
		internal bool HasData()
		{
			// Reading ContentShift here creates the state bag as a side effect, even when it is
			// empty.
			return 
				this.ShouldSerializeImage() ||
				Style.HasData(style, true) ||
				this.ShouldSerializeInnerBorder() ||
				this.ContentShift != ButtonContentShiftType.NotSet;

		}

		/// <summary>
		/// Removes the settings (properties) that are different from default. 
		/// </summary>
		public void Reset()
		{
			this.Reset( true );
		}

		/// <summary>
		/// The parameter hides the image field, so the field is reached through this.image. Unlike
		/// the individual reset methods, this does not call Refresh.
		/// </summary>
		public void Reset( bool image )
		{
			if ( viewState != null )
				viewState.Clear();

			if ( style != null )
				style.Reset( true );

			if ( this.image != null && image )
				this.image.Reset();

			if ( BorderDetails.IsDataPossible( innerBorder ) )
				innerBorder.Reset();
		}
		
		/// <summary>
		/// Sets all properties to values of the existing <b>AppearanceStyle</b> object. 
		/// </summary>
		/// <param name="appearance">An instance of the AppearanceStyle properties to copy from</param>
		public void CopyFrom( ButtonAppearance appearance )
		{	
			// Resetting first means parts missing from the source end up at their defaults. Only
			// style, inner border and image are taken from the source, so ContentShift reads
			// NotSet afterwards. The image is copied field by field: Url, Width, Height and
			// AlternateText.
			this.Reset( true );

			if ( appearance.style != null )
				this.Style.CopyFrom( appearance.style );
			
			if ( appearance.innerBorder != null )
				this.InnerBorder.CopyFrom( appearance.innerBorder );

			if ( appearance.image != null )
			{
				this.Image.Url = appearance.image.Url;
				this.Image.Width = appearance.image.Width;
				this.Image.Height = appearance.image.Height;
				this.Image.AlternateText  = appearance.image.AlternateText;
			}
		}

		#endregion // Public Methods

		#region Private Methods

		private void Refresh()
		{
			if ( this.owner != null )
			{
				this.owner.UpdateDesigner( this.propName );
			}
		}

		/// <summary>
		/// Example: CustomRules "Cursor : pointer; z-index:2" with names ["cursor:"] becomes
		/// "cursor: pointer; z-index:2". The name is found at 0, the value starts at 7 and the ';'
		/// is at 15, so slot 0 gets " pointer". The text is lowercased and searched as-is, so names
		/// must be lowercase to match.
		/// </summary>
		internal void FillCustomRules( string[] names )
		{
			// Cleared on every call so values from an earlier call do not survive.
			customRules = null;

			string range = style == null ? string.Empty
				: style.CustomRules.ToLower(System.Globalization.CultureInfo.InvariantCulture);

			// Only a single space directly before a colon is removed.
			range = range.Replace( " :", ":" ); 

			for ( int i = 0; i < names.Length; i ++ )
			{
				int ind = range.IndexOf( names[ i ] );

				if ( ind >= 0 )
				{
					// Allocated on the first match; slots for names that are not found stay null.
					if ( customRules == null )
						customRules = new string[ names.Length ];

					ind += names[ i ].Length;
					int ind2 = range.IndexOf( ';', ind );

					if ( ind2 < 0 )
						ind2 = range.Length;

					customRules[ i ] = range.Substring( ind, ind2 - ind );
				}
			}
		}

		internal string GetCustomRule( int i )
		{
			// When the array exists, i must be below the length of the names passed to the last
			// FillCustomRules call.
			return customRules == null ? null : customRules[ i ];
		}

		#endregion // Private Methods

		#endregion // Desktop Methods

		#endregion // Desktop File

		#region IStateManager implementation

		internal StateBag ViewState
		{
			get
			{
				if ( viewState == null )
				{
					// The StateBag is created with ignoreCase false, so its keys are
					// case-sensitive.
					viewState = new StateBag(false);

					if ( isTrackingViewState )
						((IStateManager)viewState).TrackViewState();
				}
				return viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		void IStateManager.LoadViewState( object savedState )
		{
			if ( savedState == null )
				return;

			// A state that is not an array is what SaveViewState returns when only the state bag
			// had data.
			if ( !( savedState is object[] ) )
			{
				((IStateManager)this.ViewState).LoadViewState( savedState );
				return;
			}

			object[] states = (object[])savedState;

			object state;

			int idx = 0;

			// Slots, in order, are the state bag, style, inner border and image. A null or missing
			// slot is skipped. A non-null slot creates its part through the property getter.
			if ( states.Length > idx && (state = states[ idx ]) != null )
				((IStateManager)this.ViewState).LoadViewState( state );

			idx ++;

			if ( states.Length > idx && (state = states[ idx ]) != null )
				((IStateManager)this.Style).LoadViewState( state );

			idx ++;

			if ( states.Length > idx && (state = states[ idx ]) != null )
				((IStateManager)this.InnerBorder).LoadViewState( state );

			idx ++;

			if ( states.Length > idx && (state = states[ idx ]) != null )
				((IStateManager)this.Image).LoadViewState( state );
		}

		object IStateManager.SaveViewState()
		{
			object[] states = new object[ 4 ];

			int j = 0;
			states[ j ++ ] = viewState == null ?
				(object)null : ((IStateManager)viewState).SaveViewState();

			states[ j ++ ] = style == null ?
				(object)null : ((IStateManager)style).SaveViewState();

			states[ j ++ ] = BorderDetails.IsDataPossible( innerBorder ) ?
				((IStateManager)innerBorder).SaveViewState() : null;

			states[ j ++ ] = this.image == null ?
				(object)null : ((IStateManager)this.image).SaveViewState();
			
			// Trailing null slots are trimmed. Example: with only the style saved, states is
			// [null, s, null, null]; the loop stops at j = 1 and the result is [null, s].
			while ( j-- > 0 )
				if ( states[ j ] != null ) break;

			// If j is 0, only the bag had data and its state is returned without the array. If j
			// is -1, everything was null and null is returned.
			if ( j <= 0 ) return states[ 0 ];

			// j += 1 turns the last non-null index into the number of slots to keep.
			object[] result = new object[ j += 1 ];

			while ( j-- > 0 ) result[ j ] = states [ j ];
			
			return result;
		}

		void IStateManager.TrackViewState()
		{
			// Set first, so parts created after this call begin tracking in their getters.
			isTrackingViewState = true;

			if ( viewState != null )
				((IStateManager)viewState).TrackViewState();
			
			if ( style != null )
				((IStateManager)style).TrackViewState();
			
			if ( innerBorder != null )
				((IStateManager)innerBorder).TrackViewState();
			
			if ( this.image != null )
				((IStateManager)this.image).TrackViewState();
		}

		#endregion // IStateManager implementation

	}
}
