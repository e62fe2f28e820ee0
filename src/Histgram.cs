/*
 * Draws the red, green and blue counts as three lines in a 256x128 window. Each line is scaled on
 * its own, so its highest count reaches the top.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ImageTuner
{
	//RGBのヒストグラムを表示する
	public partial class Histgram : Form
	{
		HistgramData hd;

		public Histgram(HistgramData hd)
		{
			InitializeComponent();
			this.hd = hd;
		}

		private void Histgram_Paint(object sender, PaintEventArgs e)
		{
			this.drawCount(e.Graphics, Pens.Red, this.hd.r);
			this.drawCount(e.Graphics, Pens.Green, this.hd.g);
			this.drawCount(e.Graphics, Pens.Blue, this.hd.b);
		}

		//最大の度数を高さ一杯にして描く
		private void drawCount(Graphics g, Pen pen, int[] count)
		{
			int max = count.Max();
			PointF[] pt = new PointF[256];
			for(int i = 0; i < 256; i++){
				// x is the level; y runs from 127 at a count of zero to 0 at max. For example,
				// half of max gives 63.5.
				pt[i] = new PointF(i, 127 - 127f * count[i] / max);
			}
			g.DrawLines(pen, pt);
		}
	}
}
