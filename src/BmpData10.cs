/*
 * Keeps an image as 10-bit-per-channel RGB words packed by PixelData10, and runs tone curves,
 * saturation boost, 3×3 convolution, radial gain, grayscale, clipping marks, histograms and
 * quarter turns on them. Pixels come in through init, which locks a Bitmap and widens each 32-bit
 * pixel. They go out through writeToBmp, which writes back only the 8-bit part. Most filters read
 * a separate reference instance and overwrite this one, so repeated previews start from unchanged
 * data; the two must share size and stride. Every pixel is addressed as stride/4 words per row, so
 * any row padding stays in the array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ImageTuner
{
	public class BmpData10
	{
		//10bits/pix RGB色のピクセルデータ
		private uint[] pixdata;

		//ピクセルデータ壱幅
		public int stride;

		/// <summary>
		/// Source that convWithLUTable and convWithLUTableYC read from; tonecurve, ycTonecurve and
		/// vibrancy set it first, and clone leaves it unchanged.
		/// </summary>
		BmpData10 reference;
		
		//横縦のピクセル数
		int width;
		int height;

		public BmpData10(){}

		public BmpData10(Bitmap bmp)
		{
			this.init(bmp);
		}

		public BmpData10(BmpData10 refbmp)
		{
			this.clone(refbmp);
		}

		/// <summary>
		/// Deep copy of pixels and geometry; Array.Resize allocates a new array when pixdata is
		/// still null, as it is after the parameterless constructor.
		/// </summary>
		public void clone(BmpData10 refbmp)
		{
			Array.Resize(ref this.pixdata,
				refbmp.pixdata.Length);
			refbmp.pixdata.CopyTo(this.pixdata, 0);
			this.stride = refbmp.stride;
			this.width = refbmp.width;
			this.height = refbmp.height;
		}

		//Bitmapからピクセルデータを読み込み、
		//ピクセルデータからBitmapを生成する。
		unsafe private void readAndWrite(rwmode mode, Bitmap bmp)
		{
			// Both modes take the size from bmp, so the write loop needs pixdata to hold at least
			// stride/4 × height words.
			this.width = bmp.Width;
			this.height = bmp.Height;
			//Bitmapの排他ロック（読み書き）
			Rectangle rect = new Rectangle(0, 0, this.width, this.height);
			BitmapData bmpData = bmp.LockBits(rect,
				ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);

			//ピクセルデータの横幅の読み取り
			this.stride = bmpData.Stride;

			//ピクセルデータの横幅はBitmapの横幅と異なる場合がある
			int totalPixels = (this.stride / 4) * this.height;

			//ビットマップデータの先頭
			uint* pBmp = (uint*)bmpData.Scan0;

			//ピクセルデータを10ビットにして読み込む
			if (mode == rwmode.readFromBmp){
				Array.Resize(ref this.pixdata, totalPixels);
				for(int i = 0; i < totalPixels; i++){
					// Widening appends each byte's two top bits as its low bits, so 128 becomes
					// 514 and 255 becomes 1023.
					PixelData10.init(ref this.pixdata[i], *pBmp++);
				}
			}
			//ピクセルデータを8ビットにしてビットマップに書き込む
			else{
				// OR-ing 0xff000000 overwrites the byte holding the low two bits, so the bitmap
				// gets only the 8-bit part, with full alpha.
				for(int i = 0; i < totalPixels; i++){
					*pBmp++ = this.pixdata[i] | 0xff000000;
				}
			}

			bmp.UnlockBits(bmpData);
		}
		public void init(Bitmap bmp)
		{
			this.readAndWrite(rwmode.readFromBmp, bmp);
		}

		public void writeToBmp(ref Bitmap bmp)
		{
			this.readAndWrite(rwmode.writeToBmp, bmp);
		}

		private enum rwmode{
			readFromBmp = 0, writeToBmp = 1
		};

		//明るい色
		public int saturate(Bitmap bmp)
		{
			// Marks pixels in pixdata itself, not in a copy, so later writes carry the marker
			// colour (1023, 767, 0), which is (255, 191, 0) in 8 bits.
			int n = 0;
			for(int i = 0; i < this.pixdata.Length; i++){
				uint r = PixelData10.getR(this.pixdata[i]);
				uint g = PixelData10.getG(this.pixdata[i]);
				uint b = PixelData10.getB(this.pixdata[i]);
				// For freshly loaded data this catches pixels whose 8-bit channels are all 250 or
				// more, since 250 widens to 1003 and 249 to 999.
				int th = 1000;
				if(r > th && g > th && b > th){
					PixelData10.setR(ref this.pixdata[i], 1023);
					PixelData10.setG(ref this.pixdata[i], 1023 - 256);
					PixelData10.setB(ref this.pixdata[i], 0);
					n++;
				}
			}
			// The result is per mille of pixdata.Length, padding included: 5,000 hits in 1,000,000
			// words returns 5, and an empty array throws DivideByZeroException.
			this.writeToBmp(ref bmp);
			//（8ビット到達点では）白飛びしている画素の割合を返す
			return n * 1000 / this.pixdata.Length;
		}

		//暗い色
		public int collapse(Bitmap bmp)
		{
			int n = 0;
			for(int i = 0; i < this.pixdata.Length; i++){
				uint r = PixelData10.getR(this.pixdata[i]);
				uint g = PixelData10.getG(this.pixdata[i]);
				uint b = PixelData10.getB(this.pixdata[i]);
				// For freshly loaded data this catches pixels whose 8-bit channels are all 4 or
				// less, since 4 widens to 16 and 5 to 20.
				int th = 20;
				if(r < th && g < th && b < th){
					PixelData10.setR(ref this.pixdata[i], 1023);
					PixelData10.setG(ref this.pixdata[i], 1023 - 256);
					PixelData10.setB(ref this.pixdata[i], 0);
					n++;
				}
			}
			this.writeToBmp(ref bmp);
			//（8ビット到達点では）黒潰れしている画素の割合を返す
			return n * 1000 / this.pixdata.Length;
		}

		//輝度分布
		public void histgram(ref HistgramData hd)
		{
			// Resetting first keeps counts from piling up across calls; only the 8-bit part is
			// passed, so values run 0..255, and padding words are counted too.
			hd.reset();
			foreach(uint p in this.pixdata){
				//RGB(8bit)に変換する
				uint v = PixelData10.getR8(p);
				hd.incR(v);
				v = PixelData10.getG8(p);
				hd.incG(v);
				v = PixelData10.getB8(p);
				hd.incB(v);
			}

		}

		//トーンカーブ適用処理
		public void tonecurve(DoublePoint[] p, int pcount, BmpData10 reference)
		{
			// The result depends only on reference, so repeated calls with new points do not
			// compound; reference must have as many words as this.
			this.reference = reference;
			int[] v = new int[1 << 10]; //1024
			this.calcToneCurve(p, pcount, ref v);
			this.convWithLUTable(v);
		}

		public void tonecurve(
			DoublePoint[][] p, int[] pcount, BmpData10 reference)
		{
			this.reference = reference;
			int[][] v = new int[3][];
			for(int j = 0; j < 3; j++){
				v[j] = new int[1 << 10]; //1024
				this.calcToneCurve(p[j], pcount[j], ref v[j]);
			}
			this.convWithLUTable(v);
		}
		public void ycTonecurve(DoublePoint[][] p, int[] pcount, BmpData10 reference)
		{
			this.reference = reference;
			// Two tables only: v[0] maps Y, and v[1] maps both Cr and Cb.
			int[][] v = new int[2][];
			for(int j = 0; j < 2; j++){
				v[j] = new int[1 << 10];
				this.calcToneCurve(p[j], pcount[j], ref v[j]);
			}
			this.convWithLUTableYC(v);
		}

		public void calcToneCurve(DoublePoint[] p, int pcount, ref int[] v)
		{
			// Only the first pcount entries of wp are filled, converted by conv8to10 to the 10-bit
			// scale the table indexes use.
			DoublePoint[] wp = new DoublePoint[p.Length];
			this.conv8to10(p, ref wp, pcount);
			SplineCurve sc = new SplineCurve();
			bool status = sc.calc(wp, pcount);
			if(!status){
				MessageBox.Show("計算エラー..");
			}
			// The table is offset by one on both axes: entry k holds the curve at x=k+1, clamped
			// to 1..1024, and the lookups subtract 1 so results land in 0..1023.
			for(int i = 1; i <= v.Length; i++){
				v[i-1] = (int)(sc.gety(i) + 0.5);
				if(v[i-1] < 1){
					v[i-1] = 1;
				}
				else if(v[i-1] > v.Length){
					v[i-1] = v.Length;
				}
			}
		}

		//基準ピクセルデータにトーンカーブを適用
		private void convWithLUTable(int[] v)
		{
			// Example: an identity curve stores 101 at index 100, so channel value 100 maps back
			// to 100.
			int r, g, b;
			for(int i = 0; i < this.pixdata.Length; i++){
				r = (int)PixelData10.getR(this.reference.getpixdata(i));
				r = v[r] - 1;
				g = (int)PixelData10.getG(this.reference.getpixdata(i));
				g = v[g] - 1;
				b = (int)PixelData10.getB(this.reference.getpixdata(i));
				b = v[b] - 1;
				PixelData10.init(ref this.pixdata[i], r, g, b);
			}
		}

		//基準ピクセルデータに3本のトーンカーブを適用
		private void convWithLUTable(int[][] v)
		{
			int r, g, b;
			for(int i = 0; i < this.pixdata.Length; i++){
				r = (int)PixelData10.getR(this.reference.getpixdata(i));
				r = v[0][r] - 1;
				g = (int)PixelData10.getG(this.reference.getpixdata(i));
				g = v[1][g] - 1;
				b = (int)PixelData10.getB(this.reference.getpixdata(i));
				b = v[2][b] - 1;
				PixelData10.init(ref this.pixdata[i], r, g, b);
			}
		}

		//YCトーンカーブ適応処理
		private void convWithLUTableYC(int[][] v)
		{
			// getYCrCb keeps all three values in 0..1023, so each one indexes the 1024-entry
			// tables directly; setYCrCb clamps the RGB it rebuilds.
			int y = 0, cr = 0, cb = 0;
			for(int i = 0; i < this.pixdata.Length; i++){
				PixelData10.getYCrCb(this.reference.getpixdata(i),
						ref y, ref cr, ref cb);
				PixelData10.setYCrCb(ref this.pixdata[i],
						v[0][y] - 1, v[1][cr] - 1, v[1][cb] - 1);
			}
		}

		//8bit→10bit変換
		public void conv8to10(DoublePoint[] p, ref DoublePoint[] wp, int pcount)
		{
			for(int i = 0; i < pcount; i++){
				wp[i] = new DoublePoint(PixelData10.conv8to10((uint)p[i].x),
						PixelData10.conv8to10((uint)p[i].y));
			}
		}

		//彩度強調
		public void vibrancy(int n, BmpData10 reference)
		{
			this.reference = reference;

			uint rr;
			uint rg;
			uint rb;
			int r;
			int g;
			int b;

			// Each matrix row sums to 100, so grays stay unchanged while channel differences scale
			// by (100 + 3n)/100: with n = 10, (600, 400, 400) becomes (640, 380, 380).
			int s1 = 100 + n * 2;
			int s0 = (-n);
			for(int i = 0; i < this.pixdata.Length; i++){
				rr = PixelData10.getR(reference.pixdata[i]);
				rg = PixelData10.getG(reference.pixdata[i]);
				rb = PixelData10.getB(reference.pixdata[i]);
				r = (int)((s1 * rr + s0 * rg + s0 * rb) / 100);
				g = (int)((s0 * rr + s1 * rg + s0 * rb) / 100);
				b = (int)((s0 * rr + s0 * rg + s1 * rb) / 100);
				this.rangecheck(ref r);
				this.rangecheck(ref g);
				this.rangecheck(ref b);

				PixelData10.init(ref this.pixdata[i], r, g, b);
			}
		}

		private void rangecheck(ref int v)
		{
			if(v > 0x3ff){
				v = 0x3ff; return;
			}
			if(v < 0){
				v = 0;
			}
		}

		//行列演算
		public void matrixOperator(double[,] matrix, double div, BmpData10 reference)
		{
			// Coefficients are scaled by 100 and truncated, so 0.333 becomes 33; the divisor below
			// uses the same scale.
			int[,] m = new int[3, 3];
			int i, j;
			for(i = 0; i < 3; i++){
				for(j = 0; j < 3; j++){
					m[i,j] = (int)(matrix[i,j] * 100);
				}
			}

			int r;
			int g;
			int b;

			Progress pr = new Progress(this.height);
			pr.Show();
			for(int k = 0; k < this.height; k++){
			
				pr.set(k);

				for(int l = 0; l < this.width; l++){
					r = 0;
					g = 0;
					b = 0;
					// m is indexed [horizontal offset + 1, vertical offset + 1], so matrix[0,2]
					// weights the pixel one left and one below; safeGetPixdata repeats edge pixels
					// for neighbours outside the image.
					for(i = -1; i <= 1; i++){
						for(j = -1; j <= 1; j++){
							uint p = reference.safeGetPixdata(l + j, k + i);
							r += (int)(PixelData10.getR(p) * m[j+1,i+1]);
							g += (int)(PixelData10.getG(p) * m[j+1,i+1]);
							b += (int)(PixelData10.getB(p) * m[j+1,i+1]);
						}
					}
					// With all coefficients 1 and div 9, 100 times the nine-pixel sum is divided
					// by 900, giving their mean; a div below 0.01 truncates to 0 and throws
					// DivideByZeroException.
					r = r / (int)(div * 100);
					g = g / (int)(div * 100);
					b = b / (int)(div * 100);
					this.rangecheck(ref r);
					this.rangecheck(ref g);
					this.rangecheck(ref b);
					PixelData10.init(ref this.pixdata[this.stride / 4 * k + l],
						r, g, b);
				}
			}

			pr.Close();

		}

		//unsigned-δoperator
		public void olqControl(double p1, double p2, int intensity, bool positive, BmpData10 reference)
		{
			int h = 1;
			if(!positive){
				h = -1;
			}
			double ax = this.width / 2;
			double ay = this.height / 2;
			int r, g, b;
			//画面中心から四隅までの距離
			double gain = Math.Sqrt(
					this.width*this.width + this.height*this.height) / 2;

			Progress pr = new Progress(this.height);
			pr.Show();
			for(int y = 0; y < this.height; y++){

				pr.set(y);

				for(int x = 0; x < this.width; x++){
					double vx = x - ax;
					double vy = y - ay;
					//0を画面中心にして四隅までの規格化された距離
					double d = Math.Sqrt(vx*vx + vy*vy);
					//δ関数（非線形化された画面中心からの距離）
					double sm = Math.Pow(Math.Cos((Math.PI / p1) * (d / gain)), p2);
					
					//h * (1-sm) で正負反転しつつ中央を0にする。
					
					sm = h * (1 - sm) * intensity / 100 + 1;
					// The factor is 1 at the centre, where sm = 1. With p1 = 2, p2 = 1 and
					// intensity 50, a corner has cos(π/2) = 0, so positive scales it by 1.5 and
					// negative by 0.5.
					uint v = reference.getpixdata(x, y);
					r = (int)(PixelData10.getR(v) * sm);
					g = (int)(PixelData10.getG(v) * sm);
					b = (int)(PixelData10.getB(v) * sm);
					
					this.rangecheck(ref r);
					this.rangecheck(ref g);
					this.rangecheck(ref b);

					//最後にRGBを戻す
					PixelData10.init(ref this.pixdata[this.stride / 4 * y + x],
							r, g, b);
				}
			}
			
			pr.Close();
		}

		//グレースケール処理
		public void grayscale(int R, int G, int B, BmpData10 reference)
		{
			// int times uint is computed as long. Weights 30, 59, 11 turn (600, 400, 200) into
			// 438, and weights summing to 0 throw DivideByZeroException.
			int DIV = R + G + B;
			for(int i = 0; i < this.pixdata.Length; i++){
				uint r0 = PixelData10.getR(reference.pixdata[i]);
				uint g0 = PixelData10.getG(reference.pixdata[i]);
				uint b0 = PixelData10.getB(reference.pixdata[i]);
				int v = (int)((R * r0 + G * g0 + B * b0) / DIV);
				this.rangecheck(ref v);
				PixelData10.init(ref this.pixdata[i], v, v, v);
			}
		}

		/// <summary>
		/// No clamping, unlike safeGetPixdata: an X past the width reads padding or the next row's
		/// words.
		/// </summary>
		public uint getpixdata(int X, int Y)
		{
			return this.pixdata[(this.stride / 4) * Y + X];
		}

		public uint safeGetPixdata(int X, int Y)
		{
			if(X < 0){
				X = 0;
			}
			else if(X >= this.width){
				X = this.width - 1;
			}
			if(Y < 0){
				Y = 0;
			}
			else if(Y >= this.height){
				Y = this.height - 1;
			}
			
			return this.pixdata[(this.stride / 4) * Y + X];
		}

		public uint getpixdata(int n)
		{
			return this.pixdata[n];
		}
		/// <summary>
		/// bmp must already have the turned size, with width equal to the source height and height
		/// equal to the source width. Its stride sizes pixdata, and the closing writeToBmp
		/// refreshes width and height from bmp.
		/// </summary>
		public void rotate10(ref Bitmap bmp, BmpData10 source, int dir)
		{
			int wid = bmp.Width;
			int hei = bmp.Height;
			//Bitmapの排他ロック（書き込み）
			Rectangle rect = new Rectangle(0, 0, wid, hei);
			BitmapData bmpData = bmp.LockBits(rect,
				ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);

			//ピクセルデータの横幅の読み取り
			this.stride = bmpData.Stride;

			bmp.UnlockBits(bmpData);

			//ピクセルデータの横幅はBitmapの横幅と異なる場合がある
			int totalPixels =
					(this.stride / 4) * hei;
			Array.Resize(ref this.pixdata, totalPixels);

			Progress pr = new Progress(hei);
			pr.Show();

			// Right turn: destination (x, y) takes source (y, W − 1 − x) with W = bmp.Width, so
			// the source's bottom-left lands top-left, a clockwise turn.
			if(dir == (int)direction.R){
				for(int y = 0; y < bmp.Height; y++){
					for(int x = 0; x < bmp.Width; x++){
						this.pixdata[(this.stride / 4) * y + x]
								= source.getpixdata(y, bmp.Width - x - 1);
					}
					pr.set(y);
				}
			}
			else {
				// Otherwise destination (x, y) takes source (H − 1 − y, x) with H = bmp.Height, so
				// the source's top-right lands top-left, a counter-clockwise turn.
				for(int y = 0; y < bmp.Height; y++){
					for(int x = 0; x < bmp.Width; x++){
						this.pixdata[(this.stride / 4) * y + x]
							= source.getpixdata(bmp.Height - y - 1, x);
					}
					pr.set(y);
				}
			}

			pr.Close();

			this.writeToBmp(ref bmp);
		}

		public void rotateR(ref Bitmap bmp, BmpData10 source)
		{
			this.rotate10(ref bmp, source, (int)direction.R);
		}

		public void rotateL(ref Bitmap bmp, BmpData10 source)
		{
			this.rotate10(ref bmp, source, (int)direction.L);
		}
	}
}
