using System.Xml;

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// The editor's labels, looked up by key in a localization document whose root holds one
	/// element per key, e.g. &lt;DialogOK&gt;OK&lt;/DialogOK&gt;. A missing key reads as null.
	/// </summary>
	internal class LocalizationResolver
	{
		private XmlDocument document;

		internal LocalizationResolver(XmlDocument document)
		{
			this.document = document;
		}

		internal string this[string key]
		{
			get
			{
				XmlElement element = document == null || document.DocumentElement == null ? null : document.DocumentElement[key];
				return element == null ? null : element.InnerText;
			}
		}

		/// <summary>
		/// The built-in document of a language, embedded as Languages/&lt;language&gt;.xml.
		/// </summary>
		internal static XmlDocument Load(LocalizationType language)
		{
			XmlDocument document = new XmlDocument();
			using (System.IO.Stream stream = typeof(LocalizationResolver).Assembly.GetManifestResourceStream("Infragistics.WebUI.WebHtmlEditor.Languages." + language + ".xml"))
				document.Load(stream);
			return document;
		}
	}
}
