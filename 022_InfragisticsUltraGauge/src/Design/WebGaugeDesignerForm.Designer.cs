namespace Infragistics.UltraGauge.Design
{
	partial class WebGaugeDesignerForm
	{
		private Infragistics.Win.Misc.UltraButton cmdUltraGaugeDesigner;
		private Infragistics.Win.Misc.UltraButton cmdPresets;

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.PictureBox pictureBox11;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.PictureBox pictureBox12;
		private Infragistics.WebUI.UltraWebGauge.UltraGauge _Gauge;
	}
}
