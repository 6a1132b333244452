using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.ListControls;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Hands out the control that edits the cells of the columns that name the provider; the
	/// editor is the provider's child control, so it renders and posts back with the grid.
	/// </summary>
	public abstract class EditorProvider : Control
	{
		private Control _editor;

		/// <summary>
		/// The editor control, made on first use.
		/// </summary>
		public Control GetEditor()
		{
			if (_editor == null)
			{
				_editor = this.CreateEditor();
				_editor.ID = "editor";
				this.Controls.Add(_editor);
			}
			return _editor;
		}

		protected abstract Control CreateEditor();
	}

	/// <summary>
	/// An editor provider whose editor is a <see cref="WebDropDown"/>.
	/// </summary>
	[ToolboxItem(false)]
	public class DropDownProvider : EditorProvider
	{
		public WebDropDown EditorControl
		{
			get { return (WebDropDown)this.GetEditor(); }
		}

		protected override Control CreateEditor()
		{
			return new WebDropDown();
		}
	}

	/// <summary>
	/// The grid's editor providers, found by ID.
	/// </summary>
	public class EditorProviderCollection : List<EditorProvider>
	{
		public EditorProvider this[string id]
		{
			get { return this.Find(delegate(EditorProvider p) { return p.ID == id; }); }
		}
	}
}
