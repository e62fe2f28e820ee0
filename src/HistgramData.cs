/*
 * Counts per 8-bit level for each channel. reset must run before any inc call, and v must be 0 to
 * 255.
 */
namespace ImageTuner
{
	//8ビット階調毎のRGBの度数
	public class HistgramData
	{
		public int[] r;
		public int[] g;
		public int[] b;

		public void reset()
		{
			this.r = new int[256];
			this.g = new int[256];
			this.b = new int[256];
		}

		public void incR(uint v)
		{
			this.r[v]++;
		}

		public void incG(uint v)
		{
			this.g[v]++;
		}

		public void incB(uint v)
		{
			this.b[v]++;
		}
	}
}
