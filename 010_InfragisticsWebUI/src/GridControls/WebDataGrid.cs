using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.Licensing;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A flat grid: shows the records of a data source as rows of a table, and takes the changes
	/// that its behaviors post back.
	/// </summary>
	[UltraLicense("WebDataGrid")]
	[ToolboxData("<{0}:WebDataGrid runat=server Width=\"400px\" Height=\"350px\" />")]
	public class WebDataGrid : FlatDataBoundControl
	{
		internal static readonly JavaScriptSerializer JavaScriptSerializer = new JavaScriptSerializer();

		private const string ENABLEAJAX = "DG0";
		private const string ITEMCSSCLASS = "DG1";
		private const string ALTITEMCSSCLASS = "DG2";
		private const string DATAKEYFIELDS = "DG3";

		private DataGridAutoPostBackFlags _autoPostBackFlags;

		private StateBag Values
		{
			get { return this.ViewState; }
		}

		protected override RunBot CreateRunBot()
		{
			return new GridRunBot(this);
		}

		protected override DataBindingManager CreateDataBindingManager(WebControl control)
		{
			return null;
		}

		#region Properties

		[DefaultValue(true)]
		public bool EnableAjax
		{
			get { object o = Values[ENABLEAJAX]; return o == null || (bool)o; }
			set { Values[ENABLEAJAX] = value; }
		}

		[DefaultValue("")]
		public string ItemCssClass
		{
			get { return (string)Values[ITEMCSSCLASS] ?? string.Empty; }
			set { Values[ITEMCSSCLASS] = value; }
		}

		[DefaultValue("")]
		public string AltItemCssClass
		{
			get { return (string)Values[ALTITEMCSSCLASS] ?? string.Empty; }
			set { Values[ALTITEMCSSCLASS] = value; }
		}

		/// <summary>
		/// The fields, separated by commas, whose values make a row's key.
		/// </summary>
		[DefaultValue("")]
		public virtual string DataKeyFields
		{
			get { return (string)Values[DATAKEYFIELDS] ?? string.Empty; }
			set { Values[DATAKEYFIELDS] = value; }
		}

		public DataGridAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (_autoPostBackFlags == null)
					_autoPostBackFlags = new DataGridAutoPostBackFlags();
				return _autoPostBackFlags;
			}
		}

		#endregion
	}

	/// <summary>
	/// Which of the grid's own client events post back.
	/// </summary>
	public class DataGridAutoPostBackFlags : ObjectBase
	{
		public bool HeaderCheckBoxChecked
		{
			get { return this.GetValue("HCBC", false); }
			set { this.SetValue("HCBC", value); }
		}
	}

	/// <summary>
	/// The run bot of the grids.
	/// </summary>
	public class GridRunBot : RunBot
	{
		public GridRunBot(IControlMain control)
			: base(control)
		{
		}
	}
}
