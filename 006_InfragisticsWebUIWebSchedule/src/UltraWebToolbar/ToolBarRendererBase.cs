using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebControls;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// Writes a toolbar: the renderers for each kind of browser write its items through the
	/// indented writing helpers, its style rules and its script.
	/// </summary>
	public abstract class ToolBarRendererBase
	{
		internal RenderProps rp;
		internal HtmlTextWriter o;
		private string userAgent;
		private bool isRenderingButton;
		private int indentLevel;

		internal ToolBarRendererBase(RenderProps props)
		{
			this.rp = props;
		}

		/// <summary>
		/// The user agent of the request the toolbar renders for.
		/// </summary>
		public string UserAgent
		{
			get { return this.userAgent; }
			set { this.userAgent = value; }
		}

		/// <summary>
		/// True while a button's default style is written: it then takes the toolbar's default
		/// item width.
		/// </summary>
		public bool IsRenderingButton
		{
			get { return this.isRenderingButton; }
			set { this.isRenderingButton = value; }
		}

		/// <summary>
		/// Writes the toolbar's items, then its script.
		/// </summary>
		public void Render(HtmlTextWriter output)
		{
			this.o = output;
			this.RenderItems();
			this.w(this.RenderGeneralJavaScript());
		}

		public abstract void RenderItems();

		public abstract string RenderGeneralJavaScript();

		#region Writing helpers

		internal void w(string text)
		{
			this.o.Write(text);
		}

		internal void wl(string text)
		{
			this.o.WriteLine(text);
		}

		internal void iw(string text)
		{
			this.o.Write(new string('\t', this.indentLevel));
			this.o.Write(text);
		}

		internal void iwl(string text)
		{
			this.iw(text);
			this.o.WriteLine();
		}

		internal void indent()
		{
			this.indentLevel++;
		}

		internal void outdent()
		{
			if (this.indentLevel > 0)
				this.indentLevel--;
		}

		#endregion Writing helpers

		/// <summary>
		/// An image's URL resolved against the toolbar's image directory.
		/// </summary>
		internal string resolveImage(string url)
		{
			return ((IProvideImageDirectoryResolution)this.rp.tbar).ResolveImageUrl(url);
		}

		/// <summary>
		/// An image's URL; an overridden toolbar takes its URLs as they are.
		/// </summary>
		internal string resolveImage(string url, bool overriden)
		{
			return overriden ? url : this.resolveImage(url);
		}

		/// <summary>
		/// The declarations of a style, each followed by newline, for a style sheet rule or a
		/// style attribute; images resolve against the toolbar's image directory.
		/// </summary>
		internal string writeStyles(System.Web.UI.WebControls.Style style, string newline, string imageDir)
		{
			if (style == null)
				return string.Empty;
			StringBuilder sb = new StringBuilder();
			Shared.Style shared = style as Shared.Style;
			if (shared != null)
				shared.AppendStyle(sb, this.rp.tbar);
			Style toolbarStyle = style as Style;
			if (toolbarStyle != null && toolbarStyle.HasTextAlign)
				sb.Append("text-align:").Append(toolbarStyle.TextAlign.ToString().ToLowerInvariant()).Append(';');
			if (this.isRenderingButton && style.Width.IsEmpty && !this.rp.ItemWidthDefault.IsEmpty)
				sb.Append("width:").Append(this.rp.ItemWidthDefault.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append(';');
			if (!string.IsNullOrEmpty(newline))
				sb.Replace(";", ";" + newline);
			return sb.ToString();
		}

		/// <summary>
		/// The width an item takes: its own, else the toolbar's default item width.
		/// </summary>
		internal Unit GetCollapsableWidth(System.Web.UI.WebControls.Style style, System.Web.UI.WebControls.Style toolbarStyle)
		{
			if (style != null && !style.Width.IsEmpty)
				return style.Width;
			return toolbarStyle == null ? Unit.Empty : toolbarStyle.Width;
		}

		/// <summary>
		/// Once per toolbar, a note that it runs without a licence.
		/// </summary>
		internal void ShowTrial()
		{
			UltraLicense license = ((IUltraLicensedComponent)this.rp.tbar).License;
			if (this.rp.tbar.TrialShown || (license != null && license.ProductInfo.Status == LicenseStatus.Licensed))
				return;
			this.rp.tbar.TrialShown = true;
			this.iwl("<div style=\"font-size:8pt;\">Trial version</div>");
		}
	}
}
