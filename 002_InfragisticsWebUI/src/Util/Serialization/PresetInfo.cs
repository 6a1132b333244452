using System;
using System.IO;
using System.Xml;

namespace Infragistics.WebUI.Util.Serialization
{
	/// <summary>
	/// The header of a saved preset: the comment &lt;PresetInfo PresetName=".." PresetDescription=".."
	/// PresetType=".." /&gt; that the Serializer writes before the layout.
	/// </summary>
	public class PresetInfo
	{
		private string name = string.Empty;
		private string description = string.Empty;
		private PresetType presetType = PresetType.All;
		private string cssLink = string.Empty;
		private string cssImageDirectory = string.Empty;
		private FileInfo fileInfo;

		public string Name { get { return name; } }
		public string Description { get { return description; } }
		public PresetType PresetType { get { return presetType; } }
		public string CssLink { get { return cssLink; } }
		public string CssImageDirectory { get { return cssImageDirectory; } }
		public FileInfo FileInfo { get { return fileInfo; } }

		/// <summary>
		/// Reads the header of a preset file; null when the file has none.
		/// </summary>
		public static PresetInfo LoadFromXml(FileInfo file, object target)
		{
			using (Stream stream = file.OpenRead())
			{
				PresetInfo info = LoadFromXml(stream, target);
				if (info != null)
					info.fileInfo = file;
				return info;
			}
		}

		/// <summary>
		/// Reads the header from a stream and puts the stream back where it was, so the layout
		/// can be read from it next.
		/// </summary>
		public static PresetInfo LoadFromXml(Stream stream, object target)
		{
			long position = stream.CanSeek ? stream.Position : -1;
			PresetInfo info = Read(new XmlTextReader(stream));
			if (position >= 0)
				stream.Position = position;
			return info;
		}

		public static PresetInfo LoadFromXml(TextReader reader, object target)
		{
			return Read(new XmlTextReader(reader));
		}

		private static PresetInfo Read(XmlTextReader reader)
		{
			reader.XmlResolver = null;
			try
			{
				while (reader.Read())
				{
					if (reader.NodeType == XmlNodeType.Comment)
						return Parse(reader.Value);
					if (reader.NodeType == XmlNodeType.Element)
						return null;
				}
			}
			catch (XmlException)
			{
			}
			return null;
		}

		private static PresetInfo Parse(string header)
		{
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			try
			{
				doc.LoadXml(header.Trim());
			}
			catch (XmlException)
			{
				return null;
			}
			XmlElement element = doc.DocumentElement;
			if (element.Name != "PresetInfo")
				return null;
			PresetInfo info = new PresetInfo();
			info.name = element.GetAttribute("PresetName");
			info.description = element.GetAttribute("PresetDescription");
			info.cssLink = element.GetAttribute("CssLink");
			info.cssImageDirectory = element.GetAttribute("CssImageDirectory");
			string type = element.GetAttribute("PresetType");
			if (type.Length > 0 && Enum.IsDefined(typeof(PresetType), type))
				info.presetType = (PresetType)Enum.Parse(typeof(PresetType), type);
			return info;
		}
	}

	/// <summary>
	/// Marks a property whose value a preset writes as an inner element.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class PresetInnerPersistanceAttribute : Attribute
	{
	}

	/// <summary>
	/// Options a type gives the Serializer for its presets.
	/// </summary>
	public enum PresetSerializationFlags
	{
		None = 0,
		ResetReadOnlyProperties = 1,
		EncodeImages = 2,
		ResetUnfilteredProperties = 4,
		AllExceptData = 8
	}

	/// <summary>
	/// Sets the preset options of a type.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class PresetSerializationFlagsAttribute : Attribute
	{
		private PresetSerializationFlags flags;

		public PresetSerializationFlagsAttribute(PresetSerializationFlags flags)
		{
			this.flags = flags;
		}

		public PresetSerializationFlags Flags { get { return flags; } }
	}
}
