using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.WebUI.UltraWebDock;

namespace Infragistics.Web.UI.Design
{
    partial class MultiItemCollectionEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// 
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left ) ) );
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point( 3, 205 );
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size( 121, 21 );
            this.comboBox1.TabIndex = 100;
            // 
            // MultiItemCollectionEditor
            // 
            this.Controls.Add( this.comboBox1 );
            this.Name = "MultiItemCollectionEditor";
            this.Size = new System.Drawing.Size( 280, 229 );
            this.ResumeLayout( false );

        }
        #endregion
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
