/*
 * Builds the explorer bar's outer markup. Initialize first resolves the owning control and image
 * directory, and every later step reads the control. In design mode it then sets up item styles,
 * builds groups when the bar is not data bound, puts a template into each tree node and binds it,
 * and may expand a group. It finishes with a div that carries the control's client id and contains
 * the rendered internal tree.
 */
using System;
using System.Collections;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.NavigationControls
{
    /// <summary>
    /// A class responsible for rendering the client markup of UltraWebExplorerBar.
    /// </summary>
    internal class ExplorerBarRenderer : RendererBase
    {
        #region Member Variables

        /// <summary>
        /// A reference to UltraWebExplorerBar.
        /// </summary>
        private WebExplorerBar _weBar;


        /// <summary>
        /// Base image directory for UltraWebExplorerBar.
        /// </summary>
        private String _baseImageDir;

        #endregion Member Variables

        #region Methods

        /// <summary>
        /// Override of RendererBase.RenderContents().
        /// </summary>
        /// <param name="writer">HtmlTextWriter in which to write.</param>
        protected internal override void RenderContents(HtmlTextWriter writer)
        {
            base.RenderContents(writer);

            // Must come before any use of _weBar, because this is where that field is assigned
            // from Control.
            this.Initialize(writer);

            if (DesignMode == true)
            {
                this._weBar.SetupItemStyles();

                // Groups are built here only when some exist and neither DataSource nor
                // DataSourceID is set.
                if (this._weBar.Groups.Count > 0 && this._weBar.DataSource == null
                    && this._weBar.DataSourceID == string.Empty)
                {
                    this._weBar.InitializeGroups(this._weBar.Groups);
                }
                

                ArrayList lstNodes = this._weBar.InternalTree.AllNodes;

                ItemTemplate templateItem;
                foreach (DataTreeNode node in lstNodes)
                {
                    // Template choice per node: with no TemplateId and no bar-level ItemTemplate,
                    // the node's own Template is used. With a TemplateId, the named template is
                    // looked up. Otherwise the bar's ItemTemplate is used.
                    if (node.TemplateId == string.Empty && this._weBar.ItemTemplate == null)
                    {
                        node.Template.InstantiateIn(node.TemplateContainer);
                    }
                    else if(node.TemplateId != string.Empty)
                    {
                        templateItem = _weBar.FindTemplateById(node.TemplateId);

                        // If the id matches no template, or the match has no Template, the node's
                        // container is left empty.
                        if (templateItem != null && templateItem.Template != null)
                        {
                            templateItem.Template.InstantiateIn(node.TemplateContainer);
                            // Besides filling the container, this attaches it to the found
                            // template item's control tree.
                            templateItem.Controls.Add(node.TemplateContainer);
                        }
                    }
                    else
                    {
                        this._weBar.ItemTemplate.InstantiateIn(node.TemplateContainer);
                    }

                    if (node != null && node.TemplateContainer != null)
                    {
                        
                        node.TemplateContainer.DataBind();
                    }
                }


                // The first enabled group is expanded only under Default expansion, and only when
                // no group has already been added as expanded.
                if (this._weBar.GroupExpandBehavior == ExplorerBarGroupExpansion.Default && this._weBar.Groups.IsExpandedGroupAdded == false)
                {
                    this._weBar.Groups.ExpandFirstEnabledGroup();
                }
            }



            // new div to contain all ExplorerBar related markup
            writer.AddAttribute(HtmlTextWriterAttribute.Id, this._weBar.ClientID);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "block");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");
            if (DesignMode == true)
            {
                // Width and height are written only in design mode and only when set, so
                // Unit.Empty adds no style.
                if (this._weBar.Width.Equals(Unit.Empty) == false)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Width, this._weBar.Width.ToString());
                }

                if (this._weBar.Height.Equals(Unit.Empty) == false)
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Height, this._weBar.Height.ToString());
                }
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            // The tree is rendered between the begin and end tags, so the div carrying ClientID
            // wraps all of its markup.
            this._weBar.InternalTree.RenderControl(writer);
            writer.RenderEndTag(); // UltraWebExplorerBar main div

            
        }

        /// <summary>
        /// Initialize the class.
        /// </summary>
        /// <param name="writer"></param>
        protected internal virtual void Initialize(HtmlTextWriter writer)
        {
            this._weBar = this.Control as WebExplorerBar;
            this._baseImageDir = StyleBot.ImageDirectoryResolved();
        }

        #endregion Methods
    }
}
