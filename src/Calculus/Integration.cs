using System.Linq;
using exMath.Common;

namespace exMath.Calculus
{
    /// <summary>
    /// Performs integration operations on a <see cref="MathFunction"/>.
    /// </summary>
    public class Integration
    {
        /// <summary>
        /// Perform a basic integration.
        /// </summary>
        /// <param name="a">The begin cooridinate of the integral.</param>
        /// <param name="b">The end coordinate of the integral.</param>
        /// <param name="dx">The differentiation to use.</param>
        /// <param name="Function">The function to perform the integration on.</param>
        public static double BasicIntegration(double a, double b, double dx, MathFunction Function)
        {
            return BasicOperations.Sum(a, b, dx, delegate(double x)
                {
                    return dx * Function(x);
                });
        }

        /// <summary>
        /// Performs a riemann integration.
        /// </summary>
        public static double RiemannIntegration(double i, double n, double interval, MathFunction Function)
        {
            // The factor x - (x - interval) is just interval, so each sample f(x) is weighted by
            // the step width, as in BasicIntegration.
            return BasicOperations.Sum(i, n, interval, delegate(double x)
                {
                    return Function(x) * (x - (x - interval));
                });
        }
    }
}
