namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The easing of an animation.
	/// </summary>
	public enum AnimationEquationTypes
	{
		None = 0,
		Linear = 1,
		EaseIn = 2,
		EaseOut = 3,
		EaseInOut = 4
	}

	/// <summary>
	/// The settings of a slide and fade animation of a control; the control makes it with its run
	/// bot and the name of its property.
	/// </summary>
	public class SlideFadeAnimation : ObjectBase
	{
		public SlideFadeAnimation(RunBot runBot, string name)
		{
		}

		/// <summary>
		/// Clears every setting, so the defaults apply.
		/// </summary>
		public void Reset()
		{
			this.ViewState.Clear();
		}

		/// <summary>
		/// The settings as the client reads them: the values set, by key, joined with commas.
		/// </summary>
		public string SaveToClient()
		{
			System.Collections.Generic.List<string> keys = new System.Collections.Generic.List<string>();
			foreach (string key in this.ViewState.Keys)
				keys.Add(key);
			keys.Sort(System.StringComparer.Ordinal);
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (string key in keys)
				sb.Append(sb.Length == 0 ? "" : ",").Append(key).Append(':').Append(System.Convert.ToString(this.ViewState[key], System.Globalization.CultureInfo.InvariantCulture));
			return sb.ToString();
		}
	}
}
