/*
 * Abstract base for the web controls that keeps ImageDirectory and BrowserTarget in ViewState,
 * caches whether the control runs in a designer, and lazily builds a ClientMachine behind the
 * Client property. The design-mode cache is shared by IsDesignMode, Client and OnPreRender, so the
 * order of these calls decides whether browser detection runs and how often. It also resolves
 * image URLs against ImageDirectory, loads a per-type preset mask from an embedded resource,
 * forwards preset saving and loading to Serializer, and offers a recursive control search that
 * matches IDs without regard to case.
 */
using System;
using System.Xml;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Util;
using Infragistics.WebUI.Util.Serialization;
using System.Collections.Generic;

namespace Infragistics.WebUI.WebControls
{
	public abstract class WebControlBase : WebControl, IProvideImageDirectoryResolution, ISupportPresetSerialization
	{
		protected WebControlBase() : base()
		{
		}

		protected WebControlBase(System.Web.UI.HtmlTextWriterTag tag)
			: base(tag)
		{
		}

        protected const string ImageDirectoryDefault = "";
        protected const string ImageDirectoryID = "ImageDirectory";

		/// <summary>
		/// 0 means not yet known, 1 design mode, -1 fixed as not design mode by OnPreRender, and -2
		/// after Client has run browser detection from -1. IsDesignMode returns any non-zero value
		/// as is, positive meaning true.
		/// </summary>
		private int designModeFlag;
		private ClientMachine clientMachine;
		private XmlDocument filterDoc;

		#region ImageDirectory Property
		/// <summary>
		/// Specifies the virtual path to use when resolving the relative location 
		/// (.jpg, .gif, etc.) of child image elements. If set, this property always 
		/// overrides the ClientSideEvents.ImageDirectory property.
		/// </summary>
		[LocalizedCategory("LC_DirectoriesAndFiles")]
		[LocalizedDescription("LD_WebControlBase_ImageDirectory")]
        [System.ComponentModel.DefaultValue(ImageDirectoryDefault)]
		public virtual string ImageDirectory
		{
			get
			{
                object o = ViewState[ImageDirectoryID];
                return (o is string) ? (string)o : ImageDirectoryDefault;
			}
			set
			{
				// Null and blank values remove the ViewState entry so the default comes back;
				// other values are trimmed, get forward slashes and a trailing slash, so "
				// images\btn " is stored as "images/btn/".
				if (value == null) value = string.Empty;
				else value = value.Trim();

				if (value.Length == 0)
				{
					// We need to cleanup the ViewState and support defaults - as such
					ViewState.Remove(ImageDirectoryID);
					return;
				}
				value = value.Replace('\\', '/');
				if( !value.EndsWith("/")) // no slashes on this end, helps resolve images later on
				{
					value += "/";
				}

				ViewState[ImageDirectoryID] = value;
			}
		}
		#endregion // ImageDirectory Property

		#region BrowserTarget Property
		[LocalizedDescription("LD_WebControlBase_BrowserTarget")]
		[LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue(Infragistics.WebUI.WebControls.BrowserTarget.Auto)]
		public virtual BrowserTarget BrowserTarget
		{
			get
			{
                object o = ViewState["BrowserTarget"];
                // Any stored non-null value is cast to BrowserTarget; a missing entry gives Auto.
                return (o == null) ? BrowserTarget.Auto : (BrowserTarget)o;
			}

			set
			{
                ViewState["BrowserTarget"] = value;
			}
		}
		#endregion //BrowserTarget Property

		#region IsDesignMode
		/// <summary>
		/// Indicates whether the control is being used in a design time environment.
		/// </summary>
		[
		System.ComponentModel.Browsable(false),
		System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public virtual bool IsDesignMode
		{
			get
			{
				// Only a positive answer is cached here; a false answer leaves the flag at 0, so
				// the site tests run again on each call until OnPreRender fixes it at -1.
				if (designModeFlag != 0) return designModeFlag > 0;

				if (this.Site != null && this.Site.DesignMode ||
					this.Page != null && this.Page.Site != null && this.Page.Site.DesignMode)
					return (designModeFlag = 1) > 0;
				else if(this.DesignMode)
					return ( designModeFlag = 1 ) > 0;

				return false;
			}
		}
		#endregion //IsDesignMode

		#region Client Property
		[
		System.ComponentModel.Browsable( false ),
		System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )
		]
		public ClientMachine Client
		{
			get
			{
				// One ClientMachine per control, filled only while IsReady is false.
				if ( null == this.clientMachine )
					this.clientMachine = new ClientMachine( );

				if ( !this.clientMachine.IsReady )
				{
					// From 0, a design-mode control gets the unfilled instance, IsDesignMode
					// having set the flag to 1; otherwise the flag is doubled, so 0 stays 0 and -1
					// becomes -2, and FillValues runs. At 1 or -2 no further FillValues call is
					// made, so before OnPreRender every access retries an unfinished detection,
					// and after it at most one more attempt is made.
					if ( designModeFlag == 0 || designModeFlag == -1 )
					{
						if ( designModeFlag == 0 && IsDesignMode )
							return this.clientMachine;

						designModeFlag *= 2;
						this.clientMachine.FillValues( this );
					}
				}

				return this.clientMachine;
			}
		}
		#endregion //Client Property

		#region UpdateDesigner

		/// <summary>
		/// Coalesces style updates and notifies the Visual Studio Designer to refresh
		/// the display whenever a UI Element property value changes.
		/// </summary>
		/// <param name="propName">Indicates the name of the property that has been updated.</param>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void UpdateDesigner( string propName )
		{
			if( IsDesignMode )
			{
				Infragistics.WebUI.Shared.Style.UpdateDesigner( this, propName );
			}
		}

		#endregion //UpdateDesigner

		#region Base class overrides

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender (e);

			// Fixes a still unknown design mode as false for the rest of the request, since
			// IsDesignMode returns false for any negative flag.
			if (designModeFlag == 0)
				designModeFlag = -1;
		}

        public override string ToString()
        {
            return string.Empty;
        }

		#endregion // Base class overrides

		#region Reset

		/// <summary>
		/// Resets all properties to their default values.
		/// </summary>
		public virtual void Reset()
		{			
			// Clears every ViewState entry, including ImageDirectory and BrowserTarget, which then
			// read back their defaults.
			ViewState.Clear();
		}
		#endregion //Reset

		#region GetEmbeddedImage

		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		protected virtual string GetEmbeddedImage(string imageUrl)
		{
			// Returning null makes ResolveImageUrl fall back to the image directory; an override
			// may return a URL for an embedded image.
			return null;
		}
		#endregion //GetEmbeddedImage

		#region ISupportPresetSerialization

		protected virtual string PresetMaskResourcePath
		{
			get
			{
				// For a control type Ns.MyGrid this names the resource "Ns.MyGridPresetMask.xml",
				// looked up in the control type's own assembly.
				return this.GetType().Namespace + "." + this.GetType().Name + "PresetMask.xml";
			}
		}

		XmlDocument ISupportPresetSerialization.FilterDocument
		{
			get
			{
				// A loaded mask is cached; a missing resource or a failed load caches nothing, so
				// later calls try again and return null.
				if (this.filterDoc != null)
					return this.filterDoc;

				XmlDocument doc = null;
                System.IO.Stream strm = null;
				XmlTextReader xtr = null;
				try
				{
					strm = this.GetType().Assembly.GetManifestResourceStream(this.PresetMaskResourcePath);
					if (strm == null)
						return null;

					xtr = new XmlTextReader( strm );
					// A null XmlResolver keeps the reader from fetching external DTDs or entities
					// while parsing.
					xtr.XmlResolver = null;

					if (xtr != null)
					{
						doc = new XmlDocument();
						doc.Load(xtr);
					}

					this.filterDoc = doc;
				}
				catch 
				{	
				}
				finally
				{
					// The reader and stream are closed on every path, including the early return
					// for a missing resource.
					if (xtr != null)
						xtr.Close();

					xtr = null;

					if (strm != null)
						strm.Close();

					strm = null;
				}

				return this.filterDoc;
			}
		}
		#endregion //ISupportPresetSerialization

		#region IProvideImageDirectoryResolution

		string IProvideImageDirectoryResolution.ImageDirectory
		{
			get
			{
				return this.ImageDirectory;
			}
		}

		string IProvideImageDirectoryResolution.ImageDirectoryResolved
		{
			get
			{
				return ClientScript.ResolveImageDirectory( this.ImageDirectory, this );
			}
		}

		string IProvideImageDirectoryResolution.ResolveImageUrl(string url)
		{
			// Null or empty URLs are returned unchanged.
			if (url == null || url.Length == 0)
				return url;

			string retVal = url;
			string imageDir = this.ImageDirectory;
			char c = retVal[ 0 ];

			// With an ImageDirectory set, URLs not starting with '~' or '.' go under it after
			// GetEmbeddedImage is tried: backslashes become slashes and one leading slash is
			// dropped, so "\icons\a.gif" becomes "icons/a.gif" appended to the resolved directory.
			// Every other URL goes through ClientScript.ResolveUrl.
			if ( imageDir != null && imageDir.Length > 0 && c != '~' && c != '.' )
			{
				retVal = this.GetEmbeddedImage(url);
				if (retVal != null)
					return retVal;

				 imageDir = ClientScript.ResolveImageDirectory( imageDir, this );
				retVal = url.Replace("\\", "/");
				if (retVal[0] == '/')
					retVal = retVal.Substring( 1 );
				return imageDir + retVal;
			}

			return ClientScript.ResolveUrl( url, this );
		}

		string IProvideImageDirectoryResolution.ResolveImageResourceUrl(string path)
		{
			// Without a Page the path is returned unchanged.
			return (this.Page == null) ? path : ClientScript.GetWebResourceUrl(this.Page, this.GetType(), path);
		}

		string IProvideImageDirectoryResolution.ResolveImageResourceUrl(Type type, string path)
		{
			return (this.Page == null) ? path : ClientScript.GetWebResourceUrl(this.Page, type, path);
		}

		#endregion // IProvideImageDirectoryResolution

		#region Presets Methods

		[LocalizedDescription("LD_WebControlBase_M_SavePreset_1")]
		public void SavePreset(string filePath, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, filePath, name, desc, presetType);
		}

		[LocalizedDescription("LD_WebControlBase_M_SavePreset_2")]
		public void SavePreset(System.IO.TextWriter textWriter, string name, string desc, PresetType presetType) 
		{
            Serializer.SavePreset(this, textWriter, name, desc, presetType);
		}

		public void SavePreset(System.IO.Stream stream, string name, string desc, PresetType presetType)
		{
			Serializer.SavePreset(this, stream, name, desc, presetType);
		}

		[LocalizedDescription("LD_WebControlBase_M_LoadPreset_1")]
		public void LoadPreset(string filePath, bool reset) 
		{
			Serializer.LoadPreset(this, filePath, reset);
		}

		[LocalizedDescription("LD_WebControlBase_M_LoadPreset_2")]
		public void LoadPreset(System.IO.Stream stream, bool reset) 
		{
			Serializer.LoadPreset(this, stream, reset);
		}

		[LocalizedDescription("LD_WebControlBase_M_LoadPreset_3")]
		public void LoadPreset(System.IO.TextReader reader, bool reset)
		{
            Serializer.LoadPreset(this, reader, reset);
		}

		#endregion //Presets Methods

		#region FindControl
		protected Control FindControlInPage( string id )
		{
			// Searches from the page, or from the parent when the control is not on a page.
			return FindControl(Page == null ? Parent : Page, id);
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
        public static Control FindControl(Control control, string id)
		{
			// No control to walk, so no matches
			if ( control == null || !control.HasControls() ) return null;
			// First try finding the control via the standard FindControl call
			Control result = control.FindControl(id);

			// HasID rejects a result whose ID does not match; the loop then tries each child's
			// exact, case-sensitive ID, then that child's own FindControl, then a recursive walk,
			// returning the first hit in depth-first order.
			if ( HasID( result, id ) )
			{
				// we found something so use it.
				return result;
			}
			else
			{
				// try searching for the control through all the children
				foreach( Control child in control.Controls )
				{
					// possible to have a null control
					if ( child != null )
					{
						if ( id.Equals( child.ID ) )
						{
							return child;
						}
						else
						{
							result = child.FindControl( id );

							if ( HasID( result, id ) )
							{
								return result;
							}
							else
							{
								result = FindControl(child, id);
								if (result != null)
									return result;
							}
						}					
					} // if
				} // foreach
			}

			return null;
		}

		private static bool HasID(Control c, string id)
		{
			if ( null == c )
				return false;

			string childId = c.ID;
			if ( string.IsNullOrEmpty( childId ) )
				return false;

			childId = childId.ToLower( System.Globalization.CultureInfo.InvariantCulture );
			id = id.ToLower( System.Globalization.CultureInfo.InvariantCulture );

			// IDs are compared in lower case and a match on the last naming segment is accepted:
			// "form1$panel1" or "form1:panel1" matches a control with ID "Panel1".
			return id.Equals( childId ) || id.EndsWith( ":" + childId ) || id.EndsWith( "$" + childId );
		}

		#endregion //FindControl
	}
}
