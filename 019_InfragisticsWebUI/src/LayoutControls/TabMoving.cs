using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Data;

using Infragistics.Web.UI.Shared;
using Infragistics.Web ;
namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// This represents the tab moving options of the WebTab.
	/// </summary>
	public class TabMoving
	{
		/// <summary>
		/// The IDs run TM0 to TM2 and must match NumberOfProps, because Reset and IsEmpty rebuild
		/// them as "TM" plus an index.
		/// </summary>
		private const string EnabledID = "TM0";
		private const string CssClassID = "TM1";
		private const string MarkUpCssClassID = "TM2";
		private const int NumberOfProps = 3;

		#region Private Members
		private WebTab _owner = null;
		#endregion

		#region Constructors
		internal TabMoving( WebTab owner ) 
		{
			this._owner = owner; 
		}
		#endregion // Constructors

		/// <summary>
		/// Load UI Strings From Resource
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			if( IsEmpty )
				return string.Empty; 

			string s = SR.GetString("LD_HasData");

			if( s != null && s.Length > 0 )
			{
				return s;
			}
			else
			{
				return "(Has Data)";
			}

		}
		/// <summary>
		/// Returns or sets a value indicetaing if the tabs will be dragable.
		/// </summary>
		[DefaultValue( false )]
		[LocalizedDescription("LD_TabMoving_P_Enabled")]
		[NotifyParentProperty( true )]
		public bool	Enabled
		{
			get
			{
				// Unlike the state flags, this one stores "1" for true, so an empty entry means
				// off.
				return GetValue( EnabledID ).Length > 0;
			}
			set
			{
				SetValue( EnabledID, (value ? "1": "" ) );
			}
		}

		/// <summary>
		/// Specifies the name of the class used to style the tab that is being moved around the TabsAreaContainerEl element.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty( true )]
		[LocalizedDescription("LD_TabMoving_P_CssClass")]
		public string CssClass
		{
			get
			{
				// An unset class comes back as an empty string, never as null.
				return GetValue( CssClassID );
			}
			set
			{
				SetValue( CssClassID, value );
			}
		}

		/// <summary>
		/// Specifies the name of the class used to style the state in which dragging the tab will perform only visual actions with the tab,
		/// but no changes to the structure pane. This state is indicated by marking the spot where the tab is hovering over with CssClass 
		/// defined in this property.<BR/>
		/// Note: Only if MarkUpMode is not set to None.
		/// </summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_TabMoving_P_MarkUpCssClass")]
		public string MarkUpCssClass
		{
			get
			{
				return GetValue( MarkUpCssClassID );
			}
			set
			{
				SetValue( MarkUpCssClassID, value );
			}
		}

		/// <summary>
		/// Returns the number based on id.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		internal string GetValue( string id ) 
		{ 
			if ( _owner == null ) 
				return string.Empty; 
			return _owner.GetSubValue( id, string.Empty); 
		}

		/// <summary>
		/// Sets the value based on its id.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="val"></param>
		internal void SetValue( string id, string val ) 
		{ 
			if( _owner == null ) 
				return; 
			_owner.SetSubValue( id, val  ); 
		}

		/// <summary>
		/// Resets all of them to empty.
		/// </summary>
		public void Reset() 
		{
			if( _owner == null ) return;
			// Clears only the entries that hold a value, which returns every option to its
			// default.
			for( int i = 0 ; i < NumberOfProps ; i++ )
			{
				if( this.GetValue( "TM" + i.ToString() ).Length > 0 )
					this.SetValue( "TM" + i.ToString(), string.Empty );
			}
		}

		/// <summary>
		///  Returns if all property are not set.
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				if (_owner == null) return true;
				for( int i = 0 ; i < NumberOfProps ; i++ )
				{
					if( this.GetValue( "TM" + i.ToString() ).Length > 0 )
						return false;
				}
				return true;
			}
		}
	}
}
