using System.Web.UI;
using System.Globalization;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using Design = System.Web.UI.Design;

namespace Infragistics.Web.UI.LayoutControls
{
	// 8/20/09 TFS18061
	/// <summary>
	/// Represents a ContentPane that is used by the <see cref="WebDialogWindow"/> client control.
	/// </summary>
	public class DialogWindowContentPane : ContentPane
	{
		// 8/12/09 TFS18061
		private string _roundedLeftCssClass,
			_roundedRightCssClass,
			_roundedCenterCssClass,
			_roundedBottomLeftCssClass,
			_roundedBottomRightCssClass,
			_roundedBottomCssClass;
		// 9/15/09 TFS18061
		// design height of the primary container has to be shortened so it doesn't expand
		private string _designHeight;
		/// <summary>
		/// A value of -1 means no app-styling index, and GetCssClassAttribute then returns the CSS
		/// class unchanged.
		/// </summary>
		private int _css = -1;

		// 8/13/09 TFS18061
		private const string ClientMarkerRoundedLeftTop = "10";
		/// <summary>
		/// These marker strings go out as "mkr" attributes so client code can find each cell of the
		/// rounded frame. The values must not collide with the header's markers 7 to 9, or with
		/// caption marker 1.
		/// </summary>
		private const string ClientMarkerRoundedCenterTop = "11";
		private const string ClientMarkerRoundedRightTop = "12";
		private const string ClientMarkerRoundedLeftBottom = "13";
		private const string ClientMarkerRoundedCenterBottom = "14";
		private const string ClientMarkerRoundedRightBottom = "15";
		private const string ClientMarkerRoundedBody = "16";

		// 8/20/09 TFS18061
		#region Base Class Overrides

		// 8/20/09 TFS18061
		internal void SetDefaultCss(int css)
		{
			_css = css;
		}

		// 8/17/09 TFS18061
		internal void RoundedCorners(string leftCss, string centerCss, string rightCss, string bottomLeftCss, string bottomCss, string bottomRightCss)
		{
			_roundedLeftCssClass = leftCss;
			_roundedCenterCssClass = centerCss;
			_roundedRightCssClass = rightCss;
			_roundedBottomLeftCssClass = bottomLeftCss;
			_roundedBottomCssClass = bottomCss;
			_roundedBottomRightCssClass = bottomRightCss;
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// 8/18/09 TFS18061
			_designHeight = "99%";

			if (DesignMode)
			{
				// This fallback is used when the window height is not in pixels or leaves too
				// little room.
				string height = "85%";
				Unit designerHeight = this.ControlMain.Height;

				// Only pixel heights can be reduced arithmetically. Percent and other units keep
				// the 85% fallback.
				if (designerHeight.Type.Equals(UnitType.Pixel))
				{
					int numPixels = (int)designerHeight.Value;

					WebDialogWindow window = this.ControlMain as WebDialogWindow;
					if (null != window && window.Header.Visible)
					{
						// 9/15/09 TFS18061
						if (window.Header.Height.IsEmpty || !window.Header.Height.Type.Equals(UnitType.Pixel))
							numPixels -= 32;
						else
							numPixels -= (int)window.Header.Height.Value + 8;
					}
					else
					{
						// Without a visible header, only 12px of frame is taken off. A 400px
						// window leaves 388px.
						numPixels -= 12;
					}

					// A result of 2px or less is treated as unusable, and the percentage fallback
					// is kept.
					if (numPixels > 2)
					{
						height = string.Format(CultureInfo.InvariantCulture, "{0}px", numPixels);

						// 9/15/09 TFS18061
						// the contents will scroll if no vertical scrollable
						if (numPixels > 15)
						{
							numPixels -= 10;
							_designHeight = string.Format(CultureInfo.InvariantCulture, "{0}px", numPixels);
						}
					}
				}

				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, height);
			}
			else
				AddXAttribute(writer, "obj", "body"); //AJAX.NET RUNBOT support
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			// 8/20/09 TFS18062
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");

			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");

			// 8/20/09 TFS18061
			writer.AddStyleAttribute("table-layout", "fixed");

			writer.RenderBeginTag(HtmlTextWriterTag.Table);

			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			// 8/17/09 TFS18061
			// if we are designtime then add a designer region for the single body area
			bool isDesignMode = this.DesignMode;

			//Render Top Left Rounded Corner
			AddXAttribute(writer, "mkr", ClientMarkerRoundedLeftTop);

			// A null class, when RoundedCorners was never called, is passed straight to the
			// writer.
			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedLeftCssClass);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			// A non-breaking space keeps the empty corner cell from collapsing in the browser.
			writer.Write("&nbsp;");
			writer.RenderEndTag();// </td>

			//Render Top Center 
			AddXAttribute(writer, "mkr", ClientMarkerRoundedCenterTop);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedCenterCssClass);

			// The center cell height is only forced at design time. At run time it sizes with the
			// table.
			if (isDesignMode)
				writer.AddStyleAttribute( HtmlTextWriterStyle.Height, _designHeight);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);

			// 8/20/09 TFS18061
			AddCssClassAttribute(writer, CssClass, _css);

			base.AddAttributesToRender(writer);

			// 8/20/09 TFS18061
			AddXAttribute(writer, "mkr", ClientMarkerRoundedBody);

			// 8/18/09 TFS18061
			writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
			writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");

			// 8/20/09 TFS18061
			// verify we have a content or a userUrl
			bool addedContent = true;

			// 8/18/09 TFS18061
			// Note: having a designer region will make this tag expandable in Design time
			if (isDesignMode)
			{
				// This counts minimize and close only, matching the regions the header assigns.
				// The body region index then follows the header's button regions: 0, 1 or 2.
				int minMaxButtons = 0;

				WebDialogWindow window = (WebDialogWindow)this.ControlMain;

				if (window.Header.MinimizeBox.Visible)
					minMaxButtons++;
				if (window.Header.CloseBox.Visible)
					minMaxButtons++;

				// 8/20/09 TFS18061
				// i needed to move this code up so I can determine if we don't have any content to properly
				// render the designer
				addedContent = HasContentOrUserUrl() == DefaultableBoolean.NotSet;

				if (addedContent)
				{
					writer.AddAttribute(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, minMaxButtons.ToString());
				}
				else
					this.RenderDesignUrl(writer);

			}

			writer.RenderBeginTag(HtmlTextWriterTag.Div);

			// At run time addedContent is always true, so the base contents are always rendered.
			if (addedContent)
			{
				base.RenderContents(writer);
			}

			writer.RenderEndTag();
			// Inner content pane

			writer.RenderEndTag();// </td>
			//</Center Centent Pane

			//Render Top Right Rounded Corner
			AddXAttribute(writer, "mkr", ClientMarkerRoundedRightTop);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedRightCssClass);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();// </td>
			// Top row of table

			writer.RenderEndTag();//</tr>

			//Render Bottom of Table
			writer.RenderBeginTag(HtmlTextWriterTag.Tr);

			//Render Bottom Left Rounded Corner
			AddXAttribute(writer, "mkr", ClientMarkerRoundedLeftBottom);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedBottomLeftCssClass);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();

			//Render Bottom Center 
			AddXAttribute(writer, "mkr", ClientMarkerRoundedCenterBottom);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedBottomCssClass);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();// </td>

			//Render Bottom Right Rounded Corner
			AddXAttribute(writer, "mkr", ClientMarkerRoundedRightBottom);

			writer.AddAttribute(HtmlTextWriterAttribute.Class, _roundedBottomRightCssClass);

			writer.RenderBeginTag(HtmlTextWriterTag.Td);
			writer.Write("&nbsp;");
			writer.RenderEndTag();// </td>

			writer.RenderEndTag();
			// Bottom row of table

			writer.RenderEndTag(); // Table Container
		}
		#endregion //Base Class Overrides

		#region Methods

		#region protected internal methods

		// 9/02/09 Silverlight Support
		internal protected override string FullAddress { get { return string.Empty; } }

		// 8/20/09 TFS18061
		private RunBot RunBot { get { IControlMain control = this.ControlMain as IControlMain; return control != null ? control.RunBot : null; } }

		// 8/20/09 TFS18061
		private StyleBot StyleBot { get { RunBot runBot = this.RunBot; return runBot != null ? runBot.StyleBot : null; } }

		// 8/20/09 TFS18061
		private void AddXAttribute(HtmlTextWriter writer, string attribute, string val)
		{
			RunBot runBot = this.RunBot;

			if (null != runBot)
				runBot.AddXAttribute(writer, attribute, val);
		}

		// 8/20/09 TFS18061
		private void AddCssClassAttribute(HtmlTextWriter writer, string cssClass, int appStylingIndex)
		{
			cssClass = GetCssClassAttribute(cssClass, appStylingIndex);
			// An empty result adds no class attribute at all, rather than an empty one.
			if (cssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
		}

		// 8/20/09 TFS18061
		private string GetCssClassAttribute(string cssClass, int appStylingIndex)
		{
			// A negative index skips app styling entirely. The same happens when no StyleBot can
			// be reached through the owning control.
			if (appStylingIndex < 0)
				return cssClass;

			StyleBot styleBot = StyleBot;

			if (null != styleBot)
				return styleBot.GetCssClassAttribute(cssClass, appStylingIndex);

			return cssClass;
		}
		#endregion //protected internal methods
		#endregion //Methods
	
	}
}
