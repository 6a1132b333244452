/*
 * Defines an empty white form with no control box and a 315 by 266 client area; the constructor
 * only builds this layout, and Dispose releases the component container when disposing.
 */
using System.Drawing;
using System.ComponentModel.Design;
using System.Windows.Forms;


namespace Infragistics.Web.UI.Design
{
	/// <summary>
	/// Summary description for FeaturePicker.
	/// </summary>
	public class FeaturePicker : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		public FeaturePicker()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FeaturePicker
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(315, 266);
			this.ControlBox = false;
			this.Name = "FeaturePicker";
			this.ResumeLayout(false);

		}
	}
}
