using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.WebUI.CalcEngine;

namespace Infragistics.WebUI.UltraWebCalcManager.Design
{
	/// <summary>
	/// Builds a call of a function from its arguments, one box for each; the boxes left empty at
	/// the end are left out of the call.
	/// </summary>
	public class FunctionBuilderDialog : Form
	{
		private readonly UltraCalcFunction function;
		private readonly TextBox[] arguments;

		public FunctionBuilderDialog(FormulaBuilderDialog formulaBuilderDialog, UltraCalcFunction function)
		{
			this.function = function;
			this.Text = function.Name;
			this.arguments = new TextBox[Math.Min(function.MaxArgs, 8)];
			FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
			panel.Controls.Add(new Label { Text = function.Description, AutoSize = true });
			for (int i = 0; i < this.arguments.Length; i++)
				panel.Controls.Add(this.arguments[i] = new TextBox { Name = "argument" + i, Width = 300 });
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
			this.Controls.Add(panel);
			this.Controls.Add(ok);
			this.AcceptButton = ok;
		}

		/// <summary>The call, as it goes into the formula.</summary>
		public string Function
		{
			get
			{
				int count = this.arguments.Length;
				while (count > this.function.MinArgs && this.arguments[count - 1].Text.Trim().Length == 0)
					count--;
				string[] values = new string[count];
				for (int i = 0; i < count; i++)
					values[i] = this.arguments[i].Text.Trim();
				return string.Format(" {0}({1}) ", this.function.Name, string.Join(", ", values));
			}
		}
	}
}
