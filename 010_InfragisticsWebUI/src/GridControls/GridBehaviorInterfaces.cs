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

		/// <summary>
		/// The name of the behavior's column settings, as the designer shows it.
		/// </summary>
		string ItemName { get; }
	}

	/// <summary>
	/// Names the designer of a behavior.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class GridBehaviorDesignerAttribute : Attribute
	{
		private string _designerTypeName;
		private Type _designerType;

		public GridBehaviorDesignerAttribute(string designerTypeName)
		{
			_designerTypeName = designerTypeName;
		}

		public GridBehaviorDesignerAttribute(Type designerType)
		{
			_designerType = designerType;
		}

		public Type DesignerType
		{
			get { return _designerType; }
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
		private System.Xml.XmlWriter _xmlWriter;

		public RenderEventArgs(HtmlTextWriter writer)
		{
			_writer = writer;
		}

		public RenderEventArgs(System.Xml.XmlWriter xmlWriter)
		{
			_xmlWriter = xmlWriter;
		}

		/// <summary>
		/// The writer of the grid's rendering templates, when the event renders into them.
		/// </summary>
		public System.Xml.XmlWriter XmlWriter
		{
			get { return _xmlWriter; }
		}

		public HtmlTextWriter Writer
		{
			get { return _writer; }
		}
	}

	/// <summary>
	/// What a behavior asks of the grid's data source before it is bound.
	/// </summary>
	public class DataSourceEventArgs : EventArgs
	{
		public bool RequireSummary { get; set; }

		public bool RequireSortableCollection { get; set; }
	}

	/// <summary>
	/// Whether a setting is on, off, or decided by the grid.
	/// </summary>
	public enum Mode
	{
		Auto,
		On,
		Off
	}

	/// <summary>
	/// The easing of an animation.
	/// </summary>
	public enum AnimationEquationType
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut,
		Bounce
	}

	/// <summary>
	/// The grid's events that its behaviors handle.
	/// </summary>
	public class GridBehaviorEvents
	{
		public delegate void DataBoundHandler(object sender, EventArgs e);

		public delegate void DataBindingHandler(object sender, EventArgs e);

		public delegate void PreRenderHandler(object sender);

		public delegate void RenderingContentHandler(object sender);

		public delegate void AfterFooterXslRenderHandler(object sender, RenderingXslEventArgs e);

		public delegate void CaptionPostTextRenderedHandler(object sender, RenderingXslEventArgs e);

		public delegate void DataSourceAssigningHandler(object sender, DataSourceEventArgs e);

		public event DataBoundHandler DataBound;

		public event DataBindingHandler DataBinding;

		public event PreRenderHandler PreRender;

		public event RenderingContentHandler RenderingContent;

		public event AfterFooterXslRenderHandler AfterFooterXslRender;

		public event CaptionPostTextRenderedHandler CaptionPostTextRendered;

		public event DataSourceAssigningHandler DataSourceAssigning;

		/// <summary>
		/// Asks the behaviors whether a footer caption may span the next one; true lets it.
		/// </summary>
		internal bool OnGeneratingFooterAttributes(FieldCaption caption, FieldCaption nextCaption)
		{
			return true;
		}

		internal void OnDataBinding(object sender)
		{
			if (this.DataBinding != null)
				this.DataBinding(sender, EventArgs.Empty);
		}

		internal void OnDataBound(object sender)
		{
			if (this.DataBound != null)
				this.DataBound(sender, EventArgs.Empty);
		}

		internal void OnPreRender(object sender)
		{
			if (this.PreRender != null)
				this.PreRender(sender);
		}

		internal void OnRenderingContent(object sender)
		{
			if (this.RenderingContent != null)
				this.RenderingContent(sender);
		}

		internal DataSourceEventArgs OnDataSourceAssigning(object sender)
		{
			DataSourceEventArgs e = new DataSourceEventArgs();
			if (this.DataSourceAssigning != null)
				this.DataSourceAssigning(sender, e);
			return e;
		}

		public delegate void AfterGridRenderHandler(object sender, RenderEventArgs e);

		public delegate void RegisterScriptsHandler(object sender, RegisterScriptsEventArgs e);

		public event AfterGridRenderHandler AfterGridRender;

		public event RegisterScriptsHandler RegisterScripts;

		internal void OnRegisterScripts(object sender, RegisterScriptsEventArgs e)
		{
			if (this.RegisterScripts != null)
				this.RegisterScripts(sender, e);
		}

		internal void OnAfterGridRender(object sender, RenderEventArgs e)
		{
			if (this.AfterGridRender != null)
				this.AfterGridRender(sender, e);
		}
	}
}
