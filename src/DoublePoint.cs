/*
 * Mutable double x/y pair, used as tone-curve control points before spline fitting.
 */
namespace ImageTuner
{
	//doubleで2次元座標を扱うためのデータ構造
	public class DoublePoint
	{
		public double x;
		public double y;

		public DoublePoint(double x, double y)
		{
			this.x = x;
			this.y = y;
		}

		public void set(double x, double y)
		{
			this.x = x;
			this.y = y;
		}
	}
}
