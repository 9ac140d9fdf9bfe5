using System;
using System.Linq;

namespace EvnoMex
{
    /// <summary>
    /// Functions on arrays of values
    /// </summary>
    public static class Math1D
    {
        /// <summary>
        /// the values from index first to index last, both included; empty when last &lt; first
        /// </summary>
        public static double[] Copy(double[] x, int first, int last)
        {
            double[] y = new double[Math.Max(0, last - first + 1)];
            Array.Copy(x, first, y, 0, y.Length);
            return y;
        }

        /// <summary>
        /// standard deviation of all values, taken as the whole population
        /// </summary>
        public static double GetStDev(double[] x)
        {
            double mean = x.Average();
            return Math.Sqrt(x.Sum(v => (v - mean) * (v - mean)) / x.Length);
        }

        /// <summary>
        /// middle value, or the mean of the two middle values for an even count
        /// </summary>
        public static double GetMedian(double[] x)
        {
            return GetPercentile(x, 0.5);
        }

        /// <summary>
        /// how many values stand in relation sign to value: 0 &lt;, 1 &lt;=, 2 &gt;, 3 &gt;=, 4 =, 5 &lt;&gt;
        /// </summary>
        public static int CountIf(double[] x, int sign, double value)
        {
            Func<double, bool>[] okSign = { v => v < value, v => v <= value, v => v > value,
                v => v >= value, v => v == value, v => v != value };
            return x.Count(okSign[sign]);
        }

        /// <summary>
        /// percentile at fraction (0 to 1), interpolating between the sorted values
        /// </summary>
        public static double GetPercentile(double[] x, double fraction)
        {
            double[] sorted = x.OrderBy(v => v).ToArray();
            double position = fraction * (sorted.Length - 1);
            int i = (int)Math.Floor(position);
            if (i >= sorted.Length - 1) return sorted[sorted.Length - 1];
            return sorted[i] + (position - i) * (sorted[i + 1] - sorted[i]);
        }
    }
}
