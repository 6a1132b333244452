using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// An image URL with its alternate text, kept in view state, whose owner resolves it against
	/// an image directory.
	/// </summary>
	public class SimpleImage : Image
	{
		public SimpleImage(IProvideImageDirectoryResolution resolver) : base(resolver, false)
		{
		}

		/// <summary>
		/// Whether anything was set on the image.
		/// </summary>
		public bool ShouldSerialize()
		{
			return this.IsDirty();
		}
	}
}
