/*
 * Loads an XML part by walking it with an XmlReader and, for each element, calling the callback
 * registered under its namespace-and-name key when it starts and another when it ends. Callbacks
 * share a ContextStack that is cut back at each element's end, and read the element's text through
 * ElementValue. Saving opens an XmlWriter on the part stream and leaves the content to SaveCore.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Infragistics.Documents.OfficeOpenXml.Core.PartManagers
{
	/// <summary>
	/// A part manager of an XML part. Loading calls the callbacks registered for each element, keyed
	/// by namespace and local name, with transitional namespaces read as their strict ones; saving
	/// hands the writer to SaveCore.
	/// </summary>
	internal abstract class XmlPartManagerBase : PartManagerBase
	{
		/// <summary>
		/// Keys are transitional namespaces and values their strict forms; mapping transitional to
		/// strict lets one registered key match an element written in either form.
		/// </summary>
		private static readonly Dictionary<string, string> StrictNamespaces = new Dictionary<string, string>
		{
			{ "http://schemas.openxmlformats.org/spreadsheetml/2006/main", "http://purl.oclc.org/ooxml/spreadsheetml/main" },
		};

		/// <summary>
		/// Keyed as GetElementName builds them; registering a name again replaces its callback.
		/// </summary>
		private readonly Dictionary<string, Action<XmlPartManagerBase>> elementLoadedCallbacks = new Dictionary<string, Action<XmlPartManagerBase>>();
		private readonly Dictionary<string, Action<XmlPartManagerBase>> childrenLoadedCallbacks = new Dictionary<string, Action<XmlPartManagerBase>>();
		/// <summary>
		/// Cleared at every element start and end, so a parent's value holds only the text after
		/// its last child: for an element holding x, then a child holding y, then z, the parent's
		/// end callback sees z.
		/// </summary>
		private readonly StringBuilder elementValue = new StringBuilder();

		public ContextStack ContextStack { get; private set; }

		/// <summary>
		/// The reader, on the element whose callback runs.
		/// </summary>
		public XmlReader XmlReadManager { get; private set; }

		public XmlWriter XmlWriteManager { get; private set; }

		/// <summary>
		/// The text read in the element whose children-loaded callback runs.
		/// </summary>
		public string ElementValue { get { return this.elementValue.ToString(); } }

		public void RegisterOnElementLoadedCallback(string name, Action<XmlPartManagerBase> callback)
		{
			this.elementLoadedCallbacks[name] = callback;
		}

		public void RegisterOnChildrenLoadedCallback(string name, Action<XmlPartManagerBase> callback)
		{
			this.childrenLoadedCallbacks[name] = callback;
		}

		public override object Load()
		{
			this.ContextStack = new ContextStack();
			// Each open element's key with the stack count from its start, so its end can call the
			// right callback and pop back to that count.
			Stack<KeyValuePair<string, int>> openElements = new Stack<KeyValuePair<string, int>>();
			using (XmlReader reader = XmlReader.Create(this.PartStream))
			{
				this.XmlReadManager = reader;
				while (reader.Read())
				{
					switch (reader.NodeType)
					{
						case XmlNodeType.Element:
							string name = this.GetElementName(reader.NamespaceURI, reader.LocalName);
							int contextCount = this.ContextStack.Count;
							bool isEmpty = reader.IsEmptyElement;
							this.elementValue.Length = 0;
							Invoke(this.elementLoadedCallbacks, name);
							// A self-closing element gives no EndElement node, so its end is
							// handled at once.
							if (isEmpty)
								this.EndElement(name, contextCount);
							else
								openElements.Push(new KeyValuePair<string, int>(name, contextCount));
							break;

						case XmlNodeType.EndElement:
							KeyValuePair<string, int> element = openElements.Pop();
							this.EndElement(element.Key, element.Value);
							break;

						case XmlNodeType.Text:
						case XmlNodeType.CDATA:
						case XmlNodeType.Whitespace:
						case XmlNodeType.SignificantWhitespace:
							this.elementValue.Append(reader.Value);
							break;
					}
				}
			}
			this.XmlReadManager = null;
			return null;
		}

		private string GetElementName(string namespaceUri, string localName)
		{
			string strictNamespace;
			// A strict namespace read as such marks the document Strict; a transitional one is
			// mapped and leaves Conformance unchanged.
			if (StrictNamespaces.TryGetValue(namespaceUri, out strictNamespace))
				namespaceUri = strictNamespace;
			else if (StrictNamespaces.ContainsValue(namespaceUri))
				this.DocumentManager.Conformance = ST_ConformanceClass.Strict;
			return namespaceUri + "/" + localName;
		}

		private void EndElement(string name, int contextCount)
		{
			Invoke(this.childrenLoadedCallbacks, name);
			// Drops whatever this element's callbacks, and any children's left over, pushed after
			// its start.
			this.ContextStack.PopTo(contextCount);
			this.elementValue.Length = 0;
		}

		private void Invoke(Dictionary<string, Action<XmlPartManagerBase>> callbacks, string name)
		{
			Action<XmlPartManagerBase> callback;
			if (callbacks.TryGetValue(name, out callback))
				callback(this);
		}

		public override void Save(object context)
		{
			// UTF-8 without a byte order mark; the declaration is written with standalone set to
			// yes.
			XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false) };
			using (XmlWriter writer = XmlWriter.Create(this.PartStream, settings))
			{
				this.XmlWriteManager = writer;
				writer.WriteStartDocument(true);
				this.SaveCore(context);
				writer.WriteEndDocument();
			}
			this.XmlWriteManager = null;
		}

		protected abstract void SaveCore(object context);
	}
}
