using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Writes a <see cref="WebDataTree"/> as nested lists: each node an item with its address,
	/// holding its check box and its link, or its filled template, and the list of its child
	/// nodes, hidden while the node is collapsed. A click on a node's link posts the page back
	/// when the tree's flags ask for it.
	/// </summary>
	internal class DataTreeRenderer : RendererBase
	{
		private WebDataTree _tree;
		private string _displayChain;

		/// <summary>
		/// The addresses of the nodes that the client shows above the nodes being rendered.
		/// </summary>
		internal string DisplayChain
		{
			get { return _displayChain; }
			set { _displayChain = value; }
		}

		protected internal virtual void Initialize(HtmlTextWriter writer)
		{
			_tree = (WebDataTree)this.Control;
		}

		protected internal override void RenderContents(HtmlTextWriter writer)
		{
			this.Initialize(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Id, _tree.ClientID);
			string cssClass = _tree._explorerBarCss ?? _tree.CssClass;
			if (!string.IsNullOrEmpty(cssClass))
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			if (!_tree.Width.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Width, _tree.Width.ToString());
			if (!_tree.Height.IsEmpty)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Height, _tree.Height.ToString());
			foreach (string key in _tree.Style.Keys)
				writer.AddStyleAttribute(key, _tree.Style[key]);
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			this.RenderNodes(_tree.Nodes, writer, true);
			writer.RenderEndTag();
		}

		internal void RenderNodes(DataTreeNodeCollection nodes, HtmlTextWriter writer, bool visible)
		{
			if (nodes.Count == 0)
				return;
			if (!visible)
				writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
			if (nodes.OwnerItem != null && _tree.NodeSettings.GroupCssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, _tree.NodeSettings.GroupCssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Ul);
			foreach (DataTreeNode node in nodes)
				this.RenderNode(node, writer);
			writer.RenderEndTag();
		}

		private void RenderNode(DataTreeNode node, HtmlTextWriter writer)
		{
			DataTreeNodeSettings settings = _tree.NodeSettings;
			string cssClass = First(node.CssClass, settings.CssClass);
			if (node.Selected)
				cssClass = Join(cssClass, First(node.SelectedCssClass, settings.SelectedCssClass));
			if (!node.Enabled)
				cssClass = Join(cssClass, First(node.DisabledCssClass, settings.DisabledCssClass));
			writer.AddAttribute("adr", node.FullAddress);
			if (cssClass.Length > 0)
				writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
			writer.RenderBeginTag(HtmlTextWriterTag.Li);

			string click = null;
			if (_tree.AutoPostBackFlags.NodeClick != AutoPostBackFlag.Off && this.Page != null && node.Enabled)
				click = this.Page.ClientScript.GetPostBackEventReference(_tree, "NodeClick:" + node.FullAddress + ":0") + ";return false;";
			if (node.TemplateContainer.Controls.Count > 0)
			{
				if (click != null)
					writer.AddAttribute(HtmlTextWriterAttribute.Onclick, click);
				writer.RenderBeginTag(HtmlTextWriterTag.Div);
				node.TemplateContainer.RenderControl(writer);
				writer.RenderEndTag();
			}
			else
			{
				if (_tree.CheckBoxMode != CheckBoxMode.Off)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
					if (node.CheckState == CheckBoxState.Checked)
						writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
					writer.RenderBeginTag(HtmlTextWriterTag.Input);
					writer.RenderEndTag();
				}
				writer.AddAttribute(HtmlTextWriterAttribute.Href, node.NavigateUrl.Length > 0 ? _tree.ResolveClientUrl(node.NavigateUrl) : "#");
				if (node.Target.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Target, node.Target);
				if (node.ToolTip.Length > 0)
					writer.AddAttribute(HtmlTextWriterAttribute.Title, node.ToolTip);
				if (click != null)
					writer.AddAttribute(HtmlTextWriterAttribute.Onclick, click);
				writer.RenderBeginTag(HtmlTextWriterTag.A);
				if (node.ImageUrl.Length > 0)
				{
					writer.AddAttribute(HtmlTextWriterAttribute.Src, this.StyleBot.ResolveImageUrl(node.ImageUrl));
					writer.AddAttribute(HtmlTextWriterAttribute.Alt, node.ImageAltText);
					writer.RenderBeginTag(HtmlTextWriterTag.Img);
					writer.RenderEndTag();
				}
				writer.WriteEncodedText(node.Text);
				writer.RenderEndTag();
			}

			this.RenderNodes(node.Nodes, writer, node.Expanded);
			writer.RenderEndTag();
		}

		private static string First(string cssClass, string otherClass)
		{
			return string.IsNullOrEmpty(cssClass) ? otherClass ?? string.Empty : cssClass;
		}

		private static string Join(string cssClass, string otherClass)
		{
			return string.IsNullOrEmpty(otherClass) ? cssClass : cssClass.Length == 0 ? otherClass : cssClass + " " + otherClass;
		}
	}

	/// <summary>
	/// The renderer of a tree that renders on the client. No client template script ships, so it
	/// writes the server markup as well.
	/// </summary>
	internal class DataTreeClientRenderer : DataTreeRenderer
	{
	}
}
