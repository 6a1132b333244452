/*
 * Holds constant names of the localized string resource base and of the embedded images used when
 * the designer renders a component. Each image name joins one shared folder prefix with a file
 * name. SR builds its ResourceManager from BaseResourceName.
 */
using System.Resources;

namespace Infragistics.WebUI.WebScheduleDataProvider.Design
{
	using System;
	using System.Resources;
    using Infragistics.Shared;


    #region AssemblyRef Class

	internal class AssemblyRef
	{
		public const string AssemblyFileName = "Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";

		public const string BaseResourceName = "Infragistics.WebUI.WebScheduleDataProvider.Design.Strings";
		/// <summary>
		/// The prefix ends with a dot, so appending a file name gives a full manifest resource name
		/// such as the prefix followed by dataSource_SQL.jpg.
		/// </summary>
		private const string ResImageDirectory = "Infragistics.WebUI.WebScheduleDataProvider.Design.Images.";	

		internal const string ResImage		= ResImageDirectory + "dataSource_OLEDB.jpg";
		internal const string ResImageSQL	= ResImageDirectory + "dataSource_SQL.jpg";
		internal const string ResImageGeneric	= ResImageDirectory + "dataSource_GENERIC.jpg";
		internal const string ResBackImage		= ResImageDirectory + "formElementBG.jpg";
		internal const string ResBackRightImage	= ResImageDirectory + "formElementBGRight.jpg";

		public AssemblyRef()
		{
		}

	}

	#endregion AssemblyRef Class

}
