using System;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Names, on a design assembly, a control type and the designer that the assembly provides for it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class UIDesignerAttribute : Attribute
	{
		public UIDesignerAttribute(Type controlType, Type designerType)
		{
			this.ControlType = controlType;
			this.DesignerType = designerType;
		}

		public Type ControlType { get; private set; }

		public Type DesignerType { get; private set; }
	}
}
