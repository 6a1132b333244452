using System.Windows.Forms;

using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// A collection of ExplorerBarItemBindings. 
	/// </summary>
    public class ExplorerBarDataBindingCollection : DataBindingCollection
    {
        private WebExplorerBar _weBar;

        /// <summary>
        /// Initializes a new instance of ExplorerBarDataBindingCollection.
        /// </summary>
        /// <param name="weBar">The WebExplorerBar to which this ExplorerBarDataBindingCollection applies.</param>
        public ExplorerBarDataBindingCollection( WebExplorerBar weBar ) : base()
        {
            // The collection needs its owning bar so that every change can be mirrored into the
            // bar's inner tree.
            _weBar = weBar;
        }

        /// <summary>
        /// Adds a DataBinding to the ExplorerBarDataBindingCollection.
        /// </summary>
        /// <param name="binding">The DataBinding instance to add to the ExplorerBarDataBindingCollection.</param>
        public override void Add( DataBinding binding )
        {
            // The base list and InternalTree.DataBindings must be changed together to stay in
            // step. Changing InnerList directly, for example through the indexers, would skip the
            // mirror.
            base.Add( binding );
            // The cast throws InvalidCastException for any binding that is not an
            // ExplorerBarItemBinding, and by then the binding has already been added to the base
            // list.
            _weBar.InternalTree.DataBindings.Add( (ExplorerBarItemBinding)binding );
        }

        /// <summary>
        /// Removes a DataBinding from the ExplorerBarDataBindingCollection.
        /// </summary>
        /// <param name="binding">The DataBinding to remove from the collection.</param>
        public override void Remove( DataBinding binding )
        {
            base.Remove( binding );
            // The base removal runs before the cast, so a binding of the wrong type is removed
            // here and then throws. Removing a binding that is not present does nothing in the
            // base list.
            _weBar.InternalTree.DataBindings.Remove( (ExplorerBarItemBinding)binding );
        }
    }
}
