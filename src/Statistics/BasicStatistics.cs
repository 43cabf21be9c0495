using System;
using System.Linq;
using exMath.Common;

namespace exMath.Statistics
{
    /// <summary>
    /// Represents basic statistical methods.
    /// </summary>
    public class BasicStatistics
    {       
        /// <summary>
        /// Calculates the mode of the given array of values.
        /// </summary>
        public static double Mode(double[] Values)
        {
            /* calculate frequency distribution */
            double Mod = 0.0;
            double PrevValueN = 0.0;
            int VCount = 0;
            int PrevHighestCount = 0;
            
            // Sorts a copy, so the caller's array keeps its order, and the run counting below relies
            // on equal values sitting next to each other.
            Values = (double[])Values.Clone();
            Array.Sort(Values);

            foreach (double VALUE in Values)
            {
                // The first run is compared with PrevValueN at 0.0, so leading zeros are counted
                // together with that starting value.
                if (VALUE != PrevValueN)
                {
                    // The <= means a later run of equal length wins, so ties go to the largest
                    // value. For {1, 1, 2, 2} the result is 2.
                    if (PrevHighestCount <= VCount)
                    {
                        Mod = PrevValueN;
                        PrevHighestCount = VCount;
                    }
                    VCount = 0;
                }

                VCount++;
                PrevValueN = VALUE;
            }

            // The final run is never closed inside the loop and has to be checked here. An empty
            // array returns 0.
            if (PrevHighestCount <= VCount)
                Mod = PrevValueN;

            return Mod;
        }

        /// <summary>
        /// Calculates the mode of the given array of domain values if a given <see cref="MathFunction" />.
        /// </summary>
        public static double Mode(double[] DomainValues, MathFunction Function)
        {
            double[] fDomainValues = Functions.ExecuteFunction(DomainValues, Function);
            return Mode(fDomainValues);
        }

        /// <summary>
        /// Calculates the mode of the given array of values defined in the given domain of a given <see cref="MathFunction" />.
        /// </summary>
        public static double Mode(double DomainBegin, double DomainEnd, double Interval, MathFunction Function)
        {
            double[] RealDomain = Functions.ToDomainIntervalArray(DomainBegin, DomainEnd, Interval);
            double[] fDomainValues = Functions.ExecuteFunction(RealDomain, Function);
            return Mode(fDomainValues);
        }

        /// <summary>
        /// Calculates the mean (average) of an array of given values.
        /// </summary>
        public static double Mean(double[] Values)
        {
            double SUM = BasicOperations.Sum(Values);
            // An empty array gives 0/0, which is NaN.
            return SUM / Values.Length;
        }

        /// <summary>
        /// Calculates the mean (average) of the values defined in the given array of domain values and the given <see cref="MathFunction" />.
        /// </summary>
        public static double Mean(double[] DomainValues, MathFunction Function)
        {            
            double[] fDomainValues = Functions.ExecuteFunction(DomainValues, Function);
            return Mean(fDomainValues);
        }

        /// <summary>
        /// Calculates the mean (average) of the values defined int the domain ranging from the given DomainBegin paramenter to the given DomainEnd paramater and an interval defined by the given interval parameter of a given <see cref="MathFunction" />.
        /// </summary>
        public static double Mean(double DomainBegin, double DomainEnd, double Interval, MathFunction Function)
        {
            double[] RealDomain = Functions.ToDomainIntervalArray(DomainBegin, DomainEnd, Interval);
            double[] fDomainValues = Functions.ExecuteFunction(RealDomain, Function);
            return Mean(fDomainValues);
        }

        /// <summary>
        /// Calculates the standard deviation of a given array of values.
        /// </summary>
        public static double StandardDeviation(double[] Values)
        {
            double Average = Mean(Values);
            // The sample divisor n - 1 is used, so one value gives 1/0, which is infinity.
            double FirstSection = 1d / (Values.Length - 1);
            double SecondSection = BasicOperations.Sum(Values, delegate(double x)
            {
                double Result = x - Average;
                return Result * Result;
            });

            return Math.Sqrt(FirstSection * SecondSection); 
        }

        /// <summary>
        /// Calculates the standard deviation of the values defined in the given values and the given <see cref="MathFunction" />.
        /// </summary>
        public static double StandardDeviation(double[] DomainValues, MathFunction Function)
        {
            double[] fDomainValues = Functions.ExecuteFunction(DomainValues, Function);
            return StandardDeviation(fDomainValues);
        }

        /// <summary>
        /// Calculates the standard deviation of the values defined in the domain ranging from the given DomainBegin parameter to the given DomainEnd parameter and an interval defined by the given Interval parameter of a given <see cref="MathFunction" />.
        /// </summary>
        public static double StandardDeviation(double DomainBegin, double DomainEnd, double Interval, MathFunction Function)
        {
            // The generated domain values are passed to the function overload.
            double[] RealDomain = Functions.ToDomainIntervalArray(DomainBegin, DomainEnd, Interval);
            return StandardDeviation(RealDomain, Function);
        }

        /// <summary>
        /// Calculates the variance of a given array of values.
        /// </summary>
        public static double Variance(double[] Values)
        {
            double mean = Mean(Values);
            // Sample variance with n - 1. For {1, 3} the mean is 2 and the result is (1 + 1) / 1 =
            // 2.
            double FirstSection = 1d / (Values.Length - 1);
            double SecondSection = BasicOperations.Sum(Values, delegate(double x)
            {
                double Result = x - mean;
                return Result * Result;
            });

            return FirstSection * SecondSection;
        }

        /// <summary>
        /// Calculates the population variance of a given array of values.
        /// </summary>
        public static double PopulationVariance(double[] Values)
        {           
            double mean = Mean(Values);
            double SecondSection = BasicOperations.Sum(Values, delegate(double x)
            {
                double Result = x - mean;
                return Result * Result;
            });

            // Divides by n instead of n - 1, so {1, 3} gives 1.
            return SecondSection / Values.Length;
        }

        /// <summary>
        /// Calculates the correlation of the given DomainValues and RangeValues.
        /// </summary>
        public static double Correlation(double[] DomainValues, double[] RangeValues)
        {
            double DomainMean = Mean(DomainValues);
            double RangeMean = Mean(RangeValues);
            
            double dSD = StandardDeviation(DomainValues);
            double rSD = StandardDeviation(RangeValues);

            // The two-array Sum throws when the lengths differ.
            double Numerator = BasicOperations.Sum(DomainValues, RangeValues, delegate(double x, double y)
            {
                return (x - DomainMean) * (y - RangeMean);
            });

            // (n - 1) * sd * sd with sample deviations gives Pearson's r.
            double Denominator = (DomainValues.Length - 1) * dSD * rSD;

            // Constant input makes both parts zero, and this returns 0 instead of NaN.
            if (Numerator == 0 && Denominator == 0)
                return 0d;

            return Numerator / Denominator;
        }

        /// <summary>
        /// Calculates the correlation of a given array of domain values and the values a given 
        /// <see cref="MathFunction"/> returns for them.
        /// </summary>
        public static double Correlation(double[] DomainValues, MathFunction Function)
        {
            double[] RangeValues = Functions.ExecuteFunction(DomainValues, Function);
            return Correlation(DomainValues, RangeValues);
        }

        /// <summary>
        /// Calculates the correlation of a domain defined by the given arguments and a given <see cref="exMath.Common.MathFunction" />.
        /// </summary>
        public static double Correlation(double DomainBegin, double DomainEnd, double Interval, MathFunction Function)
        {
            double[] RealDomain = Functions.ToDomainIntervalArray(DomainBegin, DomainEnd, Interval);
            return Correlation(RealDomain, Function);
        }

        /// <summary>
        /// Calculates a percentage of a given actual amount from a given maximum amount. 
        /// </summary>
        public static double PercentageFromAmount(double MaxAmount, double ActualAmount)
        {
            // Result is in percent, e.g. MaxAmount 200 and ActualAmount 50 give 25.
            return ActualAmount / (MaxAmount * 0.01);
        }

        /// <summary>
        /// Calculates an amount from a given maximum amount and a given percantage. 
        /// </summary>
        public static double AmountFromPercentage(double MaxAmount, double Percentage)
        {
            // Inverse of PercentageFromAmount, so 200 and 25 give 50.
            return MaxAmount * 0.01 * Percentage;
        }

        /// <summary>
        /// Returns the smallest value from a given array of values.
        /// </summary>
        public static double Min(double[] Values)
        {
            // An empty array returns double.MaxValue.
            double ret = double.MaxValue;

            foreach (double Value in Values)
                if (Value < ret)
                    ret = Value;

            return ret;
        }

        /// <summary>
        /// Returns the highest value from a given array of values.
        /// </summary>
        public static double Max(double[] Values)
        {
            // An empty array returns double.MinValue, the most negative double.
            double ret = double.MinValue;

            foreach (double Value in Values)
                if (Value > ret)
                    ret = Value;

            return ret;
        }
    }
}
