/*
 * Quick-designer window for the schedule data provider components. The constructor adds a single
 * feature-picker page keyed "FeaturePicker". Tree population removes the "Basic Settings" branch,
 * including its Presets child, and expands what remains. Selecting a tree node whose tag is an
 * ExtendedNodeInfo selects a tab named after its enum value, and other nodes are passed to the
 * base form. The page key given to AddDesignerPage and the enum name used for tab lookup must stay
 * identical.
 */
namespace Infragistics.WebUI.WebScheduleDataProvider.Design
{
	using System.Windows.Forms;
	using Microsoft.Win32;
    using Infragistics.WebUI.Design;
    using Infragistics.WebUI.WebControls;
	using Infragistics.Win.UltraWinTree;
	using Infragistics.Win.UltraWinTabControl;

	public class DataProviderDesignerForm : SmartControlDesignerForm
	{
        public DataProviderDesignerForm() : base()
        {
        }

        /// <summary>
        /// Returns a value indicating whether quick desinger supports presets.
        /// </summary>
        protected override bool SupportsPresets
        {
            // Reports no preset support to the base form, which matches the removal of the Presets
            // node in PopulateTreeWithExtendedNodes.
            get { return false; }
        }

        #region ExtendedNodeType enum and ExtendedNodeInfo class

        private enum ExtendedNodeType
        {
            FeaturePicker,
            InitDataStructure,
            EditStyles
        }
        /// <summary>
        /// Tree-node tag carrying an ExtendedNodeType. To the base form it looks like a Simple node
        /// with no data, and SetTabPageFromTreeNode detects it by its type.
        /// </summary>
        private class ExtendedNodeInfo : DesignerBaseForm.NodeInfo
        {
            private ExtendedNodeType extendedNodeType;
            protected internal ExtendedNodeInfo(ExtendedNodeType nodeType, object nodeData)
                : base(Infragistics.WebUI.Design.DesignerBaseForm.NodeType.Simple, null)
            {
                this.extendedNodeType = nodeType;
            }
            protected internal ExtendedNodeType ExtendedNodeType
            { get { return this.extendedNodeType; } }
        }

        #endregion ExtendedNodeType enum and ExtendedNodeInfo class

        public DataProviderDesignerForm( SmartWebControl smartDataProvider, SmartControlDesigner smartControlDesigner, string caption ) : base(smartDataProvider, smartControlDesigner, caption)
        {
            WebScheduleInfoFeaturePicker featurePicker = new WebScheduleInfoFeaturePicker( this, smartDataProvider );
            featurePicker.SmartWebControl = smartDataProvider;
            featurePicker.Dock = System.Windows.Forms.DockStyle.Fill;
            featurePicker.Name = "FeaturePicker";
            featurePicker.TabIndex = 0;
            // The key "FeaturePicker" is the same text that
            // ExtendedNodeType.FeaturePicker.ToString() produces, which SetTabPageFromTreeNode
            // uses to find this tab.
            this.AddDesignerPage( "FeaturePicker", "FeaturePicker", featurePicker );
        }

		protected override void PopulateTreeWithExtendedNodes()
		{
            // The Presets child is removed first and then its "Basic Settings" parent, so the
            // whole branch leaves the tree.
            UltraTreeNode basicSettings = TreeView.Nodes["Basic Settings"].Nodes["Presets"];
            basicSettings.Remove();

            UltraTreeNode generalNode = TreeView.Nodes["Basic Settings"];
            generalNode.Remove();

            // Expands every remaining node so all pages show without clicking.
            TreeView.ExpandAll();

		}

		protected override void SetTabPageFromTreeNode( Infragistics.Win.UltraWinTree.UltraTreeNode node )
		{
            // Nodes with no NodeInfo tag do nothing. Of the extended types, only FeaturePicker
            // selects a tab; InitDataStructure and EditStyles fall through the switch without
            // effect.
            DesignerBaseForm.NodeInfo nodeInfo = node.Tag as DesignerBaseForm.NodeInfo;
            if (nodeInfo != null)
            {
                if (nodeInfo is ExtendedNodeInfo)
                {
                    ExtendedNodeType nodeType = ((ExtendedNodeInfo)nodeInfo).ExtendedNodeType;
                    switch (nodeType)
                    {
                        case ExtendedNodeType.FeaturePicker:
                            this.tabMain.Tabs[nodeType.ToString()].Selected = true;
                            break;
                    }
                }
                else
                    base.SetTabPageFromTreeNode(node);
            }
		}
	}
}
