using System;

using Infragistics.Web.UI;
using Infragistics.Web.UI.Design;

using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.NavigationControls;

namespace Infragistics.Web.UI.Design
{
	#region UrlEditors
	/// <summary>
	/// UITypeEditor enabling URL image selection for the explorer bar.
	/// </summary>
	public class ExplorerBarImageUrlEditor : System.Web.UI.Design.ImageUrlEditor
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
			// As in the URL editor, the grandparent row of the grid item holds the group or item
			// that owns the image property.
			GridItem item = provider as GridItem;
			WebControl wc = null;
			if (item.Parent.Parent.Value is ExplorerBarGroup)
			{
				// A group's owner is its group collection, and that collection's owner is the
				// control.
				wc = ((ExplorerBarGroupCollection)((ExplorerBarGroup)item.Parent.Parent.Value).Owner).Owner;
			}
			else if (item.Parent.Parent.Value is ExplorerBarItem)
			{
				object p = ((ExplorerBarItem)item.Parent.Parent.Value).Owner;
				// Owners are walked upward until a group collection is found. A null owner or the
				// bar itself ends the loop with no control found.
				while (!(p is WebExplorerBar) && null != p)
				{
					if (p is ExplorerBarItemCollection)
						p = ((ExplorerBarItemCollection)p).Owner;
					else if (p is ExplorerBarGroupCollection)
					{
						p = ((ExplorerBarGroupCollection)p).Owner;
						wc = p as WebControl;
						break;
					}
					else if (p is ExplorerBarItem)
						p = ((ExplorerBarItem)p).Owner;
					else if (p is ExplorerBarGroup)
						p = ((ExplorerBarGroup)p).Owner;
				}
			}
			// Without a sited control there is no design host for the picker. Null is returned
			// rather than the value passed in.
			if (null == wc || null == wc.Site)
				return null;
			return UrlBuilder.BuildUrl(wc.Site, null, (string)value, this.Caption, this.Filter, this.Options);
		}
		#endregion // EditValue


	}
	#endregion //UrlEditors
}
