/*
 * Modal designer dialogs that share one layout: a body control fills the form above a
 * right-aligned OK and Cancel strip. Each subclass creates its body control before the base
 * constructor runs and keeps it to read the result after ShowDialog returns. The list form instead
 * writes its text back into the collection it was given.
 */
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// A small dialog of the property builder: one control above OK and Cancel.
	/// </summary>
	public class PropertyBuilderDialog : Form
	{
		internal PropertyBuilderDialog(string caption, Control body)
		{
			Text = caption;
			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			FlowLayoutPanel buttons = new FlowLayoutPanel();
			buttons.Dock = DockStyle.Bottom;
			buttons.Height = 32;
			buttons.FlowDirection = FlowDirection.RightToLeft;
			// With right-to-left flow the first control added sits rightmost, so Cancel ends up to
			// the right of OK.
			buttons.Controls.Add(cancel);
			buttons.Controls.Add(ok);
			body.Dock = DockStyle.Fill;
			// Docking lays out the last-added control first, so the button strip takes the bottom
			// before the body fills what is left.
			Controls.Add(body);
			Controls.Add(buttons);
			AcceptButton = ok;
			CancelButton = cancel;
		}
	}

	/// <summary>
	/// Edits a list of the editor, one entry a line; a NameValueCollection as "key=value" lines.
	/// </summary>
	public class FontListForm : PropertyBuilderDialog
	{
		private TextBox lines;
		private ICollection list;

		public FontListForm(ICollection list) : this(list, new TextBox()) { }

		/// <summary>
		/// The public constructor creates the TextBox so it can be handed to the base dialog as its
		/// body and also kept here for reading.
		/// </summary>
		private FontListForm(ICollection list, TextBox lines) : base("List", lines)
		{
			this.list = list;
			this.lines = lines;
			lines.Multiline = true;
			NameValueCollection pairs = list as NameValueCollection;
			// Enumerating a NameValueCollection yields its keys, so each key is shown as
			// "key=value"; a key with several values shows them joined by commas.
			foreach (object item in list)
				lines.AppendText((pairs != null ? item + "=" + pairs[(string)item] : item) + "\r\n");
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// The collection is replaced only on OK, and it is cleared first, so the lines left in
			// the box become its whole new content.
			if (DialogResult != DialogResult.OK)
				return;
			NameValueCollection pairs = list as NameValueCollection;
			if (pairs != null)
				pairs.Clear();
			else
				((IList)list).Clear();
			foreach (string line in lines.Lines)
			{
				// For "Arial=12" i is 5, giving key "Arial" and value "12". For pairs, a line with
				// no '=' or starting with '=' is dropped; a plain list keeps every non-empty line
				// whole.
				int i = line.IndexOf('=');
				if (pairs != null && i > 0)
					pairs.Add(line.Substring(0, i), line.Substring(i + 1));
				else if (pairs == null && line.Length > 0)
					((IList)list).Add(line);
			}
		}
	}

	/// <summary>
	/// Picks a file of the given types in a folder.
	/// </summary>
	public class FileListForm : PropertyBuilderDialog
	{
		private ListBox files;

		public FileListForm(string directory, bool images, string[] fileTypes) : this(new ListBox(), directory, fileTypes) { }

		private FileListForm(ListBox files, string directory, string[] fileTypes) : base(directory, files)
		{
			this.files = files;
			// A missing folder leaves the list empty. Each type becomes a pattern such as "*.gif",
			// and only the file names, without their folder, are listed.
			if (Directory.Exists(directory))
				foreach (string type in fileTypes)
					foreach (string file in Directory.GetFiles(directory, "*." + type))
						files.Items.Add(Path.GetFileName(file));
		}

		/// <summary>
		/// Null when nothing is selected.
		/// </summary>
		public string SelectedFile { get { return files.SelectedItem as string; } }
	}

	/// <summary>
	/// Asks for a folder.
	/// </summary>
	public class SelectDirectoryForm : PropertyBuilderDialog
	{
		private TextBox directory;

		public SelectDirectoryForm(string directory, bool virtualPath) : this(new TextBox()) { this.directory.Text = directory; }

		private SelectDirectoryForm(TextBox directory) : base("Folder", directory)
		{
			this.directory = directory;
		}

		/// <summary>
		/// The text as typed, with no check that the folder exists.
		/// </summary>
		public string SelectedDirectory { get { return directory.Text; } }
	}
}
