using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design.Data;
using System.Diagnostics.CodeAnalysis;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Web.UI;
using Infragistics.WebUI.Shared;
using Infragistics.Shared;
using Infragistics.WebUI.Shared.Design;
using Infragistics.WebUI.DesignerLib.UIBuilder.DataSources.SchemaObjects;
using Infragistics.WebUI.Design.DataSources;
using Infragistics.WebUI.DesignerLib;
using Infragistics.WebUI.Design;
using Microsoft.Win32;
using System.Reflection;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.Design
{
	#region WebScriptManagerDesigner

	/// <summary>
	/// Provides design-time support for the WebScriptManager control.
	/// </summary>
	public class WebScriptManagerDesigner : DesignerBase
	{

		#region Base Class Overrides

		#region GetDesignTimeHtml

		/// <summary>
		/// Renders only a placeholder in the editor, not the manager's real output.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			return this.CreatePlaceHolderDesignTimeHtml();
		}

		#endregion //GetDesignTimeHtml

		#region GetPersistenceContent

		public override string GetPersistenceContent()
		{
			// The base content must be produced first, because producing it is what adds the
			// script references that are stripped below.
			string base_persistence = base.GetPersistenceContent();

			// The inherited handling would add Scripts with Infragistics assemblies since in base.GetPersistenceContent
			// we access the BundleReference.References property which causes that script reference to be added. Since 
			// the script reference needed to be added to reference jQuery (hard references in the js files), we now 
			// need to cleanup those script references from the Scripts collection
			// 
			string scriptRefOpener = @"<asp:ScriptReference Assembly=""Infragistics";
			int index = -1;

			// Scripts opener element has a different indent than others.
			//
			string closingElement = "</asp:ScriptReference>\r\n";
			int closingElLength = closingElement.Length;

			// Repeats until no reference remains. Each pass removes one element from its opening
			// tag through the closing tag and the line break after it.
			while ((index = base_persistence.IndexOf(scriptRefOpener)) != -1)
			{
				// We need to use the closing tag to make sure we remove the line break as well.
				//
				int closeIndex = base_persistence.IndexOf(closingElement, index);
				// The closing search starts at the found opener, so each opener is paired with its
				// own closing tag. If no closing tag follows, closeIndex is -1 and the start index
				// passed to Substring is off.
				base_persistence = base_persistence.Substring(0, index) + base_persistence.Substring(closeIndex + closingElLength);
			}

			// Also because of this, we would see an empty Scripts collection remain. This should no 
			// longer happen but just in case we'll strip it out.
			// 
			base_persistence = base_persistence.Replace("<Scripts>\r\n</Scripts>\r\n", string.Empty);

			return base_persistence;
		}

		#endregion //GetPersistenceContent

		#region ActionLists

		/// <summary>
		/// Returns a collection of designer action lists associated with the control.
		/// </summary>
		/// <remarks>
		/// This property overrides the base class property generate a smart tag panel for the control.
		/// </remarks>
		public override DesignerActionListCollection ActionLists
		{
			get
			{
				// A new collection is built on every read. It holds the base lists first and then
				// the About panel.
				DesignerActionListCollection coll = new DesignerActionListCollection();
				coll.AddRange(base.ActionLists);
				// Add the Designer's ActionList(a Tasks Panel for the ScriptManager Control)
				coll.Add(new ScriptManagerDesignerActionList(this));

				return coll;
			}
		}

		#endregion //ActionLists

		#endregion //Base Class Overrides


		#region ScriptManagerDesignerActionList

		internal class ScriptManagerDesignerActionList : System.ComponentModel.Design.DesignerActionList
		{
			#region Constructors

			public ScriptManagerDesignerActionList(WebScriptManagerDesigner designer)
				: base(designer.Component)
			{
				this._designer = designer;
			}

			#endregion //Constructors

			#region Base Class Overrides

			#region GetSortedActionItems

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection actionItems = new DesignerActionItemCollection();
				actionItems.Add(new DesignerActionMethodItem(this, "ShowAboutBox", Resources.DesignerStrings.SmartTag_About, "Description Text"));
				return actionItems;
			}

			#endregion //GetSortedActionItems

			#endregion //Base Class Overrides

			#region Verbs

			[SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate", Justification = "Used via editor glyph and via designer verb. Using a member function is more suitable. Also, provide obvious access to the same functionality.")]
			public void ShowAboutBox()
			{
				this._designer.ShowAboutBox(this, null);
			}

			#endregion //Verbs

			#region Private Members

			#region _Designer

			private WebScriptManagerDesigner _designer;

			#endregion //_Designer

			#endregion //Private Members

		}

		#endregion //ScriptManagerDesignerActionList
	}

	#endregion //WebScriptManagerDesigner
}
