/*
 * Static helper that obtains a Visual Studio automation object from a service provider and answers
 * questions about the open solution. Init must succeed first: it caches the object, and
 * GetSolution dereferences it without a check. ProjectLanguage guesses the language from the first
 * matching project item, and GetActiveProjectPath returns the folder of the first project that has
 * a web.config, falling back to GetActiveDocumentPath for http projects.
 */
using System;
using System.Reflection;

using EnvDTE;

namespace Infragistics.Web.UI.Design
{
    public class EnvDTEReference
    {
        /// <summary>
        /// envDte is the raw service object, and DTE is the same object cast to the typed
        /// interface.
        /// </summary>
        private static Type envType;
        private static object envDte;
        private static EnvDTE.DTE DTE;
        private static EnvDTE.Solution solution;

        /// <summary>
        /// Returns at once once a service has been cached. If the type cannot be resolved or the
        /// provider returns null, the fields stay null and a later call tries again.
        /// </summary>
        public static void Init(IServiceProvider provider)
        {
            if (envDte != null)
            {
                return;
            }

            // Passing false makes a missing registration return null instead of throwing.
            envType = Type.GetTypeFromCLSID(new Guid("04A72314-32E9-48E2-9B87-A63603454F3E"), false);

            if (envType != null)
            {
                envDte = provider.GetService(envType);

                if (envDte != null)
                {
                    DTE = (EnvDTE.DTE)envDte;
                    EnvDTEReference.GetSolution();
                    return;
                }
            }
        }

        public static object GetSolution()
        {
            solution = DTE.Solution;
            return solution;
        }

        /// <summary>
        /// Scans only top-level items of each project in order and returns the language of the
        /// first name ending in ".cs" or ".vb" (case-sensitive). Example: items "Default.aspx" and
        /// "Site.vb" give VB. Returns CSharp when there is no DTE or no match.
        /// </summary>
        public static Language ProjectLanguage
        {
            get
            {
                if (DTE != null)
                {
                    ProjectItems pit;
                    String s;
                    foreach (Project p in DTE.Solution.Projects)
                    {
                        pit = p.ProjectItems;
                        if (pit != null)
                        {
                            foreach (EnvDTE.ProjectItem i in pit)
                            {
                                s = i.Name;
                                if (s.EndsWith(".cs"))
                                {
                                    return Language.CSharp;
                                }
                                if (s.EndsWith(".vb"))
                                {
                                    return Language.VB;
                                }
                            }
                        }
                    }
                }
                return Language.CSharp;
            }
        }

        /// <summary>
        /// Finds the first project with a top-level web.config (any case) and trims its FileName at
        /// the last backslash, or failing that the last slash. Example: "C:\Web\Web.csproj" gives
        /// "C:\Web". Returns null when no project qualifies.
        /// </summary>
        public static String GetActiveProjectPath()
        {
            if (DTE != null)
            {
                ProjectItems pit;
                String sProjectItemName;
                foreach (Project p in DTE.Solution.Projects)
                {
                    String t = p.Kind;
                    
                    pit = p.ProjectItems;

                    if (pit != null)
                    {
                        foreach (EnvDTE.ProjectItem i in pit)
                        {
                            sProjectItemName = i.Name;
                            if (sProjectItemName.Equals("web.config", StringComparison.InvariantCultureIgnoreCase))
                            {
                                String s = p.FileName;
                                // Project file names starting with "http:" have no local folder,
                                // so the active document's path is returned instead.
                                if (s.ToLower().StartsWith("http:"))
                                {
                                    s = GetActiveDocumentPath();
                                    return s;
                                }
                                int startIndex = s.LastIndexOf('\\');
                                if (startIndex == -1)
                                {
                                    startIndex = s.LastIndexOf('/');
                                }
                                if (startIndex != -1)
                                {
                                    s = s.Substring(0, startIndex);
                                }
                                return s;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads ActiveDocument and then its Path through late-bound reflection. Returns an empty
        /// string, never null, when there is no DTE, no active document or an empty path.
        /// </summary>
        public static String GetActiveDocumentPath()
        {
            String sActiveDocumentPath = null;
            if (DTE != null)
            {
                object o = null;
                o = envDte.GetType().InvokeMember("ActiveDocument", BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, envDte, new object[] { });
                if (o != null)
                {
                    sActiveDocumentPath = o.GetType().InvokeMember("Path", BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, o, new object[] { }) as string;
                    if (sActiveDocumentPath == null || sActiveDocumentPath.Length == 0)
                    {
                        return String.Empty;
                    }
                    else
                    {
                        return  sActiveDocumentPath;
                    }
                }
            }
            return String.Empty;
        }

        
    }
}
