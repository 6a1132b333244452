using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A behavior whose settings a band's child bands may take over.
	/// </summary>
	public interface IInheritableBehavior
	{
		bool EnableInheritance { get; set; }

		void CopyBandEvents(IBand band);
	}

	/// <summary>
	/// Marks a behavior that a hierarchical grid's bands may hold.
	/// </summary>
	public interface IHierarchicalBehavior
	{
	}

	/// <summary>
	/// A behavior that instantiates a template into the grid.
	/// </summary>
	public interface ITemplateBehavior
	{
		ITemplate Template { get; set; }

		TemplateContainer TemplateContainer { get; }

		string[] GetTemplateNames();

		void InstantiateTemplates();
	}

	/// <summary>
	/// A behavior that keeps information by column, dropped when the columns change.
	/// </summary>
	public interface IClearBehaviorColumnInfo
	{
		void ClearBehaviorColumnInfo();
	}

	/// <summary>
	/// A behavior with settings for each column.
	/// </summary>
	public interface IColumnSettings
	{
		ColumnSettingCollection ColumnSettings { get; }
	}

	/// <summary>
	/// Names the designer of a behavior.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class GridBehaviorDesignerAttribute : Attribute
	{
		private string _designerTypeName;

		public GridBehaviorDesignerAttribute(string designerTypeName)
		{
			_designerTypeName = designerTypeName;
		}

		public string DesignerTypeName
		{
			get { return _designerTypeName; }
		}
	}

	/// <summary>
	/// The writer that a grid renders with, handed to the behaviors that render after it.
	/// </summary>
	public class RenderEventArgs : EventArgs
	{
		private HtmlTextWriter _writer;

		public RenderEventArgs(HtmlTextWriter writer)
		{
			_writer = writer;
		}

		public HtmlTextWriter Writer
		{
			get { return _writer; }
		}
	}

	/// <summary>
	/// The grid's events that its behaviors handle.
	/// </summary>
	public class GridBehaviorEvents
	{
		public delegate void AfterGridRenderHandler(object sender, RenderEventArgs e);

		public event AfterGridRenderHandler AfterGridRender;

		internal void OnAfterGridRender(object sender, RenderEventArgs e)
		{
			if (this.AfterGridRender != null)
				this.AfterGridRender(sender, e);
		}
	}
}
