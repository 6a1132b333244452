/*
 * Picks a file through OpenFileDialog and stores its path relative to the active document's
 * folder. getActiveDocumentPath looks up a host application service by CLSID through the provider
 * and reads ActiveDocument.Path by reflection, giving an empty string when any step yields
 * nothing. EditValue takes the dialog's title, extension and filter from a FileEditorTypeAttribute
 * or from resource strings, then opens the dialog at that base folder. A file inside the base
 * folder becomes a "./" path with forward slashes. A file outside it can be copied into the base
 * folder or kept as an absolute path, and the process's current directory is restored afterwards.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms.Design;


namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Summary description for FilePathUIEditor.
	/// </summary>
	/// 
	public sealed class FilePathUIEditor : UITypeEditor
	{
		
		private IWindowsFormsEditorService edSvc  = null;

		/// <summary>
		/// Static, so a form passed to setDesignerForm is shared by every instance.
		/// </summary>
		private static Form parentForm;

		internal static void setDesignerForm(Form _parentForm)
		{
			parentForm = _parentForm;
		}
		
		public FilePathUIEditor()
		{
			
		}

		/// <summary>
		/// Returns the Path property as a string via "as", so a non-string result gives null;
		/// callers treat null and empty alike.
		/// </summary>
		private string getActiveDocumentPath(IServiceProvider provider)
		{
			Guid svcApplicationID = new Guid("04a72314-32e9-48e2-9b87-a63603454f3e");
			Type typeApplication = Type.GetTypeFromCLSID  (svcApplicationID, false);
			if (typeApplication != null)
			{
				object svcApplication = provider.GetService(typeApplication);
				if (svcApplication != null)
				{
					object objDocument = typeApplication.InvokeMember("ActiveDocument" , 
						BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public, null, svcApplication, null);
					if (objDocument != null)
					{
						object objPath = objDocument.GetType().InvokeMember("Path" , BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public, null, objDocument, null);
						return objPath as string;
					}

				}
			}
			return string.Empty;
		}

		[ComVisibleAttribute(false)]
		public override Object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value)
		{
			// Without a context instance or provider, the incoming value is returned unchanged.
			if( context != null && context.Instance != null && provider != null) 
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				string activeDocumentPath = this.getActiveDocumentPath(provider);
				// Saved so it can be restored at the end, since the file dialog may change the
				// current directory.
				string currentDir = Directory.GetCurrentDirectory();
				if (edSvc != null) 
				{

					OpenFileDialog dlg=new OpenFileDialog();
					// Properties without the attribute get the resource-string title, extension
					// and filter.
					FileEditorTypeAttribute att = (FileEditorTypeAttribute)context.PropertyDescriptor.Attributes[typeof(FileEditorTypeAttribute)];
					if(att != null)
					{
						dlg.Title = att.DialogTitle;
						dlg.DefaultExt = att.DefaultFileExt;
						dlg.Filter = att.FileFilter;
					}
					else
					{
						dlg.Title = WebUI.Shared.DesignerProxy.SR.GetString("FilePathEditor_Title_Img");
						dlg.DefaultExt = WebUI.Shared.DesignerProxy.SR.GetString("FilePathEditor_Ext_Img");
						dlg.Filter =  WebUI.Shared.DesignerProxy.SR.GetString("FilePathEditor_Filter_Img");
					}
					// A null or empty result from getActiveDocumentPath falls back to the current directory,
					// ended with a separator as the document path is.
					string baseDir = (activeDocumentPath == null || activeDocumentPath.Length == 0) ? Directory.GetCurrentDirectory() + "\\" : activeDocumentPath;
					string initialDir = baseDir;
					dlg.InitialDirectory = initialDir;
					if (dlg.ShowDialog() == DialogResult.OK) 
					{
						// The trailing separator matches baseDir's ending, so the prefix test and
						// Substring below line up.
						string dir = Path.GetDirectoryName(dlg.FileName) + "\\";
						string s = null;
						// Case-insensitive prefix test. Example: with baseDir C:\site\ and file
						// C:\site\img\a.gif, dir is C:\site\img\, the remainder is img\, and the
						// value becomes ./img/a.gif; a file directly in C:\site\ gives ./a.gif.
						if(dir.ToLower(CultureInfo.InvariantCulture).StartsWith(baseDir.ToLower(CultureInfo.InvariantCulture)))
						{
							string fileName = Path.GetFileName(dlg.FileName);
							s = dir.Substring(baseDir.Length);
							if(s.Length == 0)
							{
								s = "./" + fileName;
							}
							else
							{
								s = "./" + s + fileName;
							}
							s = s.Replace("\\","/");
							value = s;
						}
						else
						{
							// Choosing No stores the picked file's absolute path unchanged.
							DialogResult res = MessageBox.Show(WebUI.Shared.DesignerProxy.SR.GetString("FilePathEditor_CopyMessage"), WebUI.Shared.DesignerProxy.SR.GetString("FilePathEditor_Title"), MessageBoxButtons.YesNo);
							if(res == DialogResult.Yes)
							{
								string path = baseDir;
								path += Path.DirectorySeparatorChar;
								path += Path.GetFileName(dlg.FileName);
								// Declining the overwrite keeps the existing file and stores the
								// absolute path of the picked file instead.
								if(File.Exists(path))
								{
									res = MessageBox.Show(WebUI.Shared.DesignerProxy.SR.GetString("FilePathEditor_FileOverwrite"), dlg.Title, MessageBoxButtons.YesNo);
									if(res == DialogResult.No)
									{
										s = dlg.FileName;
										s.Replace("\\","/");
										value =  s;
										return value;
										
									}
								}
								


								// Will override the existing file if the file already exist!
								File.Copy(dlg.FileName , path , true);
								s = dlg.FileName;
								
								// The stored value points at the copy in the base folder, such as
								// ./a.gif.
								value = "./" + Path.GetFileName(s);
							}
							else
							{
								value = dlg.FileName;
							}
						}
						
					}
					// Runs whether or not the dialog returned OK.
					Directory.SetCurrentDirectory(currentDir);
				}
			}

			return value;
		}

		[ComVisibleAttribute(false)]
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal style makes the grid show an ellipsis button that opens the file dialog;
			// without an instance the base style applies.
			if( context != null && context.Instance != null) 
				return UITypeEditorEditStyle.Modal;
			return base.GetEditStyle(context);   
		}

		[ComVisibleAttribute(false)]
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			// The grid draws no preview beside the value.
			return false;
		}
	}
}
