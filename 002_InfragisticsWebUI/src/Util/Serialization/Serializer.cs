/*
 * Saves an object's properties to XML and restores them, for both preset files and plain layout
 * fragments. Saving walks the object through TypeDescriptor: each collection item becomes a child
 * element, properties marked for inner persistence become nested elements, and the rest become
 * attributes, narrowed when there is a filter document and by the PresetType. Loading builds an
 * XmlTextReader whose namespace manager already knows the tag prefixes of the target's assembly
 * and related assemblies. It then finds the element named after the target, can reset the filtered
 * properties, and sets attributes back through type converters while recursing into child
 * elements. Each static entry point creates a short-lived Serializer. Its constructor reads flag
 * attributes from the target type, and presetType and forViewState must be set before the write or
 * read call.
 */
using Infragistics.WebUI.Shared;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Security;
using System.Collections.Generic;


namespace Infragistics.WebUI.Util.Serialization
{
	/// <summary>
	/// Each instance serves one target object, and the flags read in the constructor steer both
	/// writing and reading.
	/// </summary>
	public class Serializer
	{		
		#region Private Members

		#region Member Vars

		  /// <summary>
		  /// Root object being saved or loaded; its runtime type also supplies the tag prefix,
		  /// assembly and namespace used for element names and type lookups.
		  /// </summary>
		  private object					target;
					 /// <summary>
					 /// When true, writing skips the header comment and writes a collection-valued
					 /// property only if ShouldSerializeValue asks for it.
					 /// </summary>
					 internal bool			forViewState			= false;
					 /// <summary>
					 /// Public key token compared with other assemblies' tokens to decide which
					 /// ones are searched for tag prefixes and types; set once by the static
					 /// constructor.
					 /// </summary>
					 private static byte[]     InfragisticsPublicKeyBytes;		
		#endregion //Member Vars

		#endregion //Private Members

		#region Public Methods
		/// <summary>
		/// Throws ArgumentException for a null target. The layout read and the close sit in the
		/// finally block, so they run whenever the file was opened, even if reading the preset
		/// header threw. When the header is found, its PresetType decides which properties the
		/// filter keeps.
		/// </summary>
		public static void LoadPreset( Infragistics.WebUI.ISupportPresetSerialization target, string filePath, bool reset )
		{
			PresetInfo pi = null;
			if( target == null )
			{
				throw new ArgumentException( SR.GetString("LE_PresetLoadTargetNull_Msg"), "target" );
			}
			FileStream fs = null;
			try
			{
				fs = File.OpenRead(filePath);
				pi = PresetInfo.LoadFromXml(fs, target);
			}
			finally
			{
				if ( fs != null )
				{
					Serializer s = new Serializer( target );
					if ( pi != null )
						s.presetType = pi.PresetType;
					s.ReadLayoutFromXml( s.GetXmlReader(fs), reset );
					fs.Close();
					fs = null;
					s = null;
				}
			}
		}

		/// <summary>
		/// Unlike the path overload, a null target or stream returns silently instead of throwing;
		/// the same stream is handed first to the header reader and then to the layout reader, and
		/// it is not closed here.
		/// </summary>
		public static void LoadPreset(ISupportPresetSerialization target, System.IO.Stream xtw, bool reset)
		{
			if (target == null || xtw == null)
				return;

			PresetInfo pi = PresetInfo.LoadFromXml(xtw, target);
			Serializer s = new Serializer(target);
			if (pi != null)
				s.presetType = pi.PresetType;
			s.ReadLayoutFromXml(s.GetXmlReader(xtw), reset);
			s = null;
		}

		public static void LoadPreset(ISupportPresetSerialization target, System.IO.TextReader reader, bool reset)
		{
			if (target == null || reader == null )
				return;
			// The whole text is buffered into a string so the header parse and the layout parse
			// can each start from the beginning of the same content.
			string result = reader.ReadToEnd();

			Serializer s = new Serializer(target);
			PresetInfo pi = PresetInfo.LoadFromXml(new StringReader(result), target);
			if (pi != null)
				s.presetType = pi.PresetType;
			s.ReadLayoutFromXml(s.GetXmlReader(result), reset);
			s = null;
		}
		#endregion //Public Methods		

		#region Constructor

			/// <summary>
			/// Fetches the executing assembly's token; if that is denied by code access security,
			/// the fixed fallback bytes are used instead.
			/// </summary>
			static Serializer()
			{
				Assembly myAssembly = Assembly.GetExecutingAssembly();     

				try
				{          
					// get the public token of the executing assembly 
					//
					InfragisticsPublicKeyBytes = myAssembly.GetName().GetPublicKeyToken();
				}
				catch( SecurityException )
				{           
					// Fall back to a fixed token value.
					InfragisticsPublicKeyBytes = new byte[] {0x7d, 0xd5, 0xc3, 0x16, 0x3f, 0x2c, 0xd0, 0xcb};
				}

			}

		#endregion //Constructor

		#region Internal Methods

		/// <summary>
		/// Reads every PresetSerializationFlagsAttribute on the target type, including inherited
		/// ones. Each check compares Flags for equality, so each flag needs its own attribute
		/// instance to be switched on.
		/// </summary>
		internal Serializer( object target )
		{
			this.target = target;
			if ( target != null )
			{
                    object[] attributes = target.GetType().GetCustomAttributes(typeof(PresetSerializationFlagsAttribute), true);
                    if (attributes != null && attributes.Length > 0)
                    {
                        for (int i = 0; i < attributes.Length; i++)
                        {
                            PresetSerializationFlagsAttribute flagsAttributes = attributes[i] as PresetSerializationFlagsAttribute;
                            if (flagsAttributes != null)
                            {
                                if (flagsAttributes.Flags == PresetSerializationFlags.ResetReadOnlyProperties)
                                    this.ResetReadOnlyProperties = true;
                                if (flagsAttributes.Flags == PresetSerializationFlags.EncodeImages)
                                    this.EncodeImages = true;

                                if (flagsAttributes.Flags == PresetSerializationFlags.ResetUnfilteredProperties)
                                    this.ResetUnfilteredProperties = true;
                            }
                        }
                    }				
			}
		}
		#endregion //Internal Methods

		#region Private Methods

		#region Member Vars
		/// <summary>
		/// Lets CanResetValue accept a read-only property when its declaring type has a public
		/// parameterless Reset method named after it.
		/// </summary>
		private bool _ResetReadOnlyProperties;
		/// <summary>
		/// When set, Image values are written as base64 PNG element content and read back into a
		/// new Bitmap.
		/// </summary>
		private bool _EncodeImages;

		/// <summary>
		/// Lets a reset during loading run even with no filter document; GetFilteredProperties then
		/// returns every property.
		/// </summary>
		private bool _ResetUnfilteredProperties;
		#endregion //Member Vars

		#region Properties(Private)
		private bool ResetReadOnlyProperties
		{
			get
			{
				return this._ResetReadOnlyProperties;
			}
			set
			{
				this._ResetReadOnlyProperties = value;
			}
		}
		private bool EncodeImages
		{
			get
			{
				return this._EncodeImages;
			}
			set
			{
				this._EncodeImages = value;
			}
		}
		private bool ResetUnfilteredProperties
		{
			get
			{
				return this._ResetUnfilteredProperties;
			}
			set
			{
				this._ResetUnfilteredProperties = value;
			}
		}

		/// <summary>
		/// Filter document supplied by the target; null for targets that don't implement
		/// ISupportPresetSerialization, which means no filtering.
		/// </summary>
		private XmlDocument Exclusions
		{
			get
			{
				if ( this.target is ISupportPresetSerialization )
					return ((ISupportPresetSerialization)target).FilterDocument;
				else
					return null;
			}
		}


		/// <summary>
		/// Defaults to All; the save methods set it from the caller, and LoadPreset sets it from
		/// the file header.
		/// </summary>
		private PresetType						presetType   = PresetType.All;
		private PresetType PresetType
		{
			get
			{
				return presetType;
			}
			set
			{
				presetType = value;
			}
		}
		#endregion //Properties(Private)

		#region Utility

		/// <summary>
		/// Builds the text of the comment written at the top of a saved preset. For example, name
		/// "Blue", a null description and Appearance give &lt;PresetInfo PresetName="Blue"
		/// PresetType="Appearance" /&gt;, with two spaces left by the empty placeholder.
		/// </summary>
		private string GetPresetHeader(string name, string desc, PresetType presetType)
		{

			return string.Format("<PresetInfo {0} {1} {2} />",
									( name != null && name.Length > 0 ) ? string.Format("PresetName=\"{0}\"", name) : string.Empty,
									( desc != null && desc.Length > 0 ) ? string.Format("PresetDescription=\"{0}\"", desc ) : string.Empty,
									string.Format( "PresetType=\"{0}\"", System.Enum.GetName(typeof(PresetType), presetType) ) );
		
		}

		/// <summary>
		/// Resolves a tag through the designer's IWebFormReferenceManager service, which is located
		/// by reflection in the System.Design assembly; returns null when the site offers no such
		/// service.
		/// </summary>
		private Type GetTypeFromPrefixAndSite(string prefix, string objectName, System.ComponentModel.ISite site)
		{
			Type refMgrType = DesignerProxy.GetSystemDesignAssembly().GetType("System.Web.UI.Design.IWebFormReferenceManager");
			object service = site.GetService(refMgrType);
			if (service != null)
			{
				MethodInfo tagName = service.GetType().GetInterface(refMgrType.FullName).GetMethod("GetObjectType", new Type[] { typeof(string), typeof(string) });
				return tagName.Invoke(service, new object[] { prefix, objectName }) as Type;
			}
			return null;
		}
		
		/// <summary>
		/// Lookup order: the designer service; then the first TagPrefixAttribute of the target's
		/// assembly; then the already loaded copies of referenced assemblies whose token matches;
		/// then every TagPrefixAttribute of the target's assembly. A target that isn't an
		/// IComponent always yields null.
		/// </summary>
		private Type GetTypeFromPrefix(string prefix, string objectName)
		{
			Type type = null;
			IComponent component = target as IComponent;
			if ( component != null && component.Site != null )
			{
				type = GetTypeFromPrefixAndSite(prefix, objectName, component.Site);
			}
			if (type == null)
			{
				if ( component != null )
				{
					Assembly assembly = target.GetType().Assembly;
					TagPrefixAttribute tagPrefixAttribute = GetTagPrefixAttribute(assembly);
					if (tagPrefixAttribute != null && tagPrefixAttribute.TagPrefix == prefix)
					{
						type = assembly.GetType(tagPrefixAttribute.NamespaceName + "." + objectName);
					}
					if ( type == null )
					{
						AssemblyName[] refAssememblies = assembly.GetReferencedAssemblies();
						Assembly[] currentAssemblies = AppDomain.CurrentDomain.GetAssemblies();
						foreach ( AssemblyName assemblyName in refAssememblies )
						{
							// here we're only dealing with assemblies that are compiled by Infragistics
							if ( IsSignedByInfragistics(assemblyName) )
							{
								// get the full name so that we don't have to deal with outof date versions
								string fullAssemblyName = assemblyName.FullName;
								// search for a matching assembly from the assembly list.
								// In ASP.NET 2.0, simply creating a new AssemblyName from
								// the fully qualified AssemblyName will cause there
								// to be duplicate definitions of the assemblies (which we don't want)
								foreach ( Assembly loadedAssembly in currentAssemblies )
								{
									if ( loadedAssembly.FullName == fullAssemblyName )
									{
										object[] o = loadedAssembly.GetCustomAttributes(typeof(TagPrefixAttribute), true);
										// Every TagPrefixAttribute on the loaded assembly is
										// tried, so assemblies that declare several prefixes are
										// covered; continue moves on to the next loaded assembly.
										if (o != null)
										{
											for (int i = 0; i < o.Length; i++)
											{
												tagPrefixAttribute = o[i] as TagPrefixAttribute;
												if (tagPrefixAttribute != null && tagPrefixAttribute.TagPrefix == prefix)
												{
													type = loadedAssembly.GetType(tagPrefixAttribute.NamespaceName + "." + objectName);
													break;
												}
											}
											if (type != null)
												break;
											continue;
										}
										tagPrefixAttribute = GetTagPrefixAttribute(loadedAssembly);
										if ( tagPrefixAttribute != null && tagPrefixAttribute.TagPrefix == prefix )
										{
											type = loadedAssembly.GetType(tagPrefixAttribute.NamespaceName + "." + objectName);
											break;
										}
									}
								}
								if ( type != null )
									break;
							}
						}
					}
					if ( type == null )
					{
						#region Namespaces that are imported with the @ Import Directive but arent referenced in Web.config
						// Unlike GetTagPrefixAttribute, this last pass checks all prefixes
						// declared on the target's own assembly, not just the first.
						Attribute[] attributes = assembly.GetCustomAttributes(typeof(TagPrefixAttribute), true) as Attribute[];
						if (attributes != null && attributes.Length != 0)
						{
							foreach (Attribute attribute in attributes)
							{
								 tagPrefixAttribute = attribute as TagPrefixAttribute;

								if (tagPrefixAttribute != null && tagPrefixAttribute.TagPrefix == prefix)
								{
									type = assembly.GetType(tagPrefixAttribute.NamespaceName + "." + objectName);
									break;
								}
							}
						}
						#endregion //Namespaces that are imported with the @ Import Directive but arent referenced in Web.config
					}
				}
			}

			return type;
		}
		/// <summary>
		/// Returns only the first TagPrefixAttribute of the assembly, in the order that
		/// GetCustomAttributes reports them.
		/// </summary>
		private TagPrefixAttribute GetTagPrefixAttribute(Assembly assembly)
		{
			if ( assembly != null )
			{
				Attribute[] attributes = assembly.GetCustomAttributes(typeof(TagPrefixAttribute), true) as Attribute[];
				if (attributes != null && attributes.Length != 0)
				{
					return attributes[0] as TagPrefixAttribute;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns null rather than an empty array when the assembly declares no tag prefix, so
		/// callers test for null.
		/// </summary>
		private string[] GetAllAssemblyPrefixes(Assembly assembly)
		{
			string[] prefixes = null;
			if (assembly != null)
			{
				Attribute[] attributes = assembly.GetCustomAttributes(typeof(TagPrefixAttribute), true) as Attribute[];
				TagPrefixAttribute tagPrefixAttribute = null;
				if (attributes != null && attributes.Length != 0)
				{
					prefixes = new string[attributes.Length];
					for( int i = 0; i < attributes.Length; i++ )
					{
						tagPrefixAttribute = attributes[i] as TagPrefixAttribute;
						prefixes[i] = tagPrefixAttribute.TagPrefix;
					}
				}
			}

			return prefixes;
		}
		/// <summary>
		/// Design-time counterpart of the runtime attribute lookup; returns null when the site has
		/// no reference manager service.
		/// </summary>
		private string GetTagPrefixForTypeAndSite(ISite site, Type objectType)
		{
			Type refMgrType = DesignerProxy.GetSystemDesignAssembly().GetType("System.Web.UI.Design.IWebFormReferenceManager");
			object service = site.GetService(refMgrType);
			if (service != null)
			{
				MethodInfo tagName = service.GetType().GetInterface(refMgrType.FullName).GetMethod("GetTagPrefix", new Type[] { typeof(Type) });
				return tagName.Invoke(service, new object[] { objectType }) as string;
			}
			return null;
		}
		/// <summary>
		/// Returns an empty string when nothing is found. When an assembly declares several
		/// prefixes, the one whose namespace equals the type's namespace is chosen; if none
		/// matches, the loop leaves the last attribute examined selected.
		/// </summary>
		private string GetTagPrefixForType(Type objectType)
		{
			string tagName = "";
			IComponent component = target as IComponent;
			if (component != null && component.Site != null)
			{
				tagName = GetTagPrefixForTypeAndSite(component.Site, objectType);
			}

			if (tagName == null || tagName.Length == 0)
			{      
				Assembly typeAssembly = Assembly.GetAssembly(objectType);
				if (typeAssembly != null)
				{
					Attribute[] attributes = typeAssembly.GetCustomAttributes(typeof(TagPrefixAttribute), true) as Attribute[];
					TagPrefixAttribute tagPrefix = null;
					if (attributes != null && attributes.Length != 0)
					{

						if (attributes.Length > 1)
						{
							// we need to match the namespace if we have more than one tag prefix
							// otherwise grab the first one
							foreach (Attribute attribute in attributes)
							{
								tagPrefix = attribute as TagPrefixAttribute;
								if (tagPrefix != null &&
									tagPrefix.NamespaceName == objectType.Namespace)
									break;
							}
						}
						else
							tagPrefix = attributes[0] as TagPrefixAttribute;

						if (tagPrefix != null)
						{
							tagName = tagPrefix.TagPrefix;
						}
					}
				}
			}
			return tagName;
		}

		/// <summary>
		/// Prefix of the target's own type; callers append ":" only when it is non-empty, so
		/// elements stay unprefixed otherwise.
		/// </summary>
		private string TagPrefix
		{
			get
			{
                if (this.target == null)
                    return string.Empty;

                string prefix = GetTagPrefixForType(target.GetType());

                return prefix;
			}
		}
		/// <summary>
		/// Namespace of the target's runtime type, or an empty string when there is no target.
		/// </summary>
		private string TargetNamespace
		{
			get
			{
                if (this.Target == null)
                    return string.Empty;

                string ns = Target.GetType().Namespace;

                return ns;
			}
		}
		private string GetTargetNamespaceForType(Type objectType)
		{
			return objectType.Namespace;
		}


		private object Target
		{
			get
			{
				return target;
			}
			set
			{
				target = value;
			}
		}

		#endregion //Utility

		#region SAVE METHODS

		#region SaveAsXml

		/// <summary>
		/// Writes every property regardless of ShouldSerializeValue, with an empty header comment
		/// and no filter; the writer is left open for the caller.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void SaveAsXml(object target, System.IO.TextWriter writer)
		{
			if ( target == null || writer == null)
				return;

			Serializer s = new Serializer(target);
			XmlTextWriter xtw = new XmlTextWriter(writer);
			xtw.Formatting = Formatting.Indented;
			s.WriteLayoutToXml(xtw, string.Empty, null, /*serializeAllValues*/ true);
		}

		/// <summary>
		/// If the file can't be created, the exception is swallowed and nothing is written;
		/// otherwise the target is written as indented UTF-8 with a PresetInfo header and the
		/// target's own filter, then the file is closed.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void SaveAsXml(object target, PresetInfo presetInfo)
		{
			if ( presetInfo == null || presetInfo.FileInfo == null || target == null)
				return;

			XmlTextWriter xtw = null;
			try
			{
				xtw = new XmlTextWriter(presetInfo.FileInfo.FullName, System.Text.UTF8Encoding.UTF8);
			}
			catch(Exception)
			{
			}
			if ( xtw == null )
				return;

			xtw.Formatting = Formatting.Indented;
			Serializer serializer = new Serializer(target);
			serializer.WriteLayoutToXml(xtw, serializer.GetPresetHeader(presetInfo.Name,presetInfo.Description,presetInfo.PresetType));
			xtw.Close();
		}

		#endregion //SaveAsXml

		#region SavePreset

		/// <summary>
		/// Defaults forViewState to true, which gives compact output with no header comment.
		/// </summary>
		public static void SavePreset(Infragistics.WebUI.ISupportPresetSerialization target, System.IO.TextWriter textWriter, string name, string desc, PresetType presetType)
		{
			SavePreset(target, textWriter, name, desc, presetType, true);
		}

		/// <summary>
		/// forViewState picks between compact output with no header comment and indented output
		/// with the PresetInfo comment; null target or writer throws ArgumentException.
		/// </summary>
		public static void SavePreset(Infragistics.WebUI.ISupportPresetSerialization target, System.IO.TextWriter textWriter, string name, string desc, PresetType presetType, bool forViewState)
		{
			if ( target == null )
			{
				throw new ArgumentException( SR.GetString("LE_PresetLoadTargetNull_Msg"), "target" );
			}
			if ( textWriter == null )
			{
				throw new ArgumentException( SR.GetString("LE_PresetLoadStreamNull_Msg"), "textWriter" );
			}
			XmlTextWriter xtw = new XmlTextWriter(textWriter);
			xtw.Formatting = Formatting.None;
			if ( !forViewState )
			{
				xtw.Formatting = Formatting.Indented;
			}
			Serializer serializer = new Serializer(target);
			serializer.PresetType = presetType;
			serializer.forViewState = forViewState;
			serializer.WriteLayoutToXml(xtw, serializer.GetPresetHeader(name,desc,presetType));
			serializer = null;
		}

		/// <summary>
		/// Flushes the XML writer but leaves the caller's stream open.
		/// </summary>
		public static void SavePreset(Infragistics.WebUI.ISupportPresetSerialization target, System.IO.Stream fileStream, string name, string desc, PresetType presetType)
		{
			if ( target == null )
			{
				throw new ArgumentException( SR.GetString("LE_PresetLoadTargetNull_Msg"), "target" );
			}
			if ( fileStream == null )
			{
				throw new ArgumentException( SR.GetString("LE_PresetLoadStreamNull_Msg"), "fileStream" );
			}
			Serializer serializer = new Serializer(target);
			XmlTextWriter xtw = new XmlTextWriter(fileStream, System.Text.UTF8Encoding.UTF8);
			xtw.Formatting = Formatting.Indented;
			serializer.PresetType = presetType;
			serializer.WriteLayoutToXml(xtw, serializer.GetPresetHeader(name, desc, presetType));
			xtw.Flush();
			serializer = null;
			xtw = null;
		}

		/// <summary>
		/// The write sits in the finally block and runs only when the writer was created; the file
		/// is closed afterwards.
		/// </summary>
		public static void SavePreset(Infragistics.WebUI.ISupportPresetSerialization target, string fileName, string name, string desc, PresetType presetType)
		{
			if ( target == null )
			{
				throw new ArgumentException( SR.GetString("LE_PresetLoadTargetNull_Msg"), "target" );
			}
			XmlTextWriter xtw = null;
			try
			{   
				xtw = new XmlTextWriter(fileName, System.Text.UTF8Encoding.UTF8);
				xtw.Formatting = Formatting.Indented;
			}
			finally
			{
				if ( xtw != null )
				{
					Serializer serializer = new Serializer(target);
					serializer.PresetType = presetType;
					serializer.WriteLayoutToXml(xtw, serializer.GetPresetHeader(name, desc, presetType));
					xtw.Flush();
					xtw.Close();
					serializer = null;
				}
			}
		}
		#endregion //SavePreset

		#region WriteLayoutToXml
		/// <summary>
		/// The filter defaults to the target's Exclusions document.
		/// </summary>
		private void WriteLayoutToXml(XmlTextWriter xmlWriter, string commentNode)
		{
			WriteLayoutToXml(xmlWriter, commentNode, this.Exclusions);
		}
		/// <summary>
		/// serializeAllValues defaults to false, so only values that ShouldSerializeValue reports
		/// as changed are written.
		/// </summary>
		private void WriteLayoutToXml(XmlTextWriter xmlWriter, string commentNode, XmlDocument filterDoc)
		{
			WriteLayoutToXml(xmlWriter, commentNode, filterDoc, false);
		}
		private void WriteLayoutToXml(XmlTextWriter xmlWriter, string commentNode, XmlDocument filterDoc, bool serializeAllValues)
		{
			// The root element is the prefix plus the type name; for example prefix "ab" and type
			// "Grid" give <ab:Grid>.
			string prefix = TagPrefix;
			if ( prefix != null && prefix.Length > 0 )
				prefix += ":";
			if (xmlWriter == null)
				return;
			
			xmlWriter.WriteStartDocument();
			// View-state output leaves out the header comment to stay compact.
			if ( !forViewState )
			{
				xmlWriter.WriteComment(commentNode);
			}
			xmlWriter.WriteStartElement(prefix + target.GetType().Name);
			// Filtering starts at the filter document's root element and moves down as nested
			// properties are written.
			XmlNode filterNode = ( filterDoc != null ) ? filterDoc.DocumentElement : null;
			WriteProperties(xmlWriter, target, filterNode, serializeAllValues);
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();
		}

		/// <summary>
		/// Wraps a nested object's properties in an element named after the property; the caller
		/// chooses the filter sub-node.
		/// </summary>
		private void WriteInnerProperty(XmlTextWriter xmlWriter, PropertyDescriptor prop, object component, XmlNode filterNode, bool serializeAllValues)
		{
			xmlWriter.WriteStartElement( prop.Name );
			WriteProperties(xmlWriter, prop.GetValue( component ), filterNode, serializeAllValues);
			xmlWriter.WriteEndElement();
		}

		private void WriteProperties(XmlTextWriter xmlWriter, object component, XmlNode filterNode)
		{
			WriteProperties(xmlWriter,component,filterNode,false);
		}
		/// <summary>
		/// Writes a collection as one element per item, an Image as base64 content when
		/// EncodeImages is set, and any other object as attributes followed by nested elements.
		/// </summary>
		private void WriteProperties(XmlTextWriter xmlWriter, object component, XmlNode filterNode, bool serializeAllValues)
		{
			if ( component == null )
			{
				return;
			}
			
			// Nested elements are queued and written after all attributes of the current element,
			// because an XmlWriter can't add attributes once a child element has started.
			Queue queue = new Queue();
			ICollection coll = component as ICollection;
			if ( coll != null )
			{
				// Items are copied to an array before writing; null items are skipped, and each
				// item's element uses its own type's prefix and name.
				object[] targets = new object[ coll.Count ];
				coll.CopyTo( (Array)targets, 0 );
				for (int i=0; i<targets.Length; i++)
				{
					object collitem = targets[i];
					if ( collitem != null )
					{
						string prefix = GetTagPrefixForType(collitem.GetType());
						if ( prefix != null && prefix.Length > 0 )
							prefix += ":";
						xmlWriter.WriteStartElement( prefix + collitem.GetType().Name );
						// Items are written with the collection's filter node, not a per-item
						// sub-node.
						WriteProperties(xmlWriter,collitem, filterNode,serializeAllValues);
						xmlWriter.WriteEndElement();
					}
				}
			}
            else if (component is System.Drawing.Image && EncodeImages)
            {
                // serialize as raw bytes, from bitmap
                System.Drawing.Image img = (System.Drawing.Image)component;
                // Writes PNG bytes as base64 text inside the element already opened for this
                // image.
                using (MemoryStream image_bytes = new MemoryStream())
                {
                    img.Save(image_bytes, ImageFormat.Png);
                    var raw_bytes = image_bytes.ToArray();
                    xmlWriter.WriteBase64(raw_bytes, 0, raw_bytes.Length);
                }
            }
			else
			{
				PropertyDescriptorCollection propColl = GetFilteredProperties(component, filterNode);
				if ( propColl != null )
				{
					foreach (PropertyDescriptor prop in propColl)
					{
						object subComponent = null;

                        // Image-typed properties bypass the visibility check when images are
                        // encoded, so even hidden ones are read and written.
                        bool serializeImage = EncodeImages && prop != null && prop.PropertyType == typeof(System.Drawing.Image);
						// && binds tighter than ||, so a hidden property is still read when
						// serializeImage is true.
						if (prop != null && prop.SerializationVisibility != DesignerSerializationVisibility.Hidden || serializeImage)
						{
							subComponent = prop.GetValue(component);
						}

						if (subComponent != null)
						{
							PersistenceModeAttribute persistenceAttribute = prop.Attributes[typeof(PersistenceModeAttribute)] as PersistenceModeAttribute;
							// A property becomes a nested element when it has
							// PersistenceMode.InnerProperty or the
							// PresetInnerPersistanceAttribute.
							bool writeInnerProperty = ((persistenceAttribute != null && persistenceAttribute.Mode == PersistenceMode.InnerProperty) || prop.Attributes[typeof(PresetInnerPersistanceAttribute)] != null);
							// Written when the property is not hidden and either
							// ShouldSerializeValue is true or, outside view state, the value is an
							// ICollection; serializeAllValues or an encoded image also forces it
							// through.
							if ((prop.SerializationVisibility != DesignerSerializationVisibility.Hidden && (prop.ShouldSerializeValue(component) || ( !forViewState && System.Type.GetType("System.Collections.ICollection").IsInstanceOfType(prop.GetValue(component)) ) ) || serializeAllValues) || serializeImage )
							{
								if ( writeInnerProperty )
								{
									// The subproperties of a property that has a PersistanceMode attribute
									// of InnerProperty are written as a complex element
									XmlNode filterSubNode = null;
									if ( filterNode != null )
									{
										// The descendant axis takes the first element with this
										// name at any depth below the filter node, not only a
										// direct child.
										filterSubNode = filterNode.SelectSingleNode("descendant::" + prop.Name );
									}
									queue.Enqueue( new object[3] { prop, component, filterSubNode } );
								}
								else
								{
									// Content-visible properties are flattened into attributes
									// named "Parent-Child", such as Font-Bold="True"; loading
									// splits these names on '-'.
									if ( prop.SerializationVisibility == DesignerSerializationVisibility.Content )
									{
										if ( prop.ShouldSerializeValue( component ) || serializeAllValues )
										{
											foreach ( PropertyDescriptor subProp in prop.GetChildProperties( prop.GetValue( component ) ) )
											{
												if ( subProp.SerializationVisibility == DesignerSerializationVisibility.Visible &&
													( subProp.ShouldSerializeValue( prop.GetValue( component ) ) || serializeAllValues ) &&
													subProp.Converter.CanConvertTo( typeof(string) ) )
												{
													try
													{
														// A NullReferenceException from a getter or
														// converter is swallowed, so one failing
														// sub-property doesn't stop the rest.
														xmlWriter.WriteAttributeString( prop.Name + "-" + subProp.Name,  subProp.Converter.ConvertToInvariantString( subProp.GetValue( prop.GetValue(component) ) ));
													}
													catch (NullReferenceException)
													{}

												}
											}
										}
									}
									else
									{
										// Values are written with the invariant converter, so
										// loading with ConvertFromInvariantString reads them back
										// the same regardless of culture.
										if ( prop.ShouldSerializeValue( component ) || serializeAllValues )
										{
											if (prop.Converter.CanConvertTo(typeof(string)))
											{
												xmlWriter.WriteAttributeString( prop.Name, prop.Converter.ConvertToInvariantString( prop.GetValue(component) ) );
											}
										}
									}
								}
							}
						}
					}
				}
			}
			
			// Runs after all attributes and collection items, so nested elements always come last
			// inside their parent.
			if ( queue != null && queue.Count > 0 )
			{
				while( queue.Count > 0 )
				{
					object[] objs = queue.Dequeue() as object[];
					WriteInnerProperty(xmlWriter, objs[0] as PropertyDescriptor, objs[1], objs[2] as XmlNode, serializeAllValues);
				}
			}
		}

		/// <summary>
		/// Returns all properties when there is no filter node. Otherwise the filter's attributes
		/// hold space-separated names. For example, AppearanceProperties="BackColor Width" and
		/// BehaviorProperties="Enabled" give BackColor, Width and Enabled for All, only Enabled for
		/// Behavior, and BackColor and Width for Appearance; the names in Exclusions are then
		/// removed.
		/// </summary>
		private PropertyDescriptorCollection GetFilteredProperties( object component, XmlNode filterNode )
		{
			if ( component == null )
				return null;

			string[] exclusions = null; //based on Exclusions
			string[] behaviorProps = null; // based on PresetType.
			string[] appearanceProps = null; // based on PresetType.

			PropertyDescriptorCollection allProps = TypeDescriptor.GetProperties(component);
			ArrayList filteredList = new ArrayList(allProps);

			//backup props for filter nodes that either don't contain
			//the attribute or are dealing with a "*"

			ArrayList appearanceBackup = null;
			ArrayList behaviorBackup = null;


			if ( filterNode != null )
			{
				if ( filterNode.Attributes != null && filterNode.Attributes.Count > 0 )
				{
					XmlAttribute excludeAttrib = filterNode.Attributes["Exclusions"];
					if (excludeAttrib != null)
					{
						//exclude props
						exclusions = excludeAttrib.Value.Split(" ".ToCharArray());
					}
					excludeAttrib = filterNode.Attributes["BehaviorProperties"];
					if (excludeAttrib != null)
					{
						behaviorProps = excludeAttrib.Value.Split(" ".ToCharArray());
					}
					excludeAttrib = filterNode.Attributes["AppearanceProperties"];
					if (excludeAttrib != null)
					{
						appearanceProps = excludeAttrib.Value.Split(" ".ToCharArray());
					}
				}
				// A first entry of "*" means every property, so no explicit list is built and the
				// starting list of all properties stays in place.
				if (appearanceProps != null && appearanceProps.Length != 0 && appearanceProps[0] != "*")
				{
					appearanceBackup = new ArrayList();
					for (int i = 0; i < appearanceProps.Length; i = i + 1)
					{
						// Names with no matching property are skipped.
						PropertyDescriptor propDesc = allProps[appearanceProps[i]];
						if ( propDesc != null )
							appearanceBackup.Add(propDesc);
					}
				}
				if (behaviorProps != null && behaviorProps.Length != 0 && behaviorProps[0] != "*")
				{
					behaviorBackup = new ArrayList();
					for (int i = 0; i < behaviorProps.Length; i = i + 1)
					{
						PropertyDescriptor propDesc = allProps[behaviorProps[i]];
						// Names with no matching property are skipped, as in the appearance list.
						if ( propDesc != null )
							behaviorBackup.Add(propDesc);
					}
				}
				switch (this.PresetType)
				{
					// The behavior list is merged only into an explicit appearance list; with a
					// missing or "*" appearance list, All keeps every property.
					case PresetType.All:
						if (appearanceBackup != null)
						{
							filteredList = appearanceBackup;
							if ( behaviorBackup != null )
							{
								foreach ( PropertyDescriptor descriptor in behaviorBackup )
								{
									if ( ! filteredList.Contains(descriptor) )
										filteredList.Add(descriptor);
								}	
							}
						}
						break;
					// With no explicit behavior list, a Behavior preset keeps every property.
					case PresetType.Behavior:
						if (behaviorBackup != null)
						{
							filteredList = behaviorBackup;
						}
						break;
					// An explicit appearance list replaces the full list; with "*" the code starts
					// from all properties and removes the behavior ones.
					case PresetType.Appearance:
						if (appearanceBackup != null)
						{
							filteredList = appearanceBackup;
						}

						// Behavior properties aren't used when loading an appearance preset
						// in which all appearance properties are included, i.e. the
						// AppearanceProperties attribute is missing or is a single "*".
						//
						if (appearanceProps == null || (appearanceProps.Length <= 1 && appearanceProps[0] == "*"))
						{
							if (behaviorBackup != null)
							{
								for (int i = 0; i < behaviorBackup.Count; i++)
								{
									filteredList.Remove(behaviorBackup[i]);
								}
							}
						}
						break;
				}
				
				// Exclusions apply last under every preset type; a name with no matching property
				// has nothing to remove.
				if (exclusions != null && exclusions.Length != 0)
				{
					for (int i = 0; i < exclusions.Length; i = i + 1)
					{
						filteredList.Remove(allProps[exclusions[i]]);
					}
				}

				// Builds a new collection, so the one returned by TypeDescriptor is left
				// unchanged.
				return new PropertyDescriptorCollection( filteredList.ToArray(typeof(PropertyDescriptor)) as PropertyDescriptor[] );
			}
			return allProps;

		}

		#endregion //WriteLayoutToXml

		#endregion //Save Methods

		#region LOAD METHODS

		#region LoadFromXml
		/// <summary>
		/// Loads with no filter and the default All preset type; there is no preset header handling
		/// here.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void LoadFromXml( object target, System.IO.Stream stream, bool reset )
		{
			if ( target == null || stream == null)
				return;

			Serializer serializer = new Serializer( target );
			XmlTextReader xmlReader = serializer.GetXmlReader(stream);
			if ( xmlReader != null )
				serializer.ReadLayoutFromXml( xmlReader, reset, null );
		}

		/// <summary>
		/// A null or empty fragment returns at once.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public static void LoadFromXml( object target, string XmlFragment, bool reset )
		{
			if ( target == null || XmlFragment == null || XmlFragment.Length == 0 )
				return;
			Serializer serializer = new Serializer( target );

			XmlTextReader xmlReader = serializer.GetXmlReader(XmlFragment);
			if ( xmlReader != null )
			{
				serializer.ReadLayoutFromXml( xmlReader, reset, null );
				serializer = null;
			}
		}

		/// <summary>
		/// Returns null when the XML can't be parsed, as GetXmlDocument does.
		/// </summary>
		internal XmlDocument GetDocumentFromStream( object stream )
		{
			XmlTextReader xmlReader = GetXmlReader(stream);
			return GetXmlDocument( xmlReader );
		}

		/// <summary>
		/// Accepts XML text as a string, a FileStream, a TextReader or any other Stream; any other
		/// object gives null. Parsing runs in element-fragment mode with a namespace manager, so
		/// prefixed elements parse even when the text declares no xmlns for them.
		/// </summary>
		private XmlTextReader GetXmlReader( object stream )
		{
			XmlTextReader xtr = null;
			NameTable nt = new NameTable();
			XmlNamespaceManager xnm = new XmlNamespaceManager(nt);

			// Try to get the prefix defined
			// and set it as a namespace
			string[] prefixes = GetAllAssemblyPrefixes(target.GetType().Assembly);
			if ( prefixes != null )
			{
				foreach( string prefix in prefixes )
				{
					// add just the prefix so that when we do the lookup (xmlns:prefix="xxx")
					// we don't have to use the namespace ie ("urn:Infragistics.WebUI....")
					xnm.AddNamespace(prefix, "");
				}
			}
			
			AssemblyName[] refAssemblies = target.GetType().Assembly.GetReferencedAssemblies();
			Assembly[] currentAssemblies = AppDomain.CurrentDomain.GetAssemblies();
			// Tokens are compared as ASCII strings built from the raw bytes.
			string keyString = Encoding.ASCII.GetString(InfragisticsPublicKeyBytes);

			// we need to put in the namespaces from the assembly based on the tag prefix
			foreach ( AssemblyName assemblyName in refAssemblies )
			{
				// An exception while inspecting one referenced assembly skips only that assembly.
				try
				{
					byte[] assemblyBytes = assemblyName.GetPublicKeyToken();
					string infragistics = string.Empty;
					if( assemblyBytes != null && assemblyBytes.Length > 0 )
					{
						infragistics = Encoding.ASCII.GetString(assemblyBytes);
					}
					// Only assemblies whose non-empty token differs from the stored one are
					// skipped; assemblies with no token are still scanned.
					if ( infragistics != null && infragistics.Length > 0 &&
						 keyString != null && keyString.Length > 0 &&
						!keyString.Equals(infragistics) )
					{
						continue;
					}
					foreach ( Assembly loadedAssembly in currentAssemblies )
					{
						if ( loadedAssembly.FullName == assemblyName.FullName )
						{
							Type[] types = loadedAssembly.GetExportedTypes();
							if ( types != null && types.Length != 0 )
							{
								// The first exported type's prefix is mapped to "urn:" plus its
								// namespace; for example, prefix "ab" on a type in namespace A.B
								// gives ab = urn:A.B.
								xnm.AddNamespace(GetTagPrefixForType(types[0]), "urn:" + GetTargetNamespaceForType(types[0]) );
							}
							  
							string[] refPrefixes = GetAllAssemblyPrefixes(loadedAssembly);
							if (refPrefixes != null && refPrefixes.Length != 0)
							{
								for (int i = 0; i < refPrefixes.Length; i++)
								{
									// A prefix still unmapped, or mapped only to the empty
									// namespace, gets the generic urn so elements that use it
									// still parse.
									string refPrefix = xnm.LookupNamespace(refPrefixes[i]);
									if (refPrefix == null || refPrefix.Length == 0)
									{
										xnm.AddNamespace(refPrefixes[i], "urn:infragistics.com");
									}
								}
							}
						}
					}
				}
				catch(Exception) {}

			}

			//here we set up the xmlParserContext to deal with xmlns:{prefix} where the namespace of the controls is not referenced
			//either in the header or in the web.config
			XmlParserContext context = new XmlParserContext(null, xnm, null, XmlSpace.None);
			// Malformed text makes the constructor throw; that is swallowed and null is returned.
			if (stream is string )
			{
				try
				{
					//XmlNodeType.Element is important so that the parser doesnt parse xml that begins with xmldeclaration
					xtr = new XmlTextReader((string)stream, XmlNodeType.Element, context);
				}
				catch(XmlException)
				{
				}
			}
			else if (stream is System.IO.FileStream)
			{
				xtr = new XmlTextReader((FileStream)stream, XmlNodeType.Element, context);
			}
			else if (stream is System.IO.TextReader)
			{ 
				// The reader is drained fully into a string before parsing.
				string output = ((System.IO.TextReader)stream).ReadToEnd();
				xtr = new XmlTextReader(output, XmlNodeType.Element, context);
			}
			else if (stream is System.IO.Stream)
			{
				xtr = new XmlTextReader((Stream)stream, XmlNodeType.Element, context);
			}

			// With no resolver, the parser doesn't fetch external DTDs or entities.
			if ( xtr != null )
				xtr.XmlResolver = null;

			return xtr;
		}

		/// <summary>
		/// Returns null for malformed XML or an InvalidOperationException during load.
		/// </summary>
		private XmlDocument GetXmlDocument( XmlTextReader xmlReader )
		{
			XmlDocument layoutDoc = new XmlDocument();
			try
			{
				layoutDoc.Load(xmlReader);
			}
			catch (XmlException)
			{
				return null;
			}
			catch (InvalidOperationException)
			{
				return null;
			}
			return layoutDoc;
		}

		/// <summary>
		/// Uses the target's own filter document.
		/// </summary>
		private void ReadLayoutFromXml(XmlTextReader xmlReader, bool reset)
		{
			ReadLayoutFromXml(xmlReader, reset, this.Exclusions);
		}

		/// <summary>
		/// True only when the assembly's token can be read, is non-empty and equals the stored
		/// token; a failure reading the token gives false.
		/// </summary>
		private bool IsSignedByInfragistics(AssemblyName assembly)
		{
			if (assembly == null)
			{
				return false;
			}
			byte[] assemblyBytes = null;
			try
			{
				assemblyBytes = assembly.GetPublicKeyToken();
			}
			catch(System.Exception) {}
			string infragistics = string.Empty;
			if( assemblyBytes != null && assemblyBytes.Length != 0 )
			{
				infragistics = Encoding.ASCII.GetString(assemblyBytes);
			}

			return infragistics != null && infragistics.Length > 0 && infragistics.Equals(Encoding.ASCII.GetString(InfragisticsPublicKeyBytes));
		}
		private bool IsSignedByInfragistics(Assembly assembly)
		{
			if (assembly != null)
			{
				return IsSignedByInfragistics(assembly.GetName());
			}
			return false;
		}
		
		/// <summary>
		/// Finds the element named prefix plus type name anywhere in the document. If it is absent,
		/// the code walks up the base types in Infragistics.WebUI namespaces whose assembly token
		/// matches, each with its own prefix, so XML saved from a base control can load into a
		/// derived one.
		/// </summary>
		private void ReadLayoutFromXml(XmlTextReader xmlReader, bool reset, XmlDocument filterDoc)
		{
			string prefix = TagPrefix;
			if ( prefix != null && prefix.Length > 0 )
				prefix += ":";

			XmlDocument layoutDoc = GetXmlDocument(xmlReader);	
			if ( layoutDoc == null )
				return;

			XmlNode controlNode = FindControlNode(layoutDoc.DocumentElement, prefix + target.GetType().Name);
			// If no base type matches either, controlNode stays null and ProcessXmlData applies
			// nothing.
			if ( controlNode == null  )
			{
				Type targetType = target.GetType();
				for ( ; targetType != null && targetType != typeof(object); targetType = targetType.BaseType)
				{
					if ( targetType.Namespace != null && targetType.Namespace.StartsWith("Infragistics.WebUI") && IsSignedByInfragistics(targetType.Assembly))
					{
						controlNode = FindControlNode(layoutDoc.DocumentElement, GetTagPrefixForType(targetType) + ":" + targetType.Name);
						if ( controlNode != null )
							break;
					}
				}
			}

			XmlNode filterNode = null;
			if ( filterDoc != null )
			{
				filterNode = filterDoc.DocumentElement;
			}
			// The target is cast to WebControl, so a target of any other type makes ProcessXmlData
			// return without loading anything.
			ProcessXmlData(target as WebControl, controlNode, target, false, reset, filterNode);
			
		}

		/// <summary>
		/// Depth-first, preorder search that returns the first element whose name matches
		/// case-insensitively; a leaf that doesn't match gives null.
		/// </summary>
		private XmlNode FindControlNode(XmlNode node, string componentName)
		{
			if (node == null)
			{
				return null;
			}
			XmlNode controlNode = null;
			if (string.Compare(node.Name, componentName, true) == 0)
			{
				return node;
			}
			else
			{
				if (node.HasChildNodes)
				{
					foreach (XmlNode childNode in node.ChildNodes)
					{				
						controlNode = FindControlNode(childNode, componentName);
						if (controlNode != null)
						{
							return controlNode;
						}
					}					
				}
				else
				{
					return null;
				}
			}
			return controlNode;
		}


		/// <summary>
		/// Besides the descriptor's own check, a read-only property counts as resettable when
		/// ResetReadOnlyProperties is set and a parameterless Reset method named after it exists.
		/// </summary>
		private bool CanResetValue(PropertyDescriptor prop, object obj)
		{
			return prop.CanResetValue( obj ) || ( ResetReadOnlyProperties && prop.IsReadOnly && prop.ComponentType.GetMethod("Reset" + prop.Name, new Type[0] ) != null );
		}

		private void ProcessXmlData(WebControl control, XmlNode node, object currentObj, bool ignoreCase)
		{
			ProcessXmlData( control, node, currentObj, ignoreCase, false,null);
		}

		/// <summary>
		/// Optionally resets the filtered properties first. It then fills arrays from Index and
		/// Value child elements, fills lists item by item by creating missing items from element
		/// names, and for other objects sets attributes and recurses into child elements with the
		/// matching filter sub-node.
		/// </summary>
		private void ProcessXmlData(WebControl control, XmlNode node, object currentObj, bool ignoreCase, bool reset, XmlNode filterNode)
		{
			if (control == null)
			{
				return;
			}
			if (node == null)
			{
				return;
			}
			if (currentObj == null)
			{
				return;
			}
			PropertyDescriptorCollection props = null;
			if ( reset )
			{
				// A reset happens only with a filter node or with ResetUnfilteredProperties; with
				// no filter node every property is reset.
				if ( filterNode != null || ResetUnfilteredProperties )
				{
					props = GetFilteredProperties(currentObj, filterNode);
					if ( props != null )
					{
						foreach (PropertyDescriptor prop in props)
						{
							try
							{
								if ( CanResetValue( prop, currentObj ) )
								{
									prop.ResetValue( currentObj );
								}
								else
								{
									// A Style property that can't be reset through its descriptor
									// is tried with the owner's ResetName method, then with Reset
									// on the style object itself; exceptions are swallowed per
									// property.
									if (typeof(System.Web.UI.WebControls.Style).IsAssignableFrom(prop.PropertyType))
									{
										MethodInfo method = currentObj.GetType().GetMethod("Reset" + prop.Name, new Type[0]);
										if (method != null)
										{
											method.Invoke(currentObj, null );
										}
										else
										{
											MethodInfo m2 = prop.PropertyType.GetMethod("Reset", new Type[0]);

											if (m2 != null)
											{
												m2.Invoke(prop.GetValue(currentObj), null);
											}
										}
									}
								}
							}
							catch(Exception) {}
						}
					}
				}
			}

			object currentValue = null;



			// For example, <Item Index="2" Value="5" /> on an int[] converts "5" with the element
			// type's converter and stores it at index 2; children missing either attribute are
			// ignored.
			if ( currentObj is Array )
			{
				Array array = (Array)currentObj;
				foreach ( XmlNode arrayNode in node.ChildNodes )
				{
					if ( arrayNode != null && arrayNode.Attributes != null && arrayNode.Attributes["Index"] != null && arrayNode.Attributes["Value"] != null )
					{
						int index = Convert.ToInt32( arrayNode.Attributes["Index"].Value );
						currentValue = arrayNode.Attributes["Value"].Value;
						TypeConverter typeConverter = TypeDescriptor.GetConverter( array.GetType().GetElementType() );
						if ( typeConverter != null && typeConverter.CanConvertFrom(typeof(System.String)) )
						{
							currentValue = typeConverter.ConvertFromInvariantString( (string)currentValue );
						}
						array.SetValue( currentValue, index );
					}
				}
			}
			else if ( currentObj is IList && currentObj is ICollection )
			{
				// count is the child element's position; when the list has fewer items than that,
				// a new item is created from the element name.
				int count =0;
				Hashtable htNameAndType = new Hashtable();

				foreach ( XmlNode collNode in node.ChildNodes )
				{
					if ( collNode != null )
					{
						object childValue = null;

						if ( ((ICollection)currentObj).Count < count + 1 )
						{
							string name = collNode.Name;
							// An element name without a colon uses the target's prefix, so
							// "Column" and "ab:Column" both resolve with a prefix.
							string[] pair = new string[] { TagPrefix, collNode.LocalName };
							if ( name != null && name.IndexOf(':') > -1 )
								pair = name.Split(':');
							Type objType = null;
							// Resolved types are cached for this call, keyed by prefix and name.
							if (htNameAndType.ContainsKey(pair[0] + ":" + pair[1]))
							{
								objType = (Type)htNameAndType[pair[0] + ":" + pair[1]];
							}

							if ( objType == null )
							{
								objType =  GetTypeFromPrefix( pair[0], pair[1] );
								htNameAndType[pair[0] + ":" + pair[1]] = objType;
							}


							if ( objType != null )
							{                            
								// The type needs a public parameterless constructor; an Add
								// overload typed to the item is preferred over IList.Add.
								System.Reflection.ConstructorInfo cInfo = objType.GetConstructor( Type.EmptyTypes );
								if (cInfo != null )
								{
									childValue = cInfo.Invoke(new object[0]);
								}
								if ( childValue != null )
								{
									MethodInfo mInfo = currentObj.GetType().GetMethod("Add", new Type[1] { objType } );
									if ( mInfo != null )
									{
										mInfo.Invoke( currentObj, new object[] { childValue } );
									}
									else
									{									
										((IList)currentObj).Add( childValue );
									}
								}
							}

						}
						else
						{
							childValue = ((IList)currentObj)[count];
						}
							// The item's filter is the filter child at the same position; a null
							// item makes the recursive call return at once.
							ProcessXmlData( control, collNode, childValue, false, reset,  filterNode != null && filterNode.ChildNodes != null && filterNode.ChildNodes.Count > count ? filterNode.ChildNodes[count] : null);

					}
					count++;
				}
			}
			else
			{
				foreach (XmlAttribute nodeAttribute in node.Attributes)
				{
					object propObject = currentObj;
					PropertyDescriptor prop = null;

					// Only names with exactly two segments are handled; for example,
					// "Header-Caption" gets the Header object and sets Caption on it, while a name
					// with three segments finds no property and is skipped.
					if ( nodeAttribute.Name.IndexOf('-') > -1 )
					 {
						 // Sample XML Node
						 // <TemplatedColumns>
						 //	<Column1 DataField="PROD_NAME" Header-Caption="Product Name (nested)" Width="125px" />
						 // </TemplatedColumns>

						string[] propertySegments = nodeAttribute.Name.Split( '-' );
						if ( propertySegments != null && propertySegments.Length == 2 )
						{
							 prop = TypeDescriptor.GetProperties( currentObj ).Find( propertySegments[0], ignoreCase );
							if ( prop != null )
							{
								propObject = prop.GetValue( currentObj );
								prop = TypeDescriptor.GetProperties( propObject ).Find( propertySegments[1], ignoreCase );
							}
						 }
					}
					else
					{
						prop = TypeDescriptor.GetProperties( propObject ).Find( nodeAttribute.Name, ignoreCase );
					}

					if ( prop != null )
					{
						// ID is never overwritten on a Control.
						if ( currentObj is System.Web.UI.Control  && string.Compare( prop.Name, "ID" ) == 0 )
						{
							// skip this property
						}
						else
						{
							// Read-only properties are skipped here; nested objects are handled as
							// child elements instead.
							if ( !prop.IsReadOnly )
							{
								currentValue = nodeAttribute.Value;
								Type propType = prop.PropertyType;
	
							
								// Object-typed properties also go through the converter, even when
								// it doesn't report string support.
								if ( prop.Converter.CanConvertFrom(typeof(System.String)) || propType == typeof(System.Object) )
								{
									currentValue = prop.Converter.ConvertFromInvariantString((string)currentValue);
									try
									{
										object val = prop;
										// For primitive, enum, string, Unit and Color values, an
										// equal current value clears val so SetValue is skipped;
										// for example, Width already 100px with "100px" in the XML
										// isn't set. For other types val stays the descriptor, so
										// the value is always set, and any exception from setting
										// is swallowed.
										if (propType.IsPrimitive ||
											propType.IsEnum ||
											propType.Equals(typeof(System.String)) ||
											propType.Equals(typeof(System.Web.UI.WebControls.Unit)) ||
											propType.Equals(typeof(System.Drawing.Color)))
										{
											val = prop.GetValue(propObject);
											if (val == null)
											{
												val = currentValue;
											}
											else if(val.Equals(currentValue))
											{
												val = null;
											}
										}
										if (val != null)
										{
											prop.SetValue(propObject, currentValue);
										}
									}
									catch {}
								}
							}
						}
					}
				}

				// Check and process all child nodes
				foreach ( XmlNode childNode in node.ChildNodes )
				{
					// Empty child elements with no attributes are ignored.
					if (childNode.HasChildNodes || (childNode.Attributes != null &&
						childNode.Attributes.Count != 0 ))
					{
						// we look for the current child node property in the current object.
						// i.e. If I am at the top node UltraWebGrid then I'd be processing Layout
						// and then LayoutPanes which contains LayoutPane
						// the context or current object would be UltraWebGrid then
						// I'd be looking through the UltraWebGrid.GetProperties().Find("Layout") etc
						PropertyDescriptor childProp = TypeDescriptor.GetProperties(currentObj).Find(childNode.Name , ignoreCase);
						XmlNode filterSubNode = null;
						if ( filterNode != null )
						{
							if ( filterNode.ChildNodes != null && childProp != null)
							{
								// Looks for a filter entry named after the property at any depth
								// below the current filter node.
								filterSubNode = filterNode.SelectSingleNode("descendant::" + childProp.Name );
							}
							// When the parent's filtered properties include this child but the
							// filter has no entry for it, an element with AppearanceProperties="*"
							// is added to the filter document itself, so later loads with that
							// document see it too.
							if( ( filterSubNode == null ) && ( childProp != null ) && ( ( props != null ) && ( props[childProp.Name] != null ) ) )
							{                            
								filterSubNode = filterNode.OwnerDocument.CreateElement(childProp.Name);
								filterNode.AppendChild(filterSubNode);                            
								XmlAttribute appearanceAttribute = filterSubNode.Attributes.Append( filterNode.OwnerDocument.CreateAttribute("AppearanceProperties") );
								appearanceAttribute.Value="*";
							}

						}
						if ( childProp != null )
						{
							// The base64 content is decoded and copied into a new Bitmap while the
							// stream is still open, and that copy is what the property keeps.
							if (childProp.PropertyType == typeof(System.Drawing.Image) && EncodeImages)
                            {
								// decode from raw bytes
								using (System.IO.MemoryStream ms = new MemoryStream(Convert.FromBase64String(childNode.InnerText)))
								using (System.Drawing.Image originalImg = System.Drawing.Image.FromStream(ms))
								{
									childProp.SetValue(currentObj, new Bitmap(originalImg)); // reconstitute the image via one of its constuctors.
								}
                                continue; // done handling this case, move on to the next child
                            }
							// Recurses into the property's current object; a null value makes the
							// call return without creating one.
							ProcessXmlData(control, childNode, childProp.GetValue(currentObj), ignoreCase, reset, filterSubNode);
						}
					}
                }
			}
		}

		#endregion //LoadFromXml

		#endregion // LOAD METHODS

		#endregion //Private Methods
	}
}
