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
	}
}
