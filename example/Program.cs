/*
 * Prints a handful of sample results from the calculus, rational number, interpolation and
 * statistics types, so that each call can be read alongside its expected value.
 */
using System;
using exMath.Calculus;
using exMath.Common;
using exMath.Statistics;

namespace exMath.Example
{
    /// <summary>
    /// A short run through the library, as a caller would use it.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            MathFunction Cube = delegate(double x) { return x * x * x; };

            Console.WriteLine("d/dx sin(x) at 0: {0}", new Derative(Math.Sin).DerativeFunction(0));
            Console.WriteLine("d/dx x^3 at 2: {0}", new Derative(Cube).DerativeFunction(2));
            // The exact integral of x cubed from 0 to 1 is 1/4, and with a step of 0.001 the
            // printed sum should be close to it.
            Console.WriteLine("Integral of x^3 from 0 to 1: {0}", Integration.BasicIntegration(0, 1, 0.001, Cube));

            // 3/6 + 2/6 gives 5/6, which is printed as numerator and denominator.
            RationalNumber Sum = new RationalNumber(1, 2) + new RationalNumber(1, 3);
            Console.WriteLine("1/2 + 1/3 = {0}/{1}", Sum.Numerator, Sum.Denominator);

            StaticDataFunction Data = new StaticDataFunction(new double[] { 0, 1, 3 }, new double[] { 0, 1, 0 });
            // Between (1, 1) and (3, 0), the default straight-line interpolation gives 0.5 at x =
            // 2.
            Console.WriteLine("Data at 2: {0}", Data.GeneratedFunction(2));

            double[] Values = new double[] { 2, 4, 4, 4, 5, 5, 7, 9 };
            // The mean is 40 / 8 = 5. The squared deviations sum to 32, and the tests show the
            // divisor is n - 1, so the printed deviation is sqrt(32 / 7), about 2.14.
            Console.WriteLine("Mean: {0}, standard deviation: {1}", BasicStatistics.Mean(Values), BasicStatistics.StandardDeviation(Values));
        }
    }
}
