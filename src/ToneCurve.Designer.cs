namespace ImageTuner
{
	partial class ToneCurve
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.radioButtonR = new System.Windows.Forms.RadioButton();
			this.radioButtonG = new System.Windows.Forms.RadioButton();
			this.radioButtonB = new System.Windows.Forms.RadioButton();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(12, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(256, 256);
			this.panel1.TabIndex = 0;
			this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
			this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
			this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(280, 12);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.TabIndex = 1;
			this.checkBox1.Text = "RGB個別";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// radioButtonR
			// 
			this.radioButtonR.AutoSize = true;
			this.radioButtonR.Checked = true;
			this.radioButtonR.Enabled = false;
			this.radioButtonR.Location = new System.Drawing.Point(280, 37);
			this.radioButtonR.Name = "radioButtonR";
			this.radioButtonR.TabIndex = 2;
			this.radioButtonR.Text = "R";
			this.radioButtonR.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonG
			// 
			this.radioButtonG.AutoSize = true;
			this.radioButtonG.Enabled = false;
			this.radioButtonG.Location = new System.Drawing.Point(280, 59);
			this.radioButtonG.Name = "radioButtonG";
			this.radioButtonG.TabIndex = 3;
			this.radioButtonG.Text = "G";
			this.radioButtonG.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonB
			// 
			this.radioButtonB.AutoSize = true;
			this.radioButtonB.Enabled = false;
			this.radioButtonB.Location = new System.Drawing.Point(280, 81);
			this.radioButtonB.Name = "radioButtonB";
			this.radioButtonB.TabIndex = 4;
			this.radioButtonB.Text = "B";
			this.radioButtonB.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(280, 245);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// ToneCurve
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(367, 280);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.radioButtonR);
			this.Controls.Add(this.radioButtonG);
			this.Controls.Add(this.radioButtonB);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ToneCurve";
			this.ShowInTaskbar = false;
			this.Text = "トーンカーブ";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.CheckBox checkBox1;
		protected System.Windows.Forms.RadioButton radioButtonR;
		protected System.Windows.Forms.RadioButton radioButtonG;
		protected System.Windows.Forms.RadioButton radioButtonB;
		private System.Windows.Forms.Button buttonOK;
	}
}
