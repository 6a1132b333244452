/*
 * Wraps a ClientScriptItemCollection as a list of ScriptNode copies, keeping the source collection
 * and the root designer alongside.
 */
using System;
using System.Web.UI.Design;


namespace Infragistics.Web.UI.Design
{
    internal class ScriptNodeCollection : System.Collections.CollectionBase
    { 
        private ClientScriptItemCollection clientScriptItemCollection = null;
        private WebFormsRootDesigner root;

        /// <summary>
        /// Returns null when either argument is null; otherwise adds one node per item in the
        /// source order. The constructor is private, so this is the only way to create a
        /// collection.
        /// </summary>
        internal static ScriptNodeCollection CreateScriptNodeCollectionFromClientScriptItemCollection(ClientScriptItemCollection nodeCollection, WebFormsRootDesigner root)
        {
            if (nodeCollection == null || root == null)
                return null;
            ScriptNodeCollection newCollection = new ScriptNodeCollection(nodeCollection, root);
            foreach (ClientScriptItem item in nodeCollection)
            { 
                newCollection.Add(ScriptNode.CreateScriptNodeFromClientScriptItem(item));
            }
            return newCollection;
        }

        private ScriptNodeCollection(ClientScriptItemCollection clientScriptItemCollection, WebFormsRootDesigner root)
        {
            this.clientScriptItemCollection = clientScriptItemCollection;
            this.root = root;
        }

        internal WebFormsRootDesigner RootDesigner
        {
            get { return this.root; }
        }

        internal ClientScriptItemCollection ClientScriptItemCollection
        {
            get { return this.clientScriptItemCollection; }
            set { this.clientScriptItemCollection = value; }
        }

        	
        internal ScriptNode this[int index]
		{
			get { 
                // An out-of-range index returns null instead of throwing.
                if (index >=0 && index < this.Count)
				    return this.InnerList[index] as ScriptNode;
                return null;
			}
		}		
		
		/// <summary>
		/// Appends to InnerList, so duplicates are accepted. Re-adding a node elsewhere repoints
		/// its parent to the newer collection. Returns the same node.
		/// </summary>
		internal ScriptNode Add(ScriptNode node)
		{
			this.InnerList.Add(node);
            node.ParentCollection = this;
            return node;
		}
    }
}
