/*
 * Holds the rendering settings for one UltraWebTab owner. Scalar options are kept under short keys
 * in the owner's own view-state bag. Child objects are built lazily and keep their own state: the
 * tab collection, six styles, client events, the rounded image and the scroll buttons. SaveState
 * packs the child states into a fixed-order array and merges it with the owner's base state;
 * LoadState must unpack them in that same order and hand the remainder back. Selection is kept as
 * a tab index plus a cached collection index, which SelectedIndex recomputes by skipping hidden or
 * disabled tabs.
 */
using System;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.Shared;
using BrowserTarget = Infragistics.WebUI.WebControls.BrowserTarget;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	/// <summary>
	/// Every ViewState-backed property here reads and writes the owner's bag rather than a bag of
	/// its own, so the key constants below must not clash with keys the owner stores itself.
	/// </summary>
	public class RenderProps
	{
		internal UltraWebTab    owner;		//reference for owner, UltraWebTab
		internal string			htmlID;
		internal string			cssID;
		internal string			postMethod;
		internal bool			doPostBack;
		internal bool			oldPane;
		internal Tabs			tabs;
		internal Style			controlStyle;
		internal Style			defaultTabStyle;
		internal Style			selectedTabStyle;
		internal Style			hoverTabStyle;
		internal Style			defaultTabSeparatorStyle;
		internal Style			disabledTabStyle;
		internal ClientSideEvents	clientSideEvents;
		internal RoundedImage	roundedImage;
		internal ScrollButtons	scrollButtons;

		internal string      formID = string.Empty;

		// sides of the tabs: the tab orientation divided by two
		internal const int TOP = 0, BOT = 1, LEFT = 2, RIGHT = 3;

		// property names
		internal const String Bar_Height					= "igA";
		internal const String Tab_Orientation				= "igB";
		internal const String Text_Orientation				= "igC";
		internal const String Selected_Tab					= "igD";
		internal const String ThreeD_Effect					= "igE";
		internal const String Browser_Target				= "igK";
		internal const String Java_Script					= "igL";
		internal const String Image_Directory				= "igM";
		internal const String Left_							= "igN";
		internal const String Top_							= "igO";
		internal const String Position_						= "igP";
		internal const String LoadAll_TargetUrls			= "igQ";
		internal const String Auto_PostBack					= "igW";
		internal const String Java_ScriptCommon				= "igY";
		internal const String Dummy_TargetUrl				= "igZ";
		internal const String Tab_Type						= "igS";
		internal const String DynamicTabsID					= "igR";
		internal const String DisplayModeID					= "igX";
		internal const String SpaceOnRightID				= "igG";
		internal const String FixedLayoutID					= "igJ";
		internal const String Section508CompliantID			= "igU";
		internal const String SpaceOnLeftID					= "ig1";
		internal const String AsyncModeID					= "ig2";

		// file names and default values
		internal const String DefJavaScriptFile				= "ig_webtab.js";
		/// <summary>
		/// ImageDirectory does not default to this path; its getter and setter use the empty
		/// DefImageDirectory_Property instead.
		/// </summary>
		internal const String DefImageDirectory				= "/ig_common/images/";
		internal const String DefImageDirectory_Property	= "";
		internal const String DefJavaScript					= "";
		internal const String DefJavaScriptCommon			= "";
		internal const String ResJavaScript					= "Infragistics.WebUI.WebSchedule.WebTab.ig_webtab.js";

		internal const String DefDummyTargetUrl				= "javascript:''";
		internal const int DefSpaceOnRight					= 2;

		// additional rendering properties
		internal	int	selectedIndex	= -10;
		/// <summary>
		/// Cached collection index of the selected tab: -2 means not yet computed and -1 means no
		/// tab qualifies. The field above holds the tab index only when view state is off, with -10
		/// meaning nothing is held locally.
		/// </summary>
		private	int	selectedItem	= -2;


		/// <summary>
		/// owner must not be null, because ViewState and IsTrackingViewState both dereference it.
		/// </summary>
		internal RenderProps( UltraWebTab owner ) 
		{
			this.owner = owner;
		}
		
		internal Style ControlStyle
		{
			// The result of StyleHelper.GetProp is assigned back to the field, so later calls pass
			// the same instance; unlike the other styles, no designer owner is set here.
			get { return controlStyle = StyleHelper.GetProp(controlStyle, this.IsTrackingViewState ); }
		}
		
		internal Style DefaultTabStyle
		{
			get
			{
				// _get records whether the style is about to be created, so SetDesignerOwner runs
				// only on the first access and not on every read.
				bool _get = ( defaultTabStyle == null );
				defaultTabStyle = StyleHelper.GetProp( defaultTabStyle, this.IsTrackingViewState );
				if( _get ) defaultTabStyle.SetDesignerOwner( this.owner, "DefaultTabStyle" );
				return defaultTabStyle;
			}
			// Reads the getter first so the target style exists, then applies value to it; the
			// field itself is never replaced by the incoming style.
			set { StyleHelper.SetProp(this.DefaultTabStyle, value); }
		}
		
		internal Style SelectedTabStyle
		{
			get
			{
				bool _get = ( selectedTabStyle == null );
				selectedTabStyle = StyleHelper.GetProp( selectedTabStyle, this.IsTrackingViewState );
				if( _get ) selectedTabStyle.SetDesignerOwner( this.owner, "SelectedTabStyle" );
				return selectedTabStyle;
			}
			set { StyleHelper.SetProp(this.SelectedTabStyle, value); }
		}
		
		internal Style HoverTabStyle
		{
			get
			{
				bool _get = ( hoverTabStyle == null );
				hoverTabStyle = StyleHelper.GetProp( hoverTabStyle, this.IsTrackingViewState );
				if( _get ) hoverTabStyle.SetDesignerOwner( this.owner, "HoverTabStyle" );
				return hoverTabStyle;
			}
			set { StyleHelper.SetProp(this.HoverTabStyle, value); }
		}
		
		internal Style DefaultTabSeparatorStyle
		{
			get
			{
				bool _get = ( defaultTabSeparatorStyle == null );
				defaultTabSeparatorStyle = StyleHelper.GetProp( defaultTabSeparatorStyle, this.IsTrackingViewState );
				if( _get ) defaultTabSeparatorStyle.SetDesignerOwner( this.owner, "DefaultTabSeparatorStyle" );
				return defaultTabSeparatorStyle;
			}
			set { StyleHelper.SetProp(this.DefaultTabSeparatorStyle, value); }
		}
		
		internal Style DisabledTabStyle
		{
			get
			{
				bool _get = ( disabledTabStyle == null );
				disabledTabStyle = StyleHelper.GetProp( disabledTabStyle, this.IsTrackingViewState );
				if( _get ) disabledTabStyle.SetDesignerOwner( this.owner, "DisabledTabStyle" );
				return disabledTabStyle;
			}
			set { StyleHelper.SetProp(this.DisabledTabStyle, value); }
		}
		
		internal ClientSideEvents ClientSideEvents
		{
			get
			{
				if ( this.clientSideEvents == null ) 
				{				
					// The new instance is given the current tracking flag, so it starts tracking
					// at once if the owner already is.
					this.clientSideEvents = new ClientSideEvents( this.IsTrackingViewState );
				}

                return this.clientSideEvents;
			}
			// Copies value into the existing instance rather than swapping references;
			// RoundedImage's setter does the same.
			set { this.ClientSideEvents.CopyFrom(value); }
		}
		
		internal RoundedImage RoundedImage
		{
			get
			{
				if ( this.roundedImage == null ) 
				{				
					// Passing this lets RoundedImage read TabOrientation and TextOrientation for
					// its default image names and inherit the tracking state.
					this.roundedImage = new RoundedImage(this);
				}

				return this.roundedImage;
			}
			set { this.RoundedImage.CopyFrom(value); }
		}
		
		internal ScrollButtons ScrollButtons
		{
			get 
			{
				if( this.scrollButtons == null ) 
				{
					this.scrollButtons = new ScrollButtons( this );
				}
				return this.scrollButtons;
			}
		}
		
		internal String ImageDirectory
		{
			// The value is trimmed on every read, so stored leading or trailing spaces never reach
			// callers.
			get { return StyleHelper.GetProp(ViewState, Image_Directory, DefImageDirectory_Property).Trim(); }
			set { StyleHelper.SetProp(ViewState, Image_Directory, value, DefImageDirectory_Property); }
		}
		
		internal String JavaScript
		{
			get { return StyleHelper.GetProp(ViewState, Java_Script, DefJavaScript).Trim(); }
			set { StyleHelper.SetProp(ViewState, Java_Script, value, DefJavaScript); }
		}
		
		internal bool ThreeDEffect
		{
			get { return StyleHelper.GetProp(ViewState, ThreeD_Effect, true); }
			set { StyleHelper.SetProp(ViewState, ThreeD_Effect, value, true); }
		}
		
		internal bool LoadAllTargetUrls
		{
			get { return StyleHelper.GetProp(ViewState, LoadAll_TargetUrls, true); }
			set { StyleHelper.SetProp(ViewState, LoadAll_TargetUrls, value, true); }
		}
		
		internal bool DynamicTabs
		{
			get { return StyleHelper.GetProp(ViewState, DynamicTabsID, true); }
			set { StyleHelper.SetProp(ViewState, DynamicTabsID, value, true); }
		}
		
		internal bool FixedLayout
		{
			get { return StyleHelper.GetProp(ViewState, FixedLayoutID, false); }
			set { StyleHelper.SetProp(ViewState, FixedLayoutID, value, false); }
		}
		
		internal bool Section508Compliant
		{
			get { return StyleHelper.GetProp(ViewState, Section508CompliantID, false); }
			set { StyleHelper.SetProp(ViewState, Section508CompliantID, value, false); }
		}
		
		internal int BarHeight
		{
			get { return StyleHelper.GetProp(ViewState, Bar_Height, 3); }
			set { StyleHelper.SetProp(ViewState, Bar_Height, value, 3); }
		}
		
		internal int SpaceOnRight
		{
			get { return StyleHelper.GetProp(ViewState, SpaceOnRightID, DefSpaceOnRight); }
			set { StyleHelper.SetProp(ViewState, SpaceOnRightID, value, DefSpaceOnRight); }
		}

		internal int SpaceOnLeft
		{
			get { return StyleHelper.GetProp(ViewState, SpaceOnLeftID, 0); }
			set { StyleHelper.SetProp(ViewState, SpaceOnLeftID, value, 0); }
		}

		internal TabOrientation TabOrientation
		{
			// Enum properties are stored in the bag as int and cast back on read; Top is the value
			// when nothing is stored.
			get { return (TabOrientation)StyleHelper.GetProp(ViewState, Tab_Orientation, (int)TabOrientation.Top); }
			set { StyleHelper.SetProp(ViewState, Tab_Orientation, (int)value, (int)TabOrientation.Top); }
		}
		
		internal TextOrientation TextOrientation
		{
			get { return (TextOrientation)StyleHelper.GetProp(ViewState, Text_Orientation, (int)TextOrientation.Horizontal); }
			set { StyleHelper.SetProp(ViewState, Text_Orientation, (int)value, (int)TextOrientation.Horizontal); }
		}
		
		internal BrowserTarget BrowserTarget
		{
			get { return (BrowserTarget)StyleHelper.GetProp(ViewState, Browser_Target, (int)BrowserTarget.ThisFrame); }
			set { StyleHelper.SetProp(ViewState, Browser_Target, (int)value, (int)BrowserTarget.ThisFrame); }
		}

		internal DisplayMode DisplayMode
		{
			get { return (DisplayMode)StyleHelper.GetProp(ViewState, DisplayModeID, (int)DisplayMode.Scrolling); }
			set { StyleHelper.SetProp(ViewState, DisplayModeID, (int)value, (int)DisplayMode.Scrolling); }
		}
		
		internal Tabs Tabs
		{
			get
			{
				if ( this.tabs == null ) 
				{
					// Tracking starts at creation when the owner already tracks, so tabs added
					// afterwards are included by SaveState.
					this.tabs = new Tabs();
					if ( this.IsTrackingViewState ) 
					{
						((IStateManager)this.tabs).TrackViewState();
					}
				}
				return this.tabs;
			}
		}
		
		private bool IsVis(Tab tab)
		{
			// A tab counts as selectable only when it exists, is visible and is enabled; GetTab
			// returning null past the end therefore also fails this test.
			return ( tab != null && tab.Visible && tab.Enabled );
		}

		// index in collection (selected tab) can be different for the same ViewState (selected tab) -10 -> 0
		internal int SelectedIndex
		{
			get
			{
				// -10 means no locally held index, so the value comes from view state instead,
				// with 0 used when it is missing or not an int.
				int idx_normal = -10;
				idx_normal = this.selectedIndex;
				if ( idx_normal == -10 ) 
				{
					object o = this.ViewState[Selected_Tab];
					idx_normal = ( o is int ? (int) o : 0 );
				}
				// A negative stored index becomes -1 and skips the search entirely.
				int norm_index = ( idx_normal >= 0 ) ? idx_normal : -1;
				Tab target_tab = null;
				if ( this.Tabs.Count > 0 && norm_index >= 0 ) 
				{
					// Walks down from the stored index to the nearest selectable tab at or below
					// it.
					for ( ; norm_index >= 0; norm_index-- ) 
					{
						if ( IsVis(target_tab = this.Tabs.GetTab(norm_index)) ) break;
					}
					// Nothing at or below qualified, so the search runs forward from the stored
					// index plus one until GetTab returns null. Example: tab 0 is disabled, tab 1
					// is hidden, tab 2 is enabled and 1 is stored; the backward pass checks 1 and
					// 0 and fails, then the forward pass finds 2.
					if ( norm_index < 0 ) 
					{
						norm_index = idx_normal;
						while( (target_tab = this.Tabs.GetTab(++norm_index)) != null )
						{
							if ( IsVis(target_tab) ) break;
						}
						// The end was reached without a match, so no tab is selected.
						if ( target_tab == null ) 
						{
							norm_index = -1;							
						}
					}
				}

				// Caches the position in the collection via IndexOf, since the index passed to
				// GetTab is a tab index that can differ from it. With an empty collection the
				// stored index is returned unchanged while -1 is cached.
				this.selectedItem = ( target_tab != null ) ? this.Tabs.IndexOf(target_tab) : -1;

				return norm_index;
			}
			set 
			{
				bool	save = true;
				// On a live page with view state disabled, the value goes into the field so the
				// getter uses it instead of the bag; in design mode it is always written to the
				// bag.
				if ( !owner.EnableViewState && !owner.IsDesign ) 
				{
					this.selectedIndex = value;
					save = false;
				}
				if ( save ) this.ViewState[Selected_Tab] = value;

				int n_sel = this.Tabs.ConvertTabIndexToCollectionIndex(value);
				// The cache is updated when the conversion found a tab or the cache is still -2.
				// Example: with 3 cached and value mapping to -1, the cache stays 3 until
				// ResetSelectedIndex or a recompute.
				if ( n_sel >= 0 || this.selectedItem < -1 ) this.selectedItem = n_sel;
			}
		}
		internal int SelectedIndexAbsolute
		{
			get
			{
				if ( this.selectedItem < -1 ) 
				{
					// The getter is called only for its side effect of filling selectedItem; its
					// return value is discarded.
					int tmp = this.SelectedIndex;
				}
				return this.selectedItem;
			}
		}

		internal Tab SelectedTabReference
		{
			get 
			{
				int	idxAbs = this.SelectedIndexAbsolute;
				// Indexes outside 0..Count-1 and entries that are not Tab objects both yield null.
				object obj = ( idxAbs < 0 || idxAbs >= this.Tabs.Count ) ? null : this.Tabs[idxAbs];
				return ( obj is Tab ? (Tab)obj : null );
			}
		}

		internal void ResetSelectedIndex()
		{
			// Marks the cache as not computed, so the next SelectedIndexAbsolute read runs the
			// SelectedIndex search again.
			this.selectedItem = -2;
		}
		internal StateBag ViewState
		{
			get 
			{
				return this.owner.GetBag();
			}
		}
		internal bool IsTrackingViewState
		{
			get { return owner.GetTrack(); }
		}
		internal object SaveState( object baseState )
		{
			object[]	arObjs  = null;
			// Slots 0 to 9 hold child states in a fixed order that LoadState repeats; slot 10 is
			// reserved for a base Pair's own Second.
			object[]	newArr  = new object[11];
			int			index   = 0;

			newArr[index++] = ( this.tabs == null ) ? null : ((IStateManager)this.tabs).SaveViewState();
			newArr[index++] = ( this.controlStyle == null ) ? null : ((IStateManager)this.controlStyle).SaveViewState();
			newArr[index++] = ( this.defaultTabStyle == null ) ? null : ((IStateManager)this.defaultTabStyle).SaveViewState();
			newArr[index++] = ( this.selectedTabStyle == null ) ? null : ((IStateManager)this.selectedTabStyle).SaveViewState();
			newArr[index++] = ( this.hoverTabStyle == null ) ? null : ((IStateManager)this.hoverTabStyle).SaveViewState();
			newArr[index++] = ( this.defaultTabSeparatorStyle == null ) ? null : ((IStateManager)this.defaultTabSeparatorStyle).SaveViewState();
			newArr[index++] = ( this.disabledTabStyle == null ) ? null : ((IStateManager)this.disabledTabStyle).SaveViewState();
			newArr[index++] = ( this.clientSideEvents == null ) ? null : ((IStateManager)this.clientSideEvents).SaveViewState();
			newArr[index++] = ( this.roundedImage == null )    ? null : ((IStateManager)this.roundedImage).SaveViewState();
			newArr[index++] = ( this.scrollButtons == null )   ? null : ((IStateManager)this.scrollButtons).SaveViewState();

			// Trailing null slots are trimmed. Example: only slots 0 and 3 filled gives an arObjs
			// of length 4; if every slot is null, lastFilled ends at -1 and arObjs stays null.
			int lastFilled = index;
			while( lastFilled-- > 0 )
				if( newArr[lastFilled] != null )
					break;
			if( lastFilled >= 0 )
			{
				arObjs = new object[++lastFilled];
				while( lastFilled-- > 0 )
					arObjs[lastFilled] = newArr[lastFilled];
			}

			// With no base state, the method returns null when nothing was saved, or otherwise a
			// Pair with a null First.
			if(!(baseState != null))
			{
				if(arObjs == null)
					return null;
				return new Pair(null, arObjs);
			}
			if(baseState is Pair)
			{
				// The base Pair already uses Second, so its value is kept in slot 10 and the full
				// untrimmed 11-slot array is stored; LoadState recognises it by that length.
				if(((Pair) (baseState)).Second != null)
				{
					newArr[10] = ((Pair) (baseState)).Second;
					((Pair) (baseState)).Second = newArr;
				} else
				{
					((Pair) (baseState)).Second = arObjs;
				}
				return baseState;
			}
			// Any other base state is wrapped as a two-element array of base state and child
			// states.
			return new object[] {
				baseState, arObjs
			};

		}

		internal object LoadState( object savedState )
		{
			if(savedState == null)
				return null;
			object[] arObjs = null;
			object curObj;
			int index;

			if( savedState is Pair )
			{
				// An 11-element array carries the base Second in slot 10, which is restored into
				// the Pair; a shorter array means the base Second was null.
				object snd = ((Pair) (savedState)).Second;
				if(snd != null && snd is object[])
				{
					arObjs = (object[]) snd;
					if(arObjs.Length == 11)
					{
						snd = arObjs[10];
						arObjs[10] = null;
					} else
					{
						snd = null;
					}
					((Pair) (savedState)).Second = snd;
				}
				// When neither half of the Pair holds anything, nothing is left for the base
				// loader.
				if(((Pair) (savedState)).First == null && snd == null)
				{
					savedState = null;
				}
			} else
				if(savedState is object[])
			{
				object[] all = (object[]) savedState;
				// A two-element array is the wrapper built by SaveState's last branch.
				if(all.Length == 2)
				{
					if(all[1] is object[])
					{
						arObjs = (object[]) all[1];
					}
					savedState = all[0];
				}
			}

			// Nothing of this object's was found, so the state passes through untouched.
			if(arObjs == null)
				return savedState;

			index = 0;
			// Slots load in SaveState's order through the property getters, which create children
			// on demand. The length checks cover arrays that SaveState trimmed.
			if( arObjs.Length > index )
			{
				if( ( curObj = arObjs[index] ) != null )
					((IStateManager)this.Tabs).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.ControlStyle).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.DefaultTabStyle).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.SelectedTabStyle).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.HoverTabStyle).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.DefaultTabSeparatorStyle).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.DisabledTabStyle).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.ClientSideEvents).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.RoundedImage).LoadViewState(curObj);
			}
			++index;
			if(arObjs.Length > index)
			{
				if((curObj = arObjs[index]) != null)
					((IStateManager)this.ScrollButtons).LoadViewState(curObj);
			}

			// Returns what remains for the owner's base state loading.
			return savedState;
		}
		internal void TrackState()
		{
			((IStateManager)this.Tabs).TrackViewState();
			// Going through the getters creates every child, so all of them start tracking even if
			// never touched.
			StyleHelper.TrackState(this.ControlStyle);
			StyleHelper.TrackState(this.DefaultTabStyle);
			StyleHelper.TrackState(this.SelectedTabStyle);
			StyleHelper.TrackState(this.HoverTabStyle);
			StyleHelper.TrackState(this.DefaultTabSeparatorStyle);
			StyleHelper.TrackState(this.DisabledTabStyle);
			((IStateManager)this.ClientSideEvents).TrackViewState();
			((IStateManager)this.RoundedImage).TrackViewState();
			((IStateManager)this.ScrollButtons).TrackViewState();
		}
		internal void UpdateDesigner(String propName)
		{
			// Designer updates happen only at design time and only when an owner is present.
			if( this.owner != null && this.owner.IsDesign )
				Style.UpdateDesigner(this.owner, propName);
		}
	}
}
