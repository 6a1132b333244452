/*
 * Stores four edge values (top, left, right and bottom) as Units in a StateBag that is created on
 * first use, under lowercase keys, and takes part in view state through IStateManager. Getters
 * return Unit.Empty for a missing key, and IsEmpty, Copy, MergeWith and ToString all treat
 * Unit.Empty as unset. Copy overwrites this object with each set edge of the source, while
 * MergeWith fills only edges still empty here. Margin and Padding derive from it and add a public
 * constructor that starts untracked.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// Rectangle class
	/// </summary>
	[ TypeConverter( typeof( ExpandableObjectConverter ) ) ]
	[PersistenceMode ( PersistenceMode.InnerProperty )	]
	public class Rectangle: IStateManager
	{
		/// <summary>
		/// Kept apart from the bag so that a bag created later can start tracking.
		/// </summary>
		private bool isTrackingViewState;
		/// <summary>
		/// Stays null until ViewState is first used, which IsDataPossible and SaveViewState rely
		/// on.
		/// </summary>
		private StateBag viewState;

		/// <summary>
		/// Outside this assembly, instances come from Margin or Padding, whose public constructors
		/// start untracked.
		/// </summary>
		internal Rectangle ( bool trackViewState )
		{
			this.isTrackingViewState = trackViewState;
		}

		/// <summary>
		/// The gets/sets the top edge value.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( typeof( Unit ), "" ) ]
		[LocalizedDescription("LD_Rectangle_P_Top")]
		public Unit Top
		{
			get
			{
				object t = this.ViewState["top"];
				// A missing key or a non-Unit value reads as Unit.Empty.
				return ( t is Unit ) ? (Unit)t : Unit.Empty;
			}
			set
			{
				// Any assignment, even Unit.Empty, adds an entry and so makes IsDataPossible true.
				this.ViewState["top"] = value;
			}
		}

		/// <summary>
		/// The gets/sets the left edge value.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( typeof( Unit ), "" ) ]
		[LocalizedDescription("LD_Rectangle_P_Left")]
		public Unit Left
		{
			get
			{
				object t = this.ViewState["left"];
				return ( t is Unit ) ? (Unit)t : Unit.Empty;
			}
			set
			{
				this.ViewState["left"] = value;
			}
		}


		/// <summary>
		/// The gets/sets the right edge value.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( typeof( Unit ), "" ) ]
		[LocalizedDescription("LD_Rectangle_P_Right")]
		public Unit Right
		{
			get
			{
				object t = this.ViewState["right"];
				return ( t is Unit ) ? (Unit)t : Unit.Empty;
			}
			set
			{
				this.ViewState["right"] = value;
			}
		}

		/// <summary>
		/// The gets/sets the bottom edge value.
		/// </summary>
		[NotifyParentProperty( true )]
		[DefaultValue( typeof( Unit ), "" ) ]
		[LocalizedDescription("LD_Rectangle_P_Bottom")]
		public Unit Bottom
		{
			get
			{
				object t = this.ViewState["bottom"];
				return ( t is Unit ) ? (Unit)t : Unit.Empty;
			}
			set
			{
				this.ViewState["bottom"] = value;
			}
		}
		/// <summary>
		/// Only set edges are joined with ", " in top, left, right, bottom order. For example, Top
		/// 5px and Bottom 10px give "top=5px, bottom=10px", and an empty rectangle gives "".
		/// </summary>
		public override string ToString()
		{
			string rect = "";
			if ( ! this.Top.IsEmpty )
				rect += "top=" + this.Top.ToString();
			if ( ! this.Left.IsEmpty )
			{
				if ( rect.Length > 0 ) rect += ", ";
				rect += "left=" + this.Left.ToString();
			}
			if ( ! this.Right.IsEmpty )
			{
				if ( rect.Length > 0 ) rect += ", ";
				rect += "right=" + this.Right.ToString();
			}
			if ( ! this.Bottom.IsEmpty )
			{
				if ( rect.Length > 0 ) rect += ", ";
				rect += "bottom=" + this.Bottom.ToString();
			}
			return rect;
		}

		/// <summary>
		/// Returns True if this rectangle has no properties with a set value.
		/// </summary>
		/// <returns>True if no property value is set else false.</returns>
		public bool IsEmpty()
		{
			// This returns without creating a bag when nothing was ever stored.
			if ( !IsDataPossible( this ) )
				return true;

			if ( this.Top.IsEmpty &&
				this.Left.IsEmpty &&
				this.Right.IsEmpty &&
				this.Bottom.IsEmpty )
				return true;

			return false;
		}

		/// <summary>
		/// Copies the properties values from the specified rectangle to this one.
		/// </summary>
		/// <param name="rect">The rectangle to copy from.</param>
		public void Copy( Rectangle rect )
		{
			// A null source, or one with an empty bag, changes nothing; only set edges overwrite
			// this object's values.
			if ( !IsDataPossible( rect ) ) return;

			Unit prop = rect.Bottom;
			if ( ! prop.IsEmpty )
				this.Bottom = prop;
			prop = rect.Left;
			if ( ! prop.IsEmpty )
				this.Left = prop;
			prop = rect.Top;
			if ( ! prop.IsEmpty )
				this.Top = prop;
			prop = rect.Right;
			if ( ! prop.IsEmpty )
				this.Right = prop;
		}


		/// <summary>
		/// Merges the properties with the specified rectangle.
		/// </summary>
		/// <param name="secondary">Rectangle containing properties that will be copied to this rectangles
		/// properties that are unset.</param>
		public virtual void MergeWith(Rectangle secondary )
		{
			// The secondary argument must not be null, because IsEmpty is called on it directly.
			if ( secondary.IsEmpty() ) return;

			if ( this.IsEmpty() )
			{
				this.Copy( secondary );
				return;
			}

			Unit temp;
			// An edge takes the secondary's value only when it is unset here, so this rectangle
			// keeps precedence.
			if ( this.Left.IsEmpty )
			{
				if ( !secondary.Left.IsEmpty )
				{
					this.Left = temp = secondary.Left;
				}
			}
			if ( this.Right.IsEmpty )
			{
				if ( !secondary.Right.IsEmpty )
				{
					this.Right = temp = secondary.Right;
				}
			}
			if ( this.Top.IsEmpty )
			{
				if ( !secondary.Top.IsEmpty )
				{
					this.Top = temp = secondary.Top;
				}
			}
			if ( this.Bottom.IsEmpty )
			{
				if ( !secondary.Bottom.IsEmpty )
				{
					this.Bottom = temp = secondary.Bottom;
				}
			}
		}

		/// <summary>
		/// Clear all the contents of <see cref="Rectangle"/>.
		/// </summary>
		public void Reset()
		{
			// The bag is kept but emptied, so IsEmpty becomes true.
			if ( this.viewState != null )
				viewState.Clear ();
		}

		#region Base Class Overrides

		static internal bool IsDataPossible( Rectangle rect )
		{
			// This is true whenever the bag holds any entry, even one set to Unit.Empty.
			return rect != null && rect.viewState != null 
				&& rect.viewState.Count > 0;
		}

		/// <summary>
		/// Edges are compared by value, and unset edges compare as Unit.Empty, so two rectangles
		/// with nothing set are equal whether or not their bags exist.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ( ! ( obj is Rectangle ) )
				return false;
			Rectangle p = (Rectangle)obj;
			
			if ( ! this.Left.Equals( p.Left ) )
				return false;
			if ( ! this.Top.Equals( p.Top ) )
				return false;
			if ( ! this.Right.Equals( p.Right ) )
				return false;
			if ( ! this.Bottom.Equals( p.Bottom ) )
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion

		#region Properties
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					// Passing false makes key lookups case-sensitive, so "top" and "Top" would be
					// different keys.
					this.viewState = new StateBag ( false );
					if (this.isTrackingViewState)
					{
						((IStateManager)this.viewState).TrackViewState();
					}
				}
				return this.viewState;
			}
		}

		#endregion

		#region IStateManager Members

		bool IStateManager.IsTrackingViewState
		{
			get { return isTrackingViewState; }
		}

		void IStateManager.LoadViewState(object savedState)
		{
			((IStateManager)this.ViewState).LoadViewState( savedState );
		}

		/// <summary>
		/// This returns null when no bag exists; otherwise the bag saves its dirty items.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			if( this.viewState != null )
				return ((IStateManager)this.viewState).SaveViewState();
			else
				return null;
		}

		void IStateManager.TrackViewState()
		{
			// The flag is set first so a bag created later starts tracking.
			this.isTrackingViewState = true;

			if( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();

		}
		#endregion

        #region SetDirty
        /// <summary>
        /// Force the save of the whole ViewState.
        /// </summary>
        protected internal void SetDirty()
        {
            // Every existing key is marked dirty, so the next save writes all four edges that were
            // set.
            ICollection collection = this.ViewState.Keys;
			foreach( string key in collection )
				this.ViewState.SetItemDirty( key, true );
        }
        #endregion //SetDirty
    }

	/// <summary>
	/// Margins
	/// </summary>
	public class Margin : Rectangle
	{
		/// <summary>
		/// Starts untracked; an owner can switch tracking on later through
		/// IStateManager.TrackViewState.
		/// </summary>
		public Margin() : base( false )
		{
		}

		internal Margin ( bool trackViewState ) : base ( trackViewState )
		{
		}
	}

	/// <summary>
	/// Padding
	/// </summary>
	public class Padding : Rectangle
	{
		/// <summary>
		/// Starts untracked, like Margin, and relies on the base class for all behavior.
		/// </summary>
		public Padding() : base( false )
		{
		}

		internal Padding ( bool trackViewState ) : base ( trackViewState )
		{
		}
	}
}
