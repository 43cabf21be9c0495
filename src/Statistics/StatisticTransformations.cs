using System;
using exMath.Common;

namespace exMath.Statistics
{
    /// <summary>
    /// Handles transformation methods on statistical values.
    /// </summary>
    public class StatisticTransformations
    {
        /// <summary>
        /// Squares the given values.
        /// </summary>
        public static double[] Square(double[] Values)
        {
            // Goes through ExecuteFunction, so whether results are cached depends on the delegate
            // having no target there.
            return Functions.ExecuteFunction(Values, delegate(double x)
            {
                return x * x;
            });
        }

        /// <summary>
        /// Performs a squareroot on the given values.
        /// </summary>
        public static double[] SquareRoot(double[] Values)
        {
            return Functions.ExecuteFunction(Values, delegate(double x)
            {
                // Negative inputs give NaN.
                return Math.Sqrt(x);
            });
        }

        /// <summary>
        /// Performs a reciprocal operation on the given values.
        /// </summary>
        public static double[] Reciprocal(double[] Values)
        {
            return Functions.ExecuteFunction(Values, delegate(double x)
            {
                // Zero gives an infinity, not an exception, under double arithmetic.
                return 1 / x;
            });
        }
    }
}
