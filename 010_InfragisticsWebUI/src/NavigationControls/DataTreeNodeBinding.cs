using System.ComponentModel;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Names the fields of the records of a data member, or of a depth, that a tree's nodes take
	/// their text, value, link, target, tool tip and image from.
	/// </summary>
	public class DataTreeNodeBinding : DataBinding
	{
		[DefaultValue("")]
		public string TextField { get; set; } = string.Empty;

		/// <summary>
		/// The format of the node text, with the field's value as {0}.
		/// </summary>
		[DefaultValue("")]
		public string TextFormatString { get; set; } = string.Empty;

		/// <summary>
		/// The text of a node whose record gives none.
		/// </summary>
		[DefaultValue("")]
		public string DefaultText { get; set; } = string.Empty;

		[DefaultValue("")]
		public string ValueField { get; set; } = string.Empty;

		/// <summary>
		/// The fields, separated by commas, whose values fill the navigate url format.
		/// </summary>
		[DefaultValue("")]
		public string NavigateUrlFields { get; set; } = string.Empty;

		[DefaultValue("")]
		public string NavigateUrlFormatString { get; set; } = string.Empty;

		[DefaultValue("")]
		public string TargetField { get; set; } = string.Empty;

		[DefaultValue("")]
		public string ToolTipField { get; set; } = string.Empty;

		[DefaultValue("")]
		public string ImageUrlField { get; set; } = string.Empty;
	}
}
