/*
 * Looks up the file-upload designer's labels and SmartTag descriptions by key from this assembly's
 * embedded FileUploadStrings resources. Each property calls GetString on one shared
 * ResourceManager, built on first use, passing the culture held in Culture. Setting Culture once
 * therefore changes the language of all later lookups.
 */
namespace Infragistics.Web.UI.jQuery.Design.Resources
{
    /// <summary>
    ///    A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class FileUploadStrings
    {

        /// <summary>
        /// Stays null until ResourceManager is first read; after that, the same manager and the
        /// resource sets it has loaded are reused.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Null by default; GetString with a null culture uses the calling thread's
        /// CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal FileUploadStrings() {
        }

        /// <summary>
        ///    Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's name in this assembly; if
                    // it does not, lookups throw MissingManifestResourceException rather than
                    // returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Infragistics.Web.UI.jQuery.Design.Resources.FileUploadStrings", typeof(FileUploadStrings).Assembly);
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
            // The field is static, so a value set here applies to every thread and every property
            // of this class until it is changed again.
            set {
                resourceCulture = value;
            }
        }

        internal static string AutoStartUpload
        {
            get
            {
                // Looks for key AutoStartUpload in resourceCulture, then in its parent cultures,
                // then in the neutral resources; GetString returns null if no set has the key.
                return ResourceManager.GetString("AutoStartUpload", resourceCulture);
            }
        }
		
        internal static string MaxSimultaneousFilesUploads
        {
			get {
                return ResourceManager.GetString("MaxSimultaneousFilesUploads", resourceCulture);
			}
		}
		
		internal static string Mode {
			get {
				return ResourceManager.GetString("Mode", resourceCulture);
			}
		}
		
		internal static string ProgressUrl {
			get {
				return ResourceManager.GetString("ProgressUrl", resourceCulture);
			}
		}
		
        /// <summary>
        /// Each SmartTag_ property reads the key spelled like its own name, so renaming a resource
        /// entry means changing this literal too; the match is case-sensitive.
        /// </summary>
        internal static string SmartTag_AutoStartUpload_Description
        {
            get
            {
                return ResourceManager.GetString("SmartTag_AutoStartUpload_Description", resourceCulture);
            }
        }

        internal static string SmartTag_MaxSimultaneousFilesUploads_Description {
			get {
                return ResourceManager.GetString("SmartTag_MaxSimultaneousFilesUploads_Description", resourceCulture);
			}
		}
		
		internal static string SmartTag_Mode_Description {
			get {
				return ResourceManager.GetString("SmartTag_Mode_Description", resourceCulture);
			}
		}
		
		internal static string SmartTag_ProgressUrl_Description {
			get {
				return ResourceManager.GetString("SmartTag_ProgressUrl_Description", resourceCulture);
			}
		}
		
		internal static string SmartTag_UF_Height_Description {
			get {
				return ResourceManager.GetString("SmartTag_UF_Height_Description", resourceCulture);
			}
		}
		
		internal static string SmartTag_UF_Width_Description {
			get {
				return ResourceManager.GetString("SmartTag_UF_Width_Description", resourceCulture);
			}
		}
		
        internal static string SmartTag_UploadUrl_Description
        {
			get {
                return ResourceManager.GetString("SmartTag_UploadUrl_Description", resourceCulture);
			}
		}
		
		/// <summary>
		/// UF_Height and UF_Width read keys of the same names; a missing key gives null, not an
		/// exception.
		/// </summary>
		internal static string UF_Height {
			get {
				return ResourceManager.GetString("UF_Height", resourceCulture);
			}
		}
		
		internal static string UF_Width {
			get {
				return ResourceManager.GetString("UF_Width", resourceCulture);
			}
		}
		
        /// <summary>
        /// Like every lookup here, this goes through the resource manager on each read, because the
        /// class keeps no copy of the string.
        /// </summary>
        internal static string UploadUrl
        {
			get {
                return ResourceManager.GetString("UploadUrl", resourceCulture);
			}
		}
	}
}
