// Stand-in for the templated and data list designers of System.Design, which Mono leaves
// unimplemented. Compiled into the library like ControlDesigner.cs, with only the members that
// the designers call.
namespace System.Web.UI.Design
{
	public abstract class TemplatedControlDesigner : ControlDesigner
	{
		/// <summary>
		/// Whether the host's view edits one of the control's templates; this host has no such view.
		/// </summary>
		public bool InTemplateMode
		{
			get { return false; }
		}
	}
}

namespace System.Web.UI.Design.WebControls
{
	public abstract class BaseDataListDesigner : TemplatedControlDesigner
	{
	}
}

namespace System.Web.UI.Design
{
	/// <summary>
	/// A template of a control that the designer edits: the property that holds it on an object.
	/// </summary>
	public class TemplateDefinition
	{
		private readonly ControlDesigner _designer;
		private readonly string _name;

		public TemplateDefinition(ControlDesigner designer, string name, object templatedObject, string templatePropertyName)
		{
			_designer = designer;
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public bool SupportsDataBinding { get; set; }
	}

	public class TemplateGroup
	{
		private readonly string _name;
		private readonly Collections.Generic.List<TemplateDefinition> _templates = new Collections.Generic.List<TemplateDefinition>();

		public TemplateGroup(string groupName)
		{
			_name = groupName;
		}

		public string GroupName
		{
			get { return _name; }
		}

		public TemplateDefinition[] Templates
		{
			get { return _templates.ToArray(); }
		}

		public void AddTemplateDefinition(TemplateDefinition templateDefinition)
		{
			_templates.Add(templateDefinition);
		}
	}

	public class TemplateGroupCollection : Collections.ObjectModel.Collection<TemplateGroup>
	{
		public void AddRange(TemplateGroupCollection groups)
		{
			foreach (TemplateGroup group in groups)
				this.Add(group);
		}
	}

	public class TemplateModeChangedEventArgs : EventArgs
	{
		private readonly TemplateGroup _group;

		public TemplateModeChangedEventArgs(TemplateGroup newTemplateGroup)
		{
			_group = newTemplateGroup;
		}

		public TemplateGroup NewTemplateGroup
		{
			get { return _group; }
		}
	}
}
