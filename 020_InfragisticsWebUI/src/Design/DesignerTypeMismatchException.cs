using System;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// A designer was given a control of another version of its control type.
	/// </summary>
	public class DesignerTypeMismatchException : Exception
	{
		public DesignerTypeMismatchException()
			: base("The control's type does not match the type of its designer: the control and the designer come from different versions.")
		{
		}
	}
}
