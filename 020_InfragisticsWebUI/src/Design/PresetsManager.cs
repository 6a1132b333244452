using System;
using System.IO;
using Infragistics.WebUI.Util.Serialization;
using System.Collections;
using Microsoft.Win32;
using Infragistics.WebUI;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	///		This class encapsulates the functionality related to
	///		retrieving control presets.
	/// </summary>
	public class PresetsManager
	{
		#region Private Members

		private System.IO.DirectoryInfo presetsFolder;
		private System.IO.DirectoryInfo webPresetsFolder;
		private System.IO.DirectoryInfo winPresetsFolder;
		private const string REGKEY_NETADVANTAGE_BUILDNUMBER = "20162";
		private const string REGKEY_NETADVANTAGE =  "Infragistics\\NetAdvantage\\Net\\Full\\ASP.NET\\CLR4x\\Version16.2";
		private const string DEFAULT_PRESETS_FOLDER = @"C:\Program Files\Common Files\Infragistics\Presets\20162\\CLR4x\\";
		private const string REGKEY_CLRVERSION = "CLR4.0";			

		private const string REGKEY_NETADVANTAGE_CURRENT_USER = @"Software\Infragistics";
		private const string REGKEY_NETADVANTAGEPRESETS = "Presets";

		private const string FOLDER_WEBPRESETS = "Web";
		private const string FOLDER_WINPRESETS = "Win";
		private const string FOLDER_CUSTOM = "Custom";
		private const string FOLDER_STANDARD = "Standard";

		private System.Security.Principal.WindowsIdentity _currentUser = null;

		#endregion // Private Members

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PresetsManager"/> class.
		/// </summary>
		public PresetsManager( ) 
		{

		}

		#endregion // Constructor

		#region Properties

		#region PresetsFolder

		/// <summary>
		/// Lazily resolves the presets root folder once and caches it. The folder path comes first
		/// from the per-user registry value. If that is empty, it falls back to the machine-wide
		/// registry value and then to the built-in default folder. The chosen path is written back
		/// under the current user so later lookups find it directly. The result stays null if no
		/// per-user key can be opened or created, or if the folder cannot be created, so callers
		/// must check for null.
		/// </summary>
		internal DirectoryInfo PresetsFolder
		{
			get
			{
				if( this.presetsFolder == null )
				{
                    // The per-user key is opened read-only here. The machine-wide key under
                    // ClassesRoot is read only as a fallback source for the folder path.
                    RegistryKey regkeyNetAdvantageUser = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_NETADVANTAGE_CURRENT_USER, false);
					RegistryKey regkeyNetAdvantage = Registry.ClassesRoot.OpenSubKey( REGKEY_NETADVANTAGE, false );

					RegistryKey regKeyPresets = null;
					if (regkeyNetAdvantageUser == null)
					{
						// Create a new key for the currentUser if one does not exist
						try
						{
                            // CreateSubKey opens the key if it already exists. The key is then
                            // reopened writable so the Presets subkey can be added beneath it.
                            regkeyNetAdvantageUser = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(REGKEY_NETADVANTAGE_CURRENT_USER);
							if (regkeyNetAdvantageUser != null)
							{
								regkeyNetAdvantageUser = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_NETADVANTAGE_CURRENT_USER, true);
							}
						}
						catch (System.Security.SecurityException)
						{
							// We can't access the registry, so bail.
						}
					}

					// Make sure that we use the CurrentUser path for setting and getting the PresetsPath
					if (regkeyNetAdvantageUser != null)
					{
						// The Presets subkey is first looked up read-only. It is created only when
						// it is missing.
						regKeyPresets = regkeyNetAdvantageUser.OpenSubKey(REGKEY_NETADVANTAGEPRESETS, false);
						if (regKeyPresets == null)
						{
							try
							{
                                // The parent key is reopened writable because the key opened
                                // earlier may be read-only, and CreateSubKey cannot run on a
                                // read-only key.
                                regkeyNetAdvantageUser = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_NETADVANTAGE_CURRENT_USER, true);
                                regKeyPresets = regkeyNetAdvantageUser.CreateSubKey(REGKEY_NETADVANTAGEPRESETS);
								if (regKeyPresets != null)
								{
									regKeyPresets = regkeyNetAdvantageUser.OpenSubKey(REGKEY_NETADVANTAGEPRESETS, true);
								}
							}
							catch (System.Security.SecurityException)
							{
							}
						}
					}

					if ( regKeyPresets != null )
					{
						// A build-number subkey, and beneath it a CLR subkey, can override the
						// generic Presets key. Both are used only when both exist. Otherwise the
						// generic Presets key's default value is used.
						RegistryKey versionHive = regKeyPresets.OpenSubKey( REGKEY_NETADVANTAGE_BUILDNUMBER );
						if ( versionHive != null )
						{
							RegistryKey dotNetVersionHive = versionHive.OpenSubKey( REGKEY_CLRVERSION );

							if (dotNetVersionHive == null)
								dotNetVersionHive = versionHive.OpenSubKey(REGKEY_CLRVERSION);

							if (dotNetVersionHive != null)
								regKeyPresets = dotNetVersionHive;
						}
					}

					if ( regKeyPresets != null )
					{
						// The folder path is kept in the key's unnamed default value.
						string presetsPathName = regKeyPresets.GetValue( string.Empty ) as string;
						if ( presetsPathName == null || presetsPathName.Length == 0 )
						{
							RegistryKey regkeyPresets = null;

							if (regkeyNetAdvantage != null)
								regkeyPresets = regkeyNetAdvantage.OpenSubKey(REGKEY_NETADVANTAGEPRESETS, false);

							// When the machine key has no default value, GetValue returns
							// DEFAULT_PRESETS_FOLDER instead of null.
							if (regkeyPresets != null)
								presetsPathName = regkeyPresets.GetValue(string.Empty, DEFAULT_PRESETS_FOLDER) as string;

							if (presetsPathName == null || presetsPathName.Length == 0)
								presetsPathName = DEFAULT_PRESETS_FOLDER;

							// Persists the resolved path under the current user so the fallback
							// chain runs only until a value has been stored.
							try
							{
								regKeyPresets = regkeyNetAdvantageUser.OpenSubKey(REGKEY_NETADVANTAGEPRESETS, true);
								regKeyPresets.SetValue( string.Empty, presetsPathName );
							}
							catch( System.Security.SecurityException )
							{
								// We're not allowed to modify the registry in this user/security context;
								// ignore the error and move on.
							}
                            catch (System.UnauthorizedAccessException)
                            {
                            }
						}

						// Only SecurityException is caught here. Other IO failures, such as an
						// invalid path or an unauthorized location, propagate to the caller.
						if (!Directory.Exists(presetsPathName))
						{
							try
							{
								Directory.CreateDirectory(presetsPathName);
							}
							catch( System.Security.SecurityException )
							{
								// We're not allowed to create the folder in this user/security context;
								// ignore the error and move on.
							}
						}

						// Caches the folder only if it really exists. Otherwise the next access
						// repeats the whole registry lookup.
						if (Directory.Exists(presetsPathName))
							this.presetsFolder = new DirectoryInfo( presetsPathName );
						else
							this.presetsFolder = null;
					}
				}
				return this.presetsFolder;
			}
		}

		#endregion // PresetsFolder

		#region WebPresetsFolder

		/// <summary>
		/// The Web subfolder of the presets root, created on first access and then cached. It is
		/// null while the root cannot be resolved.
		/// </summary>
		internal DirectoryInfo WebPresetsFolder
		{
			get
			{
				if( this.webPresetsFolder == null )
				{
					if ( this.PresetsFolder == null )
						return null;

					string webPresetsFolderPath = this.PresetsFolder.FullName + "\\" + FOLDER_WEBPRESETS;
					// Unlike the root folder, creation failures here are not caught and propagate
					// to the caller.
					if ( ! Directory.Exists( webPresetsFolderPath ) )
						Directory.CreateDirectory( webPresetsFolderPath );
					
					this.webPresetsFolder = new DirectoryInfo( webPresetsFolderPath );
				}
				return this.webPresetsFolder;
			}
		}

		#endregion // WebPresetsFolder

		#region WinPresetsFolder

		/// <summary>
		/// The Win subfolder of the presets root, with the same lazy creation and caching rules as
		/// WebPresetsFolder.
		/// </summary>
		private DirectoryInfo WinPresetsFolder
		{
			get
			{
				if( this.winPresetsFolder == null )
				{
					if ( this.PresetsFolder == null )
						return null;

					string winPresetsFolderPath = this.PresetsFolder.FullName + "\\" + FOLDER_WINPRESETS;
					if ( ! Directory.Exists( winPresetsFolderPath ) )
						Directory.CreateDirectory( winPresetsFolderPath );
					
					this.winPresetsFolder = new DirectoryInfo( winPresetsFolderPath );
				}
				return this.winPresetsFolder;
			}
		}

		#endregion // WinPresetsFolder

		#endregion // Properties

		#region Methods

		#region GetPresetsFiles (2 overloads)

		/// <summary>
		/// Returns a list of presets.
		/// </summary>
		/// <param name="control">The control the presets are loaded for.</param>
		/// <param name="presetsDirectory">The folder to read the preset files from.</param>
		/// <returns>A list of the loaded presets, or null if the folder does not exist.</returns>
		public ArrayList GetPresetsFiles(System.Web.UI.Control control, string presetsDirectory)
		{
			//Preset information is initialized below
			System.IO.DirectoryInfo isaFolder = null;

			//Check and get what the folder has inside if folder is specified
			if(System.IO.Directory.Exists(presetsDirectory))
				isaFolder = new System.IO.DirectoryInfo(presetsDirectory);

			// A missing folder yields null. An existing folder with no matching files yields an
			// empty list.
			if (isaFolder == null)
				return null;
			
            // Only *.xml files are considered. Files the current user is explicitly denied reading
            // are skipped. Files that fail to load as a preset (LoadFromXml returns null) are
            // dropped.
            System.IO.FileInfo[] presetfiles = isaFolder.GetFiles("*.xml");
            System.Collections.ArrayList aral = new System.Collections.ArrayList( presetfiles.Length );
			foreach ( FileInfo fileInfo in presetfiles )
			{
                if (this.CanReadFile(fileInfo))
                {
                    Infragistics.WebUI.Util.Serialization.PresetInfo presetInfo = Infragistics.WebUI.Util.Serialization.PresetInfo.LoadFromXml(fileInfo, control);
                    if (presetInfo != null)
                        aral.Add(presetInfo);
                }
			}

			return aral;
		}

        /// <summary>
        /// The Windows identity of the current process, fetched once and reused for every file
        /// check.
        /// </summary>
        private System.Security.Principal.WindowsIdentity CurrentUser
        {
            get
            {
                if (_currentUser == null)
                    _currentUser = System.Security.Principal.WindowsIdentity.GetCurrent();
                return _currentUser;
            }
        }

        /// <summary>
        /// Returns false only when the file's ACL holds an explicit Deny rule covering Read for the
        /// current user's own account name. Deny rules for groups the user belongs to are not
        /// matched, and Allow rules are not evaluated. GetAccessControl throws if the ACL cannot be
        /// read.
        /// </summary>
        private bool CanReadFile(System.IO.FileInfo fileInQuestion)
        {
            //Boolean in this value holds whether or not the file can be read or not.
            bool fileAccessVal = true;

            //Get the access control information for the FileInfo file.
            System.Security.AccessControl.FileSecurity fSecurity;
            try
            {
                fSecurity = System.IO.File.GetAccessControl(fileInQuestion.FullName);
            }
            catch (PlatformNotSupportedException)
            {
                // No access rules to read on this platform: the file system alone decides.
                return true;
            }

            //Get the access rules of the file ...
            System.Security.AccessControl.AuthorizationRuleCollection arc = fSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.NTAccount));

            // Loop through the access rules to see if this current user is in the list to be denied from reading a file ...
            for (System.Int32 i = arc.Count - 1; i >= 0; i--)
            {
                System.Security.AccessControl.FileSystemAccessRule fsar = (System.Security.AccessControl.FileSystemAccessRule)arc[i];

                // The rights are masked against the full Read set. A deny rule covering only part
                // of Read, such as ReadData alone, does not match. The account name is compared
                // exactly and case-sensitively.
                if (fsar.AccessControlType == System.Security.AccessControl.AccessControlType.Deny && ((fsar.FileSystemRights & System.Security.AccessControl.FileSystemRights.Read) == System.Security.AccessControl.FileSystemRights.Read) && this.CurrentUser.Name.CompareTo(fsar.IdentityReference.ToString()) == 0)
                {
                    fileAccessVal = false;
                    break;
                }
            }

            return (fileAccessVal);
        }

		/// <summary>
		/// Returns a list of presets.
		/// </summary>
		/// <param name="control">The control the presets are loaded for.</param>
		/// <param name="requestedPresetType">The type of preset to return.</param>
		/// <param name="requestedPresetsPlatform">The platform whose presets folder is searched.</param>
		/// <param name="isCustom">True to search the custom presets, false for the standard ones.</param>
		/// <returns>A list of the matching presets, or null if none can be looked up.</returns>
		public ArrayList GetPresetsFiles(System.Web.UI.Control control, Infragistics.WebUI.PresetType requestedPresetType, PresetsPlatform requestedPresetsPlatform, bool isCustom)
		{
			// Presets are matched on the control's short type name, for example "UltraWebTree"
			// (without namespace). This name selects the per-type subfolder.
			if (control == null)
				return null;

			string targetTypeName = control.GetType().Name;

			if ( targetTypeName == null || targetTypeName.Length == 0 )
				return null;

            DirectoryInfo presetsFolity = this.GetPresetsFolderForType(targetTypeName, requestedPresetsPlatform, isCustom);

            if (presetsFolity == null)
				return null;

			// Unlike the other overload, every file is attempted, not only *.xml files. A file
			// that loads is kept only when its PresetType equals the requested type.
			FileInfo[] presetfiles = presetsFolity.GetFiles();
            System.Collections.ArrayList array = new System.Collections.ArrayList( presetfiles.Length );
			foreach ( FileInfo fileInfo in presetfiles )
			{
                if (this.CanReadFile(fileInfo))
                {
                    Infragistics.WebUI.Util.Serialization.PresetInfo presetInfo = Infragistics.WebUI.Util.Serialization.PresetInfo.LoadFromXml(fileInfo, control);
                    if (presetInfo != null)
                    {
                        if (presetInfo.PresetType == requestedPresetType)
                            array.Add(presetInfo);
                    }
                }
			}

			return array;
		}

		#endregion // GetPresetsFiles

		#region GetPresetsFolderForType

		/// <summary>
		/// Builds &lt;platform folder&gt;\&lt;targetTypeName&gt;\Custom or \Standard. Example: with
		/// root C:\P, web platform, type "Grid" and isCustom true, the result is
		/// C:\P\Web\Grid\Custom. A missing folder is created and returned, so the result is
		/// non-null whenever the platform folder resolves. A null targetTypeName throws.
		/// </summary>
		public System.IO.DirectoryInfo GetPresetsFolderForType(string targetTypeName, PresetsPlatform presetsPlatform, bool isCustom)
		{
			if (targetTypeName.Length == 0)
				return null;

            // Any platform other than Windows is served from the Web folder.
            DirectoryInfo presetsFolderForPlatform = (presetsPlatform == PresetsPlatform.Windows) ? this.WinPresetsFolder : this.WebPresetsFolder;

			//Bail out if the folder for the platform is not available
			if (presetsFolderForPlatform == null)
				return null;
			
				string compositePath = presetsFolderForPlatform.FullName + "\\" + targetTypeName;

				//Get the subFolder based on whether the presets are custom or standard
				if (isCustom)
					compositePath += "\\" + FOLDER_CUSTOM;
				else
					compositePath += "\\" + FOLDER_STANDARD;

				// The platform folder reference is replaced with the type-specific folder.
				presetsFolderForPlatform = null;
				if (System.IO.Directory.Exists(compositePath))
					//Get the selected combination of folder
					presetsFolderForPlatform = new System.IO.DirectoryInfo(compositePath);
				else
					return System.IO.Directory.CreateDirectory(compositePath);
			return presetsFolderForPlatform;
		}

		#endregion // GetPresetsFolderForType

		#endregion // Methods
	}
}
