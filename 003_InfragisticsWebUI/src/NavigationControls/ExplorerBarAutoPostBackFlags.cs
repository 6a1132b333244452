using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// The ExplorerBarAutoPostBackFlags class specifies which events will automatically cause postbacks to the server. For example, setting ItemClick to AutoPostBackFlag.On causes a postback to occur every time an item in the Infragistics WebExplorerBar control is clicked.
	/// </summary>
    [
    TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))
    ]
    public class ExplorerBarAutoPostBackFlags : ObjectBase
    {
        // MD 10/20/11 - TFS82554
		#region Constants

        // AS 5/17/06 BR11884
        private const string ItemClickID = "A";
        /// <summary>
        /// These keys name the stored values of ItemClick and ItemSelected, so changing either one
        /// stops values saved under the old key from being read back.
        /// </summary>
        private const string ItemSelectedID = "B";

		#endregion //Constants

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="trackViewState">If true, the object should track state changes after a post-back</param>
        public ExplorerBarAutoPostBackFlags(bool trackViewState) : base(trackViewState)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
		public ExplorerBarAutoPostBackFlags() 
        {
        }

		/// <summary>
		/// Convenience constructor.
		/// </summary>
		/// <param name="itemClick">Specifies whether or not to automatically post back from the client when an item is clicked.</param>
		/// <param name="itemSelected">Specifies whether or not to automatically post back from the client when an item is selected.</param>
		public ExplorerBarAutoPostBackFlags(AutoPostBackFlag itemClick, AutoPostBackFlag itemSelected)
		{
			ItemClick = itemClick;
			ItemSelected = itemSelected;
		}

		/// <summary>
		/// Specifies whether or not to automatically post back from the client when an item is clicked.
		/// </summary>
		[ DefaultValue( AutoPostBackFlag.Off ) ]
        [ NotifyParentProperty( true ) ]
        [ LocalizedDescription("LD_EB_APF_P_ItemClick") ]
		public AutoPostBackFlag ItemClick 
		{
			get 
			{
				// When nothing is stored yet, the getter returns AutoPostBackFlag.Off, which
				// matches the DefaultValue attribute and IsEmpty.
				return (AutoPostBackFlag)this.GetValue(ItemClickID, (int)AutoPostBackFlag.Off);
			}
			set
			{
				// The value is stored first and then copied to the inner tree's NodeClick flag, so
				// the tree renders with the same setting. Before an Owner is assigned, only the
				// stored value changes, and the tree is not updated.
				this.SetValue(ItemClickID, (int)value);

				// AS 5/26/06 AppStyling
				// This defines a default setting that gets used at render time.
				//
				if (this.Owner != null)
					this.Owner.InternalTree.AutoPostBackFlags.NodeClick = value;
			}
		}

		/// <summary>
		/// Specifies whether or not to automatically post back to the server when an item is selected.
		/// </summary>
		[ DefaultValue(  AutoPostBackFlag.Off ) ]
        [ NotifyParentProperty( true ) ]
        [ LocalizedDescription("LD_EB_APF_P_ItemSelected") ]
		public AutoPostBackFlag ItemSelected 
		{
			get 
            {
				return (AutoPostBackFlag)this.GetValue(ItemSelectedID, (int)AutoPostBackFlag.Off);
            }
			set 
            {
				// Selection is mapped onto the inner tree's SelectionChanged flag. This mirrors
				// the way ItemClick is mapped onto NodeClick.
				this.SetValue(ItemSelectedID, (int)value);

				// AS 5/26/06 AppStyling
				// This defines a default setting that gets used at render time.
				//
				if (this.Owner != null)
                    this.Owner.InternalTree.AutoPostBackFlags.SelectionChanged = value;
            }
		}

		/// <summary>
		/// Returns a boolean indicating whether any of the properties on this instance
		/// need to be serialized to the client.
		/// </summary>
		public override bool IsEmpty
		{
			get 
			{
				// IsEmpty is true only when both flags are Off, so a single flag set to On or
				// Async makes the object serialize.
				return this.ItemClick == AutoPostBackFlag.Off &&
					this.ItemSelected == AutoPostBackFlag.Off;
			}
		}
        /// <summary>
        /// Owner is assigned from outside this class. Until that happens, the setters above do not
        /// pass their values on to the inner tree.
        /// </summary>
        internal WebExplorerBar Owner { get; set; }
    }
}
