using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using WebHttpUtility = System.Web.HttpUtility;

namespace Infragistics.WebUI.Shared
{
	/// <summary>
	/// This class is a helper class and not supposed to be inherited.
	/// Once sufficent time passes and it is subsumed by real inheritence
	/// this class will become sealed.
	/// </summary>
	public class GlobalCssHelper
	{
		/// <summary>
		/// Always returns false; none of these hooks does anything.
		/// </summary>
		public static bool OnInit( WebControl control, Page page )
		{
			return false;
		}

		public static void OnPreRender( WebControl control, Page page )
		{
		}

		public static void OnRender( HtmlTextWriter html, WebControl control, Page page )
		{
		}

		static public void UseRender( Page page )
		{
		}
	}
}
