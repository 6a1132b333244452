using System;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// The grid's resource strings, from the framework's resources.
	/// </summary>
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
