/*
 * Static helpers that pack one 10-bit-per-channel RGB pixel into a uint. Bits 16–23, 8–15 and 0–7
 * hold the top eight bits of R, G and B where a 32bpp bitmap word keeps them, and bits 28–29,
 * 26–27 and 24–25 hold their low two bits. The 10-bit getters and setters join or split these
 * fields, and the 8-bit getters read only the bitmap byte.
 */
namespace ImageTuner
{
	class PixelData10
	{

		public static void init(ref uint pix, byte R, byte G, byte B)
		{
			uint lr = ((uint)R & 0xc0);         //下位２ビットのマスク
			uint lg = ((uint)G & 0xc0);         //下位２ビットのマスク
			uint lb = ((uint)B & 0xc0);         //下位２ビットのマスク
			pix = 
					(lr << 22) + (lg << 20) + (lb << 18)    //下位2ビット
					+ ((uint)R << 16) + ((uint)G << 8) + ((uint)B);
		}

		public static void init(ref uint pix, uint d)
		{
			//RやGの下位２ビットをピクセルデータの上部にまとめる
			uint lr = (d & 0xc00000) << 6;
			uint lg = (d & 0x00c000) << 12;
			uint lb = (d & 0x0000c0) << 18;
			pix = (d & 0x00ffffff) | lb | lg | lr;
		}

		//8ビット以上のレンジなら飽和を許容する
		public static void init(ref uint pix, int R, int G, int B)
		{
			// Only the low 10 bits of each argument are stored, so callers clamp first. For
			// example, 514 is stored as 128 in bits 16–23 and 2 in bits 28–29.
			uint lr = (uint)(R & 0x3);
			uint lg = (uint)(G & 0x3);
			uint lb = (uint)(B & 0x3);
			pix = 
					(lr << 28) + (lg << 26) + (lb << 24)    //下位2ビット
					+ (((uint)R & 0x3fc) << 14) + (((uint)G & 0x3fc) << 6)
					+ (((uint)B & 0x3fc) >> 2);
		}

		//10bitピクセルデータから
		//8bitとRGBビット毎に別れた下位2ビットを取り出す
		public static uint getR(uint pix)
		{
			return ((pix & 0x0ff0000) >> 14) + ((pix & 0x30000000) >> 28);
		}

		public static uint getG(uint pix)
		{
			return ((pix & 0x00ff00) >> 6) + ((pix & 0x0c000000) >> 26);
		}
		public static uint getB(uint pix)
		{
			return ((pix & 0x0000ff) << 2) +
				((pix & 0x03000000) >> 24);
		}

		//8bitのRGBと下位2ビットからピクセルデータを作る
		public static void setR(ref uint pix, uint R)
		{
			pix = pix & 0x0f00ffff;
			pix = pix | (((R & 0x3) << 28) | ((R & 0x3fc) << 14));
		}

		public static void setG(ref uint pix, uint G)
		{
			pix = pix & 0x33ff00ff;
			pix = pix | (((G & 0x3) << 26) | ((G & 0x3fc) << 6));
		}

		public static void setB(ref uint pix, uint B)
		{
			pix = pix & 0x3cffff00;
			pix = pix | (((B & 0x3) << 24) | ((B & 0x3fc) >> 2));
		}

		//10bitピクセルデータから8bitRGBを取り出すだけ
		public static uint getR8(uint pix)
		{
			return (pix & 0xff0000) >> 16;
		}

		public static uint getG8(uint pix)
		{
			return (pix & 0x00ff00) >> 8;
		}
		public static uint getB8(uint pix)
		{
			return pix & 0x0000ff;
		}

		//8ビット値を10ビット値に変換する
		public static uint conv8to10(uint n)
		{
			// Appending the top two bits as new low bits maps 0 to 0 and 255 to 1023, since 1020 |
			// 3 = 1023.
			return (n << 2) | ((n & 0xc0) >> 6);
		}

		public static void getYCrCb(uint pix, ref int Y, ref int Cr, ref int Cb)
		{

			int b = (int)getB(pix);
			int g = (int)getG(pix);
			int r = (int)getR(pix);
			// For inputs in range all three results stay in 0..1023, and the 51150 offset centres
			// chroma near 511: gray 512 gives Y = 512 and Cr = Cb = 511.
			Y = (29 * r + 59 * g + 12 * b) / 100;

			Cr = (50 * r - 42 * g - 8 * b + 51150) / 100;

			Cb = (-17 * r - 33 * g + 50 * b + 51150) / 100;
		}

		public static void setYCrCb(ref uint pix, int Y, int Cr, int Cb)
		{
			// Inverse of getYCrCb around the same centre: Y = 512 with Cr = Cb = 511 gives back
			// 512 for each channel, because every correction term truncates toward zero.
			int b = Y + (177 * Cb - 90536) / 100;
			int g = Y + (-71 * Cr - 34 * Cb + 53708) / 100;
			int r = Y + (140 * Cr - 71610) / 100;
			rangecheck(ref b);
			rangecheck(ref g);
			rangecheck(ref r);

			init(ref pix, r, g, b);
		}

		private static void rangecheck(ref int v)
		{
			if(v > 0x3ff){
				v = 0x3ff; return;
			}
			if(v < 0){
				v = 0;
			}
		}
	}
}
