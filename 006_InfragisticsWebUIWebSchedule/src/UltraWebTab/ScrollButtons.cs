namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
    using System;
    using System.Drawing; 
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.ComponentModel;
    using System.Drawing.Design; 
    using System.ComponentModel.Design; 
	using Infragistics.WebUI.Shared;
    using Namespace = Infragistics.WebUI.WebSchedule.UltraWebTab;
    using Style = Infragistics.WebUI.Shared.Style;


    /// <summary>
    /// <p class="body">The ScrollButtons object is used to specify formatting information for the buttons when they are displayed. It is made up of several groups of settings and has been designed to allow you to combine the new display features with the existing styling capabilities of the control. </p>
    /// <p class="body">It can be accessed at runtime through the ScrollButtons Property.</p>
    /// </summary>
    public class ScrollButtons : IStateManager
	{
		#region Private Variables

		internal   Style style;
		internal   Style hoverStyle;
		internal   Style pressedStyle;
		internal   Style disabledStyle;

		/// <summary>
		/// Default scroll interval, also used as the designer DefaultValue, by Reset and by
		/// IsEmpty; changing it here moves all three together.
		/// </summary>
		private const int DefDelay = 300;

		private ScrollButton		leftButton;	
		private ScrollButton		rightButton;
		private MoreTabs			moreTabs;
		private const ScrollButtonsVisibility DefVisibility = ScrollButtonsVisibility.OnRight;
		internal const ScrollButtonsVisibility DefMoreTabsVisibility = ScrollButtonsVisibility.None;
		/// <summary>
		/// MoreTabs visibility defaults to None, so the indicator is hidden unless it is set; this
		/// constant is also the designer DefaultValue and the IsEmpty baseline, so all three must
		/// stay in step.
		/// </summary>
		private bool  isTrackingViewState;
		internal StateBag viewState;

		private RenderProps owner;

		#endregion Private Variables

		#region Constructor

		/// <summary>
		/// Starts tracking at once when the owner already tracks, so values set after the owner's
		/// TrackViewState are recorded as dirty and saved.
		/// </summary>
		internal ScrollButtons( RenderProps owner )
		{
			this.owner = owner;
			if (owner.IsTrackingViewState)
				((IStateManager)this).TrackViewState();
		}

		#endregion Constructor

		#region Public Properties

		#region Style

		/// <summary>
		/// <p class="body">Returns a reference to the <b>Style</b> instance that represents the appearance of a a <b>ScrollButtons.</b></p>
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) ),
		NotifyParentProperty( true ),
		PersistenceMode(PersistenceMode.InnerProperty),
       LocalizedDescriptionAttribute("LD_ScrollButtons_Style")
		]
		public Style Style
		{
			get
			{
				if ( this.style == null )
				{
					// Created lazily so a page that never touches the style adds nothing to view
					// state; the new style takes the current tracking flag.
					this.style = this.CreateStyle( );
				}
				
				return this.style;
			}
		}

		/// <summary>
		/// <p class="body">Determines if the Style needs to be persisted.</p>
		/// </summary>
		/// <ignore/>
		[
		EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeStyle( )
		{
			// Checks the field rather than the property, so asking whether to persist never
			// creates the style.
			return Style.HasData( this.style );
		}

		/// <summary>
		/// <p class="body">Resets the style subobject to its default values.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetStyle( )
		{
			// Does nothing when the style was never created or holds no data, which also skips a
			// needless designer refresh.
			if ( this.ShouldSerializeStyle( ) )
			{
				this.style.Reset( );
				this.UpdateDesigner( );
			}
		}

		#endregion Style

		
		#region HoverStyle

		/// <summary>
		/// <p class="body">Returns a reference to the <b>Style</b> instance that represents the appearance of a a <b>ScrollButtons.</b></p>
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) ),
		NotifyParentProperty( true ),
		PersistenceMode(PersistenceMode.InnerProperty),
       LocalizedDescriptionAttribute("LD_ScrollButtons_HoverStyle")
		]
		public Style HoverStyle
		{
			get
			{
				if ( this.hoverStyle == null )
				{
					this.hoverStyle = this.CreateStyle( );
				}
				
				return this.hoverStyle;
			}
		}

		/// <summary>
		/// <p class="body">Determines if the HoverStyle needs to be persisted.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeHoverStyle( )
		{
			return Style.HasData( this.hoverStyle );
		}

		/// <summary>
		/// <p class="body">Resets the style subobject to its default values.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetHoverStyle( )
		{
			if ( this.ShouldSerializeHoverStyle( ) )
			{
				this.hoverStyle.Reset( );
				this.UpdateDesigner( );
			}
		}

		#endregion HoverStyle

		#region PressedStyle

		/// <summary>
		/// <p class="body">Returns a reference to the <b>Style</b> instance that represents the appearance of a a <b>ScrollButtons.</b></p>
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) ),
		NotifyParentProperty( true ),
		PersistenceMode(PersistenceMode.InnerProperty),
       LocalizedDescriptionAttribute("LD_ScrollButtons_PressedStyle")
		]
		public Style PressedStyle
		{
			get
			{
				if ( this.pressedStyle == null )
				{
					this.pressedStyle = this.CreateStyle( );
				}
				
				return this.pressedStyle;
			}
		}

		/// <summary>
		/// <p class="body">Determines if the PressedStyle needs to be persisted.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePressedStyle( )
		{
			return Style.HasData( this.pressedStyle );
		}

		/// <summary>
		/// <p class="body">Resets the style subobject to its default values.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetPressedStyle( )
		{
			if ( this.ShouldSerializePressedStyle( ) )
			{
				this.pressedStyle.Reset( );
				this.UpdateDesigner( );
			}
		}

		#endregion PressedStyle

		#region DisabledStyle

		/// <summary>
		/// <p class="body">Returns a reference to the <b>Style</b> instance that represents the appearance of a a <b>ScrollButtons.</b></p>
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) ),
		NotifyParentProperty( true ),
		PersistenceMode(PersistenceMode.InnerProperty),
       LocalizedDescriptionAttribute("LD_ScrollButtons_DisabledStyle")
		]
		public Style DisabledStyle
		{
			get
			{
				if ( this.disabledStyle == null )
				{
					this.disabledStyle = this.CreateStyle( );
				}
				
				return this.disabledStyle;
			}
		}

		/// <summary>
		/// <p class="body">Determines if the DisabledStyle needs to be persisted.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDisabledStyle( )
		{
			return Style.HasData( this.disabledStyle );
		}

		/// <summary>
		/// <p class="body">Resets the style subobject to its default values.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDisabledStyle( )
		{
			if ( this.ShouldSerializeDisabledStyle( ) )
			{
				this.disabledStyle.Reset( );
				this.UpdateDesigner( );
			}
		}

		#endregion DisabledStyle

		#region LeftButton

		/// <summary>
		/// <p class="body">Returns a reference to the <b>ScrollButton</b> object that represents the left scroll areas of the scroll button.</p>
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) ),
		NotifyParentProperty( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_LeftButton")
		]
		public ScrollButton LeftButton
		{
			get
			{
				if ( this.leftButton == null )
				{
					// The flag picks which set of view-state keys the button reads and writes, so
					// left and right keep separate images in the same bag.
					this.leftButton = new ScrollButton( true );
				}

				// Owner is set on every access because the button reads and writes through its
				// owner's ViewState; without an owner its ViewState is null.
				this.leftButton.owner = this;

				return this.leftButton;
			}
		}


		/// <summary>
		/// <p class="body">Determines if the LeftButton needs to be persisted.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeLeftButton( )
		{
			// An uncreated button counts as default, so it is not persisted.
			return this.leftButton != null && ! this.leftButton.IsEmpty( );
		}

		/// <summary>
		/// <p class="body">Resets the left button settings to its default values.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetLeftButton( )
		{
			// Reset on an uncreated button is skipped; there is nothing stored for it yet.
			if ( this.leftButton != null )
			{
				this.leftButton.Reset( );
				this.UpdateDesigner( );
			}
		}

		#endregion LeftButton

		#region RightButton

		/// <summary>
		/// <p class="body">Returns a reference to the <b>ScrollButton</b> object that represents the right scroll areas of the scroll button.</p>
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) ),
		NotifyParentProperty( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_RightButton")
		]
		public ScrollButton RightButton
		{
			get
			{
				if ( this.rightButton == null )
				{
					this.rightButton = new ScrollButton( false );
				}

				this.rightButton.owner = this;
				return this.rightButton;
			}
		}


		/// <summary>
		/// <p class="body">Determines if the RightButton needs to be persisted.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRightButton( )
		{
			return this.rightButton != null && ! this.rightButton.IsEmpty( );
		}

		/// <summary>
		/// <p class="body">Resets the right button settings to its default values.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetRightButton( )
		{
			if ( this.rightButton != null )
			{
				this.rightButton.Reset( );
				this.UpdateDesigner( );
			}
		}

		#endregion RightButton

		#region MoreTabs
		
		/// <summary>
		/// <p class="body">Returns a reference to the <b>MoreTabs</b> object that represents the ellipsis in the tab strip and related settings.</p>
		/// </summary>
		[TypeConverter( typeof( ExpandableObjectConverter ) ),
		NotifyParentProperty( true ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_MoreTabs")
		]
		public MoreTabs MoreTabs
		{
			get
			{ 
				// The MoreTabs object keeps no state of its own; all its values live in this
				// object's view state under the MoreTabs keys.
				if ( moreTabs == null )
					moreTabs = new MoreTabs( );

				// Owner is set on every access for the same reason as the scroll buttons:
				// ViewState is reached through it.
				moreTabs.owner = this;
				return moreTabs;
			}
		}

		/// <summary>
		/// <p class="body">Determines whether the MoreTabs object needs to be persisted.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeMoreTabs()
		{
			return moreTabs != null && moreTabs.IsEmpty() == false;
		}

		/// <summary>
		/// <p class="body">Resets the more tabs settings to its default values.</p>
		/// </summary>
		/// <ignore/>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetMoreTabs()
		{
			if ( moreTabs != null )
			{
				moreTabs.Reset();
				this.UpdateDesigner( );
			}
		}

		#endregion MoreTabs

		#region UseBrowserDefaults

		/// <summary>
		///  <p class="body">Determines whether the default image imbedded in the control is used or
		///	an image specified for this instance (<b>LeftButton</b>, <b>Image</b>, etc.). This option can be specified for each scroll button.</p> 
		/// </summary>
		[NotifyParentProperty( true ),
		DefaultValue( true ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_UseBrowserDefaults")
		]
		public bool UseBrowserDefaults
		{
			get
			{
				// Values passed to SetProp and GetProp as the last argument are the defaults; the
				// props helper is given the default so a value equal to it need not be stored.
				return (bool)StyleHelper.GetProp( this.ViewState, UseBrowserDefaultsID, true );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, UseBrowserDefaultsID, (bool)value, true );
			}
		}

		#endregion UseBrowserDefaults

		#region Delay

		/// <summary>
		/// <p class="body">Specifies the interval between scroll actions when the user presses and holds down the left button.</p>
		/// </summary>
		[NotifyParentProperty( true ),
		DefaultValue( DefDelay ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_Delay")
		]
		public int Delay
		{
			get
			{
				return (int)StyleHelper.GetProp( this.ViewState, DelayID, DefDelay );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, DelayID, (int)value, DefDelay );
			}
		}
        
		#endregion Delay

		#region Visibility

		/// <summary>
		/// <p class="body">Determines whether the scroll buttons are displayed in the tab strip. This option can be specified for each scroll button. </p>
		/// </summary>
		[NotifyParentProperty( true ),
		DefaultValue( ScrollButtonsVisibility.OnRight ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_Visibility")
		]
		public ScrollButtonsVisibility Visibility
		{
			get
			{
				// Enums are kept in view state as int, so the getter casts back from the stored
				// int and the setter stores the int form.
				return (ScrollButtonsVisibility)StyleHelper.GetProp( this.ViewState, VisibilityID, (int)DefVisibility );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, VisibilityID, (int)value, (int)DefVisibility );
			}
		}

		#endregion Visibility

		#region VerticalAlign

		/// <summary>
		/// <p class="body">Determines the vertical alignment of the contents of the table cell.</p>
		/// </summary>
		[NotifyParentProperty( true ),
		DefaultValue( VerticalAlign.NotSet ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_VerticalAlign")
		]
		public VerticalAlign VerticalAlign
		{
			get
			{
				return (VerticalAlign)StyleHelper.GetProp( this.ViewState, VerticalAlignID, (int)VerticalAlign.NotSet );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, VerticalAlignID, (int)value, (int)VerticalAlign.NotSet );
			}
		}

		#endregion VerticalAlign

		#region ShowPartialTabs

		/// <summary>
		/// <p class="body">Determines whether to show partial tabs on both ends of the window when a scroll button is pressed.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">When the <b>ShowPartialTabs</b> property is set to false, any tabs that do not fit completely within a window are not displayed when the window is scrolled.</p>
		/// </remarks>
		[NotifyParentProperty( true ),
		DefaultValue( true ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_ShowPartialTabs")
		]
		public bool ShowPartialTabs
		{
			get
			{
				return (bool)StyleHelper.GetProp( this.ViewState, ShowPartialTabsID, true );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, ShowPartialTabsID, (bool)value, true );
			}
		}

		#endregion ShowPartialTabs

		#region AllowScrollToLastTab

		/// <summary>
		/// <p class="body">Determines whether the last tab is always displayed, <i>even when the ShowPartialTabs</i> property is set to false.</p>
		/// </summary>
		/// <remarks>
		/// <p class="body">If the <b>ShowPartialTabs</b> property is set to true, this property has no effect.</p>
		/// </remarks>
		[NotifyParentProperty( true ),
		DefaultValue( false ),
       LocalizedDescriptionAttribute("LD_ScrollButtons_AllowScrollToLastTab")
		]
		public bool AllowScrollToLastTab
		{
			get
			{
				return (bool)StyleHelper.GetProp( this.ViewState, AllowScrollToLastTabID, false );
			}
			set
			{
				StyleHelper.SetProp( this.ViewState, AllowScrollToLastTabID, (bool)value, false );
			}
		}

		#endregion AllowScrollToLastTab

		#region OuterBorder

		/// <summary>
		/// Specifies the border color of the scroll buttons.
		/// </summary>
		[NotifyParentProperty( true ),
		DefaultValue(typeof(Color), ""),
       LocalizedDescriptionAttribute("LD_ScrollButtons_OuterBorderColor")
		]
		public Color OuterBorderColor
		{
			// Color.Empty is the default, matching the designer DefaultValue of an empty string
			// for Color.
			get { return (Color)StyleHelper.GetProp( ViewState, OuterBorderColorID, Color.Empty ); }
			set { StyleHelper.SetProp( ViewState, OuterBorderColorID, value, Color.Empty ); } 
		}
		#endregion OuterBorder

		#endregion Public Properties

		#region Utility Methods

		internal void UpdateDesigner( )
		{
			if ( this.owner != null )
			{
				// Both the owner and its owner are needed to notify the designer; with no owner
				// the call is skipped.
				Style.UpdateDesigner( this.owner.owner, "ScrollButtons" );
			}
		}

		private Style CreateStyle( )
		{
			Style retValue;

			// The new style starts tracking if this object already tracks, so its later changes
			// are saved.
			retValue = new Style( this.isTrackingViewState );

			if ( this.owner != null )
			{
				// With no owner the style has no designer owner and its changes do not refresh the
				// designer.
				retValue.SetDesignerOwner( this.owner.owner, "ScrollButtons" );
			}

			return retValue;
		}

		#endregion Utility Methods

		#region Public Methods

		/// <summary>
		/// Returns the string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return this.Visibility.ToString();
		}

		/// <summary>
		/// Reset's all of the scroll buttons.  It completely removes all the ScrollButtons with all its property values and nested objects.
		/// </summary>
		public void Reset()
		{
			this.ResetStyle();
			this.ResetHoverStyle();
			this.ResetPressedStyle();
			this.ResetDisabledStyle();
			this.ResetLeftButton();
			this.ResetRightButton();
			this.ResetMoreTabs();
			// These defaults must match the DefaultValue attributes and the checks in IsEmpty;
			// OuterBorderColor is not reset here.
			this.Visibility = ScrollButtonsVisibility.OnRight;
			this.Delay = DefDelay;
			this.UseBrowserDefaults = true;
			this.AllowScrollToLastTab = false;
			this.ShowPartialTabs = true;
			this.VerticalAlign = VerticalAlign.NotSet;
		}

		/// <summary>
		/// Copies the contents of the specified ScrollButtons.  
		/// </summary>
		/// <param name="source">The source of the ScrollButtons to copy. </param>
		public void CopyFrom(ScrollButtons source )
		{
			if ( source == null )
			{
				// A null source means copy the defaults, so this object ends up reset rather than
				// unchanged.
				this.Reset();
				return;
			}

			this.Visibility = source.Visibility;
			this.UseBrowserDefaults = source.UseBrowserDefaults;
			this.Delay = source.Delay;
			this.VerticalAlign = source.VerticalAlign;
			this.ShowPartialTabs = source.ShowPartialTabs;
			this.AllowScrollToLastTab = source.AllowScrollToLastTab;

			// The source's fields are passed directly, so an uncreated source part resets the
			// matching part here instead of creating it on the source.
			this.LeftButton.CopyFrom(source.leftButton);
			this.RightButton.CopyFrom(source.rightButton);
			this.MoreTabs.CopyFrom(source.moreTabs);
 
			// Styles are merged, not replaced; a null source style is passed through to Merge.
			// OuterBorderColor is not copied.
			this.Style.Merge( source.style, true );
			this.HoverStyle.Merge( source.hoverStyle, true );
			this.PressedStyle.Merge( source.pressedStyle, true ); 
			this.DisabledStyle.Merge( source.disabledStyle, true );
		}

		/// <summary>
		/// Returns true if all the ScrollButton property settings are the standard defaults for an empty instance.
		/// </summary>
		public bool IsEmpty()
		{
			// Style and sub-object checks come first and do not create anything; the value checks
			// read view state, which may create the bag.
			return !ShouldSerializeStyle()
				&& !ShouldSerializeHoverStyle()
				&& !ShouldSerializePressedStyle()
				&& !ShouldSerializeDisabledStyle()
				&& !ShouldSerializeLeftButton()
				&& !ShouldSerializeRightButton()
				&& !ShouldSerializeMoreTabs()
				&& Delay == DefDelay
				&& UseBrowserDefaults
				&& ShowPartialTabs
				&& !AllowScrollToLastTab
				&& Visibility == ScrollButtonsVisibility.OnRight
				&& VerticalAlign == VerticalAlign.NotSet;
		}

		#endregion Public Methods

		#region IStateManager Members

		internal StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					// Created lazily with case-sensitive keys; tracking is turned on at creation
					// when this object already tracks, so the first values set are saved.
					this.viewState = new StateBag(false);
					if ( this.isTrackingViewState )
						((IStateManager)this.viewState).TrackViewState();
				}

				return this.viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; }
		}

		void IStateManager.LoadViewState( object savedState )
		{
			// A saved state that is not an array is the bare view-state bag state, written by
			// SaveViewState when only slot 0 held data.
			if ( !( savedState is Object[] ) ) 
			{
				if( savedState != null )
					((IStateManager)this.ViewState).LoadViewState( savedState );

				return;
			}
			
			Object [] sa = (Object[]) savedState;
			Object tempObj;

			// Slot 0 is the view-state bag; slots 1 to 4 are Style, HoverStyle, PressedStyle and
			// DisabledStyle. This order must match SaveViewState.
			if ( sa.Length >0 && (tempObj = sa[0]) != null ) 
			{
				((IStateManager) this.ViewState).LoadViewState( tempObj );
			}

			{
				int index = 1;
				// The array may be shorter than five because trailing null slots are trimmed on
				// save, so each slot is checked against the length.
				if (sa.Length > index && (tempObj = sa[index]) != null)
					((IStateManager)this.Style).LoadViewState(tempObj);

				index++;
				if (sa.Length > index && (tempObj = sa[index]) != null)
					((IStateManager)this.HoverStyle).LoadViewState(tempObj);

				index++;
				if (sa.Length > index && (tempObj = sa[index]) != null)
					((IStateManager)this.PressedStyle).LoadViewState(tempObj);

				index++;
				if (sa.Length > index && (tempObj = sa[index]) != null)
					((IStateManager)this.DisabledStyle).LoadViewState(tempObj);
			}
		}

		object IStateManager.SaveViewState( )
		{
			// Five slots: the bag, then the four styles in the order LoadViewState reads them.
			Object[] states = new Object[5];

			int index = 0;

			states[index++] = this.viewState == null ? null : ((IStateManager) this.viewState).SaveViewState( );

			states[index++] = this.style == null ? null : ((IStateManager) this.style).SaveViewState( );
			states[index++] = this.hoverStyle == null ? null : ((IStateManager) this.hoverStyle).SaveViewState( );
			states[index++] = this.pressedStyle == null ? null : ((IStateManager) this.pressedStyle).SaveViewState( );
			states[index++] = this.disabledStyle == null ? null : ((IStateManager) this.disabledStyle).SaveViewState( );

			while ( --index >= 0 && states[index] == null );

			// When only the bag has data, or nothing has, the bare bag state or null is returned
			// instead of an array. For example, only a set Delay gives just the bag state.
			if ( index <= 0 ) 
			{
				return (states[0]);
			}

			// Copies the slots up to the last non-null one. For example, with the bag and Style
			// set, index is 1 and a two-element array is returned.
			Object[] returnState = new Object[ ++index ];

			while( --index >= 0 ) 
			{
				returnState[index] = states[index];
			}

			return returnState;
		}

		void IStateManager.TrackViewState( )
		{
			// Guard so repeated calls do nothing; the style objects created later pick up the flag
			// when they are built.
			if ( this.isTrackingViewState ) return;

			this.isTrackingViewState = true;
			if ( this.viewState != null ) 
				((IStateManager) this.viewState).TrackViewState( );
			if ( this.style != null )
				((IStateManager) this.style).TrackViewState( );
			if ( this.hoverStyle != null )
				((IStateManager) this.hoverStyle).TrackViewState( );
			if ( this.pressedStyle != null )
				((IStateManager) this.pressedStyle).TrackViewState( );
			if ( this.disabledStyle != null )
				((IStateManager) this.disabledStyle).TrackViewState( );
		}

		#endregion

		#region Pseudo constants

		/// <summary>
		/// Short one-letter keys keep the serialized view state small. Each key must stay unique,
		/// because the ScrollButton and MoreTabs objects share this object's bag.
		/// </summary>
		internal const string ImageLeftID						= "A";
		internal const string HoverImageLeftID					= "B";
		internal const string PressedImageLeftID				= "C";
		internal const string DisabledImageLeftID				= "D";
		internal const string ImageRightID						= "E";
		internal const string HoverImageRightID					= "F";
		internal const string PressedImageRightID				= "H";
		internal const string DisabledImageRightID				= "G";
		internal const string StretchRightID					= "I";
		internal const string StretchLeftID						= "J";
		internal const string OuterBorderColorID				= "K";
		internal const string MoreTabsImageOnRightID			= "O";
		internal const string MoreTabsImageOnLeftID				= "P";
		internal const string MoreTabsVisibilityID				= "R";
		private const string ShowPartialTabsID					= "S";
		private const string AllowScrollToLastTabID				= "T";
		private const string UseBrowserDefaultsID				= "U";
		private const string VisibilityID						= "V";
		private const string DelayID							= "W";
		private const string VerticalAlignID					= "Y";

		#endregion Pseudo constants
	}

	/// <summary>
	/// The ScrollButton object is used to specify the image urls to be used for the left and right scroll buttons in the tab strip. It is used to enumerate the objects for the <see cref="ScrollButtons.LeftButton"/> and <see cref="ScrollButtons.RightButton"/> properties. It has the VS.NET Smart Tag Images enabled for it so you can easily access the FilePathDialog to select an available image.
	/// </summary>
	public class  ScrollButton
	{
		internal  ScrollButtons owner;
		/// <summary>
		/// True selects the left set of keys and false the right set; it is fixed when the button
		/// is built.
		/// </summary>
		private bool left = true;

		internal ScrollButton( bool left )
		{
			this.left = left;
		}	

		#region Properties

		/// <summary>
		/// Only one of the Image, HoverImage, PressedImage, DisabledImage properties can be set. If the Image property is set, the other properties will not be applied, so in addition to setting the Image property, the HoverImage, PressedImage, & DisabledImage properties must be empty strings.		
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
       LocalizedDescriptionAttribute("LD_ScrollButtons_Image")
		]
		public string Image
		{
			get { return (string)StyleHelper.GetProp( this.ViewState, left ? ScrollButtons.ImageLeftID : ScrollButtons.ImageRightID, string.Empty ); }
			set { StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.ImageLeftID : ScrollButtons.ImageRightID, value, string.Empty); }
		}

		/// <summary>
		/// Indicates the image to use for the "hover" state of the scroll button.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
       LocalizedDescriptionAttribute("LD_ScrollButtons_HoverImage")
		]
		public string HoverImage
		{
			get { return (string)StyleHelper.GetProp( this.ViewState, left ? ScrollButtons.HoverImageLeftID : ScrollButtons.HoverImageRightID, string.Empty ); }
			set { StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.HoverImageLeftID : ScrollButtons.HoverImageRightID, value, string.Empty); }
		}

		/// <summary>
		/// Indicates the image to use for the "pressed" state of the scroll button.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
       LocalizedDescriptionAttribute("LD_ScrollButtons_PressedImage")
		]
		public string PressedImage
		{
			get { return (string)StyleHelper.GetProp( this.ViewState, left ? ScrollButtons.PressedImageLeftID : ScrollButtons.PressedImageRightID, string.Empty ); }
			set { StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.PressedImageLeftID : ScrollButtons.PressedImageRightID, value, string.Empty); }
		}

		/// <summary>
		/// Indicates the image to use for the "disabled" state of the scroll button.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(""),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
       LocalizedDescriptionAttribute("LD_ScrollButtons_DisabledImage")
		]
		public string DisabledImage
		{
			get { return (string)StyleHelper.GetProp( this.ViewState, left ? ScrollButtons.DisabledImageLeftID : ScrollButtons.DisabledImageRightID, string.Empty ); }
			set { StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.DisabledImageLeftID : ScrollButtons.DisabledImageRightID, value, string.Empty); }
		}

		/// <summary>
		/// Determines whether all the scroll buttons will show with the same width.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(false),
       LocalizedDescriptionAttribute("LD_ScrollButtons_Stretch")]
		public bool Stretch
		{
			get{ return (bool)StyleHelper.GetProp(this.ViewState, left ? ScrollButtons.StretchLeftID : ScrollButtons.StretchRightID, false); }
			set{ StyleHelper.SetProp(this.ViewState, left ? ScrollButtons.StretchLeftID : ScrollButtons.StretchRightID, value, false); }
		}
		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Returns the string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			// Returns an empty string when no image is set, else a localized marker, so the
			// property grid shows whether data is set.
			if (this.IsEmpty())
				return String.Empty;

			return SR.GetString("UltraWebTab_HasData");
		}
		
		/// <summary>
		/// Resets the image settings for this scroll button to their default values.
		/// </summary>
		public void Reset()
		{
			// Stretch is not reset, copied or checked by IsEmpty; only the four image values are.
			this.Image = string.Empty;
			this.HoverImage = string.Empty;
			this.PressedImage = string.Empty;
			this.DisabledImage = string.Empty;
		}

		/// <summary>
		/// Copies the contents of the specified ScrollButton.  
		/// </summary>
		/// <param name="source">The source of the ScrollButton to copy. </param>
		public void CopyFrom(ScrollButton source )
		{
			if (source == null)
			{
				this.Reset();
				return;
			}

			this.Image = source.Image;
			this.HoverImage = source.HoverImage;
			this.PressedImage = source.PressedImage;
			this.DisabledImage = source.DisabledImage;
		}

		/// <summary>
		/// Returns true if all the ScrollButton property settings are the standard defaults for an empty instance.
		/// </summary>
		public bool IsEmpty()
		{
			// An image counts as set when its length is not zero; the default is an empty string.
			if (this.Image.Length == 0 && this.HoverImage.Length == 0 && this.PressedImage.Length == 0 && this.DisabledImage.Length == 0)
				return true;

			return false;
		}

		#endregion Public Methods

		internal StateBag ViewState
		{
			get 
			{
				if ( owner != null )
					return owner.ViewState;
				else
					return null;
			}
		}
	}

	/// <summary>
	/// The MoreTabs object is used to specify the images and visiblity of the ellipsis. It is used to enumerate the objects for the <see cref="ScrollButtons.MoreTabs"/> property. It has the VS.NET Smart Tag Images enabled for it so you can easily access the FilePathDialog to select an available image.
	/// </summary>
	public class MoreTabs
	{
		#region Variables

		/// <summary>
		/// The default text is three dots; both images and IsEmpty compare against it.
		/// </summary>
		private const string DefMoreTabs = "...";
		internal  ScrollButtons owner;
		#endregion Variables

		#region Properties

        #region ImageOnRight

		/// <summary>
		/// The MoreTabs image to use when scrolled to the left.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(DefMoreTabs),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
       LocalizedDescriptionAttribute("LD_ScrollButtons_MoreTabsImageOnRight")
		]
		public string ImageOnRight
		{
			get { return (string)StyleHelper.GetProp( this.ViewState, ScrollButtons.MoreTabsImageOnRightID, DefMoreTabs ); }
			set { StyleHelper.SetProp(this.ViewState, ScrollButtons.MoreTabsImageOnRightID, value, DefMoreTabs); }
		}
		#endregion ImageOnRight

		#region ImageOnLeft

		/// <summary>
		/// The MoreTabs image to use when scrolled to the right.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(DefMoreTabs),
		Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor)),
       LocalizedDescriptionAttribute("LD_ScrollButtons_MoreTabsImageOnLeft")
		]
		public string ImageOnLeft
		{
			get { return (string)StyleHelper.GetProp( this.ViewState, ScrollButtons.MoreTabsImageOnLeftID, DefMoreTabs ); }
			set { StyleHelper.SetProp(this.ViewState, ScrollButtons.MoreTabsImageOnLeftID, value, DefMoreTabs); }
		}
		#endregion ImageOnLeft 
      
		#region Visibility


		/// <summary>
		/// Determines whether the MoreTabs is displayed in the tab strip.
		/// </summary>
		[NotifyParentProperty(true),
		DefaultValue(ScrollButtons.DefMoreTabsVisibility),
       LocalizedDescriptionAttribute("LD_ScrollButtons_MoreTabsVisibility")
		]
		public ScrollButtonsVisibility Visibility
		{
			get { return (ScrollButtonsVisibility) StyleHelper.GetProp( this.ViewState, ScrollButtons.MoreTabsVisibilityID, (int)ScrollButtons.DefMoreTabsVisibility ); }
			set { StyleHelper.SetProp(this.ViewState, ScrollButtons.MoreTabsVisibilityID, (int)value, (int)ScrollButtons.DefMoreTabsVisibility); }
		}
		#endregion Visibility

		#endregion Properties

		#region Public Methods
		/// <summary>
		/// Returns the string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return this.Visibility.ToString();
		}

		/// <summary>
		/// Resets the more tabs settings to their default values.
		/// </summary>
		public void Reset()
		{
			this.ImageOnLeft = DefMoreTabs;
			this.ImageOnRight = DefMoreTabs;
			this.Visibility = ScrollButtons.DefMoreTabsVisibility;
		}

		/// <summary>
		/// Copies the contents of the specified MoreTabs.  
		/// </summary>
		/// <param name="source">The source of the MoreTabs to copy. </param>
		public void CopyFrom(MoreTabs source )
		{
			if (source == null)
			{
				this.Reset();
				return;
			}

			this.ImageOnLeft = source.ImageOnLeft;
			this.ImageOnRight = source.ImageOnRight;
			this.Visibility = source.Visibility;
		}

		/// <summary>
		/// Returns true if all the MoreTabs property settings are the standard defaults for an empty instance.
		/// </summary>
		public bool IsEmpty()
		{
			// Empty only when both images are still the default text and visibility is the
			// default.
			return DefMoreTabs.Equals( this.ImageOnLeft ) && DefMoreTabs.Equals( this.ImageOnRight ) && this.Visibility == ScrollButtons.DefMoreTabsVisibility;
		}

		#endregion Public Methods

		internal StateBag ViewState
		{
			get 
			{
				if ( owner != null )
					return owner.ViewState;
				else
					return null;
			}
		}
	}
}
