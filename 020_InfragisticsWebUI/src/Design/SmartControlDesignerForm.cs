using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// The quick design form of a <see cref="SmartControlDesigner"/>: the designer base form with
	/// the pages that the derived form adds, and the tree nodes that select them.
	/// </summary>
	public class SmartControlDesignerForm : DesignerBaseForm
	{
		private readonly List<SmartFeaturePicker> featurePickers = new List<SmartFeaturePicker>();

		public SmartControlDesignerForm()
		{
		}

		public SmartControlDesignerForm(SmartWebControl smartWebControl, SmartControlDesigner smartControlDesigner, string caption)
			: base(smartWebControl, smartControlDesigner, caption)
		{
		}

		/// <summary>
		/// Adds a page to the form's content, as a tab of the given key; a feature picker page
		/// applies and cancels its changes with the form.
		/// </summary>
		protected void AddDesignerPage(string key, string text, Control page)
		{
			UltraTab tab = new UltraTab(key, text) { TabPage = new UltraTabPageControl() };
			tab.TabPage.Controls.Add(page);
			this.tabMain.Tabs.Add(tab);
			if (page is SmartFeaturePicker)
				this.featurePickers.Add((SmartFeaturePicker)page);
		}

		protected override void PopulateTree()
		{
			base.PopulateTree();
			this.PopulateTreeWithExtendedNodes();
		}

		/// <summary>
		/// Adds the derived form's nodes to the tree, after the base form's.
		/// </summary>
		protected virtual void PopulateTreeWithExtendedNodes()
		{
		}

		protected override void CommitDesignerTransaction(bool createNewTransaction)
		{
			foreach (SmartFeaturePicker picker in this.featurePickers)
				picker.ApplyChanges();
			base.CommitDesignerTransaction(createNewTransaction);
		}

		protected override void CancelDesignerTransaction(bool createNewTransaction)
		{
			foreach (SmartFeaturePicker picker in this.featurePickers)
				picker.CancelChanges();
			base.CancelDesignerTransaction(createNewTransaction);
		}
	}
}
