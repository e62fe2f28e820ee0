/*
 * Tool window that records a start point and an end point, shows them, and turns the line between
 * them into a tilt angle within ±45°. The adjust button passes the negated angle to the parent's
 * rotate form, and closing the window notifies the parent.
 */
using System;
using System.Windows.Forms;

namespace ImageTuner
{
	public partial class Protractor : Form
	{
		Form1 parent;
		public int sx;
		public int sy;
		public int ex;
		public int ey;
		public float angle;
		public bool writing;

		public Protractor(object o)
		{
			InitializeComponent();
			this.parent = (Form1)o;
		}

		private void Protractor_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.parent.prClose();
		}

		public void setStartPoint(int x, int y)
		{
			this.sx = x;
			this.sy = y;
			this.labelSX.Text = "x: " + this.sx;
			this.labelSY.Text = "y: " + this.sy;
		}

		public void setEndPoint(int x, int y)
		{
			this.ex = x;
			this.ey = y;
			this.labelEX.Text = "x: " + this.ex;
			this.labelEY.Text = "y: " + this.ey;

			//一次関数の傾きからアークコサインで角度を求める
			int dx = this.ex - this.sx;
			int dy = this.ey - this.sy;
			// Folds the 0–180° acos into ±45°: (0,0)→(100,10) gives 5.71, and (0,0)→(10,100) gives
			// 84.29 − 90 = −5.71. Coincident points give NaN, which is reset to 0.
			this.angle = (float)Math.Acos(dx / Math.Sqrt(dx*dx + dy*dy));
			this.angle = (float)(this.angle * 180 / Math.PI);
			if(float.IsNaN(this.angle))
				this.angle = 0;

			if(this.angle >= 45 && this.angle < 135){
				this.angle = -90 + this.angle;
			}
			else if(this.angle >= 135){
				this.angle = -180 + this.angle;
			}

			if(this.ey < this.sy){
				this.angle = -this.angle;
			}

			this.labelAngle.Text = this.angle.ToString();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.parent.openRotateForm(0 - this.angle);
			Close();
		}
	}
}
