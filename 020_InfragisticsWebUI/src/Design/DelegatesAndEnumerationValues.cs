using System;
using System.Windows.Forms;
using System.Drawing.Design;
using Microsoft.Win32 ;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.AppStyling;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// Enumeration that defines the boxEdge value
	/// </summary>
	public enum BoxEdge
	{
		/// <summary>
		/// The left edge of the box
		/// </summary>
		Left,
		/// <summary>
		/// The top edge of the box
		/// </summary>
		Top,
		/// <summary>
		/// The right edge of the box
		/// </summary>
		Right,
		/// <summary>
		/// The bottom edge of the box
		/// </summary>
		Bottom,
		/// <summary>
		/// All edges of the box
		/// </summary>
		All
	}

	/// <summary>
	/// Enumerated values that specify a result for a call to the Confirm method of the IPageImageCopier object.
	/// </summary>
	public enum ConfirmAllDialogResult {
		/// <summary>
		/// None.
		/// </summary>
		None,
		/// <summary>
		/// Yes.
		/// </summary>
		Yes,
		/// <summary>
		/// YesToAll.
		/// </summary>
		YesToAll,	
		/// <summary>
		/// No.
		/// </summary>
		No,
		/// <summary>
		/// NoToAll.
		/// </summary>
		NoToAll,
		/// <summary>
		/// Cancel.
		/// </summary>
		Cancel,
			
	}

	/// <summary>
	/// Method used for Confirm method of the IPageImageCopier object.
	/// </summary>
	public delegate bool ConfirmMethod(string destPath);

	/// <summary>
	/// The sender and EventArgs signature lets this delegate serve as a standard event handler
	/// type.
	/// </summary>
	internal delegate void DocumentCompleteEventHandler(object sender, EventArgs e);

}
