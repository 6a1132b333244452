using System;
using System.Collections;
using System.Windows.Forms;
using System.Web.UI;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Adds a data view to the hierarchical data source: the user picks a data source control of
	/// the page and one of its views, and OK adds the view under a generated id.
	/// </summary>
	public class AddDataViewEditor : DesignerUserControlBase
	{
		private HierarchicalDataSourceDesigner _designer;
		private ComboBox cbDataSource = new ComboBox();
		private ComboBox cbDataView = new ComboBox();

		public AddDataViewEditor(HierarchicalDataSourceDesigner designer)
		{
			_designer = designer;
			cbDataSource.DropDownStyle = ComboBoxStyle.DropDownList;
			cbDataView.DropDownStyle = ComboBoxStyle.DropDownList;
			cbDataSource.Dock = cbDataView.Dock = DockStyle.Top;
			Controls.Add(cbDataView);
			Controls.Add(cbDataSource);

			// The data source controls of the page, other than hierarchical ones.
			foreach (System.ComponentModel.IComponent component in _designer.Component.Site.Container.Components)
				if (component is IDataSource && !(component is IHierarchicalDataSource))
					cbDataSource.Items.Add(((System.Web.UI.Control)component).ID);
			cbDataSource.SelectedIndexChanged += delegate { LoadDataViews(); };
			if (cbDataSource.Items.Count > 0)
				cbDataSource.SelectedIndex = 0;
		}

		/// <summary>
		/// The dialog's OK button applies the changes through ApplyChanges: nothing more to hook up.
		/// </summary>
		public void InitializeEvents()
		{
		}

		private void LoadDataViews()
		{
			cbDataView.Items.Clear();
			IDataSource source = (IDataSource)_designer.Component.Site.Container.Components[(string)cbDataSource.SelectedItem];
			foreach (string name in source.GetViewNames())
				cbDataView.Items.Add(name);
			if (cbDataView.Items.Count > 0)
				cbDataView.SelectedIndex = 0;
		}

		public override bool IsFormValid()
		{
			return cbDataSource.SelectedItem != null;
		}

		public override void ApplyChanges()
		{
			if (IsFormValid())
				_designer.AddDataView((string)cbDataSource.SelectedItem, (string)cbDataView.SelectedItem ?? string.Empty);
		}
	}
}
