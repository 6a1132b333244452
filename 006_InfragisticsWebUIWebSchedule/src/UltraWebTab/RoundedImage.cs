/*
 * Describes the images and side widths used to draw rounded tab edges. Each setting is kept in its
 * own lazily created StateBag under a short key with a default value. An instance can stand alone
 * or be attached to a RenderProps, whose tab and text orientation then shape the default image
 * names built by GetDefaultImage and listed by DefaultImages. The IStateManager members let the
 * owner save, load and track the bag; Reset and CopyFrom assign through the same properties, so
 * their changes are recorded once tracking is on.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule.UltraWebTab
{
	public class RoundedImage : IStateManager
	{
		#region Private Statics

		/// <summary>
		/// This default serves both side widths and is shared by the getters, Reset and HasData.
		/// </summary>
		private static int				Def_Size		= 5;

		#endregion Private Statics

		#region Private Members

		// IStateManager related members
		internal bool					isTrackingViewState;
		/// <summary>
		/// The bag stays null until a property is read or written, so SaveViewState can return null
		/// for an untouched instance.
		/// </summary>
		internal StateBag				viewState;

		// optional render props owner reference
		internal RenderProps			owner;

		// property names and default values
		private const String			Normal_Image						= "R_A";
		private const String			Hover_Image							= "R_B";
		private const String			Selected_Image						= "R_C";
		private const String			Disabled_Image						= "R_D";
		private const String			DownLevelNormalRight_Image			= "R_E";
		private const String			DownLevelSelectedRight_Image		= "R_F";
		private const String			LeftSide_Width						= "R_G";
		private const String			RightSide_Width						= "R_K";
		private const String			Shift_OfImages						= "R_L";
		private const String			Fill_Style							= "R_M";

		private const RoundedImageStyle	Def_Style			= RoundedImageStyle.None;

		#endregion Private Members

		/// <summary>
		/// Without an owner, GetDefaultImage returns only the base name with no orientation or
		/// style letters.
		/// </summary>
		public RoundedImage()
		{
		}

		internal RoundedImage( RenderProps owner )
		{
			this.owner = owner;
			// Starts tracking at once when the owner already tracks, matching the lazy creation in
			// RenderProps.
			if( owner.IsTrackingViewState )
				((IStateManager)this).TrackViewState();
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_NormalImage")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[UrlProperty( ) ]
		public string NormalImage
		{
			// The empty-string default is what lets HasData read Length on each image path.
			get { return StyleHelper.GetProp(ViewState, Normal_Image, String.Empty); }
			set { StyleHelper.SetProp(ViewState, Normal_Image, value, String.Empty); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_HoverImage")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[UrlProperty( ) ]
		public string HoverImage
		{
			get { return StyleHelper.GetProp(ViewState, Hover_Image, String.Empty); }
			set { StyleHelper.SetProp(ViewState, Hover_Image, value, String.Empty); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_SelectedImage")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[UrlProperty( ) ]
		public string SelectedImage
		{
			get { return StyleHelper.GetProp(ViewState, Selected_Image, String.Empty); }
			set { StyleHelper.SetProp(ViewState, Selected_Image, value, String.Empty); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_DisabledImage")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[UrlProperty( ) ]
		public string DisabledImage
		{
			get { return StyleHelper.GetProp(ViewState, Disabled_Image, String.Empty); }
			set { StyleHelper.SetProp(ViewState, Disabled_Image, value, String.Empty); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_DownLevelNormalRightImage")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[UrlProperty( ) ]
		public string DownLevelNormalRightImage
		{
			get { return StyleHelper.GetProp(ViewState, DownLevelNormalRight_Image, String.Empty); }
			set { StyleHelper.SetProp(ViewState, DownLevelNormalRight_Image, value, String.Empty); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_DownLevelSelectedRightImage")]
		[Editor( "Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof( System.Drawing.Design.UITypeEditor ) )]
		[UrlProperty( ) ]
		public string DownLevelSelectedRightImage
		{
			get { return StyleHelper.GetProp(ViewState, DownLevelSelectedRight_Image, String.Empty); }
			set { StyleHelper.SetProp(ViewState, DownLevelSelectedRight_Image, value, String.Empty); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(5)]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_LeftSideWidth")]
		public int LeftSideWidth
		{
			get { return StyleHelper.GetProp(ViewState, LeftSide_Width, Def_Size); }
			set { StyleHelper.SetProp(ViewState, LeftSide_Width, value, Def_Size); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(5)]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_RightSideWidth")]
		public int RightSideWidth
		{
			get { return StyleHelper.GetProp(ViewState, RightSide_Width, Def_Size); }
			set { StyleHelper.SetProp(ViewState, RightSide_Width, value, Def_Size); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(0)]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_ShiftOfImages")]
		public int ShiftOfImages
		{
			get { return StyleHelper.GetProp(ViewState, Shift_OfImages, 0); }
			set { StyleHelper.SetProp(ViewState, Shift_OfImages, value, 0); }
		}

		[NotifyParentProperty(true)]
		[DefaultValue(RoundedImageStyle.None)]
		[LocalizedDescriptionAttribute("LD_RoundedImage_P_FillCenter")]
		public RoundedImageStyle FillStyle
		{
			// Stored as an int and cast back to RoundedImageStyle on read.
			get { return (RoundedImageStyle)StyleHelper.GetProp(ViewState, Fill_Style, (int)Def_Style); }
			set { StyleHelper.SetProp(ViewState, Fill_Style, (int)value, (int)Def_Style); }
		}

		public override String ToString()
		{
			// Reports only the fill style, not the image paths or widths.
			return this.FillStyle.ToString();
		}

		public void Reset()
		{
			// Defaults are assigned through the setters rather than by clearing the bag, so a
			// tracking bag records the change.
			this.NormalImage				= String.Empty;
			this.HoverImage					= String.Empty;
			this.SelectedImage				= String.Empty;
			this.DisabledImage				= String.Empty;
			this.DownLevelNormalRightImage	= String.Empty;
			this.DownLevelSelectedRightImage= String.Empty;
			this.LeftSideWidth				= RoundedImage.Def_Size;
			this.RightSideWidth				= RoundedImage.Def_Size;
			this.ShiftOfImages				= 0;
			this.FillStyle					= Def_Style;
		}

		public void CopyFrom( RoundedImage source )
		{
			// A null source resets every property instead of throwing.
			if( source == null ) 
			{
				this.Reset();
				return;
			}

			this.NormalImage				= source.NormalImage;
			this.HoverImage					= source.HoverImage;
			this.SelectedImage				= source.SelectedImage;
			this.DisabledImage				= source.DisabledImage;
			this.DownLevelNormalRightImage	= source.DownLevelNormalRightImage;
			this.DownLevelSelectedRightImage= source.DownLevelSelectedRightImage;
			this.LeftSideWidth				= source.LeftSideWidth;
			this.RightSideWidth				= source.RightSideWidth;
			this.ShiftOfImages				= source.ShiftOfImages;
			this.FillStyle					= source.FillStyle;
		}

		internal static bool HasData( RoundedImage obj )
		{
			if( obj == null ) return false;
			// Returns false for null. Only image paths, side widths and fill style are compared
			// with their defaults; ShiftOfImages is not consulted.
			return( obj.NormalImage.Length > 0 ||
				obj.HoverImage.Length > 0 ||
				obj.SelectedImage.Length > 0 ||
				obj.DisabledImage.Length > 0 ||
				obj.DownLevelNormalRightImage.Length > 0 ||
				obj.DownLevelSelectedRightImage.Length > 0 ||
				obj.LeftSideWidth != RoundedImage.Def_Size ||
				obj.RightSideWidth != RoundedImage.Def_Size ||
				obj.FillStyle != Def_Style );
		}

		[LocalizedDescriptionAttribute("LD_RoundedImage_P_DefaultImages")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string DefaultImages
		{
			get
			{
				string imgPrefix = this.GetDefaultImage();
				// A 'c' marks the LeftRightOnly style; right-side names replace it with 'r', and
				// otherwise 'r' is appended. Example: ig_tab_deftc gives ig_tab_deftr, and
				// ig_tab_deft also gives ig_tab_deftr.
				string rightPrefix = ( imgPrefix.IndexOf('c') > 0 ) ? imgPrefix.Replace('c', 'r') : imgPrefix + "r";
				// Produces four space-separated file names; for prefix ig_tab_deftc these are
				// ig_tab_deftc1.gif ig_tab_deftc2.gif ig_tab_deftr1.gif ig_tab_deftr2.gif.
				return 	imgPrefix + "1.gif " +
						imgPrefix + "2.gif " +
						rightPrefix + "1.gif " +
						rightPrefix + "2.gif";
			}
		}

		internal string GetDefaultImage()
		{
			// The base name, to which one orientation letter, an optional v and an optional c are
			// appended when there is an owner.
			string ret = "ig_tab_def";
			if( this.owner != null )
			{
				RoundedImageStyle style = this.FillStyle;
				TabOrientation tabOrientation = this.owner.TabOrientation;
				// The letter comes from comparing against enum members, so it depends on their
				// declaration order. Values up to RightTopFacing give 'b' from BottomFacing on and
				// 't' below it; later values give 'l' below LeftFacing and 'r' from it.
				if( tabOrientation <= TabOrientation.RightTopFacing )
					ret += ( tabOrientation >= TabOrientation.BottomFacing ) ? 'b' : 't';
				else
					ret += ( tabOrientation < TabOrientation.LeftFacing ) ? 'l' : 'r';
				if( this.owner.TextOrientation == TextOrientation.Vertical )
					ret += "v";
				if( style == RoundedImageStyle.LeftRightOnly )
					ret += "c";
			}
			return ret;
		}

		#region Concealed members

		internal StateBag ViewState
		{
			get
			{
				if ( this.viewState == null ) 
				{
					// StateBag(false) keeps keys case-sensitive; the bag starts tracking if
					// TrackViewState already ran before it existed.
					this.viewState = new StateBag( false );
					if ( this.isTrackingViewState ) 
					{
						((IStateManager)this.viewState).TrackViewState();
					}
				}
				return this.viewState;
			}
		}

		#region IStateManager Members

		bool IStateManager.IsTrackingViewState
		{
			get { return this.isTrackingViewState; } 
		}

		void IStateManager.LoadViewState( object savedState )
		{
			((IStateManager)this.ViewState).LoadViewState(savedState);
		}

		object IStateManager.SaveViewState()
		{
			object savedState = null;
			// Returns null when the bag was never created, so an untouched instance adds nothing
			// to the saved state.
			if( this.viewState != null )
				savedState = ((IStateManager)this.viewState).SaveViewState();
			return savedState;
		}

		void IStateManager.TrackViewState()
		{
			// Repeated calls do nothing; a bag created later picks up tracking in the ViewState
			// getter.
			if( this.isTrackingViewState ) return;
			this.isTrackingViewState = true;
			if( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();
		}

		#endregion

		#endregion Concealed members
	}
}
