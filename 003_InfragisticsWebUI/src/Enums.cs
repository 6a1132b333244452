namespace Infragistics.Web.UI
{
	/// <summary>
	/// A boolean that may be left unset, so that a default applies.
	/// </summary>
	public enum DefaultableBoolean
	{
		NotSet = 0,
		True = 1,
		False = 2,
		/// <summary>The same as NotSet, as the grid and the CSS builder name it.</summary>
		Default = NotSet,
		None = NotSet
	}

	/// <summary>
	/// Which way a client binding carries a value.
	/// </summary>
	public enum BindingType
	{
		/// <summary>From the data to the client field.</summary>
		OneWay = 0,
		/// <summary>Both ways.</summary>
		TwoWay = 1
	}
}
