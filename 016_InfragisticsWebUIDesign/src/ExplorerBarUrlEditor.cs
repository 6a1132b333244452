using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Web.UI.Design;
using System.Web.UI.WebControls;


using Infragistics.Web.UI;
using Infragistics.Web.UI.Design;

using Infragistics.Web.UI.NavigationControls;

namespace Infragistics.Web.UI.Design
{
	#region UrlEditors
	/// <summary>
	/// UITypeEditor enabling URL selection for the explorer bar.
	/// </summary>
	public class ExplorerBarUrlEditor : System.Web.UI.Design.UrlEditor

	{
		/// <summary>
		/// Invoked when the Property Grid invokes the modal UI editor and the user clicks on the ellipsis button.
		/// </summary>
		/// <param name="context"></param>
		/// <param name="provider"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// The provider is used as the property grid row itself. Its grandparent row holds the
			// group or item whose URL property is being edited.
			GridItem item =  provider as GridItem;
			WebControl wc = null;
			if (item.Parent.Parent.Value is ExplorerBarGroup)
			{
				wc = ((ExplorerBarGroupCollection)((ExplorerBarGroup)item.Parent.Parent.Value).Owner).Owner;
			}
			else if (item.Parent.Parent.Value is ExplorerBarItem)
			{
				object p = ((ExplorerBarItem)item.Parent.Parent.Value).Owner;
				// Items can nest under items and groups, so owners are followed one level at a
				// time. The loop stops on a null owner or on the bar itself; either way wc stays
				// null.
				while (!(p is WebExplorerBar) && null != p)
				{
					if (p is ExplorerBarItemCollection)
						p = ((ExplorerBarItemCollection)p).Owner;
					else if (p is ExplorerBarGroupCollection)
					{
						// The owner of a group collection is taken as the control, and reaching it
						// ends the walk.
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
			// The URL builder needs a sited control to reach the design host. Without one, null is
			// returned instead of the original value.
			if (null == wc || null == wc.Site)
				return null;
			return UrlBuilder.BuildUrl(wc.Site, null, (string)value, this.Caption, this.Filter, this.Options);
		}
		
	}
	#endregion //UrlEditors
}
