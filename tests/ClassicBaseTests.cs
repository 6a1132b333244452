/*
 * Tests the web control base without a request. They render a WebImageButton straight to a string
 * for up-level and down-level browsers, and save a button's properties as a preset text then load
 * them into a fresh button. They also build CSS from a Style through CssBuilder and look up style
 * sets in the style info catalog.
 */
using System;
using System.Drawing;
using System.IO;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.AppStyling;
using Infragistics.WebUI.Util.Serialization;
using Infragistics.WebUI.WebControls;
using Infragistics.WebUI.WebControls.Buttons;
using Xunit;

using Style = Infragistics.WebUI.Shared.Style;

namespace Tests
{
	public class ClassicBaseButtonTests
	{
		/// <summary>
		/// Renders outside any page or request, so only the control's own markup is checked.
		/// </summary>
		private static string Render(Control control)
		{
			StringWriter sw = new StringWriter();
			control.RenderControl(new HtmlTextWriter(sw));
			return sw.ToString();
		}

		/// <summary>
		/// Shared button setup: the text holds '&amp;' so the tests can check HTML encoding, and
		/// the red back colour and left alignment must show in the markup.
		/// </summary>
		private static WebImageButton Button(BrowserTarget target)
		{
			WebImageButton button = new WebImageButton();
			button.ID = "b1";
			button.Text = "Go & see";
			button.BrowserTarget = target;
			button.Appearance.Style.BackColor = Color.Red;
			button.Alignments.HorizontalAll = HorizontalAlign.Left;
			return button;
		}

		[Fact]
		public void RendersUpLevelAndDownLevelWithAppearanceAndAlignment()
		{
			string up = Render(Button(BrowserTarget.UpLevel));
			Assert.Contains("id=\"b1__1\"", up);
			Assert.Contains("background-color:Red;", up);
			Assert.Contains("align=\"Left\"", up);
			Assert.Contains(">Go &amp; see</span>", up);

			// Down-level rendering is expected to be a plain submit input with id and name b1, the
			// style inline and the encoded text as its value.
			string down = Render(Button(BrowserTarget.DownLevel));
			Assert.Contains("<input id=\"b1\" type=\"submit\" style=\"background-color:Red;", down);
			Assert.Contains("name=\"b1\" value=\"Go &amp; see\"", down);
		}

		[Fact]
		public void DisabledButtonDrawsDisabledInput()
		{
			WebImageButton button = Button(BrowserTarget.DownLevel);
			button.Enabled = false;
			Assert.Contains("disabled=\"true\"", Render(button));
		}
	}

	public class ClassicBaseSerializerTests
	{
		[Fact]
		public void SavesPropertiesAndReadsThemBack()
		{
			WebImageButton source = new WebImageButton();
			source.Text = "Saved";
			source.AutoSubmit = false;
			source.Appearance.Style.BackColor = Color.Blue;
			StringWriter sw = new StringWriter();
			// Writes every property kind to the string, which LoadPreset then reads back into a
			// new button.
			Serializer.SavePreset(source, sw, "n", "d", Infragistics.WebUI.PresetType.All, false);

			WebImageButton target = new WebImageButton();
			Serializer.LoadPreset(target, new StringReader(sw.ToString()), true);
			Assert.Equal("Saved", target.Text);
			Assert.False(target.AutoSubmit);
			Assert.Equal(Color.Blue, target.Appearance.Style.BackColor);
		}
	}

	public class ClassicBaseCssTests
	{
		[Fact]
		public void BuildsTheCssOfAStyle()
		{
			WebImageButton control = new WebImageButton();
			control.ID = "c1";
			Style style = new Style();
			style.BackColor = Color.Red;
			style.BorderDetails.WidthTop = Unit.Pixel(2);
			style.BorderDetails.StyleTop = BorderStyle.Solid;
			style.BorderDetails.ColorTop = Color.Black;
			CssBuilder builder = new CssBuilder();
			// AddStyle gives a non-empty style a generated class name beginning with "ig_", and
			// AppendStyles writes a rule for that class.
			builder.AddStyle(control, style, 1);
			Assert.StartsWith("ig_", style.internalClass);
			string css = builder.AppendStyles().ToString();
			Assert.Contains("." + style.internalClass, css);
			Assert.Contains("background-color:Red", css);
			Assert.Contains("border-top", css);
		}

		[Fact]
		public void EmptyStyleAddsNoRule()
		{
			CssBuilder builder = new CssBuilder();
			Style style = new Style();
			builder.AddStyle(new WebImageButton(), style, 1);
			Assert.Equal(string.Empty, style.internalClass);
			// An empty style is given no class. The same call with 1001 as the last argument
			// throws ArgumentException, so that argument has a limited range.
			Assert.Throws<ArgumentException>(() => builder.AddStyle(new WebImageButton(), style, 1001));
		}
	}

	public class ClassicBaseStyleInfoCatalogTests
	{
		[Fact]
		public void LoadsAndLooksUpStyleSets()
		{
			AppStyleInfo grid = StyleInfoCatalog.GetAppStyleInfo(StyleInfoNames.WebGrid);
			Assert.Equal("ig_grid.css", grid.CssFileName);
			Assert.Equal("igtbl_", grid.CssPrefix);
			// Looking up by id, by name or by CSS file name returns the same catalog object.
			// Unknown ids and roles give null.
			Assert.Same(grid, StyleInfoCatalog.GetAppStyleInfo("WebGrid"));
			Assert.Same(grid, StyleInfoCatalog.GetAppStyleInfoFromFileName("ig_grid.css"));
			Assert.Equal("Button", StyleInfoCatalog.GetBaseRoleName((int)StyleInfoCatalog.SharedRoles.ButtonNormal));
			Assert.Null(StyleInfoCatalog.GetBaseRoleName(-1));
			Assert.Null(StyleInfoCatalog.GetAppStyleInfo(99));
		}
	}
}
