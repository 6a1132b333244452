using System;
using System.Windows.Forms;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Picks a folder by its path, starting at InitialDirectory; OK gives it as FilePath.
	/// </summary>
	public class FolderBrowserDialog : Form
	{
		private readonly TextBox path = new TextBox();

		public FolderBrowserDialog()
		{
			Text = "Presets Folder";
			Infragistics.Design.CssLinkDialog.Layout(this, new Control[] { path }, DialogResult.OK, DialogResult.Cancel);
		}

		public string InitialDirectory { get { return path.Text; } set { path.Text = value; } }
		public string FilePath { get { return path.Text; } }
	}
}
