using System;
using System.Windows.Forms;
using Infragistics.WebUI.UltraWebDock;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// This editor is for collections of custom objects with multiple properties to edit.
	/// We also need to know which of the custom object properties represents the
	/// text displayed in the tree on the left.
	/// </summary>
	public partial class MultiItemCollectionEditor : ItemCollectionEditor
	{
		/// <summary>
		/// Each constructor calls this class's InitializeComponent, which adds comboBox1 on top of
		/// the base layout.
		/// </summary>
		public MultiItemCollectionEditor()
        {
            InitializeComponent();
        }

		public MultiItemCollectionEditor( IProvideCollectionInfo infoProvider )
            : base(infoProvider)
		{
			InitializeComponent();
		}

		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad( e );
		}
	}
}
