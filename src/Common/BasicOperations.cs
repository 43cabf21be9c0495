using System;

namespace exMath.Common
{    
    /// <summary>
    /// Describes basic operations.
    /// </summary>
    public class BasicOperations
    {
        /// <summary>
        /// Calculates the sum of a given array of values.
        /// </summary>
        public static double Sum(double[] Values)
        {
            double ret = 0;
            foreach (double Value in Values)
                ret += Value;

            return ret;
        }

        /// <summary>
        /// Calculates the sum of the output of executing a given array of values against a given <see cref="MathFunction" />.
        /// </summary>
        public static double Sum(double[] DomainValues, MathFunction Function)
        {
            double[] fDomainValues = Functions.ExecuteFunction(DomainValues, Function);
            return Sum(fDomainValues);
        }
        
        public static double Sum(double[] DomainX, double[] DomainY, MathFunction2 Function)
        {
            double[] fDomain = Functions.ExecuteFunction(DomainX, DomainY, Function);
            return Sum(fDomain);
        }

        /// <summary>
        /// Calculates the sum of the output of executing a value defined by the a given starpoint, endpoint and interval against a given <see cref="MathFunction"/>.
        /// </summary>
        public static double Sum(double DomainBegin, double DomainEnd, double Interval, MathFunction Function)
        {
            double[] Domains = Functions.ToDomainIntervalArray(DomainBegin, DomainEnd, Interval);
            return Sum(Domains, Function);
        }

        /// <summary>
        /// Faculty calculation
        /// </summary>
        public static double Faculty(double Value)
        {
            double ret = 1.0;
            // Non-integer input multiplies down, e.g. 2.5 gives 2.5 * 1.5 = 3.75; values of 1 or
            // less return 1.
            for (double Amount = Value; Amount > 1; Amount--)
            {
                ret *= Amount;
            }
            return ret;
        }

        /// <summary>
        /// Flips the sign of the given value.
        /// </summary>
        public static double FlipSign(double Value)
        {
            return -Value;
        }

        /// <summary>
        /// Returns the given value to the power of two.
        /// </summary>
        public static double Square(double Value)
        {
            return Value * Value;
        }

        /// <summary>
        /// Returns the cosecond of the given value.
        /// </summary>
        public static double Csc(double x)
        {
            return 1.0 / Math.Sin(x);
        }

        /// <summary>
        /// Returns the secont of the given value.
        /// </summary>
        public static double Sec(double x)
        {
            return 1.0 / Math.Cos(x);
        }

        /// <summary>
        /// Returns the cotangens of the given value.
        /// </summary>
        public static double Cot(double x)
        {
            return Math.Cos(x) / Math.Sin(x);
        }

        /// <summary>
        /// Returns the second secont of the given value.
        /// </summary>
        public static double Sec2(double x)
        {
            double t = Math.Tan(x);
            // sec² x is computed as 1 + tan² x, the same identity used for csc² below.
            return 1 + t * t;
        }

        /// <summary>
        /// Returns the secound cosecond of the given value.
        /// </summary>
        public static double Csc2(double x)
        {
            // Infinite at multiples of pi, where sin is 0.
            double c = Cot(x);
            c *= c;
            return 1 + c;
        }
    }
}
