using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The settings by which a script manager loads the scripts from a content delivery network.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class InfragisticsCDN : ObjectBase
	{
	}
}
