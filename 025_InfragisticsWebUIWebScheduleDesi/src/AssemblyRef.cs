/*
 * Hides the assembly from COM and registers DayOrientedScheduleViewDesigner as the UI designer for
 * DayOrientedScheduleView. AssemblyRef holds, as constants, the names the designer uses to find
 * its string resources and embedded images.
 */
using System;
using System.Runtime.InteropServices;

using Infragistics.WebUI.WebSchedule;

[assembly: ComVisible(false)]

//
// Assemblies this designer provides design for.
//
[assembly:Infragistics.WebUI.Design.UIDesigner(typeof(DayOrientedScheduleView), typeof(Infragistics.WebUI.WebSchedule.Design.DayOrientedScheduleViewDesigner))]

namespace Infragistics.WebUI.WebSchedule.Design
{
	/// <summary>
	/// This class holds the assembly and resource names used by the designer.
	/// </summary>
	internal class AssemblyRef
	{
		public const string AssemblyFileName = "Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		/// <summary>
		/// SR's constructor uses this same literal rather than the constant, so the two must be
		/// changed together.
		/// </summary>
		public const string BaseResourceName = "Infragistics.WebUI.WebSchedule.Design.Strings";
		/// <summary>
		/// The image names below are this prefix plus a file name, so the trailing dot is required:
		/// ResImage becomes "Infragistics.WebUI.WebSchedule.Design.Images.wsInfo.jpg".
		/// </summary>
		private const string ResImageDirectory = "Infragistics.WebUI.WebSchedule.Design.Images.";

		internal const string ResImage = ResImageDirectory + "wsInfo.jpg";

		internal const string ResBackImage = ResImageDirectory + "formElementBG.jpg";

		internal const string ResBackRightImage = ResImageDirectory + "formElementBGRight.jpg";
	

		public AssemblyRef()
		{

		}
	}
}
