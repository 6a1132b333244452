/*
 * Caches the environment's automation object in static fields. Init resolves it once from a
 * service provider through its COM class id and reads the solution. Later static calls use it to
 * guess the project language, find the folder of the project holding web.config, or read the
 * active document path. ProjectLanguage and both path methods fall back to defaults when Init has
 * not found the object.
 */
namespace Infragistics.Web.UI.jQuery.Design {
	using System;
	using System.Reflection;
	using EnvDTE;

	/// <summary>
	/// 
	/// </summary>
	public class EnvDTEReference {
		private static Type envType;
		private static object envDte;

		private static EnvDTE.DTE DTE;
		private static EnvDTE.Solution solution;


		/// <summary>
		/// 
		/// </summary>
		/// <param name="provider"></param>
		public static void Init(System.IServiceProvider provider) {

			// Once the object is found, later calls return at once; while it is still missing,
			// each call tries again.
			if (envDte != null)
				return;

			envType = Type.GetTypeFromCLSID(new Guid("04a72314-32e9-48e2-9b87-a63603454f3e"), false);
			if (envType != null) {

				envDte = provider.GetService(envType);
				if (envDte != null) {

					DTE = (EnvDTE.DTE)envDte;

					GetSolution();
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public static object GetSolution() {
			solution = DTE.Solution;
			return solution;
		}

		/// <summary>
		/// 
		/// </summary>
		public static Language ProjectLanguage {
			get {
				if (DTE != null) {

					// Scans projects in order, checking only top-level items, and returns CSharp
					// or VB for the first name ending in .cs or .vb. With no match, or no DTE, the
					// result is CSharp.
					foreach (EnvDTE.Project p in DTE.Solution.Projects) {
						ProjectItems items = p.ProjectItems;

						if (items != null) {
							foreach (EnvDTE.ProjectItem i in items) {

								string name = i.Name;

								if (name.EndsWith(".cs"))
									return Language.CSharp;

								if (name.EndsWith(".vb"))
									return Language.VB;
							}
						}
					}
				}

				return Language.CSharp;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public static string GetActiveProjectPath() {
			if (DTE != null) {
				// Uses the first project with a top-level web.config, compared case-insensitively.
				// For a file name starting with http: it returns the active document path;
				// otherwise it returns the folder part, so C:\Sites\App\App.csproj gives
				// C:\Sites\App. If no project matches, the result is null.
				foreach (EnvDTE.Project project in DTE.Solution.Projects) {

					ProjectItems items = project.ProjectItems;
					if (items != null) {
						foreach (EnvDTE.ProjectItem item in items)
							if (item.Name.Equals("web.config", StringComparison.InvariantCultureIgnoreCase)) {
								string path = project.FileName;
								if (path.ToLower().StartsWith("http:")) {
									path = GetActiveDocumentPath();
									return path;
								}
								else {
									int i = path.LastIndexOf('\\');
									if (i == -1)
										i = path.LastIndexOf('/');
									if (i != -1)
										path = path.Substring(0, i);

									return path;
								}
							}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public static string GetActiveDocumentPath() {
			// The result is an empty string when there is no DTE, no active document, or a null or
			// empty path.
			String path = null;
			if (DTE != null) {

				object doc = envDte.GetType().InvokeMember("ActiveDocument",
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty,
					null,
					envDte,
					new object[] { });

				if (doc != null) {
					path = doc.GetType().InvokeMember("Path",
						BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty,
						null,
						doc,
						new object[] { }) as string;

					if (path == null || path.Length == 0)
						return string.Empty;

					return path;
				}
			}
			return string.Empty;
		}
	}
}
