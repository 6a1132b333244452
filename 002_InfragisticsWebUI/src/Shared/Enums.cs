namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// A boolean setting that can also defer to a setting further up (NotSet, also named Default).
	/// </summary>
	public enum DefaultableBoolean
	{
		NotSet = -1,
		False = 0,
		True = 1,
		Default = NotSet
	}

	/// <summary>
	/// The mouse cursors a style can name; NotSet leaves the cursor to the browser.
	/// </summary>
	public enum Cursors
	{
		NotSet,
		Default,
		Auto,
		Crosshair,
		Hand,
		Pointer,
		Move,
		Text,
		Help,
		WaitCursor,
		NResize,
		SResize,
		EResize,
		WResize,
		NEResize,
		NWResize,
		SEResize,
		SWResize
	}

	/// <summary>
	/// Where a value changed by a postback stands in raising its change event.
	/// </summary>
	public enum PostChange
	{
		None,
		Prepared,
		On,
		Off
	}
}
