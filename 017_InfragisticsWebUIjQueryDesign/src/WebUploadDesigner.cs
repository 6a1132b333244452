using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Shared;

namespace Infragistics.Web.UI.jQuery.Design
{
	public class WebUploadDesigner : DesignerBase, IProvideDesignerUIInfo
	{
		#region Member Variables

		private EditorControls.WebUpload _webUpload;
		private EditorControls.FileUploadExtensionCollection _extensions;
		string _captionText;

		// Web config keys
		const string fileUploadPath_KEY			= "fileUploadPath";
		const string maxFileSizeLimit_KEY		= "maxFileSizeLimit";
		const string bufferSize_KEY				= "bufferSize";
		const string allowedMIMEType_KEY		= "allowedMIMEType";

		// Default values for the web config keys
		const string FileUploadPath_DefaultValue			= "~/Uploads";
		/// <summary>
		/// 4 * 1024 * 1024 = 4194304 bytes.
		/// </summary>
		const string MaxFileSizeLimit_DefaultValue			= "4194304"; // 4 MB in bytes
		/// <summary>
		/// 16 * 1024 = 16384 bytes.
		/// </summary>
		const string BufferSize_DefaultValue				= "16384"; // 16 KB
		const string AllowedMIMEType_DefaultValue			= "*";

		#endregion // Member Variables

		#region Base Class Overrides

		/// <summary>
		/// Throws ArgumentException unless the component is a WebUpload. Once it is, missing upload
		/// defaults are written into the site's configuration.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			// Initialize the Component for our own use
			this._webUpload = component as Infragistics.Web.UI.EditorControls.WebUpload;

			if (this._webUpload == null)
			{
				string message = SR.GetString("LS_Designer_ComponentException");
				// The fallback message is used when the resource is missing or has no {0}
				// placeholder, so string.Format always has somewhere to put the control name.
				if (null == message || message.IndexOf("{0}") < 0)
					message = "Initialize designer: component must be an instance of {0} control";

				message = string.Format(CultureInfo.InvariantCulture, message, "WebUpload");
				
				throw new ArgumentException( message, "component" );
			}

			// Let the base class do what it needs to with the Component
			base.Initialize(component);

			// Add some default stuff to the Web.config
			Configuration configuration = (((IWebApplication)this.Component.Site.GetService(typeof(IWebApplication)))).OpenWebConfiguration(false);

			if (configuration != null)
			{
				if (configuration.AppSettings.Settings[fileUploadPath_KEY] == null)
				{
					// Removing first means Add always creates a fresh entry. Inside this branch
					// the key is already absent, so the Remove does nothing.
					configuration.AppSettings.Settings.Remove(fileUploadPath_KEY);
					configuration.AppSettings.Settings.Add(fileUploadPath_KEY, FileUploadPath_DefaultValue);
				}

				if (configuration.AppSettings.Settings[maxFileSizeLimit_KEY] == null)
				{
					configuration.AppSettings.Settings.Remove(maxFileSizeLimit_KEY);
					configuration.AppSettings.Settings.Add(maxFileSizeLimit_KEY, MaxFileSizeLimit_DefaultValue);
				}

				if (configuration.AppSettings.Settings[bufferSize_KEY] == null)
				{
					configuration.AppSettings.Settings.Remove(bufferSize_KEY);
					configuration.AppSettings.Settings.Add(bufferSize_KEY, BufferSize_DefaultValue);
				}

				if (configuration.AppSettings.Settings[allowedMIMEType_KEY] == null)
				{
					configuration.AppSettings.Settings.Remove(allowedMIMEType_KEY);
					configuration.AppSettings.Settings.Add(allowedMIMEType_KEY, AllowedMIMEType_DefaultValue);
				}

				try
				{
					// If saving is refused, the defaults exist only in the in-memory configuration
					// and the file on disk is unchanged.
					configuration.Save();
				}
				catch (ConfigurationException)
				{
					// Certain partial trust scenarios will not allow reading/writing to the web.config.
					// These managed calls result in an unhandled exception and crash the server.
					// I added a try/catch statement around calls that write to the configuration. 
					// If the exception cannot be caught, I would suggest not writing the key to the 
					// web.config.
				}
				catch (ArgumentException)
				{
					// Certain partial trust scenarios will not allow reading/writing to the web.config.
					// These managed calls result in an unhandled exception and crash the server.
					// I added a try/catch statement around calls that write to the configuration. 
					// If the exception cannot be caught, I would suggest not writing the key to the 
					// web.config.
				}

				// Add httpHandlers element to web.config				
				string xml = configuration.GetSection("system.webServer").SectionInformation.GetRawXml();
				// Handler and module entries are added only when the raw system.webServer XML is
				// null, or when it is non-empty and does not mention UploadStatusHandler. An empty
				// string skips the whole block, and so does XML that already names the handler.
				if (xml == null || (string.IsNullOrEmpty(xml) == false && xml.Contains("UploadStatusHandler") == false))
				{
					System.Web.Configuration.HttpHandlersSection configHttpHandlers = (System.Web.Configuration.HttpHandlersSection)configuration.GetSection("system.web/httpHandlers");

					if (configHttpHandlers == null)
					{
						configHttpHandlers = new System.Web.Configuration.HttpHandlersSection();
						ConfigurationSectionGroup currentGroup = configuration.GetSectionGroup("system.web");
						if (currentGroup == null)
						{
							configuration.SectionGroups.Add("system.web", new System.Configuration.ConfigurationSectionGroup());
						}
						currentGroup.Sections.Add("httpHandlers", configHttpHandlers);
					}
	                            
					string defaultPath = "IGUploadStatusHandler.ashx";
					try
					{
						System.Web.Configuration.HttpHandlerAction handler = new System.Web.Configuration.HttpHandlerAction(defaultPath, "Infragistics.Web.UI.EditorControls.UploadStatusHandler", "GET");
						// The handler is added and saved only when an equal entry is not already
						// registered, so reopening the designer does not duplicate it.
						if (configHttpHandlers.Handlers.IndexOf(handler) == -1)
						{
							configHttpHandlers.Handlers.Add(handler);
							configuration.Save();
						}
					}
					catch (ConfigurationException)
					{
						// Certain partial trust scenarios will not allow reading/writing to the web.config.
						// These managed calls result in an unhandled exception and crash the server.
						// I added a try/catch statement around calls that write to the configuration. 
						// If the exception cannot be caught, I would suggest not writing the key to the 
						// web.config.
					}
					catch (ArgumentException)
					{
						// Certain partial trust scenarios will not allow reading/writing to the web.config.
						// These managed calls result in an unhandled exception and crash the server.
						// I added a try/catch statement around calls that write to the configuration. 
						// If the exception cannot be caught, I would suggest not writing the key to the 
						// web.config.
					}

					// Add httpModules element to web.config
					System.Web.Configuration.HttpModulesSection configHttpModules = (System.Web.Configuration.HttpModulesSection)configuration.GetSection("system.web/httpModules");

					if (configHttpModules == null)
					{
						configHttpModules = new System.Web.Configuration.HttpModulesSection();
						ConfigurationSectionGroup currentGroup = configuration.GetSectionGroup("system.web");
						if (currentGroup == null)
						{
							configuration.SectionGroups.Add("system.web", new System.Configuration.ConfigurationSectionGroup());
						}
						currentGroup.Sections.Add("httpModules", configHttpModules);
					}
	                            
					string defaultModuleType = "Infragistics.Web.UI.EditorControls.UploadModule";
					try
					{
						System.Web.Configuration.HttpModuleAction module = new System.Web.Configuration.HttpModuleAction("IGUploadModule", defaultModuleType);
						// Same rule as for the handler: the module named IGUploadModule is added
						// and saved only when missing.
						if (configHttpModules.Modules.IndexOf(module) == -1)
						{

							configHttpModules.Modules.Add(module);
							configuration.Save();
						}
					}
					catch (ConfigurationException)
					{
						// Certain partial trust scenarios will not allow reading/writing to the web.config.
						// These managed calls result in an unhandled exception and crash the server.
						// I added a try/catch statement around calls that write to the configuration. 
						// If the exception cannot be caught, I would suggest not writing the key to the 
						// web.config.
					}
					catch (ArgumentException)
					{
						// Certain partial trust scenarios will not allow reading/writing to the web.config.
						// These managed calls result in an unhandled exception and crash the server.
						// I added a try/catch statement around calls that write to the configuration. 
						// If the exception cannot be caught, I would suggest not writing the key to the 
						// web.config.
					}
				}
			}
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection actionListCollections = new DesignerActionListCollection();
				// Base action lists come first, so the upload-specific items appear after the
				// shared ones.
				actionListCollections.AddRange(base.ActionLists);
				actionListCollections.Add(new WebUploadDesignerActionList(this));
				return actionListCollections;
			}
		}

		public override bool InvokeDesignerEditor(ComponentEditorCommand command, IProvideCollectionInfo info)
		{
			// Only the three collection commands open an editor. Any other command falls through
			// and returns true without doing anything.
			if (command == ComponentEditorCommand.EditItemCollection || command == ComponentEditorCommand.EditExtensionIconsCollection || command == ComponentEditorCommand.EditExtensionsCollection)
			{
				if (command == ComponentEditorCommand.EditExtensionsCollection)
				{
					if (info != null)
					{
						// This collection is kept only until InstantiateEditor takes it for the
						// extensions editor. The cast assumes info is a
						// FileExtensionItemDesignerInfo whose first collection is the extension
						// list.
						_extensions = (info as FileExtensionItemDesignerInfo).GetCollections()[0] as EditorControls.FileUploadExtensionCollection;
					}
				}

				using (DesignerTransaction tran = ((IDesignerHost)this.Component.Site.GetService(typeof(IDesignerHost))).CreateTransaction("Edit Items Collection"))
				{
					// Call RaiseComponentChanging which raises the ComponentChanging event as well as checks it out (makes it editable
					// when it's under source control). We have to pass in null or else the ComponentChanging event will get raised twice.
					try
					{
						this.RaiseComponentChanging(null);
					}
					catch (CheckoutException err)
					{
						// Only a cancelled checkout cancels the transaction. Any other checkout
						// failure also returns false, and the transaction is disposed at the end
						// of the using block.
						if (err == CheckoutException.Canceled)
							tran.Cancel();

						return false;
					}

					// A false result means the form was dismissed without changes. The transaction
					// is then cancelled and nothing is applied.
					if (!DisplayDesignerForm(command, info))
					{
						// Also call the RaiseComponentChanged here because we no longer need to cancel the transaction
						// but instead should just commit it. Previously RaiseComponenetChanged would get called after
						// commit and so it didn't matter the component wasn't marked as changed since it'll get raised 
						// after the commit.
						this.RaiseComponentChanged(null, null, null);

						tran.Cancel();
						return false;
					}

					((IDesignerBase)this).ApplyChanges();

					tran.Commit();
				}
			}

			return true;
		}
		#endregion // Base Class Overrides

		#region IProvideDesignerUIInfo Members

		public string Key
		{
			get
			{
				// An empty key, size and location leave the editor form at its defaults.
				return "";
			}
		}

		public Size Size
		{
			get
			{
				return Size.Empty;
			}
		}

		public Point Location
		{
			get
			{
				return Point.Empty;
			}
		}

		public string Caption
		{
			get
			{
				return _captionText;
			}
		}

		#endregion

		#region IProvideDesignerUIInfo Members

		string IProvideDesignerUIInfo.ComponentName
		{
			get
			{
				return "WebUpload";
			}
		}

		DesignerUserControlBase IProvideDesignerUIInfo.InstantiateEditor(DesignerFormBase designerForm, ComponentEditorCommand command)
		{
			// Each supported command builds its own collection info, and the caption is set to
			// match it.
			if (command == ComponentEditorCommand.EditExtensionsCollection)
			{
				IProvideCollectionInfo info = new FileExtensionItemDesignerInfo(_webUpload, this._extensions, this);
				// Cleared once handed to the editor, so a later editor opening cannot pick up a
				// collection from an earlier call.
				this._extensions = null;
				
				ItemCollectionEditor editor = new ItemCollectionEditor(info);
				editor.TextLabelProperty = "Extension";
				this._captionText = "Extension";
				return editor;
			}
			else if (command == ComponentEditorCommand.EditExtensionIconsCollection)
			{
				// The icon editor works directly on the control's FileExtensionIcons collection.
				IProvideCollectionInfo info = new FileExtensionIconItemDesignerInfo(_webUpload, _webUpload.FileExtensionIcons, this);
				
				ItemCollectionEditor editor = new ItemCollectionEditor(info);
				editor.TextLabelProperty = "Extension Icon";
				this._captionText = "Extension Icon";
				return editor;
			}

			// We do not support any other collection editors for this control.
			return null;
		}
	
		#endregion //IProvideDesignerUIInfo Members

		#region WebUploadDesignerActionList Class

		internal class WebUploadDesignerActionList: DesignerActionList
		{
			#region Private Members

			private WebUploadDesigner _designer;
			private IWebApplication app;
			private Configuration configuration;
			#endregion Private Members

			#region Constructor

			public WebUploadDesignerActionList( WebUploadDesigner designer ) : base( designer.Component )
			{
				this._designer = designer;
			}
			#endregion Constructor

			#region Base Class Overrides

			/// <summary>
			/// The smart tag lists the properties in this order, then the script and about-box
			/// commands.
			/// </summary>
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();
				string category = SR.GetString( "SmartTag_Category_Properties" );

				items.Add( new DesignerActionPropertyItem( "LabelUploadButton",
									SR.GetString( "labelUploadButton" ),
									category,
									SR.GetString( "SmartTag_labelUploadButton_Description" ) ) );
				items.Add( new DesignerActionPropertyItem( "Width",
									SR.GetString( "UF_Width" ),
									category,
									SR.GetString( "SmartTag_UF_Width_Description" ) ) );
				items.Add( new DesignerActionPropertyItem( "Height",
									SR.GetString( "UF_Height" ),
									category,
									SR.GetString( "SmartTag_UF_Height_Description" ) ) );
				items.Add( new DesignerActionPropertyItem( "AutoStartUpload",
									SR.GetString( "AutoStartUpload" ),
									category,
									SR.GetString( "SmartTag_AutoStartUpload_Description" ) ) );
				items.Add( new DesignerActionPropertyItem( "Mode",
									SR.GetString( "Mode" ),
									category,
									SR.GetString( "SmartTag_Mode_Description" ) ) );
				items.Add( new DesignerActionPropertyItem( "MaxSimultaneousFilesUploads",
									SR.GetString( "MaxSimultaneousFilesUploads" ),
									category,
									SR.GetString( "SmartTag_MaxSimultaneousFilesUploads_Description" ) ) );

				items.Add( new DesignerActionMethodItem( this, "AddScripts", SR.GetString( "AddFilesText" ), "Description Text", SR.GetString( "Wrapper_RemoveIGFiles_Category" ) ) );

				items.Add( new DesignerActionMethodItem(this, 
					"ShowAboutBox",
					Infragistics.Web.UI.jQuery.Design.Resources.DesignerStrings.SmartTag_About, 
					"Description Text"));

				return items;
			}

			#endregion Base Class Overrides

			#region Properties

			public Unit Width
			{
				get
				{
					return (Unit)TypeDescriptor.GetProperties(this.Component)["Width"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["Width"].SetValue(this.Component, value);
				}
			}

			public Unit Height
			{
				get
				{
					return (Unit)TypeDescriptor.GetProperties(this.Component)["Height"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["Height"].SetValue(this.Component, value);
				}
			}

			public bool AutoStartUpload
			{
				get
				{
					return (bool)TypeDescriptor.GetProperties(this.Component)["AutoStartUpload"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["AutoStartUpload"].SetValue(this.Component, value);
				}
			}

			public string LabelUploadButton
			{
				get
				{
					string value = (string)TypeDescriptor.GetProperties(this.Component)["LabelUploadButton"].GetValue(this.Component);

					// An empty or null stored label shows the resource default in the smart tag.
					// The component value itself stays empty.
					if (string.IsNullOrEmpty(value))
						return SR.GetString("LDV_UF_labelUploadButton");
					else
						return value;
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["LabelUploadButton"].SetValue(this.Component, value);
				}
			}

			public string UploadUrl
			{
				get
				{
					return (string)TypeDescriptor.GetProperties(this.Component)["UploadUrl"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["UploadUrl"].SetValue(this.Component, value);
				}
			}

			public string ProgressUrl
			{
				get
				{
					return (string)TypeDescriptor.GetProperties(this.Component)["ProgressUrl"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["ProgressUrl"].SetValue(this.Component, value);
				}
			}

			public EditorControls.FileUploadMode Mode
			{
				get
				{
					return (EditorControls.FileUploadMode)TypeDescriptor.GetProperties(this.Component)["Mode"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["Mode"].SetValue(this.Component, value);
				}
			}

			public int MaxSimultaneousFilesUploads
			{
				get
				{
					return (int)TypeDescriptor.GetProperties(this.Component)["MaxSimultaneousFilesUploads"].GetValue(this.Component);
				}
				set
				{
					TypeDescriptor.GetProperties(this.Component)["MaxSimultaneousFilesUploads"].SetValue(this.Component, value);
				}
			}

			public string GetConfigKeyValue(string key)
			{
				// The web application service and configuration are opened once per action list
				// and then reused. Later reads see this cached object, including values set
				// through it, rather than re-reading the file.
				if (this.app == null)
					this.app = (IWebApplication)_designer.Component.Site.GetService(typeof(IWebApplication));

				if (this.configuration == null)
					this.configuration = app.OpenWebConfiguration(false);

				// A missing key yields null, which the two-argument overload replaces with the
				// caller's default.
				if (this.configuration != null && this.configuration.AppSettings.Settings[key] != null)
				{
					return this.configuration.AppSettings.Settings[key].Value;
				}

				return null;
			}

			public string GetConfigKeyValue(string key, string defaultValue)
			{
				string value = this.GetConfigKeyValue(key);

				if (value == null)
					value = defaultValue;

				return value;
			}

			public void SetConfigKeyValue(string key, string newValue)
			{
				if (this.app == null)
					this.app = (IWebApplication)_designer.Component.Site.GetService(typeof(IWebApplication));
                
				if (this.configuration == null)
					this.configuration = app.OpenWebConfiguration(false);
                
				if (this.configuration != null)
				{
					// Remove before Add, so the key ends up holding newValue as a single entry
					// instead of being added beside an existing one.
					this.configuration.AppSettings.Settings.Remove(key);
					this.configuration.AppSettings.Settings.Add(key, newValue);
					try
					{
						this.configuration.Save();
					}
					catch (ConfigurationException)
					{
						// Certain partial trust scenarios will not allow reading/writing to the web.config.
						// These managed calls result in an unhandled exception and crash the server.
						// I added a try/catch statement around calls that write to the configuration. 
						// If the exception cannot be caught, I would suggest not writing the key to the 
						// web.config.
					}
					catch (ArgumentException)
					{
						// Certain partial trust scenarios will not allow reading/writing to the web.config.
						// These managed calls result in an unhandled exception and crash the server.
						// I added a try/catch statement around calls that write to the configuration. 
						// If the exception cannot be caught, I would suggest not writing the key to the 
						// web.config.
					}
				}
			}

			public string FileUploadPath
			{
				get
				{
					return this.GetConfigKeyValue(fileUploadPath_KEY, FileUploadPath_DefaultValue);
				}
				set
				{
					this.SetConfigKeyValue(fileUploadPath_KEY, value);
				}
			}

			public int MaxFileSizeLimit
			{
				get
				{
					// int.Parse throws if the stored value is not a whole number or does not fit
					// in an int. For example, "4MB" or "5000000000" would fail here.
					return int.Parse(this.GetConfigKeyValue(maxFileSizeLimit_KEY, MaxFileSizeLimit_DefaultValue));
				}
				set
				{
					// The value is written in the current culture's integer format and read back
					// with int.Parse, also culture-sensitive.
					this.SetConfigKeyValue(maxFileSizeLimit_KEY, value.ToString());
				}
			}

			public int BufferSize
			{
				get
				{
					// Same parsing rule as MaxFileSizeLimit applies to the buffer size setting.
					return int.Parse(this.GetConfigKeyValue(bufferSize_KEY, BufferSize_DefaultValue));	
				}
				set
				{
					this.SetConfigKeyValue(bufferSize_KEY, value.ToString());
				}
			}

			public string AllowedMIMEType
			{
				get
				{
					return this.GetConfigKeyValue(allowedMIMEType_KEY, AllowedMIMEType_DefaultValue);
				}
				set
				{
					this.SetConfigKeyValue(allowedMIMEType_KEY, value);
				}
			}

			#endregion

			#region Methods

			public void ShowAboutBox()
			{
				this._designer.ShowAboutBox(this, null);
			}

			public void AddScripts()
			{
				this._designer.CreateScriptBlocks();
			}

			public void RemoveScripts()
			{
				this._designer.RemoveScriptBlocks();
			}

			#endregion
		}
		#endregion // WebUploadDesignerActionList Class
	}

	#region FileExtensionItemDesignerInfo Class

	/// <summary>
	/// Adapts the extension collection for the shared item collection editor.
	/// </summary>
	public class FileExtensionItemDesignerInfo : IProvideCollectionInfo
	{
		private EditorControls.FileUploadExtensionCollection _extensions;
		private EditorControls.WebUpload _fileUpload;
		private WebUploadDesigner _designer;

		#region Constructor

		public FileExtensionItemDesignerInfo( EditorControls.WebUpload fileUpload, EditorControls.FileUploadExtensionCollection extensions, WebUploadDesigner designer )
		{
			this._extensions = extensions;

			// Control is set only when the collection has none yet, so an owner assigned elsewhere
			// is kept.
			if( this._extensions.Control == null )
				this._extensions.Control = fileUpload;

			this._fileUpload = fileUpload;
			this._designer = designer;
		}

		#endregion Constructor


		#region IProvideCollectionInfo Members

		public System.Collections.IEnumerable GetRootItems()
		{
			return this._extensions;
		}

		public string GetItemText( object item )
		{
			Infragistics.Web.UI.EditorControls.FileUploadExtension extension = item as Infragistics.Web.UI.EditorControls.FileUploadExtension;

			if( null != extension && !string.IsNullOrEmpty( extension.Extension ) )
			{
				return extension.Extension;
			}
			else
			{
				// The index is -1 when item is not a FileUploadExtension or is not in the
				// collection.
				int index = this._extensions.IndexOf( extension );

				return SR.GetString("Extension") + " " + index;
			}
		}

		public void SetItemText( object item, string text )
		{
		}	

		public object AddItem( object items )
		{
			Infragistics.Web.UI.EditorControls.FileUploadExtension extension = new Infragistics.Web.UI.EditorControls.FileUploadExtension();

			this._extensions.Add( extension );

			return extension;
		}

		public void RemoveItem( object item )
		{
			Infragistics.Web.UI.EditorControls.FileUploadExtension extension = item as Infragistics.Web.UI.EditorControls.FileUploadExtension;

			if( null != extension )
			{
				this._extensions.Remove( extension );
			}

			// The design surface is redrawn even when item was not a FileUploadExtension and
			// nothing was removed.
			this._designer.UpdateDesignTimeHtml();
		}

		/// <summary>
		/// The editor always shows exactly one collection, the one returned by GetRootItems.
		/// </summary>
		public int GetCollectionCount( )
		{
			return 1;
		}

		public System.Collections.ArrayList GetCollections( )
		{
			return new System.Collections.ArrayList( 1 ) { 
				( (IProvideCollectionInfo) this).GetRootItems( ) 
			};
		}

		bool IProvideCollectionInfo.Validate()
		{
			int badItemsCount = 0;

			foreach( EditorControls.FileUploadExtension extension in this._extensions )
			{
				// An extension with a null or empty Extension counts as incomplete.
				if( string.IsNullOrEmpty( extension.Extension ) )
					badItemsCount++;
			}

			if( badItemsCount > 0 )
			{
				// Answering Yes accepts the collection despite the incomplete items. No fails
				// validation.
				if( System.Windows.Forms.MessageBox.Show( string.Format( SR.GetString( "OneOrMoreEmptyExtensions", badItemsCount ) ), 
					null, System.Windows.Forms.MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.No )
					return false;

				return true;
			}

			return true;
		}

		string IProvideCollectionInfo.GetTextLabelProperty()
		{
			return "Extension";
		}

		#endregion
	}
	#endregion FileExtensionItemDesignerInfo Class

	#region FileExtensionIconItemDesignerInfo Class

	/// <summary>
	/// Adapts the FileExtensionIcons collection for the shared item collection editor.
	/// </summary>
	public class FileExtensionIconItemDesignerInfo : IProvideCollectionInfo
	{
		private EditorControls.FileUploadExtensionIconCollection _extensionIcons;
		private EditorControls.WebUpload _fileUpload;
		private WebUploadDesigner _designer;

		#region Constructor

		public FileExtensionIconItemDesignerInfo(EditorControls.WebUpload fileUpload, EditorControls.FileUploadExtensionIconCollection extensionIcons, WebUploadDesigner designer)
		{
			this._extensionIcons = extensionIcons;

			// Same rule as for extensions: an existing Control on the icon collection is not
			// replaced.
			if( this._extensionIcons.Control == null )
				this._extensionIcons.Control = fileUpload;

			this._fileUpload = fileUpload;
			this._designer = designer;
		}
		#endregion Constructor

		#region IProvideCollectionInfo Members

		public System.Collections.IEnumerable GetRootItems()
		{
			return this._extensionIcons;
		}

		public string GetItemText( object item )
		{
			Infragistics.Web.UI.EditorControls.FileUploadExtensionIcon extensionIcon = item as Infragistics.Web.UI.EditorControls.FileUploadExtensionIcon;

			// Icons are always labelled by position. The index is -1 for an item that is not in
			// this collection.
			int index = this._extensionIcons.IndexOf(extensionIcon);

			return SR.GetString("ExtensionIcon") + " " + index;
		}

		public void SetItemText( object item, string text )
		{
			return;			
		}	

		public object AddItem( object items )
		{
			EditorControls.FileUploadExtensionIcon extensionIcon = new Infragistics.Web.UI.EditorControls.FileUploadExtensionIcon();

			this._extensionIcons.Add( extensionIcon );

			return extensionIcon;
		}

		public void RemoveItem( object item )
		{
			EditorControls.FileUploadExtensionIcon extensionIcon = item as Infragistics.Web.UI.EditorControls.FileUploadExtensionIcon;

			if( null != extensionIcon )
			{
				this._extensionIcons.Remove( extensionIcon );
			}

			// The design surface is redrawn even when nothing matched and nothing was removed.
			this._designer.UpdateDesignTimeHtml();
		}

		public int GetCollectionCount( )
		{
			return 1;
		}

		public System.Collections.ArrayList GetCollections( )
		{
			return new System.Collections.ArrayList( 1 ) { 
				( (IProvideCollectionInfo) this).GetRootItems( ) 
			};
		}

		bool IProvideCollectionInfo.Validate( )
		{
			int badItemsCount = 0;

			foreach( EditorControls.FileUploadExtensionIcon extensionIcon in this._extensionIcons )
			{
				// An icon with no extensions assigned counts as incomplete.
				if ( extensionIcon.Extensions.Count == 0)
					badItemsCount ++;
			}

			if( badItemsCount > 0 )
			{
				// Answering Yes accepts icons without extensions. No fails validation.
				if( System.Windows.Forms.MessageBox.Show( string.Format( SR.GetString( "OneOrMoreExtIconsNoExtensions", badItemsCount ) ), 
					null, System.Windows.Forms.MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.No )
					return false;

				return true;
			}

			return true;
		}

		string IProvideCollectionInfo.GetTextLabelProperty( )
		{
			return "Extension Icon";
		}
		#endregion
	}
	#endregion FileExtensionIconItemDesignerInfo Class
}
