using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Data;

using Infragistics.Web ;
using Infragistics.Web.UI.Shared;
namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// This represents the states supported by the TabItem.
	/// </summary>
	public class TabItemStates
	{
		/// <summary>
		/// The four flags share a "TIS" prefix with indexes 0 to 3. Reset and IsEmpty rebuild these
		/// IDs from NumberOfProps, so the IDs and the count must stay in step.
		/// </summary>
		private const string EnableHoverID = "TIS0";
		private const string EnableSelectedID = "TIS1";
		private const string EnableDisabledID = "TIS2";
		private const string EnableActiveID = "TIS3";
		private const int NumberOfProps = 4;

		#region Private Members
		private WebTab _owner = null;
		#endregion

		#region Constructors
		internal TabItemStates( WebTab owner ) 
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
		/// Gets or sets a value indicating whether the TabItem will has any hover state.
		/// </summary>
		[LocalizedDescription("LD_TabItemStates_P_EnableHover")]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool EnableHover
		{
			get
			{
				// An empty stored value means true. Only a disabled state is written ("1"), so the
				// default costs no storage.
				return GetValue( EnableHoverID ).Length == 0;
			}
			set
			{
				// Writing true clears the stored entry back to its default.
				SetValue( EnableHoverID, (value ?string.Empty : "1" ) );
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the TabItem will has any Selected state.
		/// </summary>
		[LocalizedDescription("LD_TabItemStates_P_EnableSelected")]
		[NotifyParentProperty( true )]
		[DefaultValue( true )]
		public bool EnableSelected
		{
			get
			{
				return GetValue( EnableSelectedID ).Length == 0;
			}
			set
			{
				SetValue( EnableSelectedID, (value ?string.Empty : "1" ) );
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the TabItem will has any Disabled state.
		/// </summary>
		[LocalizedDescription("LD_TabItemStates_P_EnableDisabled")]
		[DefaultValue( true )]
		[NotifyParentProperty( true )]
		public bool EnableDisabled
		{
			get
			{
				return GetValue( EnableDisabledID ).Length == 0;
			}
			set
			{
				SetValue( EnableDisabledID, (value ?string.Empty : "1" ) );
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether the TabItem will has any Active state.
		/// </summary>
		[LocalizedDescription("LD_TabItemStates_P_EnableActive")]
		[NotifyParentProperty( true )]
		[DefaultValue( true )]
		public bool EnableActive
		{
			get
			{
				return GetValue( EnableActiveID ).Length == 0;
			}
			set
			{
				SetValue( EnableActiveID, (value ?string.Empty : "1" ) );
			}
		}

		/// <summary>
		/// Returns the number based on id.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		internal string GetValue( string id ) 
		{ 
			// Without an owner, every flag reads as its default.
			if ( _owner == null ) 
				return string.Empty; 
			return _owner.GetSubValue( id, string.Empty ); 
		}

		/// <summary>
		/// Sets the value based on its id.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="val"></param>
		internal void SetValue( string id, string val ) 
		{ 
			// Without an owner, writes are dropped without any error.
			if( _owner == null ) 
				return; 
			_owner.SetSubValue( id, val ); 
		}

		/// <summary>
		/// Resets all values.
		/// </summary>
		public void Reset() 
		{
			if( _owner == null ) return;
			for( int i = 0 ; i < NumberOfProps ; i++ )
			{
				// Only entries that hold a value are cleared, so entries that are already default
				// are not written again.
				if( this.GetValue( "TIS" + i.ToString() ).Length > 0 )
					this.SetValue( "TIS" + i.ToString(), string.Empty );
			}
		}

		/// <summary>
		/// Retunrs if all its property are default.
		/// </summary>
		[Browsable(false)] 
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsEmpty
		{
			get
			{
				// Without an owner, nothing can have been set, so the object counts as empty.
				if (_owner == null) return true;
				for( int i = 0 ; i < NumberOfProps ; i++ )
				{
					if( this.GetValue( "TIS" + i.ToString() ).Length > 0 )
						return false;
				}
				return true;
			}
		}
	}
}
