namespace Infragistics.WebUI.WebHtmlEditor
{
	using System.ComponentModel;
	using System.Resources;
	
	using Infragistics.WebUI.Shared;

	using System.Web.UI;
	using System.Web.UI.WebControls;

	using System.Drawing.Design;
	using System.Web;

	/// <summary>
	/// Base class for editor toolbar items.
	/// </summary>
	/// <seealso cref ="BaseChildControl"/>
	[ToolboxItem(false)]
	public class BaseToolbarItem : BaseChildControl
	{

		#region Public Methods

		/// <summary>
		/// Toolbar items are hidden from the toolbox and created by the editor, not dropped onto a
		/// page.
		/// </summary>
		public BaseToolbarItem()
		{
		}

		#endregion Public Methods
	}
}
