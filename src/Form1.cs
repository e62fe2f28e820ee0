/*
 * Form1 keeps the shown bitmap and two pixel buffers, data and reference. Opening a file fills
 * both from the image and enables the other menus. Each adjustment gets its values from a
 * NumberForm or ToneCurve dialog, calls a BmpData10 method on data with reference as the source,
 * then show. The tone curve dialogs call back into the preview and execute methods, and when the
 * dialog closes data is reset from reference, so only an executed curve stays. The protractor
 * window is held in pr; the picture box mouse and paint handlers do nothing while it is null. The
 * clipping views mark copies, so data and bmp keep their pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace ImageTuner
{
	/// <summary>
	/// Each job reads from reference and writes into data; a preview shows data, an execute also
	/// lets reference take it, so the next job starts from the result.
	/// </summary>
	public partial class Form1 : Form
	{
		//表示中の画像
		public Bitmap bmp;
		//作業用と基準のピクセルデータ
		public BmpData10 data;
		public BmpData10 reference;
		/// <summary>
		/// Null while no protractor window is open; prClose sets it back to null, so the menu then
		/// opens a new one.
		/// </summary>
		Protractor pr;

		public Form1()
		{
			InitializeComponent();
		}

		//画像ファイルを開く
		public void open(string filename)
		{
			// The loaded bitmap is copied and the one read from the file is disposed at once, so
			// the file itself is not kept open by GDI+.
			using(Bitmap file = new Bitmap(filename)){
				this.bmp = new Bitmap(file);
			}
			this.data = new BmpData10(this.bmp);
			// Both buffers start equal, so the first adjustment works on the image as loaded.
			this.reference = new BmpData10(this.data);
			this.show(false);
			// These menus are disabled in the designer until an image exists, because their
			// handlers use bmp and data.
			this.saveMenuItem.Enabled = true;
			this.adjustMenu.Enabled = true;
			this.rotateMenu.Enabled = true;
			this.viewMenu.Enabled = true;
		}

		//拡張子の形式で保存する
		public void save(string filename)
		{
			// Any other extension, or none, is saved as BMP. ToLower lets ".PNG" or ".JPG" match
			// as well.
			ImageFormat format = ImageFormat.Bmp;
			switch(Path.GetExtension(filename).ToLower()){
				case ".png": format = ImageFormat.Png; break;
				case ".jpg": case ".jpeg": format = ImageFormat.Jpeg; break;
			}
			this.bmp.Save(filename, format);
		}

		//作業用データを表示する。executeなら基準データにもする
		private void show(bool execute)
		{
			// Passed by ref so the call may replace the bitmap object that is then shown.
			this.data.writeToBmp(ref this.bmp);
			if(execute){
				this.reference.clone(this.data);
			}
			// A fresh image is never marked, so both clipping checks and the per-mille title text
			// are cleared.
			this.saturateMenuItem.Checked = false;
			this.collapseMenuItem.Checked = false;
			this.Text = "ImageTuner";
			this.pictureBox1.Image = this.bmp;
			this.pictureBox1.Refresh();
		}

		private void openMenuItem_Click(object sender, EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "画像ファイル|*.bmp;*.png;*.jpg;*.jpeg";
			if(ofd.ShowDialog(this) == DialogResult.OK){
				this.open(ofd.FileName);
			}
		}

		private void saveMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "BMP|*.bmp|PNG|*.png|JPEG|*.jpg";
			if(sfd.ShowDialog(this) == DialogResult.OK){
				this.save(sfd.FileName);
			}
		}

		//トーンカーブ・YCトーンカーブ
		private void toneCurveMenuItem_Click(object sender, EventArgs e)
		{
			// Both tone curve menu items share this handler; sender picks which dialog is built.
			ToneCurve tc = sender == this.ycToneCurveMenuItem ? new YCToneCurve(this) : new ToneCurve(this);
			tc.ShowDialog(this);
			//OKで閉じなかった時は元に戻す
			this.data.clone(this.reference);
			// Runs whatever way the dialog closed. After OK, reference already equals data, so the
			// copy changes nothing. Otherwise it throws away the last preview.
			this.show(false);
		}

		public void tonecurvePrevew(DoublePoint[][] p, int[] pcount, bool rgb)
		{
			// With rgb false only curve 0 and its count are passed, so the channel curves edited
			// in RGB mode are ignored.
			if(rgb){
				this.data.tonecurve(p, pcount, this.reference);
			}
			else{
				this.data.tonecurve(p[0], pcount[0], this.reference);
			}
			this.show(false);
		}

		public void tonecurveExecute(DoublePoint[][] p, int[] pcount, bool rgb)
		{
			// Preview first, then the result becomes the new reference for the next job.
			this.tonecurvePrevew(p, pcount, rgb);
			this.reference.clone(this.data);
		}

		public void ycTonecurvePrevew(DoublePoint[][] p, int[] pcount)
		{
			this.data.ycTonecurve(p, pcount, this.reference);
			this.show(false);
		}

		public void ycTonecurveExecute(DoublePoint[][] p, int[] pcount)
		{
			this.ycTonecurvePrevew(p, pcount);
			this.reference.clone(this.data);
		}

		//彩度強調
		private void vibrancyMenuItem_Click(object sender, EventArgs e)
		{
			// One integer field, default 10, range 0 to 100, one column.
			NumberForm nf = new NumberForm("彩度強調", new string[]{"強さ"}, new decimal[]{10}, 0, 100, 0, 1);
			if(nf.ShowDialog(this) == DialogResult.OK){
				this.data.vibrancy((int)nf.value(0), this.reference);
				this.show(true);
			}
		}

		//行列演算
		private void matrixMenuItem_Click(object sender, EventArgs e)
		{
			NumberForm nf = new NumberForm("行列演算",
				new string[]{"左上", "上", "右上", "左", "中央", "右", "左下", "下", "右下", "除数"},
				new decimal[]{0, 0, 0, 0, 1, 0, 0, 0, 0, 1}, -100, 100, 2, 3);
			// Nine weights and a divisor, range -100 to 100 with two decimals. Three columns put
			// the weights in a 3x3 grid and the divisor alone on a fourth row.
			if(nf.ShowDialog(this) == DialogResult.OK){
				//第1添字が横方向
				double[,] m = new double[3, 3];
				for(int i = 0; i < 9; i++){
					// The form fills row by row, so i % 3 is the column and i / 3 the row. For
					// example i = 5 ("右") goes to m[2, 1].
					m[i % 3, i / 3] = (double)nf.value(i);
				}
				this.data.matrixOperator(m, (double)nf.value(9), this.reference);
				this.show(true);
			}
		}

		//周辺光量（明るく・暗く）
		private void olqMenuItem_Click(object sender, EventArgs e)
		{
			// The clicked item's text becomes the title, so both items share one dialog. The
			// fields have one decimal place and a range of 0 to 100.
			NumberForm nf = new NumberForm(((ToolStripMenuItem)sender).Text,
				new string[]{"p1", "p2", "強度"}, new decimal[]{2, 1, 50}, 0, 100, 1, 1);
			if(nf.ShowDialog(this) == DialogResult.OK){
				this.data.olqControl((double)nf.value(0), (double)nf.value(1), (int)nf.value(2),
					sender == this.olqPositiveMenuItem, this.reference);
				this.show(true);
			}
		}

		//グレースケール
		private void grayscaleMenuItem_Click(object sender, EventArgs e)
		{
			// Integer weights from 0 to 100; the defaults add up to 100.
			NumberForm nf = new NumberForm("グレースケール",
				new string[]{"R", "G", "B"}, new decimal[]{30, 59, 11}, 0, 100, 0, 1);
			if(nf.ShowDialog(this) == DialogResult.OK){
				this.data.grayscale((int)nf.value(0), (int)nf.value(1), (int)nf.value(2), this.reference);
				this.show(true);
			}
		}

		//90°回転
		internal void rotate90(direction dir)
		{
			// Width and height are swapped, so 800x600 becomes 600x800. It is passed by ref to be
			// filled from reference.
			this.bmp = new Bitmap(this.bmp.Height, this.bmp.Width);
			if(dir == direction.R){
				this.data.rotateR(ref this.bmp, this.reference);
			}
			else{
				this.data.rotateL(ref this.bmp, this.reference);
			}
			this.show(true);
		}

		private void rotate90MenuItem_Click(object sender, EventArgs e)
		{
			// The right item gives R; any other sender gives L.
			this.rotate90(sender == this.rotateRMenuItem ? direction.R : direction.L);
		}

		//角度を聞いて回転する
		public void openRotateForm(float angle)
		{
			// The field starts at the given angle, in the range -180 to 180 with two decimals.
			NumberForm nf = new NumberForm("角度指定",
				new string[]{"角度"}, new decimal[]{(decimal)angle}, -180, 180, 2, 1);
			if(nf.ShowDialog(this) == DialogResult.OK){
				this.rotate((float)nf.value(0));
			}
		}

		//画像の中心で回転する。正の角度で時計回り、大きさは変えない
		public void rotate(float angle)
		{
			// Same size as the source, so rotated corners are cut off and uncovered areas keep the
			// new bitmap's initial pixels.
			Bitmap rotated = new Bitmap(this.bmp.Width, this.bmp.Height);
			using(Graphics g = Graphics.FromImage(rotated)){
				// The origin moves to the centre, the axes turn, and the image is drawn offset by
				// half its size. For 800x600 it is drawn from (-400, -300), so its centre stays at
				// (400, 300).
				g.TranslateTransform(this.bmp.Width / 2f, this.bmp.Height / 2f);
				g.RotateTransform(angle);
				g.DrawImage(this.bmp, -this.bmp.Width / 2f, -this.bmp.Height / 2f,
					this.bmp.Width, this.bmp.Height);
			}
			this.bmp = rotated;
			// The rotation is done by GDI+ on the bitmap, not on data, so data is read back from
			// it before it becomes the reference.
			this.data.init(this.bmp);
			this.show(true);
		}

		private void rotateMenuItem_Click(object sender, EventArgs e)
		{
			this.openRotateForm(0);
		}

		//分度器（開いていれば前に出す）
		private void protractorMenuItem_Click(object sender, EventArgs e)
		{
			if(this.pr == null){
				this.pr = new Protractor(this);
				this.pr.Show(this);
			}
			// Also brings an already open window to the front.
			this.pr.Activate();
		}

		public void prClose()
		{
			this.pr = null;
			// Repaints without the red line now that pr is null.
			this.pictureBox1.Invalidate();
		}

		//分度器が開いている間はマウスで線を引く
		private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
		{
			if(this.pr != null){
				// Both ends start at the click point, so the line grows from zero length as the
				// mouse moves.
				this.pr.setStartPoint(e.X, e.Y);
				this.pr.setEndPoint(e.X, e.Y);
				this.pr.writing = true;
			}
		}

		private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
		{
			// writing is true only between MouseDown and MouseUp.
			if(this.pr != null && this.pr.writing){
				this.pr.setEndPoint(e.X, e.Y);
				this.pictureBox1.Invalidate();
			}
		}

		private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
		{
			if(this.pr != null){
				this.pr.writing = false;
			}
		}

		private void pictureBox1_Paint(object sender, PaintEventArgs e)
		{
			if(this.pr != null){
				// Uses the same picture box coordinates as the mouse events that set the ends.
				e.Graphics.DrawLine(Pens.Red, this.pr.sx, this.pr.sy, this.pr.ex, this.pr.ey);
			}
		}

		//ヒストグラム
		private void histgramMenuItem_Click(object sender, EventArgs e)
		{
			HistgramData hd = new HistgramData();
			// The histogram window gets a snapshot and does not follow later changes.
			this.data.histgram(ref hd);
			new Histgram(hd).Show(this);
		}

		//白飛び・黒潰れ表示（もう一度選ぶと消す）
		private void clippingMenuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)sender;
			// Read before show, because show clears both checks. mark is true when the item was
			// unchecked.
			bool mark = !item.Checked;
			// Always shows the unmarked image first. Picking a checked item only removes its
			// marks, and picking the other item replaces them.
			this.show(false);
			if(mark){
				//作業用データの複製に印を付ける
				BmpData10 marked = new BmpData10(this.data);
				Bitmap b = new Bitmap(this.bmp);
				// The returned count is shown in the title with a per-mille sign.
				int n = item == this.saturateMenuItem ? marked.saturate(b) : marked.collapse(b);
				item.Checked = true;
				this.Text = item.Text + " " + n + "‰";
				this.pictureBox1.Image = b;
			}
		}
	}
}
