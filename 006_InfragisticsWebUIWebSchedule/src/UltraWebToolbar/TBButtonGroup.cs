using System;
using System.Text;
using System.Web;
using System.ComponentModel;
using System.Web.UI;
using System.Security;
using System.Security.Permissions;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// Represents a group of mutually exclusive buttons.
	/// </summary>
	[Serializable]
	public class TBButtonGroup : TBObject, System.Web.UI.IStateManager
	{
		/// <summary>
		/// Returns a clone of this TBButtonGroup object.
		/// </summary>
		/// <returns>A clone of this TBButtonGroup object.</returns>
		public object Clone()
		{
			// Each button is cloned rather than shared, so the copy never holds the same
			// TBarButton references as the original group.
			TBButtonGroup g = new TBButtonGroup();

			for (int i = 0, count = this.checkItems.Count; i < count; i++)
			{
				TBarButton b = (TBarButton)this.checkItems[i].Clone();
				g.checkItems.Add(b);
			}
			
			g.Key = this.Key;

			// A cloneable Tag is deep-copied; any other Tag object is shared between the original
			// and the clone.
			if ( this.Tag is System.ICloneable )
				g.Tag = ((System.ICloneable)this.Tag).Clone();
			else
				g.Tag = this.Tag;

			// The style getters create a style on demand, so this check always passes and the
			// clone always receives three fresh Style objects, even when the source styles are
			// empty.
			if ( null != this.DefaultStyle )
			{
				g.DefaultStyle = new Style();
				g.DefaultStyle.CopyFrom( this.DefaultStyle );
			}
			if ( null != this.SelectedStyle )
			{
				g.SelectedStyle = new Style();
				g.SelectedStyle.CopyFrom( this.SelectedStyle );
			}
			if ( null != this.HoverStyle )
			{
				g.HoverStyle = new Style();
				g.HoverStyle.CopyFrom( this.HoverStyle );
			}

			return g;
		}

		private TBarButton	button = new TBarButton("temp");

		internal CheckItems	checkItems;

		/// <summary>
		/// Initializes a new instance of the TBButtonGroup class.
		/// </summary>
		public TBButtonGroup() : base()
		{
			// The collection receives this group as its owner at construction, before any buttons
			// can be added.
			this.checkItems = new CheckItems(this);
		}

		/// <summary>
		/// Returns a reference to the currently selected button in the group.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TBarButton SelectedButton
		{
			get
			{
				for ( int i = 0, count = this.Buttons.Count; i < count; i++ )
				{
					if ( this.Buttons[i].Selected )
					{
						return this.Buttons[i];
					}
				}

				return null;
			}
			set
			{
				// The current selection is read before the loop clears the other buttons; after
				// the loop it could no longer be found.
				TBarButton oldSelectedButton = this.SelectedButton;

				for ( int i = 0, count = this.Buttons.Count; i < count; i++ )
				{
					// Every button except the new value is deselected, so at most one button in
					// the group stays selected. Assigning null clears the whole group.
					if ( this.Buttons[i] != value )
					{
						this.Buttons[i].Selected = false;
					}
				}

				// The value is marked selected only when it differs from the previous selection;
				// reselecting the current button leaves its state as it is.
				if (value != null && value != oldSelectedButton)
				{
					value.Selected = true;
				}
			}
		}

		/// <summary>
		/// Returns the collection of buttons in the group.
		/// </summary>
		[LocalizedCategory("LC_Data")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Infragistics.WebUI.WebSchedule.UltraWebToolbar.CheckItems Buttons
		{
			get
			{
				return this.checkItems;
			}
		}

		private Style	defaultStyle;
		private Style	selectedStyle;
		private Style	hoverStyle;

		/// <summary>
		/// Returns a reference to a Style object that defines style attributes that 
		/// determine the appearance of the button group when it does not have the mouse positioned over it.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_DefaultStyle")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style DefaultStyle 
		{
			get
			{
				// The style is created lazily. If view state is already being tracked, the new
				// style must start tracking too, or its changes would be lost on postback.
				if ( null == this.defaultStyle )
				{
					this.defaultStyle = new Style();
					if (((System.Web.UI.IStateManager)this).IsTrackingViewState )
						((System.Web.UI.IStateManager)this.defaultStyle).TrackViewState();
				}

				return this.defaultStyle;
			}
			set
			{
				this.defaultStyle = value;
			}
		}

		/// <summary>
		/// Returns a reference to a Style object that defines style attributes that 
		/// determine the appearance of the button group when it has the mouse positioned over it.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_HoverStyle")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style HoverStyle 
		{
			get
			{
				if ( null == this.hoverStyle )
				{
					this.hoverStyle = new Style();
					if (((System.Web.UI.IStateManager)this).IsTrackingViewState )
						((System.Web.UI.IStateManager)this.hoverStyle).TrackViewState();
				}

				return this.hoverStyle;
			}
			set
			{
				this.hoverStyle = value;
			}
		}

		/// <summary>
		/// Returns a reference to a Style object that defines style attributes that 
		/// determine the appearance of the selected button when it is in the selected state.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_SelectedStyle")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style SelectedStyle
		{
			get
			{
				if ( null == this.selectedStyle )
				{
					this.selectedStyle = new Style();
					if (((System.Web.UI.IStateManager)this).IsTrackingViewState )
						((System.Web.UI.IStateManager)this.selectedStyle).TrackViewState();
				}

				return this.selectedStyle;
			}
			set
			{
				this.selectedStyle = value;
			}
		}

		#region HasxxxStyle methods

		// Has...Style accessors determine if we have a non-empty style to render
		// for a particular style state
		//
		/// <summary>
		/// Determines if we have a non-empty Default Style
		/// </summary>
		protected internal override bool HasDefaultStyle
		{
			get
			{
				Style style = this.defaultStyle;

				if ( style == null )
					return false;

				// A style counts as present when it has any attribute set or a non-empty CssClass.
				// A style that was created but never filled in does not count.
				return !style.IsEmpty() || (style.CssClass != null && style.CssClass.Length > 0);
			}
		}

		/// <summary>
		/// Determines if we have a non-empty Hover Style
		/// </summary>
		protected internal override bool HasHoverStyle
		{
			get
			{
				Style style = this.hoverStyle;

				if ( style == null )
					return false;

				return !style.IsEmpty() || (style.CssClass != null && style.CssClass.Length > 0);
			}
		}

		/// <summary>
		/// Determines if we have a non-empty Selected Style
		/// </summary>
		protected internal override bool HasSelectedStyle
		{
			get
			{
				Style style = this.selectedStyle;

				if ( style == null )
					return false;

				return !style.IsEmpty() || (style.CssClass != null && style.CssClass.Length > 0);
			}
		}

		#endregion HasxxxStyle methods
		
		#region WritexxxStyle methods

		// WritexxxStyle methods write out default/selected/hover styles;
		// they return string.Empty when a class is specified. Otherwise they write the style.
		//
		/// <summary>
		/// Writes out DefaultStyle and returns empty string is CssClass is defined.
		/// </summary>
		/// <param name="renderer">A reference to the ToolbarRendererBase object responsible for
		/// rendering the control.</param>
		/// <param name="newline">
		/// An end-line string that consists of a carriage return and a line feed character (CR + LF).
		/// It will be used to terminate each line when creating the stylesheet declaration for this tab.
		/// </param>
		/// <returns>
		/// A string that consists of one or more style attributes with their values. The string was formatted
		/// according to the requirements of JavaScript.  Each line is terminated with the newline parameter.
		/// </returns>
		protected internal override string WriteDefaultStyle( ToolBarRendererBase renderer, string newline )
		{
			// When a CssClass is set, no inline rules are written and the class name takes over.
			// The result is also empty when the style has nothing in it.
			string clientImageDir = ToolBar.rp.ImageDirectory;
			if (this.HasDefaultStyle)
			{
				if (this.DefaultStyle.CssClass == null || this.DefaultStyle.CssClass.Length <= 0)
					return renderer.writeStyles(this.DefaultStyle, newline, clientImageDir);
			}

			return string.Empty;
		}

		/// <summary>
		/// Writes out SelectedStyle and returns empty string is CssClass is defined.
		/// </summary>
		/// <param name="renderer">A reference to the ToolbarRendererBase object responsible for
		/// rendering the control.</param>
		/// <param name="newline">
		/// An end-line string that consists of a carriage return and a line feed character (CR + LF).
		/// It will be used to terminate each line when creating the stylesheet declaration for this tab.
		/// </param>
		/// <returns>
		/// A string that consists of one or more style attributes with their values. The string was formatted
		/// according to the requirements of JavaScript.  Each line is terminated with the newline parameter.
		/// </returns>
		protected internal override string WriteSelectedStyle( ToolBarRendererBase renderer, string newline )
		{
			string clientImageDir = ToolBar.rp.ImageDirectory;
			if (this.HasSelectedStyle)
			{
				if (this.SelectedStyle.CssClass == null || this.SelectedStyle.CssClass.Length <= 0)
					return renderer.writeStyles(this.SelectedStyle, newline, clientImageDir);
			}

			return string.Empty;
		}

		/// <summary>
		/// Writes out HoverStyle and returns empty string is CssClass is defined.
		/// </summary>
		/// <param name="renderer">A reference to the ToolbarRendererBase object responsible for
		/// rendering the control.</param>
		/// <param name="newline">
		/// An end-line string that consists of a carriage return and a line feed character (CR + LF).
		/// It will be used to terminate each line when creating the stylesheet declaration for this tab.
		/// </param>
		/// <returns>
		/// A string that consists of one or more style attributes with their values. The string was formatted
		/// according to the requirements of JavaScript.  Each line is terminated with the newline parameter.
		/// </returns>
		protected internal override string WriteHoverStyle( ToolBarRendererBase renderer, string newline )
		{
			string clientImageDir = ToolBar.rp.ImageDirectory;
			if (this.HasHoverStyle)
			{
				if (this.HoverStyle.CssClass == null || this.HoverStyle.CssClass.Length <= 0)
					return renderer.writeStyles(this.HoverStyle, newline, clientImageDir);
			}

			return string.Empty;
		}

		#endregion WritexxxStyle methods

		#region Style Selecting methods

		internal string MergeWithDefaultClsName( string initialClassName )
		{
			// A null class name yields an empty string rather than the "igtb_ButtonGroup" prefix
			// on its own.
			if ( null != initialClassName)
			{
				if ( false == this.dontMergeDefaultClsName )
				{
					return string.Format( "igtb_ButtonGroup {0}",initialClassName );
				}
				else
				{
					return initialClassName;
				}
			}
			else
				return string.Empty;
		}

		/// <summary>
		/// Gets the class name in a css class to be used as normal class for this button group.
		/// </summary>
		/// <returns>A string containing the css class name for normal style.</returns>
		protected internal override string GetDefStyleClsName()
		{
			UltraWebToolbar t = (UltraWebToolbar)this.Parent;
			
			if ( this.HasDefaultStyle )
			{
				// The generated class name combines the toolbar's ClientID, this group's index in
				// Items and a state suffix. For example, ClientID "tb1" at index 3 gives
				// "tb13def". The name changes if items are reordered.
				return this.MergeWithDefaultClsName(t.ClientID + t.Items.Index(this) + "def");
			}
			else
			{
				// With no style of its own, the group falls back to the toolbar's class name,
				// which is still prefixed unless merging is turned off.
				return this.MergeWithDefaultClsName(t.GetDefStyleClsName());
			}
		}

		/// <summary>
		/// Gets the class name in a css class to be used as hover class for this button group.
		/// </summary>
		/// <returns>A string containing the css class name for hover style.</returns>
		protected internal override string GetHovStyleClsName()
		{
			UltraWebToolbar t = (UltraWebToolbar)this.Parent;

			if (this.HasHoverStyle)
				return this.MergeWithDefaultClsName(t.ClientID + t.Items.Index(this) + "hov");
			else
				return this.MergeWithDefaultClsName(t.GetHovStyleClsName());
		
		}

		/// <summary>
		/// Gets the class name in a css class to be used as selected class for this button group.
		/// </summary>
		/// <returns>A string containing the css class name for selected style.</returns>
		protected internal override string GetSelStyleClsName()
		{
			UltraWebToolbar t = (UltraWebToolbar)this.Parent;

			if (this.HasSelectedStyle)
				return this.MergeWithDefaultClsName(t.ClientID + t.Items.Index(this) + "sel");
			else
				return this.MergeWithDefaultClsName(t.GetSelStyleClsName());
		}

		#endregion Style Selecting methods

		/// <summary>
		/// Returns a string representation for the object.
		/// </summary>
		/// <returns>String that represents the object.</returns>
		public override string ToString()
		{
			return "TBButtonGroup";
		}

		///<summary>
		///Initializes the lifetime of different properties and controls.
		///</summary>
		///<param name="stage">Integer representing lifecycle.</param> 
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override void InitializeLifetime( int stage )
		{
			// cascade lifetime to the buttons collection
			base.InitializeLifetime( stage );
			// The base class is initialized first, then the same stage cascades down to every
			// button in the collection.
			this.Buttons.InitializeLifetime( stage );
		}

		#region IStateManager Members

		void IStateManager.LoadViewState( object savedState )
		{
			object[] arrObjs = null;
			object baseObj = null;

			if (savedState != null)
			{
				arrObjs = ( object[] ) savedState;
				// The saved state must be the five-slot array built by SaveViewState: base,
				// default, selected, hover, buttons.
				if (arrObjs.Length != 5 )
				{
					throw new ArgumentException(SR.GetString("LE_V2_Exception_3")); 
				}

				baseObj = arrObjs[0];
			}

			// Load state of base class
			// make sure we track view state
			if (!this.stateObj.IsTracking)
				this.stateObj.Track();

			// Tracking is started before the base state loads, so that values restored here stay
			// dirty and are saved again on the next round trip.
			System.Web.UI.IStateManager iState =  this.stateObj.GetStateBag();
			if (null != iState)
				iState.LoadViewState( baseObj );

			// Load state for DefaultStyle
			if ( arrObjs != null && arrObjs[1] != null )
				((System.Web.UI.IStateManager)this.DefaultStyle).LoadViewState( arrObjs[1] );

			// Load state for SelectedStyle
			if ( arrObjs != null && arrObjs[2] != null )
				((System.Web.UI.IStateManager)this.SelectedStyle).LoadViewState( arrObjs[2] );

			// Load state for HoverStyle
			if ( arrObjs != null && arrObjs[3] != null )
				((System.Web.UI.IStateManager)this.HoverStyle).LoadViewState( arrObjs[3] );

			// Load state for the Buttons
			if ( arrObjs != null && arrObjs[4] != null )
				((System.Web.UI.IStateManager)this.Buttons).LoadViewState( arrObjs[4] );
		}
		
		object IStateManager.SaveViewState( )
		{
			// Save base class state
			object savedState = this.SaveViewState();

			// Save DefaultStyle
			object defStyleState = null;

			// A style is saved only when HasXxxStyle is true, so styles that are empty or were
			// never created do not add anything to view state.
			if ( this.HasDefaultStyle )
				defStyleState = ((System.Web.UI.IStateManager)this.DefaultStyle).SaveViewState();

			// Save SelectedStyle
			object selStyleState = null;

			if ( this.HasSelectedStyle )
				selStyleState = ((System.Web.UI.IStateManager)this.SelectedStyle).SaveViewState();

			// Save HoverStyle
			object hovStyleState = null;

			if ( this.HasHoverStyle )
				hovStyleState = ((System.Web.UI.IStateManager)this.HoverStyle).SaveViewState();

			// Save the Buttons
			object buttonsState = ((System.Web.UI.IStateManager)this.Buttons).SaveViewState();

			// When every part of the state is null, null is returned so nothing is persisted.
			// LoadViewState then receives null and loads only the base state bag.
			if ( savedState != null ||
				 defStyleState != null ||
				 selStyleState != null ||
				 hovStyleState != null ||
				 buttonsState != null )
			{
				object[] arrObjs = new object[5];
				arrObjs[0] = savedState;
				arrObjs[1] = defStyleState;
				arrObjs[2] = selStyleState;
				arrObjs[3] = hovStyleState;
				arrObjs[4] = buttonsState;
				return arrObjs;
			}
			else
				return null;
		}
		
		void IStateManager.TrackViewState()
		{
			// Touching the style getters here creates all three styles. Each one starts tracking
			// whether or not it is used.
			this.TrackViewState();

			((System.Web.UI.IStateManager)this.DefaultStyle).TrackViewState();
			((System.Web.UI.IStateManager)this.SelectedStyle).TrackViewState();
			((System.Web.UI.IStateManager)this.HoverStyle).TrackViewState();
			((System.Web.UI.IStateManager)this.Buttons).TrackViewState();
		}
		
		bool System.Web.UI.IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		#endregion

		internal void setReferences()
		{
			this.Buttons.setReferences ( this );
		}
	}
}
