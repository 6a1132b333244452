/*
 * Holds rendering settings in a lazily created StateBag, so that they persist across postbacks
 * through IStateManager, and keeps Name and UniqueID in plain fields that the state methods don't
 * touch. Getters return a default when their key is absent, and setters store into the bag.
 * TrackViewState decides whether later changes are marked dirty. That tracking flag is carried
 * over to the bag even when the bag is created after tracking starts. SetDirty marks every stored
 * key dirty so that the next SaveViewState writes all of them.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.Shared
{
    /// <summary>
    /// Render properties base class.
    /// </summary>
    public class RenderPropsBase : IStateManager
	{
#region Statics
		/// <summary>
		/// Returned by JavaScriptFileName when the bag has no "JSFileName" entry.
		/// </summary>
		public const string DefDropDownJavaScript = "";
		public const string DefDropDownJavaScriptCommon = "";
#endregion// Statics

		protected bool demo = false;
        /// <summary>
        /// Returned by ImageDirectory when nothing is stored. Unlike a non-empty value passed
        /// through the setter, it has no trailing slash added.
        /// </summary>
        private const string imageDirectoryDefault = "/ig_images2";

		#region ctor
		public RenderPropsBase()
		{
		}
		#endregion//ctor

		#region Properties

		#region CompactRendering
		public bool CompactRendering
		{
			get
			{
				// An absent key means true, so a new instance renders compactly until this is set
				// to false.
				object t = this.ViewState["CompactRendering"];
				if (t == null)
					return true;
				return (bool)t;
			}
			set
			{
				this.ViewState["CompactRendering"]=value;
			}
		}
		#endregion //CompactRendering

		#region JavaScriptFileName
		/// <summary>
        /// JavaScriptFileName {default = ""}
		/// </summary>
		public string JavaScriptFileName
		{
			get
			{
				// The key "JSFileName" differs from the property name and must stay the same for
				// saved state to load back.
				object t = this.ViewState["JSFileName"];
                if (t == null)
					return DefDropDownJavaScript;
                return (string)t;
			}
			set
			{
                this.ViewState["JSFileName"] = (object)value;
			}
		}
		#endregion //JavaScriptFileName

		#region JavaScriptFileNameCommon
		/// <summary>
        /// JavaScriptFileNameCommon {default = ""}
		/// </summary>
		public string JavaScriptFileNameCommon
		{
			get
			{
				object t = this.ViewState["JavaScriptFileNameCommon"];
                if (t == null)
					return DefDropDownJavaScriptCommon;
                return (string)t;
			}
			set
			{
                this.ViewState["JavaScriptFileNameCommon"] = (object)value;
			}
		}
		#endregion //JavaScriptFileNameCommon

		/// <summary>
        /// Directory to look in for images (ex. FlowUp, Delete, etc.)
		/// </summary>
        public string ImageDirectory
        {
            get
            {
                object t = this.ViewState["ImageDir"];

                if ( t == null )
                    return imageDirectoryDefault;
                else
                    return (string)t;
            }
            set
            {
                // Null skips normalization and is stored as null, which makes the getter return
                // the default directory again.
                if ( value != null )
                {
                    // Backslashes become forward slashes and one slash is appended, so
                    // "img\\icons" is stored as "img/icons/" while "img/" stays as is. An empty
                    // string is stored unchanged and returned instead of the default.
                    value = value.Replace( '\\', '/' );
                    if ( value != null && value.Length > 0 &&
                        !value.EndsWith( "\\" ) && !value.EndsWith( "/" ) )
                        value += "/";
                }
                this.ViewState["ImageDir"] = value;
            }
        }

		// Allows for deep updating between layouts.
		internal void SetDirty()
		{
			// Does nothing before the bag exists. Otherwise the next SaveViewState writes every
			// value, including values not changed since tracking began.
			if(_viewState != null)
			{
				System.Collections.ICollection keys = _viewState.Keys;
				foreach(string key in keys)
				{
					_viewState.SetItemDirty(key, true);
				}
			}
		}
		#endregion//Properties

		#region IStateManager Members
		/// <summary>
		/// Remembered separately so that a bag created after TrackViewState also starts tracking.
		/// </summary>
		bool _isTrackingViewState;
        StateBag _viewState;

        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
        protected StateBag ViewState
        {
            get
            {
                if ( _viewState == null )
                {
                    // False makes keys case-sensitive, so "ImageDir" and "imagedir" would be
                    // separate entries.
                    _viewState = new StateBag( false );
                    // Without this, values set after lazy creation would not be marked dirty and
                    // SaveViewState would leave them out.
                    if ( _isTrackingViewState )
                        ( (IStateManager)_viewState ).TrackViewState();
                }
                return _viewState;
            }
        }

		/// <summary>
		/// Implements IStateManager.
		/// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual bool IsTrackingViewState
        {
            get
            {
                return _isTrackingViewState;
            }
        }

		/// <summary>
		/// LoadViewState
		/// </summary>
		/// <param name="savedState">object</param>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual void LoadViewState( object savedState )
        {
            // A null state is skipped, so loading nothing doesn't create the bag.
            if ( savedState != null )
                ( (IStateManager)ViewState ).LoadViewState( savedState );
        }

		/// <summary>
		/// SaveViewState
		/// </summary>
		/// <returns>object</returns>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual object SaveViewState()
        {
            // Reading ViewState creates the bag if needed. The StateBag saves only items marked
            // dirty while tracking.
            object state = ( (IStateManager)ViewState ).SaveViewState();

            return state;
        }

		/// <summary>
		/// TrackViewState
		/// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        public virtual void TrackViewState()
        {
            // The flag is set before the bag check so that both an existing bag and a later one
            // track changes.
            _isTrackingViewState = true;
            if (_viewState != null)
                ((IStateManager)_viewState).TrackViewState();
        }
		#endregion

		#region Properties for Framework
		/// <summary>
		/// Name 
		/// </summary>
		string name;
		/// <summary>
		/// Kept outside view state, so it isn't saved or restored by SaveViewState or
		/// LoadViewState.
		/// </summary>
		public string Name
		{
			set
			{
				this.name = value;
			}
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// UniqueID 
		/// </summary>
		string uniqueID;
		public string UniqueID
		{
			set
			{
				this.uniqueID = value;
			}
			get
			{
				return this.uniqueID;
			}
		}

        #endregion//Properties for Framework

    }
}
