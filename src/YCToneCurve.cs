/*
 * Reuses the tone-curve window with two channels, relabelling the first two buttons Y and C and
 * hiding the third along with the checkbox. Mouse-up sends the points to the parent's YC preview,
 * and OK applies them and closes the window.
 */
using System;
using System.Windows.Forms;

namespace ImageTuner
{
	class YCToneCurve : ToneCurve
	{
		public YCToneCurve(Form1 o) : base(o)
		{
			this.checkBox1.Visible = false;
			this.radioButtonB.Visible = false;
			this.radioButtonR.Enabled = true;
			this.radioButtonG.Enabled = true;
			this.radioButtonR.Text = "Y";
			this.radioButtonG.Text = "C";
			this.Text = "YCトーンカーブ";
		}

		//マウスボタンが離された時
		protected override void panel1_MouseUp(object sender, MouseEventArgs e)
		{
			num = -1;
			this.drawControlPoint();
			parent.ycTonecurvePrevew(p, pcount);
		}

		//ＯＫボタンが押された時
		protected override void buttonOK_Click(object sender, EventArgs e)
		{
			parent.ycTonecurveExecute(p, pcount);
			Close();
		}


	}
}
