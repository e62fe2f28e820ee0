namespace ImageTuner
{
	partial class Histgram
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// Histgram
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(256, 128);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Histgram";
			this.Text = "ヒストグラム";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Histgram_Paint);
			this.ResumeLayout(false);

		}
	}
}
