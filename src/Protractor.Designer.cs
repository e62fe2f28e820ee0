namespace ImageTuner
{
	partial class Protractor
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Protractor));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelSX = new System.Windows.Forms.Label();
			this.labelSY = new System.Windows.Forms.Label();
			this.labelEX = new System.Windows.Forms.Label();
			this.labelEY = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.labelAngle = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "始点";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(67, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 1;
			this.label2.Text = "終点";
			// 
			// labelSX
			// 
			this.labelSX.AutoSize = true;
			this.labelSX.Location = new System.Drawing.Point(12, 25);
			this.labelSX.Name = "labelSX";
			this.labelSX.Size = new System.Drawing.Size(13, 12);
			this.labelSX.TabIndex = 2;
			this.labelSX.Text = "x:";
			// 
			// labelSY
			// 
			this.labelSY.AutoSize = true;
			this.labelSY.Location = new System.Drawing.Point(12, 41);
			this.labelSY.Name = "labelSY";
			this.labelSY.Size = new System.Drawing.Size(13, 12);
			this.labelSY.TabIndex = 3;
			this.labelSY.Text = "y:";
			// 
			// labelEX
			// 
			this.labelEX.AutoSize = true;
			this.labelEX.Location = new System.Drawing.Point(67, 25);
			this.labelEX.Name = "labelEX";
			this.labelEX.Size = new System.Drawing.Size(13, 12);
			this.labelEX.TabIndex = 4;
			this.labelEX.Text = "x:";
			// 
			// labelEY
			// 
			this.labelEY.AutoSize = true;
			this.labelEY.Location = new System.Drawing.Point(67, 41);
			this.labelEY.Name = "labelEY";
			this.labelEY.Size = new System.Drawing.Size(13, 12);
			this.labelEY.TabIndex = 5;
			this.labelEY.Text = "y:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 63);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "角度";
			// 
			// labelAngle
			// 
			this.labelAngle.AutoSize = true;
			this.labelAngle.Location = new System.Drawing.Point(12, 79);
			this.labelAngle.Name = "labelAngle";
			this.labelAngle.Size = new System.Drawing.Size(11, 12);
			this.labelAngle.TabIndex = 7;
			this.labelAngle.Text = "0";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(29, 102);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 8;
			this.button1.Text = "調整";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Protractor
			// 
			this.AcceptButton = this.button1;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(131, 136);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.labelAngle);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.labelEY);
			this.Controls.Add(this.labelEX);
			this.Controls.Add(this.labelSY);
			this.Controls.Add(this.labelSX);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Protractor";
			this.Text = "分度器";
			this.TopMost = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Protractor_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelSX;
		private System.Windows.Forms.Label labelSY;
		private System.Windows.Forms.Label labelEX;
		private System.Windows.Forms.Label labelEY;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label labelAngle;
		private System.Windows.Forms.Button button1;
	}
}
