namespace ImageTuner
{
	partial class Form1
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
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.adjustMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.toneCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ycToneCurveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vibrancyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.matrixMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.olqPositiveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.olqNegativeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.grayscaleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateRMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateLMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.protractorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.histgramMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saturateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.collapseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.menuStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileMenu, this.adjustMenu, this.rotateMenu, this.viewMenu});
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.TabIndex = 0;
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openMenuItem, this.saveMenuItem});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Text = "ファイル";
			// 
			// openMenuItem
			// 
			this.openMenuItem.Name = "openMenuItem";
			this.openMenuItem.Text = "開く";
			this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
			// 
			// saveMenuItem
			// 
			this.saveMenuItem.Enabled = false;
			this.saveMenuItem.Name = "saveMenuItem";
			this.saveMenuItem.Text = "保存";
			this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
			// 
			// adjustMenu
			// 
			this.adjustMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toneCurveMenuItem, this.ycToneCurveMenuItem, this.vibrancyMenuItem, this.matrixMenuItem, this.olqPositiveMenuItem, this.olqNegativeMenuItem, this.grayscaleMenuItem});
			this.adjustMenu.Enabled = false;
			this.adjustMenu.Name = "adjustMenu";
			this.adjustMenu.Text = "調整";
			// 
			// toneCurveMenuItem
			// 
			this.toneCurveMenuItem.Name = "toneCurveMenuItem";
			this.toneCurveMenuItem.Text = "トーンカーブ";
			this.toneCurveMenuItem.Click += new System.EventHandler(this.toneCurveMenuItem_Click);
			// 
			// ycToneCurveMenuItem
			// 
			this.ycToneCurveMenuItem.Name = "ycToneCurveMenuItem";
			this.ycToneCurveMenuItem.Text = "YCトーンカーブ";
			this.ycToneCurveMenuItem.Click += new System.EventHandler(this.toneCurveMenuItem_Click);
			// 
			// vibrancyMenuItem
			// 
			this.vibrancyMenuItem.Name = "vibrancyMenuItem";
			this.vibrancyMenuItem.Text = "彩度強調";
			this.vibrancyMenuItem.Click += new System.EventHandler(this.vibrancyMenuItem_Click);
			// 
			// matrixMenuItem
			// 
			this.matrixMenuItem.Name = "matrixMenuItem";
			this.matrixMenuItem.Text = "行列演算";
			this.matrixMenuItem.Click += new System.EventHandler(this.matrixMenuItem_Click);
			// 
			// olqPositiveMenuItem
			// 
			this.olqPositiveMenuItem.Name = "olqPositiveMenuItem";
			this.olqPositiveMenuItem.Text = "周辺光量（明るく）";
			this.olqPositiveMenuItem.Click += new System.EventHandler(this.olqMenuItem_Click);
			// 
			// olqNegativeMenuItem
			// 
			this.olqNegativeMenuItem.Name = "olqNegativeMenuItem";
			this.olqNegativeMenuItem.Text = "周辺光量（暗く）";
			this.olqNegativeMenuItem.Click += new System.EventHandler(this.olqMenuItem_Click);
			// 
			// grayscaleMenuItem
			// 
			this.grayscaleMenuItem.Name = "grayscaleMenuItem";
			this.grayscaleMenuItem.Text = "グレースケール";
			this.grayscaleMenuItem.Click += new System.EventHandler(this.grayscaleMenuItem_Click);
			// 
			// rotateMenu
			// 
			this.rotateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.rotateRMenuItem, this.rotateLMenuItem, this.rotateMenuItem, this.protractorMenuItem});
			this.rotateMenu.Enabled = false;
			this.rotateMenu.Name = "rotateMenu";
			this.rotateMenu.Text = "回転";
			// 
			// rotateRMenuItem
			// 
			this.rotateRMenuItem.Name = "rotateRMenuItem";
			this.rotateRMenuItem.Text = "右90°回転";
			this.rotateRMenuItem.Click += new System.EventHandler(this.rotate90MenuItem_Click);
			// 
			// rotateLMenuItem
			// 
			this.rotateLMenuItem.Name = "rotateLMenuItem";
			this.rotateLMenuItem.Text = "左90°回転";
			this.rotateLMenuItem.Click += new System.EventHandler(this.rotate90MenuItem_Click);
			// 
			// rotateMenuItem
			// 
			this.rotateMenuItem.Name = "rotateMenuItem";
			this.rotateMenuItem.Text = "角度指定";
			this.rotateMenuItem.Click += new System.EventHandler(this.rotateMenuItem_Click);
			// 
			// protractorMenuItem
			// 
			this.protractorMenuItem.Name = "protractorMenuItem";
			this.protractorMenuItem.Text = "分度器";
			this.protractorMenuItem.Click += new System.EventHandler(this.protractorMenuItem_Click);
			// 
			// viewMenu
			// 
			this.viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.histgramMenuItem, this.saturateMenuItem, this.collapseMenuItem});
			this.viewMenu.Enabled = false;
			this.viewMenu.Name = "viewMenu";
			this.viewMenu.Text = "表示";
			// 
			// histgramMenuItem
			// 
			this.histgramMenuItem.Name = "histgramMenuItem";
			this.histgramMenuItem.Text = "ヒストグラム";
			this.histgramMenuItem.Click += new System.EventHandler(this.histgramMenuItem_Click);
			// 
			// saturateMenuItem
			// 
			this.saturateMenuItem.Name = "saturateMenuItem";
			this.saturateMenuItem.Text = "白飛び表示";
			this.saturateMenuItem.Click += new System.EventHandler(this.clippingMenuItem_Click);
			// 
			// collapseMenuItem
			// 
			this.collapseMenuItem.Name = "collapseMenuItem";
			this.collapseMenuItem.Text = "黒潰れ表示";
			this.collapseMenuItem.Click += new System.EventHandler(this.clippingMenuItem_Click);
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 1;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(800, 600);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Form1";
			this.Text = "ImageTuner";
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem openMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem adjustMenu;
		private System.Windows.Forms.ToolStripMenuItem toneCurveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ycToneCurveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem vibrancyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem matrixMenuItem;
		private System.Windows.Forms.ToolStripMenuItem olqPositiveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem olqNegativeMenuItem;
		private System.Windows.Forms.ToolStripMenuItem grayscaleMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotateMenu;
		private System.Windows.Forms.ToolStripMenuItem rotateRMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotateLMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rotateMenuItem;
		private System.Windows.Forms.ToolStripMenuItem protractorMenuItem;
		private System.Windows.Forms.ToolStripMenuItem viewMenu;
		private System.Windows.Forms.ToolStripMenuItem histgramMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saturateMenuItem;
		private System.Windows.Forms.ToolStripMenuItem collapseMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
