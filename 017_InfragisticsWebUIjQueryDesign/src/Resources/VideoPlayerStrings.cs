/*
 * Looks up the video player designer's labels and SmartTag descriptions by key from this
 * assembly's embedded VideoPlayerStrings resources. The properties share one lazily built
 * ResourceManager and the culture in Culture. Culture stays null unless set, so by default lookups
 * follow the thread's UI culture.
 */
namespace Infragistics.Web.UI.jQuery.Design.Resources
{
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class VideoPlayerStrings
    {

        /// <summary>
        /// Created on the first read of ResourceManager and kept for as long as the application
        /// domain lives.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal VideoPlayerStrings() {
        }

        /// <summary>
        ///    Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must name the embedded resource exactly; a mismatch shows up
                    // as MissingManifestResourceException on the first GetString.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Infragistics.Web.UI.jQuery.Design.Resources.VideoPlayerStrings", typeof(VideoPlayerStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///    Overrides the current thread's CurrentUICulture property for all
        ///    resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // Setting this, for example to fr-FR, makes every property here return French text
            // where it exists and the neutral text otherwise, on all threads.
            set {
                resourceCulture = value;
            }
        }

        internal static string AutoPlay
        {
            get
            {
                // Resolves key AutoPlay through the culture fallback chain and returns null when
                // no resource set contains it.
                return ResourceManager.GetString("AutoPlay", resourceCulture);
            }
        }

        internal static string PosterUrl
        {
            get
            {
                return ResourceManager.GetString("PosterUrl", resourceCulture);
            }
        }

		
        internal static string SmartTag_VP_AutoPlay_Description
        {
            get
            {
                return ResourceManager.GetString("SmartTag_VP_AutoPlay_Description", resourceCulture);
            }
        }

        /// <summary>
        /// The height and width keys carry the VP_ prefix, as do VP_Height and VP_Width below; each
        /// literal must match its resource entry exactly, including case.
        /// </summary>
        internal static string SmartTag_VP_Height_Description
        {
			get {
                return ResourceManager.GetString("SmartTag_VP_Height_Description", resourceCulture);
			}
		}
		
		internal static string SmartTag_VP_PosterUrl_Description {
			get {
				return ResourceManager.GetString("SmartTag_VP_PosterUrl_Description", resourceCulture);
			}
		}
		
		internal static string SmartTag_VP_Title_Description {
			get {
				return ResourceManager.GetString("SmartTag_VP_Title_Description", resourceCulture);
			}
		}
		
		internal static string SmartTag_VP_Width_Description {
			get {
				return ResourceManager.GetString("SmartTag_VP_Width_Description", resourceCulture);
			}
		}
		
		/// <summary>
		/// The key here is the bare word Title, which is a different entry from
		/// SmartTag_VP_Title_Description above.
		/// </summary>
		internal static string Title {
			get {
				return ResourceManager.GetString("Title", resourceCulture);
			}
		}
		
		internal static string VP_Height {
			get {
				return ResourceManager.GetString("VP_Height", resourceCulture);
			}
		}
		
		/// <summary>
		/// Every property here reads through ResourceManager on each access, so a change to Culture
		/// takes effect at the next read.
		/// </summary>
		internal static string VP_Width {
			get {
				return ResourceManager.GetString("VP_Width", resourceCulture);
			}
		}
	}
}
