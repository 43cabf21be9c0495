using System;
using exMath.Common;

namespace exMath.Calculus
{
    /// <summary>
    /// Performs limit operations on arrays of values and functions.
    /// </summary>
    public class Limit
    {
        #region Public properties
        /// <summary>
        /// Gets or sets the a
        /// </summary>
        public double a { get; private set; }
        
        /// <summary>
        /// Gets or sets the x
        /// </summary>
        public double x { get; private set; }

        /// <summary>
        /// Gets or sets the L
        /// </summary>
        public double L {get; private set;}
        
        /// <summary>
        /// Set only by CreateLimit, and EnforcedExecute throws when it is null.
        /// </summary>
        public MathFunction Function {get; private set;}

        #endregion

        #region Operator overloading

        public static bool operator ==(Limit l1, Limit l2)
        {
            // Function is not compared, so limits of different functions with the same a, x and L
            // are equal.
            if ((object)l1 == null || (object)l2 == null)
                return (object)l1 == (object)l2;
            if (
                l1.a == l2.a &&
                l1.x == l2.x &&
                l1.L == l2.L
                )
                return true;

            return false;
        }

        public static bool operator ==(Limit l1, double l2)
        {
            return l1.L == l2;
        }

        public static bool operator !=(Limit l1, Limit l2)
        {
            return !(l1 == l2);
        }

        public static bool operator !=(Limit l1, double l2)
        {
            return !(l1 == l2);
        }

        #endregion

        public double[] EnforcedExecute(double Interval)
        {
            if (Function != null)
            {
                // An infinite end is replaced by double.MaxValue, and sampling up to it at any
                // ordinary interval needs an enormous array.
                if (x == double.PositiveInfinity)
                    return Functions.ExecuteFunction(a, double.MaxValue, Interval, Function);
                return Functions.ExecuteFunction(a, x, Interval, Function); 
            }
            throw new Exception("No Function defined for limit.");
        }

        /// <summary>
        /// L is Function(a), or where that is NaN, as 0/0 for sin x / x at 0, the mean of the
        /// values just either side of a.
        /// </summary>
        public static Limit CreateLimit(MathFunction Function, double x, double a)
        {
            double Value = Function(a);
            if (double.IsNaN(Value))
            {
                double H = Math.Sqrt(2.2e-16) * Math.Max(Math.Abs(a), 1);
                Value = (Function(a - H) + Function(a + H)) / 2;
            }
            return new Limit()            
            {
                L = Value,
                a = a,
                x = x,
                Function = Function 
            };
        }

        public static bool CompliesToLimit(MathFunction Function, Limit FunctionLimit)
        {
            // Exact double equality with the stored L.
            if (Function(FunctionLimit.a) == FunctionLimit.L)
                return true;
            return false;
        }

        public override bool Equals(object obj)
        {
            if (obj is Limit)
            {
                return this == (Limit)obj;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return a.GetHashCode() ^ x.GetHashCode() ^ L.GetHashCode();
        }
    }
}
