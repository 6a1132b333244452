using System;
using System.Text;
using System.Web;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Security;
using System.Security.Permissions;

using System.Web.UI.WebControls;

namespace Infragistics.WebUI.WebSchedule.UltraWebToolbar
{
	/// <summary>
	/// A text label that can be dynamically placed above or below a button.
	/// </summary>
	[Serializable]
	public class TBLabel : TBFocusable, System.Web.UI.IStateManager
	{
		internal Style				style;
		internal string				DefaultClassName;

		/// <summary>
		/// Initializes a new instance of the TBLabel class.
		/// </summary>
		public TBLabel() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the TBLabel class with the specified text.
		/// </summary>
		public TBLabel(string text) : base ()
		{
			this.Text = text;
		}
#region HasxxxStyle methods

		/// <summary>
		/// Determines if we have a non-empty Default Style
		/// </summary>
		protected internal override bool HasDefaultStyle
		{
			get
			{
				Style style = this.style;

				if ( style == null )
					return false;

				// Return false when style is empty and CssClass is not defined.
				// This prevents an empty 'style' attribute from being emitted on the control
				return !style.IsEmpty() || (style.CssClass != null && style.CssClass.Length > 0);
			}
		}

#endregion HasxxxStyle methods

		#region WritexxxStyle methods

		/// <summary>
		/// Writes out DefaultStyle and returns empty string is CssClass is defined.
		/// </summary>
		/// <param name="renderer">A reference to the ToolbarRendererBase object responsible for
		/// rendering the control.</param>
		/// <param name="newline">
		/// An end-line string that consists of a carriage return and a line feed character (CR + LF).
		/// It will be used to terminate each line when creating the stylesheet declaration for this tab.
		/// </param>
		/// <returns>
		/// A string that consists of one or more style attributes with their values. The string was formatted
		/// according to the requirements of JavaScript.  Each line is terminated with the newline parameter.
		/// </returns>
		protected internal override string WriteDefaultStyle(ToolBarRendererBase renderer, string newline)
		{
			string clientImageDir = ToolBar.rp.ImageDirectory;

			if (this.HasDefaultStyle)
			{
				if (this.DefaultStyle.CssClass == null || this.DefaultStyle.CssClass.Length <= 0)
					return renderer.writeStyles(this.DefaultStyle, newline, clientImageDir);
			}

			return "";
		}

		/// <summary>
		/// Labels have no selected style; always returns an empty string.
		/// </summary>
		/// <param name="renderer">A reference to the ToolbarRendererBase object responsible for
		/// rendering the control.</param>
		/// <param name="newline">
		/// An end-line string that consists of a carriage return and a line feed character (CR + LF).
		/// </param>
		/// <returns>An empty string.</returns>
		protected internal override string WriteSelectedStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}

		/// <summary>
		/// Labels have no hover style; always returns an empty string.
		/// </summary>
		/// <param name="renderer">A reference to the ToolbarRendererBase object responsible for
		/// rendering the control.</param>
		/// <param name="newline">
		/// An end-line string that consists of a carriage return and a line feed character (CR + LF).
		/// </param>
		/// <returns>An empty string.</returns>
		protected internal override string WriteHoverStyle(ToolBarRendererBase renderer, string newline)
		{
			return "";
		}

		#endregion WritexxxStyle methods

		#region Public properties

		/// <summary>
		/// Text property
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_Text")]
		[Localizable(true)]
		public string Text
		{
			get
			{
				object text = this.ViewState["Text"];

				if( text != null )
					return (string)text;

				// With no stored Text, "Label" is returned. Setting Text to null therefore also
				// reads back as "Label".
				return "Label";
			}

			set
			{
				this.ViewState["Text"] = value;
			}
		}

		/// <summary>
		/// Image property
		/// </summary>
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_UltraWebToolbar_P_Image2")]
		[Editor("Infragistics.WebUI.Design.FilePathUIEditor, Ixnelia.WebUI.Design.v16.2, Version=16.2.20162.1023, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		public string Image
		{
			get
			{
				object image = this.ViewState["Image"];

				if( image != null )
					return (string)image;

				return null;
			}

			set
			{
				this.ViewState["Image"] = value;
			}
		}
		
		/// <summary>
		/// Gets a value indicating the Default style
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_DefaultStyle")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style DefaultStyle 
		{
			get
			{
				if ( null == this.style )
				{
					this.style = new Style();
					if (((System.Web.UI.IStateManager)this).IsTrackingViewState )
						((System.Web.UI.IStateManager)this.style).TrackViewState();
				}

				return this.style;
			}
			set
			{
				this.style = value;
			}
		}
		
		/// <summary>
		/// ToolTip accessor for ToolbarLabel
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraWebToolbar_P_ToolTip")]
		[Localizable(true)]
		public string ToolTip
		{
			get
			{
				object obj = this.ViewState["ToolTip"];
				if(obj != null)
				{
					return (string)obj;
				}

				return null;
			}

			set
			{
				this.ViewState["ToolTip"] = value;
			}
		}

		/// <summary>
		/// ImageAlign accessor
		/// </summary>
		[LocalizedCategory("LC_Images")]
		[LocalizedDescription("LD_UltraWebToolbar_P_ImageAlign2")]
		[NotifyParentProperty(true)]
		[DefaultValue(ImageAlign.Left)]
		public System.Web.UI.WebControls.ImageAlign ImageAlign
		{
			get
			{
				object obj = this.ViewState["ImageAlign"];

				if (null != obj)
					return (System.Web.UI.WebControls.ImageAlign)obj;
					
				return ImageAlign.Left;
			}

			set
			{
				this.ViewState["ImageAlign"] = value;
			}
		}
		#endregion Public properties

		#region Public methods

		/// <summary>
		/// ToString method, for debugging purposes
		/// </summary>
		/// <returns>String representation of TBLabel</returns>
		public override string ToString()
		{
			return "Label (\"" + this.Text + "\")";
		}

		#endregion Public methods

		#region ICloneable impl

		/// <summary>
		/// Implements the standard Clone method from the ICloneable interface
		/// </summary>
		/// <returns>A clone of the object</returns>
		public object Clone()
		{
			TBLabel b		= new TBLabel();
			// Text never returns null, so Text is always copied here.
			b.Text			=(this.Text != null) ? string.Copy(this.Text) : null;
			b.ToolTip		= (this.ToolTip != null) ? string.Copy(this.ToolTip) : null;
			b.ImageAlign	= this.ImageAlign;
			b.TabIndex		= this.TabIndex;
			b.AccessKey		= this.AccessKey;
			
			// The DefaultStyle getter creates the style on demand, so the clone always receives
			// its own copied Style.
			if ( null != this.DefaultStyle )
			{
				b.DefaultStyle = new Style();
				b.DefaultStyle.CopyFrom( this.DefaultStyle );
			}
			b.Key = this.Key;

			// A cloneable Tag is deep-copied; any other Tag object is shared with the original.
			if ( this.Tag is System.ICloneable )
				b.Tag = ((System.ICloneable)this.Tag).Clone();
			else
				b.Tag = this.Tag;

			return b;
		}

		#endregion ICloneable impl

		#region IStateManager impl

		bool System.Web.UI.IStateManager.IsTrackingViewState
		{
			get { return this.IsTrackingViewState; }
		}

		void System.Web.UI.IStateManager.TrackViewState()
		{
			this.TrackViewState();

			// The getter runs only when the label already has a style with content, so tracking by
			// itself does not create an empty style.
			if ( this.HasDefaultStyle )
				((System.Web.UI.IStateManager)this.DefaultStyle).TrackViewState();

			// Text is set to the default and then back to its real value while tracking is on, so
			// the real value is marked dirty and persists across postbacks.
			string text = this.Text;
			if (text != "Label")
			{
				// set to default, then change back
				this.Text = "Label";
				this.Text = text;
			}
		}
		void System.Web.UI.IStateManager.LoadViewState( object savedState )
		{
			object[] arrObjs = null;
			object baseObj = null;

			if (savedState != null)
			{
				arrObjs = ( object[] ) savedState;
				// Expected layout: slot 0 holds the base state, slot 1 holds the DefaultStyle
				// state.
				if (arrObjs.Length != 2 )
				{
					throw new ArgumentException(SR.GetString("LE_V2_Exception_3")); 
				}

				baseObj = arrObjs[0];
			}

			this.LoadViewState(baseObj);

			// Load state for DefaultStyle
			if ( arrObjs != null && arrObjs[1] != null )
				((System.Web.UI.IStateManager)this.DefaultStyle).LoadViewState( arrObjs[1] );
		}
		
		object System.Web.UI.IStateManager.SaveViewState( )
		{
			// Save base class state
			System.Object savedState = this.SaveViewState();

			// Save DefaultStyle
			object defStyleState = null;

			if ( this.HasDefaultStyle )
				defStyleState = ((System.Web.UI.IStateManager)this.DefaultStyle).SaveViewState();

			
			// Null is returned when neither the base state nor the style has anything to save.
			if ( savedState != null ||
				defStyleState != null )
			{
				object[] arrObjs = new object[2];
				arrObjs[0] = savedState;
				arrObjs[1] = defStyleState;
				return arrObjs;
			}
			else
				return null;
		}
		
		#endregion IStateManager impl

		#region TBFormattableObject overrides

		#region Style Selecting methods

		private string MergeWithDefaultClsName( string initialClassName )
		{
			if ( null != initialClassName)
			{
				if ( false == this.dontMergeDefaultClsName )
				{
					return string.Format( "igtb_Label {0}",initialClassName );
				}
				else
				{
					return initialClassName;
				}
			}
			else
				return string.Empty;
		}

		protected internal override string GetDefStyleClsName()
		{
			UltraWebToolbar t = (UltraWebToolbar)this.Parent;

			if ( this.HasDefaultStyle )
			{
				// An explicit CssClass takes priority over the generated name and is prefixed with
				// "igtb_Label" unless merging is turned off.
				if (this.DefaultStyle.CssClass != null && this.DefaultStyle.CssClass.Length > 0)
					return MergeWithDefaultClsName(this.DefaultStyle.CssClass);

				// The generated name is built from the ClientID, this label's index in Items and
				// "def". For example, "tb1" at index 2 gives "tb12def".
				return this.MergeWithDefaultClsName(t.ClientID + t.Items.Index(this) + "def");
			}
			else
			{
				// Pass the resolved value of the toolbar's default style
				return this.MergeWithDefaultClsName(((UltraWebToolbar)this.Parent).GetDefStyleClsName());
			}
		}

		protected internal override string GetSelStyleClsName()
		{
			// Labels have no selected or hover appearance, so both states return only the base
			// label class.
			return "igtb_Label";
		}
		protected internal override string GetHovStyleClsName()
		{
			return "igtb_Label";
		}

		#endregion Style Selecting methods


		/// <summary>
		/// Determines whether the label has a non-empty image.
		/// </summary>
		protected internal override bool HasDefaultImage
		{
			get { return (null != this.Image) && this.Image.Length > 0; }
		}


		/// <summary>
		/// Returns the label's image.
		/// </summary>
		/// <returns>Returns string containing name of default image</returns>
		protected internal override string GetDefaultImage()
		{
			return this.Image;
		}
		#endregion TBFormattableObject overrides
	}
}
