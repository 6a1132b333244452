using System.Linq;
using System.Windows.Forms;
using Infragistics.Web.UI.Design;
using Infragistics.Web.UI.ListControls;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The list controls' designers, run through the design host as Visual Studio runs them.
	/// </summary>
	public class FrameworkDesignListTests
	{
		[Fact]
		public void EmptyImageViewerShowsItsPlaceholder()
		{
			using (var host = new DesignHost.DesignHost())
			{
				WebImageViewer viewer = host.Add<WebImageViewer>("WebImageViewer1");

				string html = host.Designer(viewer).GetDesignTimeHtml();

				// With no items the designer still renders the viewer's div.
				Assert.StartsWith("<div id=\"WebImageViewer1\"", html);
			}
		}

		[Fact]
		public void ImageViewerDesignerAddsAnImageThroughItsItemEditorAndShowsIt()
		{
			DesignHost.DesignHost.EnsureDisplay();
			using (var host = new DesignHost.DesignHost())
			{
				WebImageViewer viewer = host.Add<WebImageViewer>("WebImageViewer1");
				Assert.IsType<ImageViewerDesigner>(host.Designer(viewer));
				host.ShowDialog = form =>
				{
					form.Shown += delegate
					{
						// The item editor is the first control inside ContentPanel; its add button
						// is found there, Ok on the form.
						Control editor = form.Controls.Find("ContentPanel", true)[0].Controls[0];
						((Button)editor.Controls.Find("AddRoot", true)[0]).PerformClick();
						((Button)form.Controls.Find("Ok", true)[0]).PerformClick();
					};
					return form.ShowDialog();
				};
				host.Invoke(viewer, "OnEditItemsClick");

				Assert.IsType<ImageItem>(Assert.Single(viewer.Items.Cast<object>()));
				string html = host.Designer(viewer).GetDesignTimeHtml();
				Assert.Contains("id=\"WebImageViewer1\"", html);
				// Splitting on "<img" and skipping the piece before the first leaves one piece per
				// tag, so exactly one image.
				Assert.Single(html.Split(new[] { "<img" }, System.StringSplitOptions.None).Skip(1));
			}
		}
	}
}
