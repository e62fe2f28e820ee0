/*
 * Tests for the image adjustments, run on tiny solid-colour bitmaps, checked by reading back
 * single pixels. Some tests load a temporary PNG into Form1 and call its open, save, curve or
 * rotate methods. Others wrap a Bitmap in BmpData10 and apply one filter against an untouched
 * reference copy. Channel values read through PixelData10 are on a 0–1023 scale: 100 reads back as
 * 401, 255 as 1023.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace ImageTuner.Tests
{
	public class ImageTunerTests
	{
		/// <summary>
		/// Returns a new w×h bitmap cleared to c, which the caller then owns.
		/// </summary>
		static Bitmap picture(int w, int h, Color c)
		{
			Bitmap b = new Bitmap(w, h);
			using(Graphics g = Graphics.FromImage(b)){
				g.Clear(c);
			}
			return b;
		}

		//ファイルから開いた画像を持つメインウインドウ
		static Form1 open(Bitmap b)
		{
			// A fresh Guid name keeps tests from sharing a file; the file is left in the temp
			// folder.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			b.Save(path, ImageFormat.Png);
			Form1 f = new Form1();
			f.open(path);
			return f;
		}

		/// <summary>
		/// Two control points give a straight line: (0,255) keeps values and (255,0) inverts them.
		/// </summary>
		static DoublePoint[] curve(double y0, double y255)
		{
			return new DoublePoint[]{new DoublePoint(0, y0), new DoublePoint(255, y255)};
		}

		/// <summary>
		/// Splits a packed pixel into R, G and B so a whole pixel can be compared as one array.
		/// </summary>
		static uint[] rgb(uint p)
		{
			return new uint[]{PixelData10.getR(p), PixelData10.getG(p), PixelData10.getB(p)};
		}

		static void assertColor(Color expected, Bitmap b, int x, int y)
		{
			// Compares ARGB integers, because Color equality also weighs the colour's name, so
			// Color.White would not equal FromArgb(255,255,255).
			Assert.Equal(expected.ToArgb(), b.GetPixel(x, y).ToArgb());
		}

		[Fact]
		public void openAndSaveKeepThe8BitValues()
		{
			Bitmap b = picture(3, 2, Color.FromArgb(10, 128, 250));
			b.SetPixel(2, 1, Color.FromArgb(255, 0, 77));
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
			open(b).save(path);
			using(Bitmap saved = new Bitmap(path)){
				Assert.Equal(ImageFormat.Png, saved.RawFormat);
				assertColor(Color.FromArgb(10, 128, 250), saved, 0, 0);
				assertColor(Color.FromArgb(255, 0, 77), saved, 2, 1);
			}
		}

		[Fact]
		public void toneCurvesChangeValuesAsTheCurvesSay()
		{
			Form1 f = open(picture(2, 2, Color.FromArgb(20, 100, 255)));
			DoublePoint[][] p = {curve(255, 0), curve(0, 255), curve(0, 255)};
			int[] pcount = {2, 2, 2};
			//1本なら全チャンネルを反転する
			f.tonecurvePrevew(p, pcount, false);
			// The one inverting curve gives 255−20=235, 255−100=155 and 255−255=0.
			assertColor(Color.FromArgb(235, 155, 0), f.bmp, 1, 1);
			//3本ならRだけ。プレビューは基準を変えない
			f.tonecurveExecute(p, pcount, true);
			// G and B still read 100 and 255, so the run starts from the loaded image. Red is 235,
			// not 20, so the preview was not inverted a second time.
			assertColor(Color.FromArgb(235, 100, 255), f.bmp, 1, 1);
			//最後の制御点が半端でも表の端まで引ける
			SplineCurve sc = new SplineCurve();
			sc.calc(new DoublePoint[]{new DoublePoint(0, 0), new DoublePoint(255.5, 255.5)}, 2);
			// Asked one step past 255, the table still gives 256 to six decimal places.
			Assert.Equal(256, sc.gety(256), 6);
		}

		[Fact]
		public void identityYCCurvesKeepAGray()
		{
			Form1 f = open(picture(2, 2, Color.FromArgb(125, 125, 125)));
			uint gray = f.data.getpixdata(0);
			f.ycTonecurveExecute(new DoublePoint[][]{curve(0, 255), curve(0, 255)}, new int[]{2, 2});
			Assert.Equal(gray, f.data.getpixdata(0));
			// Execute also writes into reference, so both copies hold the unchanged gray.
			Assert.Equal(gray, f.reference.getpixdata(0));
		}

		[Fact]
		public void rotateTurnsClockwiseAboutTheCentre()
		{
			Bitmap b = picture(8, 8, Color.Black);
			b.SetPixel(2, 1, Color.White);
			Form1 f = open(b);
			// Turning (2,1) a quarter turn clockwise about the centre (3.5,3.5) lands on (6,2). A
			// second turn lands on (7−2,7−1)=(5,6).
			f.rotate(90);
			assertColor(Color.White, f.bmp, 6, 2);
			f.rotate(90);
			Assert.Equal(new Size(8, 8), f.bmp.Size);
			assertColor(Color.White, f.bmp, 5, 6);
			assertColor(Color.Black, f.bmp, 2, 1);
		}

		[Fact]
		public void rotate90TurnsAndSwapsTheSize()
		{
			Bitmap b = picture(2, 3, Color.Black);
			b.SetPixel(0, 0, Color.White);
			Form1 f = open(b);
			// A clockwise turn of a 2×3 image moves (0,0) to (3−1−0,0)=(2,0). The two left turns
			// then leave a net single left turn from the start, which gives (0,1).
			f.rotate90(direction.R);
			Assert.Equal(new Size(3, 2), f.bmp.Size);
			assertColor(Color.White, f.bmp, 2, 0);
			f.rotate90(direction.L);
			f.rotate90(direction.L);
			assertColor(Color.White, f.bmp, 0, 1);
		}

		[Fact]
		public void protractorMeasuresTheTilt()
		{
			Protractor pr = new Protractor(new Form1());
			pr.setStartPoint(0, 0);
			pr.setEndPoint(100, 10);
			// atan(10/100) is 5.71 degrees. A zero-length line reads 0, not NaN.
			Assert.Equal(5.71, pr.angle, 2);
			pr.setEndPoint(10, 100);
			Assert.Equal(-5.71, pr.angle, 2);
			pr.setEndPoint(0, 0);
			Assert.Equal(0, pr.angle);
		}

		[Fact]
		public void vibrancyKeepsGrayAndWidensDifferences()
		{
			Bitmap b = picture(2, 1, Color.FromArgb(100, 100, 100));
			b.SetPixel(1, 0, Color.FromArgb(120, 100, 80));
			BmpData10 reference = new BmpData10(b);
			BmpData10 d = new BmpData10(reference);
			d.vibrancy(10, reference);
			Assert.Equal(reference.getpixdata(0), d.getpixdata(0));
			//481,401,321 の差 80 が 1.3倍になる
			Assert.Equal(new uint[]{505, 401, 297}, rgb(d.getpixdata(1)));
		}

		[Fact]
		public void matrixIdentityKeepsAndBoxAveragesWithRepeatedEdges()
		{
			Bitmap b = picture(3, 3, Color.Black);
			b.SetPixel(0, 0, Color.White);
			BmpData10 reference = new BmpData10(b);
			BmpData10 d = new BmpData10(reference);
			double[,] m = new double[3, 3];
			m[1, 1] = 1;
			// A centre-only kernel with divisor 1 copies the reference pixel.
			d.matrixOperator(m, 1, reference);
			Assert.Equal(1023u, PixelData10.getR(d.getpixdata(0, 0)));
			Assert.Equal(0u, PixelData10.getR(d.getpixdata(1, 1)));
			m = new double[,]{{1, 1, 1}, {1, 1, 1}, {1, 1, 1}};
			// At the corner, 4×1023/9 = 454.7 is kept as 454. At the centre, 1023/9 gives 113, and
			// (2,2) has no white pixel in reach.
			d.matrixOperator(m, 9, reference);
			//角では白が4回数えられる
			Assert.Equal(new uint[]{454, 454, 454}, rgb(d.getpixdata(0, 0)));
			Assert.Equal(113u, PixelData10.getG(d.getpixdata(1, 1)));
			Assert.Equal(0u, PixelData10.getG(d.getpixdata(2, 2)));
		}

		[Fact]
		public void olqControlKeepsTheCentreAndScalesTheCorners()
		{
			BmpData10 reference = new BmpData10(picture(4, 4, Color.FromArgb(100, 100, 100)));
			BmpData10 d = new BmpData10(reference);
			// The centre stays 401 while the corner goes to 601 with true and 200 with false. Both
			// calls read the reference, so the second call does not build on the first.
			d.olqControl(2, 1, 50, true, reference);
			Assert.Equal(401u, PixelData10.getR(d.getpixdata(2, 2)));
			Assert.Equal(601u, PixelData10.getR(d.getpixdata(0, 0)));
			d.olqControl(2, 1, 50, false, reference);
			Assert.Equal(401u, PixelData10.getR(d.getpixdata(2, 2)));
			Assert.Equal(200u, PixelData10.getR(d.getpixdata(0, 0)));
		}

		[Fact]
		public void grayscaleWeighsTheChannels()
		{
			BmpData10 reference = new BmpData10(picture(1, 1, Color.FromArgb(255, 0, 0)));
			BmpData10 d = new BmpData10(reference);
			// 1023×30/100 = 306.9 is kept as 306 in every channel.
			d.grayscale(30, 59, 11, reference);
			Assert.Equal(new uint[]{306, 306, 306}, rgb(d.getpixdata(0)));
		}

		[Fact]
		public void histgramCountsEachChannel()
		{
			Bitmap b = picture(2, 2, Color.FromArgb(10, 20, 30));
			b.SetPixel(1, 1, Color.FromArgb(10, 200, 255));
			HistgramData hd = new HistgramData();
			// Bins are indexed by 8-bit value, and hd is filled through ref.
			new BmpData10(b).histgram(ref hd);
			Assert.Equal(4, hd.r[10]);
			Assert.Equal(3, hd.g[20]);
			Assert.Equal(1, hd.g[200]);
			Assert.Equal(3, hd.b[30]);
			Assert.Equal(1, hd.b[255]);
		}

		[Fact]
		public void saturateAndCollapseCountAndMarkClippedPixels()
		{
			Color mark = Color.FromArgb(255, 191, 0);
			Bitmap b = picture(10, 10, Color.Gray);
			b.SetPixel(0, 0, Color.White);
			b.SetPixel(1, 0, Color.Black);
			b.SetPixel(2, 0, Color.Black);
			Bitmap shown = new Bitmap(b);
			// One white pixel of a hundred returns 10 and two black ones return 20. Each call
			// marks only pixels at its own extreme and leaves the rest as they were.
			Assert.Equal(10, new BmpData10(b).saturate(shown));
			assertColor(mark, shown, 0, 0);
			assertColor(Color.Black, shown, 1, 0);
			shown = new Bitmap(b);
			Assert.Equal(20, new BmpData10(b).collapse(shown));
			assertColor(mark, shown, 2, 0);
			assertColor(Color.White, shown, 0, 0);
			assertColor(Color.Gray, shown, 5, 5);
		}
	}
}
