/*
 * Turns control points into a lookup table by sorting them on x, fitting a natural cubic spline
 * through them and sampling it at each whole number from 0 up to the last x. calc must run before
 * gety, which reads the table that calc stores in the ans field. Spline builds the tridiagonal
 * system for the interior second derivatives, solves it with GaussJordan, then evaluates the piece
 * covering each sample.
 */
namespace ImageTuner
{
    using System;
    using System.Collections.Generic;

    internal class SplineCurve
    {
        /// <summary>
        /// Orders points by x alone, so two points with equal x compare as equal.
        /// </summary>
        public class DoublePointComp : IComparer<DoublePoint>
        {
            public int Compare(DoublePoint a, DoublePoint b)
            {
                if (a.x > b.x)
                    return 1;
                else if (a.x == b.x)
                    return 0;
                else return -1;
            }
        }

        private double[] ans;
        /// <summary>
        /// Copies the first pcount points and sorts the copies, so p keeps its order; returns true
        /// once the table is rebuilt.
        /// </summary>
        public bool calc(DoublePoint[] p, int pcount)
        {
            List<DoublePoint> o = new List<DoublePoint>();

            for (int i = 0; i < pcount; i++)
                o.Add(new DoublePoint(p[i].x, p[i].y));
            o.Sort(new DoublePointComp());

            double[] x = new double[pcount];
            double[] y = new double[pcount];
            for (int i = 0; i < pcount; i++)
            {
                x[i] = o[i].x;
                y[i] = o[i].y;
            }

            this.Spline(x, y, out this.ans);

            return true;
        }
        /// <summary>
        /// Rounds to the nearest index and clamps it, so 3.4 reads ans[3] and -2 reads ans[0].
        /// </summary>
        public double gety(double x)
        {
            int i = (int)(x + 0.5);
            if (i < 0)
                i = 0;
            if (i >= ans.Length)
                i = ans.Length - 1;
            return ans[i];
        }

        /// <summary>
        /// m is indexed column first: m[i, j] is column i of row j, and column ans.Length holds the
        /// right-hand side.
        /// </summary>
        public void GaussJordan(double[,] m, double[] ans)
        {
            for (int k = 0; k < ans.Length; k++)
            {
                // Runs right to left so the pivot m[k, k] is divided last and every other entry
                // uses its old value.
                for (int i = ans.Length; i >= k; i--)
                    m[i, k] = m[i, k] / m[k, k];
                for (int j = 0; j < ans.Length; j++)
                    if (j != k)
                    {
                        double t = m[k, j];
                        for (int i = 0; i <= ans.Length; i++)
                            m[i, j] = m[i, j] - m[i, k] * t;
                    }
            }
            for (int i = 0; i < ans.Length; i++)
                ans[i] = m[ans.Length, i];
        }

        public void Spline(double[] x, double[] y, out double[] ans)
        {
            int n = x.Length;

            // Unknowns are the second derivatives at the n - 2 interior knots; both ends are fixed
            // at zero, hence the zeros below.
            double[,] matrix = new double[n - 1, n - 2];
            double[] ans1 = new double[n - 2];
            double[] delta = new double[n - 1];
            double[] h = new double[n - 1];

            for (int i = 0; i < n - 1; i++)
                h[i] = x[i + 1] - x[i];

            for (int i = 1; i < n - 1; i++)
                delta[i] = 6 * ((y[i + 1] - y[i]) / h[i] - (y[i] - y[i - 1]) / h[i - 1]);

            for (int i = 0; i < n - 2; i++)
            {
                matrix[i, i] = 2 * (h[i] + h[i + 1]);
                matrix[n - 2, i] = delta[i + 1];
            }
            for (int i = 1; i < n - 2; i++)
            {
                matrix[i, i - 1] = h[i];
                matrix[i - 1, i] = h[i];
            }

            GaussJordan(matrix, ans1);

            // A last x of 255 gives 256 samples, indices 0 to 255.
            int length = (int)(x[x.Length - 1] + 1.5);
            ans = new double[length];

            int j = 0;
            double a;
            double b;
            double c;
            double d;
            // Two points leave no interior unknowns, so the first piece is a line; (0,0) and
            // (255,255) give ans[i] = i.
            if (ans1.Length == 0)
            {
                a = 0;
                b = 0;
                c = (y[j + 1] - y[j]) / (x[j + 1] - x[j]);
                d = y[j];
            }
            else
            {
                a = ((ans1[j] - 0) / (6 * (x[j + 1] - x[j])));
                b = (0) / (2);
                c = (y[j + 1] - y[j]) / (x[j + 1] - x[j]) - (x[j + 1] - x[j]) * (0 + ans1[j]) / (6);
                d = y[j];
            }
            for (int i = 0; i < length; i++)
            {
                // Moves to the next segment once the level passes that segment's right knot; past
                // the last knot the last segment goes on.
                if (i > x[j + 1] && j + 2 < n)
                {
                    j++;
                    if (j == ans1.Length)
                    {
                        a = ((0 - ans1[j - 1]) / (6 * (x[j + 1] - x[j])));
                        b = (ans1[j - 1]) / (2);
                        c = (y[j + 1] - y[j]) / (x[j + 1] - x[j]) - (x[j + 1] - x[j]) * (2 * ans1[j - 1] + 0) / (6);
                        d = y[j];
                    }
                    else
                    {
                        a = ((ans1[j] - ans1[j - 1]) / (6 * (x[j + 1] - x[j])));
                        b = (ans1[j - 1]) / (2);
                        c = (y[j + 1] - y[j]) / (x[j + 1] - x[j]) - (x[j + 1] - x[j]) * (2 * ans1[j - 1] + ans1[j]) / (6);
                        d = y[j];
                    }
                }
                ans[i] = a * (i - x[j]) * (i - x[j]) * (i - x[j]) + b * (i - x[j]) * (i - x[j]) + c * (i - x[j]) + d;
            }
        }
    }
}
