using System;
using System.IO;
using System.Xml;
using System.Text;
using Microsoft.Win32;
using EnvDTE;
using System.Collections;

using System.Web.UI.Design;

using Infragistics.Web.UI;

namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Writes the styling settings into the web.config of the project that holds the active
	/// document. It creates the config section declaration and the section element when they are
	/// absent.
	/// </summary>
	internal class SaveConfigSettings
	{
		internal ArrayList ProjectList = new ArrayList();

		private XmlDocument xmlDoc = null;

		private _DTE applicationObject = null;
		
		/// <summary>
		/// Returns silently when there is no DTE or no active document, when no project with a
		/// web.config holds the active document, or when loading or saving the config fails. The
		/// caller gets no signal of failure.
		/// </summary>
		public void SaveConfig(object appObject, string styleSetName, string styleSetPath)
		{
			applicationObject = appObject as DTE;
			if ( applicationObject == null
				||
				applicationObject.ActiveDocument == null
				)
			{
				return;
			}

			// Get all Config filenames
			getConfigFilePaths (applicationObject.ActiveDocument.FullName);

			// Check if current web application found
			int i = 0;
			ProjectItem projitem = null;

			// If no entry is Active the loop runs out with projitem null and no config is edited.
			if (ProjectList.Count > 0)
			{
                for (; i < ProjectList.Count; i++)
                {
                    projitem = (ProjectItem)ProjectList[i];
                    if (projitem.Active)
                    {
                        break;
                    }
                    projitem = null;
                }
			}
			else
				return;
			
			if (projitem == null)
				return;

			// The path is kept because the document is written back to this same file.
			string sConfigPath = projitem.ConfigPath;

			// Load the config file
			if ( !LoadConfig (sConfigPath) )
				return;

            if ( this.xmlDoc == null )
            {
                return;
            }

            // Runs before the section lookup so that the configSections declaration exists first.
            // The new infragistics.web element is then placed after it.
            this.updateConfigSections(this.xmlDoc);


			XmlNode xmlnIgSection = this.xmlDoc.SelectSingleNode("//infragistics.web");

			// Case 1: This is the first time adding a styleset
			// Add section to config file
			if ( xmlnIgSection == null )
			{
                    // Update Config file
                    XmlNode xmlnSystem = this.xmlDoc.SelectSingleNode("//configuration");
                    if ( xmlnSystem == null )
                        return;
                    XmlNode xmlnConfigSections = this.xmlDoc.SelectSingleNode("//configSections");
				
					XmlNode xmlnGlobalIG = this.xmlDoc.CreateElement ("","infragistics.web","");
					
					// append it to web.config's configuration
					xmlnIgSection = xmlnSystem.InsertAfter( xmlnGlobalIG, xmlnConfigSections );
			}

            // Each attribute is reused when present and appended otherwise, so repeated saves
            // overwrite the values instead of duplicating them.
            XmlAttribute a1 = xmlnIgSection.Attributes["enableAppStyling"];
            if (a1 == null)
                a1 = xmlnIgSection.Attributes.Append(this.xmlDoc.CreateAttribute("", "enableAppStyling", ""));

            if (a1 != null)
                a1.Value = "true";

            XmlAttribute a2 = xmlnIgSection.Attributes["styleSetName"];
            if (a2 == null)
                a2 = xmlnIgSection.Attributes.Append(this.xmlDoc.CreateAttribute("", "styleSetName", ""));

            // A null styleSetName leaves the existing name untouched. A null styleSetPath is still
            // assigned.
            if (a2 != null && styleSetName != null)
                a2.Value = styleSetName;

            XmlAttribute a3 = xmlnIgSection.Attributes["styleSetPath"];
            if (a3 == null)
                a3 = xmlnIgSection.Attributes.Append(this.xmlDoc.CreateAttribute("", "styleSetPath", ""));

            if (a3 != null)
                a3.Value = styleSetPath;

            // save Config file
            XmlTextWriter xtw = null;
            try
            {
                // Saves as UTF-8 with indentation, overwriting the file. Write errors are
                // swallowed, and the finally block closes the writer a second time, which has no
                // further effect.
                xtw = new XmlTextWriter(sConfigPath, System.Text.Encoding.UTF8);
                xtw.Formatting = Formatting.Indented;
                this.xmlDoc.WriteTo(xtw);
                xtw.Close();

            }
            catch (Exception)
            {
                return;
            }
            finally
            {
                if (xtw != null)
                {
                    xtw.Close();
                    xtw = null;
                }
            }
		}

		/// <summary>
		/// Replaces xmlDoc only when a new document is created. It returns false on any read or
		/// parse error. The XmlResolver is set to null so external references are not resolved.
		/// </summary>
		public bool LoadConfig (string uri)
		{
			XmlTextReader xtr = null;
            bool bSuccess = true;

            try
            {
                xtr = new XmlTextReader ( uri );
                xtr.WhitespaceHandling = WhitespaceHandling.All;
                xtr.XmlResolver = null;

                this.xmlDoc = new XmlDocument();
                this.xmlDoc.Load ( xtr );
                xtr.Close();
            }
            catch (Exception)
            {
                bSuccess = false;
            }
            finally
            {
                if (xtr != null)
                {
                    xtr.Close();
                    xtr = null;
                }
            }

            // find version 7 Infragistics.Web config section
            // Since xmlDoc.DocumentElement.ChildNodes node
            // did not work try catching an exception
            XmlNode nd = null;
            // Runs even after a failed load. The result is not used, and exceptions are swallowed.
            try
            {
                nd = this.xmlDoc.SelectSingleNode("//infragistics.web");
            }
            catch (Exception)
            {
            }
            return bSuccess;
		}

        /// <summary>
        /// Ensures that configSections exists as the first child of configuration and that it
        /// declares infragistics.web as a SingleTagSectionHandler section. It does nothing when
        /// there is no configuration element.
        /// </summary>
        private void updateConfigSections(XmlDocument xmlDoc)
        {
            bool configSectionsExists = false;
            bool igWebSectionExists = false;
            XmlNode configuration = this.xmlDoc.SelectSingleNode("//configuration");
            if (configuration == null)
            {
                return;
            }
            XmlNode configSections = this.xmlDoc.SelectSingleNode("//configuration/configSections");
            XmlNodeList sectionNodeList = xmlDoc.SelectNodes("//configuration/configSections/section");
            // SelectNodes returns a list rather than null, so in practice this flag depends only
            // on configSections being present.
            if (configSections != null && sectionNodeList != null)
            {
                configSectionsExists = true;
            }

            if (sectionNodeList != null && sectionNodeList.Count > 0)
            {
                foreach (XmlNode node in sectionNodeList)
                {
                    // A section element without a name attribute makes this throw a
                    // NullReferenceException.
                    if (node.Attributes["name"].Value == "infragistics.web")
                    {
                        igWebSectionExists = true;
                    }
                }
            }

            if (!configSectionsExists)
            {
                XmlElement config = this.xmlDoc.CreateElement("", "configSections", "");                
                // configSections must be the first child of configuration, so it is inserted
                // before any existing child.
                XmlNode firstnd = configuration.FirstChild;
                configSections = configuration.InsertBefore(config, firstnd);
            }

            if (!igWebSectionExists)
            {
                XmlElement section = this.xmlDoc.CreateElement("", "section", "");
                XmlNode addedSecionNode = configSections.AppendChild(section);
                XmlAttribute a1 = this.xmlDoc.CreateAttribute("", "name", "");
                addedSecionNode.Attributes.Append(a1).Value = "infragistics.web";
                XmlAttribute a2 = this.xmlDoc.CreateAttribute("", "type", "");
                addedSecionNode.Attributes.Append(a2).Value = "System.Configuration.SingleTagSectionHandler,System, Version=1.0.3300.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";                
            }
        }

		/// <summary>
		/// Cycles through all projects and Collects ProjectName, Config File and Active boolean
		/// </summary>
		private void getConfigFilePaths ( string activeDocument )
		{
			// Builds one ProjectItem per project that contains a web.config. Active marks the
			// project whose items include the active document, or a folder that holds it, compared
			// by path case-insensitively.
			this.ProjectList.Clear();

			ProjectItem projitem = new ProjectItem (null,null,null);

			if ( this.applicationObject.Solution.Projects != null )
			{
				foreach (EnvDTE.Project proj in this.applicationObject.Solution.Projects)
				{
					ProjectItems projitems = proj.ProjectItems;
					if ( projitems != null )
					{
						foreach (EnvDTE.ProjectItem item in projitems)
						{
                            // get_FileNames can throw for some item kinds. Such items are then
                            // ignored for the active-document check. A document in a subfolder
                            // starts with the path of its top-level folder item.
                            try
                            {
                                if (item.Name != null
                                    &&
                                    activeDocument.ToLower().StartsWith(item.get_FileNames(1).ToLower())
                                    )
                                {
                                    projitem.Active = true;
                                }
                            }
                            catch (Exception)
                            {

                            }

							// item.Name is read here outside the try, so a null name throws.
							if ( item.Name.ToLower() == "web.config" )
							{
								// more efficient to just get this once since only 1 container (web.config) per project
								projitem.ConfigPath = item.get_FileNames(1);

								// get project name
								string projname = proj.FileName;
								int index = -1;
								// remove filename
								if ( (index = projname.LastIndexOf('\\')) > 0)
									projname = projname.Substring(0,index);

								projitem.ProjectName = proj.Name;
                                projitem.ProjectPath = projname;

								ProjectList.Add (projitem);
							}
						}
					}

					// The same object is reused until a web.config gives it a name. An Active flag
					// set by a project without a web.config is cleared, so it does not carry over to
					// the next project that has one.
					if ( projitem.ProjectName != null 
						&& 
						projitem.ProjectName.Length > 0
						)
						projitem = new ProjectItem (null, null, null);
					else
						projitem.Active = false;
				}
			}
		}
	}
}
