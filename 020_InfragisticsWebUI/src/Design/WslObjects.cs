using System;
using System.IO;
using System.Xml;

namespace Infragistics.WebUI.Design
{
	/// <summary>
	/// In-memory form of a .wsl style-set library: a name and a list of WslStyleSet entries.
	/// </summary>
	public class WslObject
	{
		string libraryName = string.Empty;
		System.Collections.ArrayList styleSets;

		/// <summary>
		/// Specify no optional parameters to create a new library. 
		/// </summary>
		public WslObject()
		{
		}

		/// <summary>
		/// Specify an active wsl file to build the object w/custom data.
		/// </summary>
		/// <param name="wslFile">Active wsl file to be loaded.</param>
		public WslObject(string wslFile)
		{
			this.Load(wslFile);
		}

		#region Properties
		/// <summary>
		/// Returns an ArrayList of WslStyleSets.
		/// </summary>
		public System.Collections.ArrayList StyleSets
		{
			get
			{
				if (this.styleSets == null)
					this.styleSets = new System.Collections.ArrayList();
				return this.styleSets;
			}
			// Setting null is allowed; the getter then creates a new empty list.
			set{this.styleSets = value;}
		}

		/// <summary>
		/// Property to get/set Stylesets library name.
		/// </summary>
		public string LibraryName
		{
			get{return this.libraryName;}
			set{this.libraryName = value;}
		}
		#endregion Properties

		#region Public Methods

		/// <summary>
		/// Saves an active WSLObject to disk.
		/// </summary>
		/// <param name="directory">The directory in which to save the wsl file.</param>
		public string Save(string directory)
		{
			// Set up doc and root node.
			XmlDocument doc = new XmlDocument();
			XmlNode library = doc.CreateNode(XmlNodeType.Element, "Library","");

			// Set up Attribute.
			XmlAttribute libName = doc.CreateAttribute("Name");
			libName.Value = this.LibraryName;
			library.Attributes.Append(libName);

			// Append root node.
			doc.AppendChild(library);

			XmlNode styleSets = doc.CreateNode(XmlNodeType.Element, "StyleSets","");
			library.AppendChild(styleSets);

			// Throws InvalidCastException if the list holds anything other than WslStyleSet.
			foreach(WslStyleSet styleSet in this.StyleSets)
			{
				XmlNode aStyleSet = doc.CreateNode(XmlNodeType.Element, "StyleSet","");
				AddChildNode(doc, aStyleSet, "Name", styleSet.Name);
				AddChildNode(doc, aStyleSet, "DisplayName", styleSet.DisplayName);
				AddChildNode(doc, aStyleSet, "Description", styleSet.Description);
				AddChildNode(doc, aStyleSet, "Version", styleSet.Version);
				AddChildNode(doc, aStyleSet, "Author", styleSet.Author);
				AddChildNode(doc, aStyleSet, "Copyright", styleSet.Copyright);
				AddChildNode(doc, aStyleSet, "Company", styleSet.Company);

				styleSets.AppendChild(aStyleSet);
			}

			// File name comes from the library name, e.g. directory "C:\\libs" and name "Blue"
			// give "C:\\libs\\Blue.wsl"; an existing file is replaced.
			string docFile = directory + "\\" + this.libraryName + ".wsl";

			if (File.Exists(docFile))
				File.Delete(docFile);

			doc.Save(docFile);

			return docFile;
		}

		/// <summary>
		/// Loads all of the WSL Objects found in the file to this WslObject.
		/// An existing state is removed before the ojects found in the file are 
		/// loaded.
		/// </summary>
		/// <param name="wslFile">wsl file to load.</param>
		public bool Load(string wslFile)
		{
			if (File.Exists(wslFile))
			{
				using (FileStream fs = new FileStream(wslFile, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					XmlDocument doc = new XmlDocument();
					// A null resolver keeps loading from fetching external DTDs or entities.
					doc.XmlResolver = null;
					doc.Load(fs);
					XmlNode lib = doc.DocumentElement;

					// An empty document throws in doc.Load before this point; a root without Name
					// keeps the previous library name.
					if (doc.DocumentElement.Attributes["Name"] != null)
						this.libraryName = doc.DocumentElement.Attributes["Name"].Value;

					// Existing style sets are cleared only once the file parsed; a missing file
					// returns false and keeps the current state.
					this.StyleSets.Clear();
					XmlNodeList nodes = lib.ChildNodes;

					foreach (XmlNode aNode in nodes)
					{
						if (aNode.Name == "StyleSets")
						{
							XmlNodeList nodes2 = aNode.ChildNodes;
							foreach (XmlNode aNode2 in nodes2)
							{
								// Only StyleSet elements under a StyleSets element are read; other
								// nodes are skipped.
								if (aNode2.NodeType == XmlNodeType.Element && aNode2.Name == "StyleSet")
									this.StyleSets.Add(new WslStyleSet(aNode2));
							}
						}
					}
					fs.Close();
				}
				
				return true;
			}
			return false;
		}
		#endregion Public Methods

		#region Private Methods
		private void AddChildNode(XmlDocument doc, XmlNode node, string name, string val)
		{
			XmlNode childNode = doc.CreateNode(XmlNodeType.Element, name, "");
			childNode.InnerText = val;
			node.AppendChild(childNode);
		}
		#endregion Private Methods
	}

	public class WslStyleSet
	{
		string name = string.Empty;
		string displayName = string.Empty;
		string description = string.Empty;
		string version = string.Empty;
		string author = string.Empty;
		string copyright = string.Empty;
		string company = string.Empty;

		public WslStyleSet(string name)
		{
			this.name = name;
		}
		/// <summary>
		/// Unknown child elements are ignored and missing ones stay empty strings; a repeated
		/// element keeps the last value.
		/// </summary>
		public WslStyleSet(XmlNode styleSetNode)
		{
			XmlNodeList nodes = styleSetNode.ChildNodes;

			foreach (XmlNode aNode in nodes)
			{
				if (aNode.Name == "Name")
					this.name = aNode.InnerText;
				else if (aNode.Name == "DisplayName")
					this.displayName = aNode.InnerText;
				else if (aNode.Name == "Description")
					this.description = aNode.InnerText;
				else if (aNode.Name == "Version")
					this.version = aNode.InnerText;
				else if (aNode.Name == "Author")
					this.author = aNode.InnerText;
				else if (aNode.Name == "Copyright")
					this.copyright = aNode.InnerText;
				else if (aNode.Name == "Company")
					this.company = aNode.InnerText;
			}
		}

		#region Properties

		public string Name 
		{
			get{return this.name;}
			set{this.name = value;}
		}
		public string DisplayName 
		{
			get{return this.displayName;}
			set{this.displayName = value;}
		}
		public string Description 
		{
			get{return this.description;}
			set{this.description = value;}
		}
		public string Version 
		{
			get{return this.version;}
			set{this.version = value;}
		}
		public string Author 
		{
			get{return this.author;}
			set{this.author = value;}
		}
		public string Copyright 
		{
			get{return this.copyright;}
			set{this.copyright = value;}
		}
		public string Company 
		{
			get{return this.company;}
			set{this.company = value;}
		}
		#endregion Properties

		#region Overrides
		/// <summary>
		/// Example: name "Blue" with display name "Ocean" gives "Blue [Ocean]"; with no display
		/// name it gives "Blue".
		/// </summary>
		public override string ToString()
		{
			return this.Name 
				+ ((this.DisplayName != null && this.DisplayName.Length > 0) ? 
				" [" + this.DisplayName + "]" : string.Empty);
		}
		#endregion Overrides
	}
}
