using System;
using System.Linq;
using System.Reflection;

namespace exMath.Common
{
    /// <summary>
    /// Performs function operations.
    /// </summary>
    public class Functions
    {   
        /// <summary>
        /// Calculates the output of a given array of domain values executed against a given <see cref="MathFunction" />.
        /// </summary>
        public static double[] ExecuteFunction(double DomainStart, double DomainEnd, double Interval, MathFunction Function)
        {
            double[] Domains = ToDomainIntervalArray(DomainStart, DomainEnd, Interval);
            return ExecuteFunction(Domains, Function);
        }

        /// <summary>
        /// Executes a given <see cref="MathFunction" /> against a given array of domain values.
        /// </summary>
        public static double[] ExecuteFunction(double[] Values, MathFunction Function)
        {
            double[] ret = new double[Values.Length];
            MethodInfo MI = Function.Method;
            // Keyed by the declaring type's full name and the method name, so same-named classes
            // in other namespaces keep caches of their own.
            string FunctionCacheID = string.Concat(MI.DeclaringType.FullName, "_", MI.Name);
            FunctionCache FC = GFC.GetCacheItem(FunctionCacheID);            

            for (int i = 0; i < Values.Length; i++)
            {
                // Only delegates with no target are cached, because instance state could change
                // results between calls.
                if (GFC.PerformCaching && Function.Target == null)
                {
                    // ResultExists is true when the value is missing, so this branch computes and
                    // stores it.
                    if (FC.ResultExists(Values[i]))
                    {
                        ret[i] = Function(Values[i]);
                        FC[Values[i]] = ret[i];
                    }
                    else
                    {
                        ret[i] = FC[Values[i]];
                    }
                }
                else
                {
                    ret[i] = Function(Values[i]);
                }
            }

            // Stores even when no value was cached, refreshing the timestamp.
            GFC.SetCacheItem(FunctionCacheID, FC);

            return ret;
        }

        /// <summary>
        /// Executes a given <see cref="MathFunction2" /> against two given arrays of domain values.
        /// </summary>
        public static double[] ExecuteFunction(double[] ValuesX, double[] ValuesY, MathFunction2 Function)
        {
            // Pairs values by index, so the arrays must match in length.
            if (ValuesX.Length != ValuesY.Length)
                throw new Exception("Parameter amount must be equal in both dimensions.");

            double[] ret = new double[ValuesX.Length];
            for (int i = 0; i < ValuesX.Length; i++)
            {
                ret[i] = Function(ValuesX[i], ValuesY[i]);
            }

            return ret;
        }

        /// <summary>
        /// Returns an array of doubles from a given startoff domain value, an ending domain value, and an interval
        /// to use in conversion from left to right.
        /// </summary>
        public static double[] ToDomainIntervalArray(double DomainBegin, double DomainEnd, double Interval)
        {           
            // Size is the step count plus one, e.g. 0 to 1 by 0.25 gives 5 slots, and every slot
            // is filled even when rounding carries a just past DomainEnd. The count is rounded to 9
            // decimals first, so 0 to 0.3 by 0.1 (2.9999999999999996 steps) keeps its end point. A
            // zero interval divides to infinity or NaN.
            double[] res = new double[(int)Math.Round((DomainEnd - DomainBegin) / Interval, 9) + 1];
            double a = DomainBegin;
            int x = 0;
            while (x < res.Length)
            {
                res[x] = a;
                a += Interval;
                x++;
            }

            return res;
        }
    }
}
