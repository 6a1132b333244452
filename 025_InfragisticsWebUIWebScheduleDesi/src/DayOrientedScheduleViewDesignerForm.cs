/*
 * Builds the quick-designer form for a schedule view. The constructor adds a feature-picker page
 * to the base form. PopulateTreeWithExtendedNodes inserts a matching node at the top of the "Basic
 * Settings" tree branch and tags it with an ExtendedNodeInfo. SetTabPageFromTreeNode reads that
 * tag back to select the feature-picker tab. The key "FeaturePicker" ties the page, the node tag
 * and the tab lookup together, so it must match in every place.
 */
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Design;
using Infragistics.WebUI.Design;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.WebSchedule;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.WebUI.WebSchedule.Design
{
	/// <summary>
	/// Summary description for DayOrientedScheduleViewDesignerForm.
	/// </summary>
	public class DayOrientedScheduleViewDesignerForm : SmartControlDesignerForm
	{
		private WebScheduleViewBase dayorientedscheduleview;

		// Custom objects that will be added on top of the default provided objects
		private Infragistics.Win.UltraWinTree.UltraTreeNode featurePicker;
		
		public DayOrientedScheduleViewDesignerForm()
		{
		}

		
		/// <summary>
		/// The explicit cast to SmartWebControl throws InvalidCastException when the passed view
		/// does not derive from it.
		/// </summary>
		public DayOrientedScheduleViewDesignerForm( WebScheduleViewBase smartWebControl, SmartControlDesigner smartControlDesigner, string caption ) : base ( (SmartWebControl) smartWebControl, smartControlDesigner, caption )
		{

			// set pointer to the schedule view object
			this.dayorientedscheduleview = smartWebControl;

			// Add feature picker tabpage
			DayOrientedScheduleViewFeaturePicker featurePicker = new  DayOrientedScheduleViewFeaturePicker(this, smartWebControl);
			featurePicker.SmartWebControl = smartWebControl;
			featurePicker.Dock = DockStyle.Fill;
			featurePicker.Name = "FeaturePicker";
			featurePicker.TabIndex = 0;
            // "FeaturePicker" is the key that SetTabPageFromTreeNode later looks up in
            // tabMain.Tabs, so the two strings must stay identical.
            base.AddDesignerPage("FeaturePicker", "FeaturePicker", featurePicker);

		}
		

		protected override void PopulateTreeWithExtendedNodes()
		{
			// Relies on the base form having already built a node keyed "Basic Settings" before
			// this override runs.
			UltraTreeNode basicSettings = this.TreeView.Nodes[ "Basic Settings" ];

			//
			// FeaturePicker
			//
			featurePicker = new Infragistics.Win.UltraWinTree.UltraTreeNode("FeaturePicker", SR.GetString("FeaturePicker") );
			featurePicker.Override.NodeAppearance.Image = 3;
			featurePicker.Override.SelectedNodeAppearance.Image = 3;
			featurePicker.Override.NodeSpacingBefore = 8;
			featurePicker.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
			// The tag lets SetTabPageFromTreeNode tell this node apart from the base form's nodes.
			// The null data argument is not stored.
			featurePicker.Tag = new ExtendedNodeInfo( ExtendedNodeType.FeaturePicker, null);

			// Add nodes to page
			basicSettings.Nodes.Insert(0, featurePicker);

			// Select featurepicker node
			featurePicker.Selected = true;

			// Expand all
			this.TreeView.ExpandAll();

		}

		protected override void SetTabPageFromTreeNode(Infragistics.Win.UltraWinTree.UltraTreeNode node)
		{
			// A node whose tag is not a NodeInfo is ignored, and no tab is selected.
			NodeInfo nodeInfo = node.Tag as NodeInfo;

			if ( null != nodeInfo )
			{
				// Extended nodes never reach the base method. An extended type other than
				// FeaturePicker falls through the switch and leaves the tab unchanged.
				if ( nodeInfo is ExtendedNodeInfo )
				{
					ExtendedNodeType extendedNodeType = ((ExtendedNodeInfo)nodeInfo).ExtendedNodeType;

					switch ( extendedNodeType )
					{
						case ExtendedNodeType.FeaturePicker:
							tabMain.Tabs[ "FeaturePicker" ].Selected = true;
							return;
					}
				}
				else
				{
					base.SetTabPageFromTreeNode(node);
				}
			}
		}
	

		#region Nested Types

		private enum ExtendedNodeType
		{
			FeaturePicker		= 0x00,
			InitDataStructure	= 0x01,
			EditStyles			= 0x02
		}
	

		private class ExtendedNodeInfo : Infragistics.WebUI.Design.DesignerBaseForm.NodeInfo
		{
			/// <summary>
			/// Every extended node reports NodeType.Form to the base class. The nodeData argument
			/// is dropped.
			/// </summary>
			protected internal ExtendedNodeInfo( ExtendedNodeType nodeType, object nodeData ): base(Infragistics.WebUI.Design.DesignerBaseForm.NodeType.Form, null)
			{
				this.extendedNodeType = nodeType;
			}


			protected internal ExtendedNodeType ExtendedNodeType
			{
				get
				{
					return this.extendedNodeType;
				}
			}

			ExtendedNodeType extendedNodeType;
		}
		#endregion Nested Types
	}
}
