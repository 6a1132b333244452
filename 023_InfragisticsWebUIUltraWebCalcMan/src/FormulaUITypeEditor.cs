/*
 * A modal type editor for formula properties. EditValue takes the edited instance as an
 * IFormulaProvider, keeps it and its calc manager's IDesignInfo in fields, and builds a
 * FormulaBuilderDialog around this editor. On OK the dialog's Formula becomes the new value;
 * otherwise the old value comes back unchanged. The static helpers fill a tree or popup menu with
 * the manager's functions or operands, and the operand helpers skip the reference that the formula
 * itself belongs to.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.WebUI.CalcEngine;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;

namespace Infragistics.WebUI.UltraWebCalcManager.Design
{
	/// <summary>
	/// Edits a formula in the formula builder dialog, with the functions and operands of the
	/// formula's calc manager; the formula built there is the new value.
	/// </summary>
	public class FormulaUITypeEditor : UITypeEditor
	{
		/// <summary>The registry key under which the designers keep their settings.</summary>
		internal const string DESIGNER_REG_KEY = @"Software\Infragistics\UltraWebCalcManager";

		// The trees' expanded nodes, kept from one opening of the dialog to the next.
		internal static TreeStateManager formulaBuilderFunctionTreeStateManager;
		internal static TreeStateManager formulaBuilderOperandsTreeStateManager;

		/// <summary>
		/// Both fields are set on each EditValue before the dialog is made. designInfo is null when
		/// the provider's manager is no IDesignInfo, and the populate methods then leave the tree
		/// or menu empty.
		/// </summary>
		internal IDesignInfo designInfo;
		internal IFormulaProvider formulaProvider;

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			// A null context, or an instance that is no IFormulaProvider, returns the value
			// unchanged without showing a dialog.
			this.formulaProvider = context == null ? null : context.Instance as IFormulaProvider;
			if (this.formulaProvider == null)
				return value;
			this.designInfo = this.formulaProvider.CalcManager as IDesignInfo;
			using (FormulaBuilderDialog dialog = new FormulaBuilderDialog(this))
			{
				IWindowsFormsEditorService editorService = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				// The editor service shows the dialog when the provider offers one; with no
				// provider or no service, it is shown modally by itself.
				DialogResult result = editorService != null ? editorService.ShowDialog(dialog) : dialog.ShowDialog();
				if (result == DialogResult.OK)
					value = dialog.Formula;
			}
			return value;
		}

		/// <summary>The functions, under a node for each of their categories.</summary>
		internal static void PopulateFunctionsTree(UltraTree tree, IDesignInfo designInfo)
		{
			tree.Nodes.Clear();
			if (designInfo == null)
				return;
			foreach (UltraCalcFunction function in designInfo.Functions)
			{
				// Categories are top-level nodes keyed by their name and made on first use, so sum
				// and then abs both go under one "Math" node.
				UltraTreeNode category = tree.Nodes.Exists(function.Category) ? tree.Nodes[function.Category] : tree.Nodes.Add(function.Category, function.Category);
				category.Nodes.Add(new UltraTreeNode(null, function.Name) { Tag = function });
			}
		}

		internal static void PopulateFunctionsMenu(PopupMenuTool menu, IDesignInfo designInfo)
		{
			menu.Tools.Clear();
			if (designInfo == null)
				return;
			foreach (UltraCalcFunction function in designInfo.Functions)
			{
				// The key is prefixed "Function:", and the function itself is kept in Tag.
				ButtonTool tool = new ButtonTool("Function:" + function.Name);
				tool.SharedProps.Caption = function.Name;
				tool.SharedProps.Tag = function;
				menu.Tools.Add(tool);
			}
		}

		/// <summary>The controls whose values a formula may use, but the formula's own.</summary>
		internal static void PopulateOperandsTree(UltraTree tree, IDesignInfo designInfo, IFormulaProvider formulaProvider)
		{
			tree.Nodes.Clear();
			if (designInfo == null)
				return;
			foreach (string name in designInfo.OperandNames)
			{
				IUltraCalcReference reference = formulaProvider.Reference.CreateReference(name);
				// Normalized names are compared, so with the control references shown here
				// "[Total]" and "[total]" both match the formula's own control and are skipped.
				if (reference.NormalizedAbsoluteName != formulaProvider.Reference.NormalizedAbsoluteName)
					tree.Nodes.Add(new ReferenceTreeNode(name, reference, reference.AbsoluteName));
			}
		}

		internal static void PopulateOperandsMenu(PopupMenuTool menu, IDesignInfo designInfo, IFormulaProvider formulaProvider)
		{
			menu.Tools.Clear();
			if (designInfo == null)
				return;
			foreach (string name in designInfo.OperandNames)
			{
				IUltraCalcReference reference = formulaProvider.Reference.CreateReference(name);
				if (reference.NormalizedAbsoluteName == formulaProvider.Reference.NormalizedAbsoluteName)
					continue;
				ButtonTool tool = new ButtonTool("Operand:" + name);
				tool.SharedProps.Caption = name;
				// Tag holds the bracketed absolute name, e.g. "[Price]" for the name Price.
				tool.SharedProps.Tag = reference.AbsoluteName;
				menu.Tools.Add(tool);
			}
		}
	}
}
