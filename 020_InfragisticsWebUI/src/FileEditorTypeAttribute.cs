using System;

namespace Infragistics.WebUI
{
	/// <summary>
	/// The kinds of file a file path property takes.
	/// </summary>
	public enum FileTypes
	{
		WebImageFiles
	}

	/// <summary>
	/// Gives the file dialog of a file path property its title, default extension and filter.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class FileEditorTypeAttribute : Attribute
	{
		private readonly FileTypes fileType;

		public FileEditorTypeAttribute(FileTypes fileType)
		{
			this.fileType = fileType;
		}

		public FileTypes FileType { get { return fileType; } }
		public string DialogTitle { get { return "Select Image File"; } }
		public string DefaultFileExt { get { return "gif"; } }
		public string FileFilter { get { return "Image Files (*.gif;*.jpg;*.jpeg;*.png;*.bmp)|*.gif;*.jpg;*.jpeg;*.png;*.bmp|All Files (*.*)|*.*"; } }
	}
}
