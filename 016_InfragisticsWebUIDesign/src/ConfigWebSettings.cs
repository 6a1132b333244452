/*
 * Finds the web.config for a given web control through a design-time app-styling manager and loads
 * every assembly named in the extensionAssemblies attribute of its infragistics.web element. The
 * manager is created and initialized on the first call to GetExtensionAssemblies and reused on
 * later calls. Any failure, whether in reading the file, finding the section or loading one
 * assembly, is swallowed, so callers get an empty or partial list instead of an exception.
 */
using System;

using System.Collections.Generic;


using System.Web.UI;

using System.Web.UI.Design;

using System.Reflection;

using System.Xml;

using System.ComponentModel.Design;
using Infragistics.WebUI.Shared.AppStyling;

 

namespace Infragistics.Web.UI.Design

{
    public class ConfigWebSettings

    {

        public ConfigWebSettings(System.Web.UI.WebControls.WebControl control)

        {

            _control = control;

        }

 

        private System.Web.UI.WebControls.WebControl _control;

        /// <summary>
        /// Created lazily on the first GetExtensionAssemblies call and kept, so later calls reuse
        /// its WebConfigPath without initializing it again.
        /// </summary>
        private AppStylingManagerDesign _appStylingManager;



        public System.Web.UI.WebControls.WebControl Control 

        {

            get { return _control; }

        }

 

        // from web.config get the design time extension assemblies.

        public List<Assembly> GetExtensionAssemblies()

        {

            List<Assembly> assms = new List<Assembly>();

 

            // get the path to the directory where the web.config resides.

            if (_appStylingManager == null)

            {

                _appStylingManager = new AppStylingManagerDesign(Control);

                AppStylingManagerDesign.Initialize(_appStylingManager, Control, false);

            }

 

            try

            {

                XmlDocument doc = new XmlDocument();

                // The file name is appended to WebConfigPath with a forward slash.
                using (XmlTextReader reader = new XmlTextReader(_appStylingManager.WebConfigPath + @"/web.config"))
                {

                reader.WhitespaceHandling = WhitespaceHandling.All;

                // With no resolver, external DTDs or entities referenced by the file are not
                // fetched.
                reader.XmlResolver = null;

                doc.Load(reader);
                }

                XmlNode node;

 
                // The "//" XPath matches the first element with this name anywhere in the
                // document, not only directly under the root.
                node = doc.SelectSingleNode("//infragistics.web");

 
                if (node == null)

                {

                    // This is caught by the outer catch, so a missing section just returns the
                    // empty list.
                    throw new Exception("No 'infragistics.web' section in the web.config file.");



                }

 
                if (node.Attributes["extensionAssemblies"] != null)

                {

                    // For example, "A.dll;B.dll" gives two names, and "A.dll;" gives "A.dll" plus
                    // an empty entry, which LoadFrom rejects and the inner catch skips.
                    string[] af = node.Attributes["extensionAssemblies"].Value.ToString().Split(new char[] { ';' });



                  

                   foreach(string assmName in af)

                    {

                        Assembly assm = null;

                        try

                        {

                            // Each name is used as a path exactly as written, and a failed load
                            // skips only that entry, so later names still load.
                            assm = Assembly.LoadFrom(assmName);

                        }

                        catch(Exception)

                        {

                        }

                        if (assm != null)

                            assms.Add(assm);

                    }

                }

            }

            catch (Exception)

            {



            }


            // Holds whatever loaded before any failure.
            return assms;

        }  



    }



}
