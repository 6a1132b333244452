using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebControls.Buttons
{
	/// <summary>
	/// Button alignment settings kept in the owner's state bag under keys A0–A3.
	/// </summary>
	public class ButtonAlignments
	{
		// Codes to id the different choices for alignment of button content
		const string HorizontalAlignID="A0";
		const string TextImageAlignID="A1";
		const string VerticalAlignID="A2";
		const string VerticalAlignOfImageID="A3";
		/// <summary>
		/// Reset removes "A" + 0..NumOfProps-1, so this count and the key pattern above must stay
		/// in step.
		/// </summary>
		const int NumOfProps=4;

		WebButtonBase owner;

		internal ButtonAlignments(WebButtonBase owner)
		{
			this.owner=owner;
		}

		private StateBag ViewState 
		{
			get
			{
				// Without an owner each access gets a new bag, so writes are not kept and getters
				// return defaults.
				return (this.owner != null) ? this.owner.GetBag() : new StateBag();
			}
		}

		#region HorizontalAll
		/// <SUMMARY> Stores a value that represents the horizontal alignment of all elements in the Html Button.</SUMMARY>
		[LocalizedDescription("LD_Button_HorizontalAlign")]
		[DefaultValue(HorizontalAlign.Center)]
		public HorizontalAlign HorizontalAll
		{
			get
			{
				object o = ViewState[HorizontalAlignID];
				return o is HorizontalAlign ? (HorizontalAlign)o : HorizontalAlign.Center;
			}
			set
			{

				ViewState[HorizontalAlignID]=value;
				// Each setter notifies the owner's designer under the single name "Alignments".
				Refresh( );
			}
		}
		#endregion

		#region VerticalAll
		/// <SUMMARY> Stores a value that represents the vertical alignment of the Html Button.</SUMMARY>
		[LocalizedDescription("LD_Button_VerticalAlign")]
		[DefaultValue(VerticalAlign.Middle)]
		public VerticalAlign VerticalAll
		{
			get
			{
				object o = ViewState[VerticalAlignID];
				return o is VerticalAlign ? (VerticalAlign)o : VerticalAlign.Middle;
			}
			set
			{
				ViewState[VerticalAlignID]=value;
				Refresh( );
			}
		}
		#endregion
	
		#region VerticalImage
		/// <SUMMARY> Determines the vertical alignment of the Image within the Html Button.</SUMMARY>
		[LocalizedDescription("LD_Button_VerticalAlignOfImage")]
		[DefaultValue(VerticalAlign.NotSet)]
		public VerticalAlign VerticalImage
		{
			get
			{
				object o = ViewState[VerticalAlignOfImageID];
				return o is VerticalAlign ? (VerticalAlign)o : VerticalAlign.NotSet;
			}
			set
			{
				ViewState[VerticalAlignOfImageID] = value;
				Refresh( );
			}
		}
		#endregion
	
		#region TextImage
		/// <SUMMARY>Stores a value that represents the alignment of the Image with respect to the Text in the WebButton</SUMMARY>
		[LocalizedDescription("LD_Button_TextImageAlign")]
		[DefaultValue(ButtonTextImageAlign.ImageLeft)]
		public ButtonTextImageAlign TextImage
		{
			get
			{
				object o = ViewState[TextImageAlignID];
				return o is ButtonTextImageAlign ? (ButtonTextImageAlign)o : ButtonTextImageAlign.ImageLeft;
			}
			set
			{
				ViewState[TextImageAlignID]=value;
				Refresh( );
			}
		}
		#endregion
		
		#region Genericized
		private void Refresh()
		{
			if (this.owner != null)
				this.owner.UpdateDesigner("Alignments");
		}
		#endregion // Generic
		
		///<SUMMARY>
		///Creates a simple texual representation of a property.
		///</SUMMARY>
		public override string ToString( )
		{
			string str = string.Empty;
			// Empty when all values are defaults or the resource string is missing.
			if ( this.HasData( ) )
			{
				try
				{
					str = SR.GetString( "Button_ToString_HasData" );
				}
				catch ( System.Resources.MissingManifestResourceException )
				{
				}
			}
			return str;
		}
	
		///<SUMMARY>
		/// Indicates whether the properties in this class have been set to non-default
		/// values.  This information can be used for introspection purposes.
		/// </SUMMARY>
		internal bool HasData( )
		{
			// These defaults must match the getters' fallbacks. Explicitly setting a default value
			// still counts as no data.
			return !( this.HorizontalAll == HorizontalAlign.Center &&
				this.VerticalAll == VerticalAlign.Middle &&
				this.VerticalImage == VerticalAlign.NotSet &&
				this.TextImage == ButtonTextImageAlign.ImageLeft );
		}
	
		public void Reset()
		{
			for (int i=0; i < NumOfProps; i++)
				ViewState.Remove("A"+i);
		}
	}
}
