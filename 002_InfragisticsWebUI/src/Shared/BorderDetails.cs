/*
 * Holds the color, width and style of each of the four border sides. Every value lives in a
 * StateBag that is created the first time it is needed, under a one-letter key, so the settings
 * can travel through view state via IStateManager. Each getter falls back to Color.Empty,
 * Unit.Empty or BorderStyle.NotSet when its key is missing or holds another type, so an unset
 * value and an empty value read the same. IsEmpty, CopyFrom and MergeWith all build on those
 * getters. CopyFrom overwrites this object with every set value from the source, while MergeWith
 * only fills sides that are still unset here. Tracking can be requested at construction or turned
 * on later through TrackViewState, and the bag picks it up whenever it is created.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// <see cref="BorderDetails"/>
	/// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class BorderDetails : IStateManager
	{
		#region Private Variables

		// internal members to generated view state scheme
		internal const string ColorLeftID	 = "A";
		/// <summary>
		/// These strings are the StateBag keys that saved view state is read back by, so each must
		/// stay distinct and unchanged for earlier saved state to load into the right property.
		/// </summary>
		internal const string ColorRightID	 = "B";
		internal const string ColorTopID	 = "C";
		internal const string ColorBottomID	 = "D";
		internal const string StyleLeftID	 = "E";
		internal const string StyleRightID	 = "F";
		internal const string StyleTopID	 = "G";
		internal const string StyleBottomID	 = "H";
		internal const string WidthLeftID	 = "K";
		internal const string WidthRightID	 = "L";
		internal const string WidthTopID	 = "M";
		internal const string WidthBottomID	 = "N";

		/// <summary>
		/// This flag is kept apart from the bag because the bag may not exist yet; the ViewState
		/// getter applies it when the bag is finally created.
		/// </summary>
		private bool isTrackingViewState=false;
		/// <summary>
		/// The bag stays null until some property goes through ViewState, which lets
		/// IsDataPossible, Reset and SaveViewState treat an untouched instance as holding nothing.
		/// </summary>
		private StateBag viewState;
		#endregion

        /// <summary>
        /// <see cref="BorderDetails"/>
        /// </summary>
        public BorderDetails()
        {
        }

		/// <summary>
		/// An owner can create the instance already tracking, so values assigned right after
		/// construction are marked dirty and get saved.
		/// </summary>
		internal BorderDetails ( bool trackViewState )
		{
			this.isTrackingViewState = trackViewState;
		}

		#region Properties

		/// <summary>
		/// Gets/sets the color of the left border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Drawing.Color), "")]
		[LocalizedDescription("LD_BorderDetails_P_ColorLeft")]
		public System.Drawing.Color ColorLeft
		{
			get
			{
				object color = this.ViewState[BorderDetails.ColorLeftID];
				// A missing key yields null, which fails the type test and becomes Color.Empty,
				// the same value IsEmpty, CopyFrom and MergeWith treat as unset.
				return color is System.Drawing.Color ? (System.Drawing.Color)color : System.Drawing.Color.Empty;
			}
			set
			{
				// Writing through ViewState creates the bag, so even assigning Color.Empty makes
				// IsDataPossible true while IsEmpty stays true.
				this.ViewState[BorderDetails.ColorLeftID] = value;
			}
		}
    
		/// <summary>
		/// Gets/sets the color of the top border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Drawing.Color), "")]
		[LocalizedDescription("LD_BorderDetails_P_ColorTop")]
		public System.Drawing.Color ColorTop
		{
			get
			{
				object color = this.ViewState[BorderDetails.ColorTopID];
				return color is System.Drawing.Color ? (System.Drawing.Color)color : System.Drawing.Color.Empty;
			}
			set
			{
				this.ViewState[BorderDetails.ColorTopID] = value;
			}
		}
    
		/// <summary>
		/// Gets/sets the color of the right border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Drawing.Color), "")]
		[LocalizedDescription("LD_BorderDetails_P_ColorRight")]
		public System.Drawing.Color ColorRight
		{
			get
			{
				object color = this.ViewState[BorderDetails.ColorRightID];
				return color is System.Drawing.Color ? (System.Drawing.Color)color : System.Drawing.Color.Empty;
			}
			set
			{
				this.ViewState[BorderDetails.ColorRightID] = value;
			}
		}
    
		/// <summary>
		/// Gets/sets the color of the bottom border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Drawing.Color), "")]
		[LocalizedDescription("LD_BorderDetails_P_ColorBottom")]
		public System.Drawing.Color ColorBottom
		{
			get
			{
				object color = this.ViewState[BorderDetails.ColorBottomID];
				return color is System.Drawing.Color ? (System.Drawing.Color)color : System.Drawing.Color.Empty;
			}
			set
			{
				this.ViewState[BorderDetails.ColorBottomID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the width of the left border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		[LocalizedDescription("LD_BorderDetails_P_WidthLeft")]
		public System.Web.UI.WebControls.Unit WidthLeft
		{
			get
			{
				object unit = this.ViewState[BorderDetails.WidthLeftID];
				// A stored Unit such as 2px is returned as is; a missing key gives Unit.Empty.
				return unit is System.Web.UI.WebControls.Unit ? (System.Web.UI.WebControls.Unit)unit : System.Web.UI.WebControls.Unit.Empty;
			}
			set
			{
				// Assigning Unit.Empty still stores an entry, but every check in this class reads
				// it back as unset.
				this.ViewState[BorderDetails.WidthLeftID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the width of the top border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		[LocalizedDescription("LD_BorderDetails_P_WidthTop")]
		public System.Web.UI.WebControls.Unit WidthTop
		{
			get
			{
				object unit = this.ViewState[BorderDetails.WidthTopID];
				return unit is System.Web.UI.WebControls.Unit ? (System.Web.UI.WebControls.Unit)unit : System.Web.UI.WebControls.Unit.Empty;
			}
			set
			{
				this.ViewState[BorderDetails.WidthTopID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the width of the right border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		[LocalizedDescription("LD_BorderDetails_P_WidthRight")]
		public System.Web.UI.WebControls.Unit WidthRight
		{
			get
			{
				object unit = this.ViewState[BorderDetails.WidthRightID];
				return unit is System.Web.UI.WebControls.Unit ? (System.Web.UI.WebControls.Unit)unit : System.Web.UI.WebControls.Unit.Empty;
			}
			set
			{
				this.ViewState[BorderDetails.WidthRightID] = value;
			}
		}

		/// <summary>
		/// Gets/sets the width of the bottom border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(System.Web.UI.WebControls.Unit), "")]
		[LocalizedDescription("LD_BorderDetails_P_WidthBottom")]
		public System.Web.UI.WebControls.Unit WidthBottom
		{
			get
			{
				object unit = this.ViewState[BorderDetails.WidthBottomID];
				return unit is System.Web.UI.WebControls.Unit ? (System.Web.UI.WebControls.Unit)unit : System.Web.UI.WebControls.Unit.Empty;
			}
			set
			{
				this.ViewState[BorderDetails.WidthBottomID] = value;
			}
		}

		/// <summary>
		/// Gets/sets style of the left border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		[LocalizedDescription("LD_BorderDetails_P_StyleLeft")]
		public BorderStyle StyleLeft
		{
			get 
			{ 
				object bs = this.ViewState[BorderDetails.StyleLeftID];
				// A missing key or a value of another type reads as NotSet, which plays the role
				// of empty for styles throughout this class.
				if (!(bs is BorderStyle))
					return BorderStyle.NotSet;
				
				return (BorderStyle)bs; 				
			}
			set 
			{ 
				// Storing NotSet is indistinguishable from never setting the style, as far as
				// IsEmpty, CopyFrom and MergeWith are concerned.
				this.ViewState[BorderDetails.StyleLeftID] = value;
			}
		}

		/// <summary>
		/// Gets/sets style of the right border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		[LocalizedDescription("LD_BorderDetails_P_StyleRight")]
		public BorderStyle StyleRight
		{
			get 
			{ 
				object bs = this.ViewState[BorderDetails.StyleRightID];
				if (!(bs is BorderStyle))
					return BorderStyle.NotSet;
				
				return (BorderStyle)bs; 				
			}
			set 
			{ 
				this.ViewState[BorderDetails.StyleRightID] = value;
			}
		}

		/// <summary>
		/// Gets/sets style of the top border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		[LocalizedDescription("LD_BorderDetails_P_StyleTop")]
		public BorderStyle StyleTop
		{
			get 
			{ 
				object bs = this.ViewState[BorderDetails.StyleTopID];
				if (!(bs is BorderStyle))
					return BorderStyle.NotSet;
				
				return (BorderStyle)bs; 				
			}
			set 
			{ 
				this.ViewState[BorderDetails.StyleTopID] = value;
			}
		}

		/// <summary>
		/// Gets/sets style of the bottom border
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(BorderStyle.NotSet)]
		[LocalizedDescription("LD_BorderDetails_P_StyleBottom")]
		public BorderStyle StyleBottom
		{
			get 
			{ 
				object bs = this.ViewState[BorderDetails.StyleBottomID];
				if (!(bs is BorderStyle))
					return BorderStyle.NotSet;
				
				return (BorderStyle)bs; 				
			}
			set 
			{ 
				this.ViewState[BorderDetails.StyleBottomID] = value;
			}
		}

		#endregion

		#region IsEmpty, Copy, Reset...

		/// <summary>
		/// Returns a string representation of this <see cref="BorderDetails"/>.
		/// </summary>
		/// <returns>An empty string if nothing is set, otherwise a text indicating that data is present.</returns>
		public override string ToString()
		{
			// The result stays empty when no side is set, so only an object with data produces
			// text.
			string result = string.Empty;
			if ( !this.IsEmpty() )
			{
				// If the resource cannot be found, the exception is swallowed and the empty string
				// is returned, even when data is set.
				try
				{
					result = SR.GetString("ToString_HasData");
				}
				catch( System.Resources.MissingManifestResourceException ) {}
			}
			return result;
		}

		/// <summary>
		/// Returns True if this <see cref="BorderDetails"/> has no properties with a set value.
		/// </summary>
		/// <returns>True if no property value is set else false.</returns>
		public bool IsEmpty()
		{
			// This returns early when there is no bag or the bag holds no entries, which also
			// avoids creating a bag through the getters below.
			if ( ! IsDataPossible( this ) )
				return true;

			// A bag can hold entries and still count as empty, for example after ColorLeft =
			// Color.Empty, so all twelve values are checked through their getters.
			if ( this.ColorLeft.IsEmpty &&
				this.ColorTop.IsEmpty &&
				this.ColorRight.IsEmpty &&
				this.ColorBottom.IsEmpty &&
				this.WidthLeft.IsEmpty &&
				this.WidthTop.IsEmpty &&
				this.WidthRight.IsEmpty &&
				this.WidthBottom.IsEmpty &&
				this.StyleLeft == BorderStyle.NotSet &&
				this.StyleTop == BorderStyle.NotSet &&
				this.StyleRight == BorderStyle.NotSet &&
				this.StyleBottom == BorderStyle.NotSet )
				return true;

			return false;
		}

		/// <summary>
		/// Clear all the contents of <see cref="BorderDetails"/>.
		/// </summary>
		public void Reset()
		{
			// The bag stays allocated but with no entries, so IsDataPossible is false and IsEmpty
			// is true afterwards.
			if ( this.viewState != null )
				viewState.Clear ();
		}

		/// <summary>
		/// Copies a <see cref="BorderDetails"/> object's non-default values to this <see cref="BorderDetails"/>.
		/// </summary>
		/// <param name="source"><see cref="BorderDetails"/> object from which to take values.</param>
		public void CopyFrom( BorderDetails source )
		{
			// A null source, or one whose bag was never filled, leaves this object unchanged.
			if ( !BorderDetails.IsDataPossible( source ) ) return;

            // Only set values are copied, and sides unset in the source keep their current value
            // here. For example, a source ColorLeft of Red replaces Blue, while an unset source
            // ColorTop leaves Green in place.
            System.Drawing.Color c = source.ColorLeft;
            if ( ! c.IsEmpty )
                this.ColorLeft = c;
            c = source.ColorTop;
            if ( ! c.IsEmpty )
                this.ColorTop = c;
            c = source.ColorRight;
            if ( ! c.IsEmpty )
                this.ColorRight = c;
            c = source.ColorBottom;
            if ( ! c.IsEmpty )
                this.ColorBottom = c;

            Unit prop = source.WidthLeft;
            if ( ! prop.IsEmpty )
                this.WidthLeft = prop;
            prop = source.WidthTop;
            if ( ! prop.IsEmpty )
                this.WidthTop = prop;
            prop = source.WidthRight;
            if ( ! prop.IsEmpty )
                this.WidthRight = prop;
            prop = source.WidthBottom;
            if ( ! prop.IsEmpty )
                this.WidthBottom = prop;

            // Styles are copied only when they differ from NotSet, matching how colors and widths
            // skip their empty values.
            BorderStyle bs = source.StyleLeft;
			if ( bs != BorderStyle.NotSet )
				this.StyleLeft = bs;
            bs = source.StyleTop;
			if ( bs != BorderStyle.NotSet )
				this.StyleTop = bs;
            bs = source.StyleRight;
			if ( bs != BorderStyle.NotSet )
				this.StyleRight = bs;
            bs = source.StyleBottom;
			if ( bs != BorderStyle.NotSet )
				this.StyleBottom = bs;
        }

		/// <summary>
		/// Merges this <see cref="BorderDetails"/> with a <see cref="BorderDetails"/> with lower precedence.
		/// </summary>
        public void MergeWith(BorderDetails secondary)
        {
            // The secondary argument must not be null, because IsEmpty is called on it directly;
            // an empty secondary changes nothing.
            if ( secondary.IsEmpty() ) return;

            // When this object holds nothing, every set value of the secondary applies, which is
            // exactly what CopyFrom does.
            if ( this.IsEmpty() )
            {
                this.CopyFrom( secondary );
                return;
            }

            // Each side takes the secondary's value only when it is unset here, so this object
            // keeps precedence. For example, this ColorTop Red with secondary ColorTop Blue stays
            // Red, while an unset ColorBottom takes the secondary's color.
            System.Drawing.Color temp;
            if ( this.ColorBottom.IsEmpty )
            {
                if ( !secondary.ColorBottom.IsEmpty )
                {
                    this.ColorBottom = temp = secondary.ColorBottom;
                }
            }
            if ( this.ColorTop.IsEmpty )
            {
                if ( !secondary.ColorTop.IsEmpty )
                {
                    this.ColorTop = temp = secondary.ColorTop;
                }
            }
            if ( this.ColorLeft.IsEmpty )
            {
                if ( !secondary.ColorLeft.IsEmpty )
                {
                    this.ColorLeft = temp = secondary.ColorLeft;
                }
            }
            if ( this.ColorRight.IsEmpty )
            {
                if ( !secondary.ColorRight.IsEmpty )
                {
                    this.ColorRight = temp = secondary.ColorRight;
                }
            }

			// Styles follow the same rule, with NotSet standing in for unset.
			if ( this.StyleBottom == BorderStyle.NotSet && secondary.StyleBottom != BorderStyle.NotSet )
				this.StyleBottom = secondary.StyleBottom;
			if ( this.StyleTop == BorderStyle.NotSet && secondary.StyleTop != BorderStyle.NotSet )
				this.StyleTop = secondary.StyleTop;
			if ( this.StyleLeft == BorderStyle.NotSet && secondary.StyleLeft != BorderStyle.NotSet )
				this.StyleLeft = secondary.StyleLeft;
			if ( this.StyleRight == BorderStyle.NotSet && secondary.StyleRight != BorderStyle.NotSet )
				this.StyleRight = secondary.StyleRight;

            // Widths fill only sides whose Unit is empty here; a width of 0px counts as set and is
            // kept.
            Unit temp2;
            if ( this.WidthBottom.IsEmpty )
            {
                if ( !secondary.WidthBottom.IsEmpty )
                {
                    this.WidthBottom = temp2 = secondary.WidthBottom;
                }
            }
            if ( this.WidthTop.IsEmpty )
            {
                if ( !secondary.WidthTop.IsEmpty )
                {
                    this.WidthTop = temp2 = secondary.WidthTop;
                }
            }
            if ( this.WidthLeft.IsEmpty )
            {
                if ( !secondary.WidthLeft.IsEmpty )
                {
                    this.WidthLeft = temp2 = secondary.WidthLeft;
                }
            }
            if ( this.WidthRight.IsEmpty )
            {
                if ( !secondary.WidthRight.IsEmpty )
                {
                    this.WidthRight = temp2 = secondary.WidthRight;
                }
            }
		}
		#endregion

		/// <summary>
		/// Returns True if the data structure is eligible to possibly contain any non-transparent properties.
		/// </summary>
		public static bool IsDataPossible( BorderDetails bd )
		{
			// This check does not allocate a bag. It is true only when the instance exists and its
			// bag holds at least one entry, even if that entry is an empty value.
			return bd != null && bd.viewState != null 
				&& bd.viewState.Count > 0;
		}


		#region ViewState
        
        /// <summary>
        /// The bag is created on first access, so reads in the getters also create it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected System.Web.UI.StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					// Passing false makes key lookups case-sensitive, so the one-letter keys must
					// match exactly.
					this.viewState = new System.Web.UI.StateBag ( false );
					// If TrackViewState already ran, the new bag starts tracking, so later
					// assignments are recorded as dirty.
					if (this.isTrackingViewState)
					{
						((System.Web.UI.IStateManager)this.viewState).TrackViewState();
					}
				}
				return this.viewState;
			}
		}

		#endregion

		#region IStateManager Members

		/// <summary>
		/// This reports the flag even while no bag exists.
		/// </summary>
		bool System.Web.UI.IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		/// <summary>
		/// Loading goes through the ViewState property, so the bag is created, and tracked if the
		/// flag is set, before the saved state is applied.
		/// </summary>
		void System.Web.UI.IStateManager.LoadViewState(object savedState)
		{
			((System.Web.UI.IStateManager)this.ViewState).LoadViewState( savedState );
		}

		/// <summary>
		/// When no bag was ever created this returns null; otherwise the bag saves the items it has
		/// marked dirty.
		/// </summary>
		object System.Web.UI.IStateManager.SaveViewState()
		{
			if( this.viewState != null )
				return ((System.Web.UI.IStateManager)this.viewState).SaveViewState();
			else
				return null;
		}

		void System.Web.UI.IStateManager.TrackViewState()
		{
			// The flag is set first so that a bag created later begins tracking; a bag that
			// already exists is switched on directly.
			this.isTrackingViewState = true;

			if( this.viewState != null )
				((System.Web.UI.IStateManager)this.viewState).TrackViewState();

		}
		#endregion

        #region SetDirty
        /// <summary>
        /// Force the save of the whole ViewState.
        /// </summary>
        protected internal void SetDirty()
        {
			// Every key already in the bag is marked dirty, so the next save includes all of them
			// and not only those changed since tracking began; keys never set are not added.
			System.Collections.ICollection collection = this.ViewState.Keys;
			foreach( string key in collection )
				this.ViewState.SetItemDirty( key, true );
        }
        #endregion //SetDirty
	}
}
