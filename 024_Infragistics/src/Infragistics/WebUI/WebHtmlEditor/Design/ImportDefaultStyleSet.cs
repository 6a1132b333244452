/*
 * Shows a fixed-size dialog with no control box whose texts and layout come from the form's
 * resources. It closes with DialogResult.Yes when its only button is clicked or Enter is pressed.
 * The constructor stores a flag that the caller reads back after ShowDialog returns.
 */
namespace Infragistics.WebUI.WebHtmlEditor.Design
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for ImportDefaultStyleSet.
	/// </summary>
	public class ImportDefaultStyleSet : System.Windows.Forms.Form
	{
		#region private members
		/// <summary>
		/// In the shown code this is set only from the constructor argument, and callers copy it
		/// back after the dialog closes.
		/// </summary>
		internal bool _showMessage = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Label lblQuestion;

		#endregion //private members

		#region public members

		public ImportDefaultStyleSet(bool showMessage)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_showMessage = showMessage;
		}

		#endregion public members

		#region private members
		private void btnYes_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult before Close is what makes ShowDialog return Yes to the caller.
			this.DialogResult = DialogResult.Yes;
			this.Close();
		}

		#endregion // private members

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDefaultStyleSet));
			this.label1 = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.lblQuestion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// btnYes
			// 
			resources.ApplyResources(this.btnYes, "btnYes");
			this.btnYes.Name = "btnYes";
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// lblQuestion
			// 
			resources.ApplyResources(this.lblQuestion, "lblQuestion");
			this.lblQuestion.Name = "lblQuestion";
			// 
			// ImportDefaultStyleSet
			// 
			this.AcceptButton = this.btnYes;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.lblQuestion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportDefaultStyleSet";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
