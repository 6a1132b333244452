using System;
using System.ComponentModel;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The settings of the indicator that a control shows while an asynchronous request runs.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class AjaxIndicator : ObjectBase
	{
		/// <summary>
		/// Clears every setting.
		/// </summary>
		public void Reset()
		{
			this.ViewState.Clear();
		}
	}
}
