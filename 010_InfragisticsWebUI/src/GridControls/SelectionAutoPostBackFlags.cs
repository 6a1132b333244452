/*
 * Three boolean flags choose which selection changes (cell, column or row) trigger an automatic
 * postback. Each flag is stored under a string key through the base GetValue and SetValue and
 * reads as false when unset. IsEmpty is true only when all three are false. ToString uses IsEmpty
 * so a designer shows empty text in that case and a "has data" label otherwise.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text;

using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{

	using System;
	using System.ComponentModel;

    public class SelectionAutoPostBackFlags : ObjectBase
    {
        #region Private constants

        private const string CellSelectionChangedID = "cellSelectionChanged";
		private const string ColumnSelectionChangedID = "columnSelectionChanged";
		private const string RowSelectionChangedID = "rowSelectionChanged";

		#endregion

		public SelectionAutoPostBackFlags(bool trackViewState):base(trackViewState)
		{
		}

        [
        LocalizedDescription("LD_SelectionAutoPostBackFlags_P_CellSelectionChanged"),
        DefaultValue(false),
        NotifyParentProperty(true)
		]
        public bool CellSelectionChanged
        {
            get { return (bool)base.GetValue(CellSelectionChangedID, false); }
            set { base.SetValue(CellSelectionChangedID, value); }
        }

        [
        LocalizedDescription("LD_SelectionAutoPostBackFlags_P_ColumnSelectionChanged"),
        DefaultValue(false),
        NotifyParentProperty(true)
		]
        public bool ColumnSelectionChanged
        {
            get { return (bool)base.GetValue(ColumnSelectionChangedID, false); }
            set { base.SetValue(ColumnSelectionChangedID, value); }
        }

        [
        LocalizedDescription("LD_SelectionAutoPostBackFlags_P_RowSelectionChanged"),
        DefaultValue(false),
        NotifyParentProperty(true)
		]
		public bool RowSelectionChanged
		{
            get { return (bool)base.GetValue(RowSelectionChangedID, false); }
            set { base.SetValue(RowSelectionChangedID, value); }
		}

		public override bool IsEmpty
		{
			get
			{
				return 
					!this.CellSelectionChanged &&
					!this.ColumnSelectionChanged &&
					!this.RowSelectionChanged;
			}
		}

		public override String ToString()
		{
			// Returns an empty string when no flag is set; otherwise it returns the localized
			// "LD_HasData" string, or the literal "(Has Data)" when the lookup returns null or
			// empty.
			if( this.IsEmpty )
				return String.Empty;
			string text = SR.GetString( "LD_HasData" );
			if( !String.IsNullOrEmpty( text ) )
				return text;
			return "(Has Data)";
		}
    }

}
