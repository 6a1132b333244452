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
	public abstract class EditorProviderBase : Control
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
	public class DropDownProvider : EditorProviderBase
	{
		protected override Control CreateEditor()
		{
			return new WebDropDown();
		}
	}

	/// <summary>
	/// The grid's editor providers, found by ID.
	/// </summary>
	[Infragistics.Web.UI.Framework.ElementType(typeof(EditorProviderBase))]
	public class EditorProviderCollection : System.Collections.CollectionBase
	{
		/// <summary>
		/// The grid whose cells the providers edit.
		/// </summary>
		[Browsable(false)]
		public Control Grid { get; set; }

		public EditorProviderBase this[int index]
		{
			get { return (EditorProviderBase)this.List[index]; }
		}

		public EditorProviderBase this[string id]
		{
			get
			{
				foreach (EditorProviderBase provider in this.List)
					if (provider.ID == id)
						return provider;
				return null;
			}
		}

		public void Add(EditorProviderBase provider)
		{
			this.List.Add(provider);
		}
	}
}
