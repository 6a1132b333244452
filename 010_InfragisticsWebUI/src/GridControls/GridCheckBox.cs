using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The grid's resource strings, from the framework's resources.
	/// </summary>
	/// <summary>
	/// The grid's regions, by the index of their style role.
	/// </summary>
	public enum RegionTypes
	{
		Table = 0,
		HeaderRow = 1,
		HeaderCell = 2,
		FooterArea = 3,
		FooterCell = 4,
		Item = 5,
		AltItem = 6,
		ColGroupMergeCell = 7,
		RowGroupMergeCell = 8,
		ColumnGroupingHeaderCell = 9
	}

	/// <summary>
	/// The roles of a sorting behavior's images and header, by index.
	/// </summary>
	public static class ImageRenderingStyle
	{
		public const int Asc = 0;
		public const int Desc = 1;
		public const int Header = 2;
	}

	internal static class SR
	{
		public static string GetString(string name, params object[] args)
		{
			return Infragistics.Web.UI.SR.GetString(name, args);
		}
	}

	/// <summary>
	/// A field whose cells show a check box.
	/// </summary>
	public interface ICheckBoxField
	{
		CheckBoxState CalculateState(object value);

		string CalculateImageUrl(CheckBoxState state);

		string CellText { get; }

		string ToolTipChecked { get; }

		string ToolTipUnchecked { get; }

		string ToolTipPartial { get; }
	}

	/// <summary>
	/// The check box that the grid draws as an image for each of its states.
	/// </summary>
	public class GridCheckBox
	{
		private RunBot _runBot;

		public GridCheckBox(RunBot runBot)
		{
			_runBot = runBot;
		}

		/// <summary>
		/// The url of the image of the state, under the grid's images folder.
		/// </summary>
		public string GetRenderImageUrl(CheckBoxState state)
		{
			string name = state == CheckBoxState.Checked ? "ig_checkbox_on.gif" : state == CheckBoxState.Unchecked ? "ig_checkbox_off.gif" : "ig_checkbox_partial.gif";
			return "~/ig_res/Default/images/" + name;
		}
	}
}
