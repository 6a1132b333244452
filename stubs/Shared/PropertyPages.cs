// Stand-in for the maker's Windows Forms shared library (Infragistics.Shared): the property grid
// of its property pages, and a page that edits an object's properties in it.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Shared
{
	public class UltraPropPagePropertyGrid : PropertyGrid, IServiceProvider
	{
		/// <summary>The services of the grid's site.</summary>
		object IServiceProvider.GetService(Type serviceType) { return GetService(serviceType); }

		/// <summary>Shows the component's properties.</summary>
		public void Initialize(IComponent component) { SelectedObject = component; }
	}

	/// <summary>A page with a property grid over one object; a changed value raises StateDirtied.</summary>
	public class UltraObjectPropertiesPage : UserControl
	{
		private readonly UltraPropPagePropertyGrid grid = new UltraPropPagePropertyGrid();

		public event EventHandler StateDirtied;

		public UltraObjectPropertiesPage(object target)
		{
			grid.Dock = DockStyle.Fill;
			grid.SelectedObject = target;
			grid.PropertyValueChanged += delegate { if (StateDirtied != null) StateDirtied(this, EventArgs.Empty); };
			Controls.Add(grid);
		}

		public bool PropertyGridHelpVisible { get { return grid.HelpVisible; } set { grid.HelpVisible = value; } }
	}
}
