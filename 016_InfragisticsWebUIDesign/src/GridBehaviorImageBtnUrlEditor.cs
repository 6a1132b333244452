using System;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Design;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web.UI.Design;

using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.Design
{
	#region UrlEditors
	/// <summary>
	/// UITypeEditor enabling URL image selection for a grid behavior.
	/// </summary>
	public class GridBehaviorImageBtnUrlEditor : System.Web.UI.Design.UrlEditor
	{
		#region EditValue
		/// <summary>
		/// Edits the specified object's value using the editor style indicated by the GetEditStyle method.
		/// </summary>
		/// <param name="context">
		/// An <see cref="T:System.ComponentModel.ITypeDescriptorContext"></see> that can be used to gain additional context information.
		///</param>
		/// <param name="provider">
		/// An <see cref="T:System.IServiceProvider"></see> that this editor can use to obtain services.
		///</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>
		/// The new value of the object. If the value of the object has not changed, this should return the same object it was passed.
		/// </returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			GridItem item = provider as GridItem;
			// Here the image setting sits one row deeper, inside a settings object under the
			// behavior, band or field. Grouping settings are the exception and sit at the
			// grandparent. Any other placement falls back to the base editor.
			if (null == item.Parent.Parent.Parent || 
				(!(item.Parent.Parent.Parent.Value is GridBehavior) && 
				!(item.Parent.Parent.Parent.Value is IBand) && 
				!(item.Parent.Parent.Value is GroupingSettings ) && 
				!(item.Parent.Parent.Parent.Value is GridField)))
				return base.EditValue(context, provider, value);
			if (item.Parent.Parent.Parent.Value is GridBehavior)
			{
				GridBehavior gb = (GridBehavior)item.Parent.Parent.Parent.Value;
				return UrlBuilder.BuildUrl(gb.Grid.Site, null, (string)value, this.Caption, this.Filter, this.Options);
			}
			else if (item.Parent.Parent.Parent.Value is GridField)
			{
				GridField gf = (GridField)item.Parent.Parent.Parent.Value;
				// A field held by a band's collection yields no flat grid here, which routes to
				// the band branch.
				WebDataGrid wdg = (WebDataGrid)gf.OwnerCollection.Grid;
				if (null != wdg)
					return UrlBuilder.BuildUrl(wdg.Site, null, (string)value, this.Caption, this.Filter, this.Options);
				else
				{
					// A field collection owned by a band exposes that band. A child band leads to
					// its grid, and the top-level band is the grid itself.
					IBand band = ((GridFieldCollection)gf.OwnerCollection).Band;
					WebHierarchicalDataGrid parent;
					if (band is Band) 
						parent = ((Band)band).Owner;
					else
						parent = (WebHierarchicalDataGrid)band;
					return UrlBuilder.BuildUrl(parent.Site, null, (string)value, this.Caption, this.Filter, this.Options);
				}
			}
			else 
			{
				IBand band = null;
				// Grouping settings expose their band directly. Otherwise the great-grandparent
				// row is the band.
				if (item.Parent.Parent.Value is GroupingSettings )
				{
					band = ((GroupingSettings )item.Parent.Parent.Value).Band;
				}
				else
				{
                    band = (IBand)item.Parent.Parent.Parent.Value;
				}
				WebHierarchicalDataGrid parent;
				// A child band's owner is the hierarchical grid. The top-level band is cast to the
				// grid itself.
				if (band is Band) 
					parent = ((Band)band).Owner;
				else
					parent = (WebHierarchicalDataGrid)band;
				return UrlBuilder.BuildUrl(parent.Site, null, (string)value, this.Caption, this.Filter, this.Options);
			}
		}
		#endregion // EditValue
	}
	#endregion //UrlEditors
}
