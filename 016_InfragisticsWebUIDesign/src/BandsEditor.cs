/*
 * Adjusts the hierarchical collection editor for editing bands. Its property grid lists only
 * properties marked both band-editor browsable and browsable, no new root can be added, an unnamed
 * root node gets a default label, and a Key edit renames the selected tree node.
 */
using System;
using System.Windows.Forms;
using Infragistics.Web.UI.GridControls;
using System.ComponentModel;
using Infragistics.Web.UI.EditorControls;

namespace Infragistics.Web.UI.Design
{
    public class BandsEditor : HierarchicalCollectionEditor
    {
        public BandsEditor(IProvideHierarchicalCollectionInfo infoProvider) : base(infoProvider)
        {
            // The attribute filter shows only properties carrying both attributes, so a property
            // marked browsable but not band-editor browsable stays hidden.
            PropertyGrid.BrowsableAttributes = new AttributeCollection(new Attribute[] { BandEditorBrowsableAttribute.Yes, BrowsableAttribute.Yes });
        }

        protected override void OnItemsLoaded()
        {
            base.OnItemsLoaded();

            // Only the first root node is checked, and it is given a label only when its text is
            // empty.
            if (Tree.Nodes.Count > 0)
            {
                TreeNode root = Tree.Nodes[0];

                if (string.IsNullOrEmpty(root.Text))
                    root.Text = "RootBand";
            }           
        }

        protected override bool EnableAddRoot
        {
            get
            {
                return false;
            }
        }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e)
        {
            // Only Key edits are handled here; the new key becomes the selected node's text so the
            // tree shows the band's key.
            if (e.ChangedItem.Label == "Key")
            {
                Tree.SelectedNode.Text = (string)e.ChangedItem.Value;

            }
        }
    }
}
