/*
 * Tone curve dialog where control points are dragged on a 256x256 panel. It keeps three curves,
 * each starting as a straight line from (0,0) to (255,255). Points use the curve's own scale with
 * y pointing up, so panel y is flipped by 255 - y. Releasing the mouse sends all curves to Form1
 * for a preview, and OK sends them for execution before closing. The RGB checkbox chooses whether
 * all three curves or only the first are used. The YCToneCurve subtype used by Form1 derives from
 * it and can override the virtual handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageTuner
{
	//RGBトーンカーブのダイアログ
	public partial class ToneCurve : Form
	{
		protected Form1 parent;
		//チャンネル毎の制御点（8ビットの目盛り）
		protected DoublePoint[][] p;
		/// <summary>
		/// Number of points in each channel's array; the array is resized to match when a point is
		/// added.
		/// </summary>
		protected int[] pcount;
		//ドラッグ中の制御点（無ければ-1）
		protected int num = -1;

		public ToneCurve(Form1 o)
		{
			InitializeComponent();
			this.parent = o;
			this.p = new DoublePoint[3][];
			this.pcount = new int[3];
			for(int i = 0; i < 3; i++){
				this.p[i] = new DoublePoint[]{new DoublePoint(0, 0), new DoublePoint(255, 255)};
				this.pcount[i] = 2;
			}
			// The curve is drawn into this image, then the panel is invalidated to show it.
			this.panel1.BackgroundImage = new Bitmap(256, 256);
			this.drawControlPoint();
		}

		//編集中のカーブ
		private int channel()
		{
			if(this.radioButtonG.Checked){
				return 1;
			}
			if(this.radioButtonB.Checked){
				return 2;
			}
			return 0;
		}

		//カーブと制御点を描く
		protected void drawControlPoint()
		{
			int c = this.channel();
			SplineCurve sc = new SplineCurve();
			sc.calc(this.p[c], this.pcount[c]);
			PointF[] curve = new PointF[256];
			for(int x = 0; x < 256; x++){
				// Flips the curve's y into panel coordinates.
				curve[x] = new PointF(x, 255 - (float)sc.gety(x));
			}
			using(Graphics g = Graphics.FromImage(this.panel1.BackgroundImage)){
				g.Clear(Color.White);
				g.DrawLines(Pens.Black, curve);
				for(int i = 0; i < this.pcount[c]; i++){
					// 6x6 squares centred on each point: 252 - y is (255 - y) - 3.
					g.FillRectangle(Brushes.Red, (float)this.p[c][i].x - 3, 252 - (float)this.p[c][i].y, 6, 6);
				}
			}
			this.panel1.Invalidate();
		}

		//近くの制御点を選ぶか、新しく加える
		private void panel1_MouseDown(object sender, MouseEventArgs e)
		{
			int c = this.channel();
			for(int i = 0; i < this.pcount[c]; i++){
				// A hit is within 4 pixels on both axes; if several points match, the last one
				// wins.
				if(Math.Abs(this.p[c][i].x - e.X) < 5 && Math.Abs(this.p[c][i].y - (255 - e.Y)) < 5){
					this.num = i;
				}
			}
			// num is -1 here because MouseUp always resets it. A miss appends a new point at the
			// end of the array.
			if(this.num < 0){
				// Post-increment: with 2 points num becomes 2 and pcount 3.
				this.num = this.pcount[c]++;
				Array.Resize(ref this.p[c], this.pcount[c]);
				this.p[c][this.num] = new DoublePoint(e.X, 255 - e.Y);
			}
			this.drawControlPoint();
		}

		//ドラッグ中の制御点を動かす（0..255に収める）
		private void panel1_MouseMove(object sender, MouseEventArgs e)
		{
			if(this.num >= 0){
				this.p[this.channel()][this.num].set(
					Math.Max(0, Math.Min(255, e.X)), Math.Max(0, Math.Min(255, 255 - e.Y)));
				this.drawControlPoint();
			}
		}

		//マウスボタンが離された時
		protected virtual void panel1_MouseUp(object sender, MouseEventArgs e)
		{
			this.num = -1;
			this.drawControlPoint();
			this.parent.tonecurvePrevew(this.p, this.pcount, this.checkBox1.Checked);
		}

		//ＯＫボタンが押された時
		protected virtual void buttonOK_Click(object sender, EventArgs e)
		{
			this.parent.tonecurveExecute(this.p, this.pcount, this.checkBox1.Checked);
			Close();
		}

		//RGB個別の時だけチャンネルを選べる
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			this.radioButtonR.Enabled = this.checkBox1.Checked;
			this.radioButtonG.Enabled = this.checkBox1.Checked;
			this.radioButtonB.Enabled = this.checkBox1.Checked;
			this.radioButtonR.Checked = true;
			// Sends a preview in the new mode at once; the handler does not use its event
			// arguments.
			this.panel1_MouseUp(sender, null);
		}

		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			// Shows the newly chosen channel's curve.
			this.drawControlPoint();
		}
	}
}
