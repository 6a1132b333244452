using System;
using System.Text;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;
using System.ComponentModel;
using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework.Data;
using System.Web.UI;
using System.Runtime.CompilerServices;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Flags that determine which activation events cause an automatic postback.
	/// </summary>
	public class ActivationAutoPostBackFlags : ObjectBase
	{
		private const string ActiveCellChangedID = "activeCellChanged";

		#region Constructor

		/// <summary>
		/// Constructor for the <see cref="ActivationAutoPostBackFlags"/>
		/// </summary>
		/// <param name="trackViewState"></param>
		public ActivationAutoPostBackFlags(bool trackViewState) : base(trackViewState)
		{
		}

		#endregion // Constructor

		#region ActiveCellChanged

		/// <summary>
		/// Gets/sets whether the ActiveCellChanged event causes an AutoPostBack.
		/// </summary>
		[DefaultValue(false)]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_ActivationAutoPostBackFlags_P_ActiveCellChanged")]
		public bool ActiveCellChanged
		{
			get { return this.GetValue(ActiveCellChangedID, false); }
			set { this.SetValue(ActiveCellChangedID, value); }
		}

		#endregion // ActiveCellChanged

		#region IsEmpty

		/// <summary>
		/// Returns true if <see cref="ActivationAutoPostBackFlags"/> has not been modified.
		/// </summary>
		public override bool IsEmpty
		{
			// The flags count as empty exactly when ActiveCellChanged is off, since that is the
			// only flag.
			get { return !ActiveCellChanged; }
		}

		#endregion // IsEmpty

		#region ToString

		/// <summary>
		/// Returns a string that represents the current <see cref="ActivationAutoPostBackFlags"/>
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Returns an empty string when nothing is set, so a property grid shows no summary for
			// default flags.
			if (this.IsEmpty)
				return string.Empty;

			string text = SR.GetString("LD_HasData");

			// Falls back to fixed English text when the localized resource is missing or empty.
			return string.IsNullOrEmpty(text) ? "(Has Data)" : text;
		}

		#endregion
	}
}
