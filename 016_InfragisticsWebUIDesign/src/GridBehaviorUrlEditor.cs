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
	/// UITypeEditor enabling URL selection for a grid behavior.
	/// </summary>
	public class GridBehaviorUrlEditor : System.Web.UI.Design.UrlEditor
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
			// When the edited object is not a behavior, the standard URL editor handles the value.
			if (!(item.Parent.Parent.Value is GridBehavior))
				return base.EditValue(context, provider, value);
			GridBehavior gb = (GridBehavior)item.Parent.Parent.Value;
			// A flat grid owns its behaviors directly, so the grid's own site drives the picker.
			if (gb.OwnerCollection.Owner is WebDataGrid)
				return UrlBuilder.BuildUrl(gb.Grid.Site, null, (string)value, this.Caption, this.Filter, this.Options);
			else
			{
				WebHierarchicalDataGrid wdg;
				// In a hierarchical grid, behaviors belong to a band or to the grid itself. A band
				// leads back to its owning grid, whose site is used.
				if (gb.OwnerCollection.Owner is Band)
					wdg = ((Band)gb.OwnerCollection.Owner).Owner;
				else
					wdg = gb.OwnerCollection.Owner as WebHierarchicalDataGrid;

				return UrlBuilder.BuildUrl(wdg.Site, null, (string)value, this.Caption, this.Filter, this.Options);
			}
		}
		#endregion // EditValue
	}
	#endregion //UrlEditors
}
