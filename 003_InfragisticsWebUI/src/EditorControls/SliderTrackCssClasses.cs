/*
 * Keeps no values of its own: each property reads and writes through the owning SliderTrack's
 * GetSubValue and SetSubValue, keyed by the ids "CS0" to "CS9". Reset and IsEmpty do not name the
 * properties; they rebuild each key as "CS" plus an index from 0 to NumberOfProps - 1. Any new
 * class id must therefore continue that numbering, and NumberOfProps must grow with it. Without an
 * owner, every property reads as an empty string and every write is dropped.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Web.UI;

namespace Infragistics.Web.UI.EditorControls
{
	/// <summary>
	/// Represents a collection of classes that can be applied to the parts of a slider track.
	/// </summary>
	public class SliderTrackCssClasses
	{
        private const string CssClassID = "CS0";
        private const string ValueFillCssClassID = "CS1";
        private const string SecondaryValueFillCssClassID = "CS2";
        private const string MarginCssClassID = "CS3";
        private const string HoverCssClassID = "CS4";
        private const string FocusCssClassID = "CS5";
        private const string DisabledCssClassID = "CS6";
        private const string LeftOrTopEdgeCssClassID = "CS7";
        private const string RightOrBottomEdgeCssClassID = "CS8";
        private const string ValueEdgeCssClassID = "CS9";
		/// <summary>
		/// Loop bound for Reset and IsEmpty. With 10, the keys visited are "CS0" through "CS9". An
		/// id such as "CS10" would be skipped unless this becomes 11.
		/// </summary>
		private const int NumberOfProps = 10;
		
		/// <summary>
		/// Acts as the storage for every class name here. When it is null, reads return an empty
		/// string and writes do nothing.
		/// </summary>
		private SliderTrack _owner;

		internal SliderTrackCssClasses( SliderTrack owner )
		{
			_owner = owner;			
		}

        [LocalizedDescription("LD_SliderTrackCssClasses_P_CssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string CssClass
		{
			get	{ return GetValue( CssClassID ); }
			set	{ SetValue( CssClassID, value ); }
		}
		
        [LocalizedDescription("LD_SliderTrackCssClasses_P_ValueFillCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueFillCssClass
		{
			get	{ return GetValue( ValueFillCssClassID ); }
			set	{ SetValue( ValueFillCssClassID, value ); }
		}        
		
        [LocalizedDescription("LD_SliderTrackCssClasses_P_SecondaryValueFillCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string SecondaryValueFillCssClass
		{
			get	{ return GetValue( SecondaryValueFillCssClassID ); }
			set	{ SetValue( SecondaryValueFillCssClassID, value ); }
		}        
		
        [LocalizedDescription("LD_SliderTrackCssClasses_P_MarginCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string MarginCssClass
		{
			get	{ return GetValue( MarginCssClassID ); }
			set	{ SetValue( MarginCssClassID, value ); }
		}
	
        [LocalizedDescription("LD_SliderTrackCssClasses_P_HoverCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string HoverCssClass
		{
			get	{ return GetValue( HoverCssClassID ); }
			set	{ SetValue( HoverCssClassID, value ); }
		}

        [LocalizedDescription("LD_SliderTrackCssClasses_P_FocusCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string FocusCssClass
		{
			get	{ return GetValue( FocusCssClassID ); }
			set	{ SetValue( FocusCssClassID, value ); }
		}

        [LocalizedDescription("LD_SliderTrackCssClasses_P_DisabledCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string DisabledCssClass
		{
			get	{ return GetValue( DisabledCssClassID ); }
			set	{ SetValue( DisabledCssClassID, value ); }
		}
        
        [LocalizedDescription("LD_SliderTrackCssClasses_P_LeftOrTopEdgeCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string LeftOrTopEdgeCssClass
		{
			get	{ return GetValue( LeftOrTopEdgeCssClassID ); }
			set	{ SetValue( LeftOrTopEdgeCssClassID, value ); }
		}

        [LocalizedDescription("LD_SliderTrackCssClasses_P_ValueEdgeCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string ValueEdgeCssClass
		{
			get	{ return GetValue( ValueEdgeCssClassID ); }
			set	{ SetValue( ValueEdgeCssClassID, value ); }
		}

        [LocalizedDescription("LD_SliderTrackCssClasses_P_RightOrBottomEdgeCssClass")]
        [DefaultValue("")]
        [NotifyParentProperty(true)]
        public string RightOrBottomEdgeCssClass
		{
			get	{ return GetValue( RightOrBottomEdgeCssClassID ); }
			set	{ SetValue( RightOrBottomEdgeCssClassID, value ); }
		}

		#region Methods

		/// <summary>
		/// Used by every property getter and by the loops below. The result comes straight from the
		/// owner, or is string.Empty when there is no owner.
		/// </summary>
		internal string GetValue( string id )
		{
			if ( _owner != null )
				return _owner.GetSubValue( id );

			return string.Empty;
		}

		/// <summary>
		/// Drops the write silently when there is no owner, so a later read still returns an empty
		/// string.
		/// </summary>
		internal void SetValue( string id, string val )
		{
			if ( _owner != null )
				_owner.SetSubValue( id, val );
		}

		/// <summary>
		/// Does nothing when there is no owner or when the owner reports no data is possible.
		/// </summary>
		public void Reset()
		{
			if ( _owner == null || !_owner.IsDataPossible )
				return;

			for ( int i = 0; i < NumberOfProps; i++ )
			{
				// Writes only keys that hold non-empty text, so entries that were never set are
				// left unwritten.
				if ( GetValue( "CS" + i ).Length > 0 )
					SetValue( "CS" + i, string.Empty );
			}
		}

		#endregion //Methods
		#region Non-Browsable

		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]		
		internal bool IsEmpty 
		{
			get
			{
				if ( _owner == null || !_owner.IsDataPossible )
					return true;

				// Returns false at the first key with non-empty text. For example, if only
				// FocusCssClass is set, the loop reaches i = 5 ("CS5") and stops there.
				for ( int i = 0; i < NumberOfProps; i++ )
				{
					if ( GetValue( "CS" + i ).Length > 0 )
						return false;
				}

				return true;
			}
		}

		#endregion // Non-Browsable
		#region Presentation

		public override string ToString( )
		{
			if ( IsEmpty )
				return String.Empty;
			
			string hasDataString = SR.GetString("LD_HasData");

			// Uses the literal "(Has Data)" when the localized resource is null or empty.
			return (hasDataString == null || hasDataString.Length == 0 ? "(Has Data)" : hasDataString);
		}

		#endregion // Presentation
	}
}
