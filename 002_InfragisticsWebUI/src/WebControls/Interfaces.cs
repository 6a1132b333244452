using System;

namespace Infragistics.WebUI.WebControls
{
	/// <summary>
	/// Which HTML a control renders: chosen from the browser (Auto), rich (UpLevel) or plain
	/// (DownLevel).
	/// </summary>
	public enum BrowserTarget
	{
		Auto,
		UpLevel,
		DownLevel,
		/// <summary>Chosen from the browser, as Auto.</summary>
		Automatic = Auto,
		/// <summary>Chosen from the browser on the client side, as Auto.</summary>
		ClientSide = Auto,
		/// <summary>Chosen for the frame the control is in, as Auto.</summary>
		ThisFrame = Auto
	}

	/// <summary>
	/// A control that resolves the URLs of its images against its image directory.
	/// </summary>
	public interface IProvideImageDirectoryResolution
	{
		string ImageDirectory { get; }
		string ImageDirectoryResolved { get; }
		string ResolveImageUrl(string url);
		string ResolveImageResourceUrl(string path);
		string ResolveImageResourceUrl(Type type, string path);
	}

	/// <summary>
	/// A templated control whose content region the designer edits in place.
	/// </summary>
	public interface ISupportEnhancedTemplates
	{
		string EditableContentID { get; }
	}
}
