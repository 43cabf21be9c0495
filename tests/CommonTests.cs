/*
 * Checks the shared operations, domain helpers, the static function cache, rational number
 * arithmetic and comparisons, and interpolation of sampled data. Some tests clear or switch the
 * cache and count calls through a static counter, so they depend on the runs not overlapping.
 */
using System;
using exMath.Common;
using Xunit;

namespace exMath.Tests
{
    /// <summary>
    /// Tests of operations, functions, caching, rational numbers and interpolation.
    /// </summary>
    public class CommonTests
    {
        private static MathFunction Square = delegate(double x) { return x * x; };

        /// <summary>
        /// Incremented by Counted, so a test can tell a real call from a cached result. Each test
        /// that reads it resets it first.
        /// </summary>
        private static int Calls;

        private static double Counted(double x)
        {
            Calls++;
            return x + 1;
        }

        /// <summary>
        /// Compares the two parts separately, so an unreduced result such as 2/4 does not match
        /// 1/2.
        /// </summary>
        private static void AssertRational(int Numerator, int Denominator, RationalNumber Value)
        {
            Assert.Equal(Numerator, Value.Numerator);
            Assert.Equal(Denominator, Value.Denominator);
        }

        [Fact]
        public void SumAddsValuesOrFunctionResults()
        {
            Assert.Equal(6.0, BasicOperations.Sum(new double[] { 1, 2, 3 }));
            Assert.Equal(14.0, BasicOperations.Sum(new double[] { 1, 2, 3 }, Square));
            Assert.Equal(11.0, BasicOperations.Sum(new double[] { 1, 2 }, new double[] { 3, 4 }, delegate(double x, double y) { return x * y; }));
            // The domain 0, 0.25, 0.5, 0.75, 1 includes both ends and sums to 2.5.
            Assert.Equal(2.5, BasicOperations.Sum(0, 1, 0.25, delegate(double x) { return x; }));
        }

        [Fact]
        public void BasicOperationsGiveTheirValues()
        {
            Assert.Equal(120.0, BasicOperations.Faculty(5));
            // A non-integer input steps down by one until it falls below 1, so the result is 2.5 *
            // 1.5 = 3.75. Zero gives 1.
            Assert.Equal(3.75, BasicOperations.Faculty(2.5));
            Assert.Equal(1.0, BasicOperations.Faculty(0));
            Assert.Equal(-2.0, BasicOperations.FlipSign(2));
            Assert.Equal(9.0, BasicOperations.Square(3));

            double Quarter = Math.PI / 4;
            Assert.Equal(Math.Sqrt(2), BasicOperations.Csc(Quarter), 12);
            Assert.Equal(Math.Sqrt(2), BasicOperations.Sec(Quarter), 12);
            Assert.Equal(1.0, BasicOperations.Cot(Quarter), 12);
            // sec squared and csc squared at pi/4 are both 1 / (1/2) = 2.
            Assert.Equal(2.0, BasicOperations.Sec2(Quarter), 12);
            Assert.Equal(2.0, BasicOperations.Csc2(Quarter), 12);
        }

        [Fact]
        public void ExecuteFunctionRunsOverDomains()
        {
            // The range 0..1 with step 0.5 gives the inputs 0, 0.5 and 1, so both ends are
            // evaluated.
            Assert.Equal(new double[] { 0, 0.25, 1 }, Functions.ExecuteFunction(0, 1, 0.5, Square));
            Assert.Equal(new double[] { 4, 9 }, Functions.ExecuteFunction(new double[] { 2, 3 }, Square));
            Assert.Equal(new double[] { 3, 8 }, Functions.ExecuteFunction(new double[] { 1, 2 }, new double[] { 3, 4 }, delegate(double x, double y) { return x * y; }));
            // Arrays of unequal length must raise an exception rather than pair up part of the
            // values.
            Assert.Throws<Exception>(delegate() { Functions.ExecuteFunction(new double[] { 1 }, new double[] { 1, 2 }, delegate(double x, double y) { return x; }); });
        }

        [Fact]
        public void ToDomainIntervalArrayStepsFromBeginToEnd()
        {
            Assert.Equal(new double[] { 0, 0.25, 0.5, 0.75, 1 }, Functions.ToDomainIntervalArray(0, 1, 0.25));
            double[] Tenths = Functions.ToDomainIntervalArray(1, 2, 0.1);
            Assert.Equal(11, Tenths.Length);
            Assert.Equal(2.0, Tenths[10], 12);
            // Steps of 0.1 are not exact in binary floating point, so this checks that the end
            // point 0.3 is still the fourth and last entry.
            double[] ToPointThree = Functions.ToDomainIntervalArray(0, 0.3, 0.1);
            Assert.Equal(4, ToPointThree.Length);
            Assert.Equal(0.3, ToPointThree[3], 12);
        }

        [Fact]
        public void StaticFunctionResultsComeFromTheCache()
        {
            double[] Values = new double[] { 1, 2 };
            // Starts from an empty cache so that the first pass must really call Counted.
            GFC.Clear();
            Calls = 0;
            Assert.Equal(new double[] { 2, 3 }, Functions.ExecuteFunction(Values, Counted));
            Assert.Equal(new double[] { 2, 3 }, Functions.ExecuteFunction(Values, Counted));
            // The second pass with the same function and values is served entirely from the cache,
            // so the count stays at 2.
            Assert.Equal(2, Calls);

            GFC.Clear();
            Functions.ExecuteFunction(Values, Counted);
            Assert.Equal(4, Calls);

            // With caching off, each value calls Counted again, raising the count from 4 to 6.
            GFC.PerformCaching = false;
            try
            {
                Functions.ExecuteFunction(Values, Counted);
                Assert.Equal(6, Calls);
            }
            finally
            {
                // Restores caching even if an assertion fails, so later tests see the cache
                // switched on.
                GFC.PerformCaching = true;
            }
        }

        [Fact]
        public void MathUtilitiesFindCommonFactorsAndMultiples()
        {
            // For 4 and 6, the highest common factor is 2 and the lowest common multiple is 24 / 2
            // = 12.
            Assert.Equal(12, MathUtilities.LowestCommonMultiple(4, 6));
            Assert.Equal(2, MathUtilities.GreatesCommonDevider(4, 6));
            Assert.Equal(12, MathUtilities.LowestCommonDenominator(4, 6));
        }

        [Fact]
        public void RationalNumberArithmetic()
        {
            RationalNumber Half = new RationalNumber(1, 2);
            RationalNumber Third = new RationalNumber(1, 3);

            // 3/6 + 2/6 = 5/6 and 3/6 - 2/6 = 1/6, so the results are already in lowest terms.
            AssertRational(5, 6, Half + Third);
            AssertRational(1, 6, Half - Third);
            AssertRational(1, 6, Half * Third);
            AssertRational(2, 3, Third * 2);
            // Dividing multiplies crosswise: (1*3) / (2*1) = 3/2.
            AssertRational(3, 2, Half / Third);
            // The quotient is expected as -2/2, not reduced, with the sign on the numerator.
            AssertRational(-2, 2, Half / new RationalNumber(-1, 2));
            AssertRational(2, 3, new RationalNumber(4, 6).Simplify());
            // Simplifying zero gives the denominator 1.
            AssertRational(0, 1, new RationalNumber(0, 5).Simplify());
            AssertRational(1, 2, new RationalNumber(100000, 200000).Simplify());
        }

        [Fact]
        public void RationalNumberComparisons()
        {
            RationalNumber Half = new RationalNumber(1, 2);
            RationalNumber Third = new RationalNumber(1, 3);

            Assert.True(Half == new RationalNumber(2, 4));
            Assert.True(Half != Third);
            Assert.True(Half.Equals(new RationalNumber(2, 4)));
            // A HashSet can only find 2/4 when it was given 1/2 if equal values also give equal
            // hash codes.
            Assert.Contains(new RationalNumber(2, 4), new System.Collections.Generic.HashSet<RationalNumber>() { Half });
            Assert.False(Half == null);
            Assert.True(Third < Half);
            Assert.True(Half > Third);
            Assert.True(Third <= new RationalNumber(2, 6));
            Assert.True(Half >= Third);
            Assert.False(Half <= Third);
            // A rational number is compared with a double through its real value.
            Assert.True(Half == 0.5);
            Assert.True(Half != 0.25);
        }

        [Fact]
        public void RationalNumberRealValueAndConversion()
        {
            RationalNumber Quarter = new RationalNumber(1, 4);
            Assert.Equal(0.25, Quarter.RealValue);
            Assert.Equal((0.25).ToString(), Quarter.ToString());
            // A zero denominator is rejected when it is set, not later when the value is used.
            Assert.Throws<InvalidOperationException>(delegate() { Quarter.Denominator = 0; });

            // A double with a denominator gives the numerator value times denominator, for example
            // 0.75 * 100 = 75. The sign carries over, and the result is not reduced.
            AssertRational(75, 100, new RationalNumber(0.75, 100));
            AssertRational(25, 10, new RationalNumber(2.5, 10));
            AssertRational(-25, 10, new RationalNumber(-2.5, 10));
            // The product (1/3) * 3 must come out as exactly 1 in the numerator.
            AssertRational(1, 3, new RationalNumber(1.0 / 3, 3));
            // MaxValue has the real value int.MaxValue.
            Assert.Equal((double)int.MaxValue, RationalNumber.MaxValue.RealValue);
            Assert.True(RationalNumber.MinValue < RationalNumber.MaxValue);
        }

        [Fact]
        public void StaticDataFunctionInterpolatesBetweenPoints()
        {
            StaticDataFunction Data = new StaticDataFunction(new double[] { 0, 1, 3 }, new double[] { 0, 1, 0 });
            MathFunction F = Data.GeneratedFunction;
            // The data points are (0, 0), (1, 1) and (3, 0). By default interpolation is a
            // straight line, which gives 0.5 halfway between 0 and 1 and also halfway between 1
            // and 3.
            Assert.Equal(0.5, F(0.5));
            Assert.Equal(0.5, F(2));
            Assert.Equal(1.0, F(1));
            // Outside the data range the function gives 0 on both sides.
            Assert.Equal(0.0, F(-1));
            Assert.Equal(0.0, F(4));

            Data.InterpolationStyle = InterpolationMethod.Step;
            // Step interpolation keeps the value of the point to the left, which is 0 at x = 0.5.
            Assert.Equal(0.0, F(0.5));

            Data.InterpolationStyle = InterpolationMethod.Spline;
            // These values match a natural cubic spline, with zero second derivative at both ends.
            // The middle second derivative is -1.5, and that gives 0.59375 at 0.5 and 0.875 at 2.
            Assert.Equal(0.59375, F(0.5), 12);
            Assert.Equal(0.875, F(2), 12);
        }

        [Fact]
        public void StaticDataFunctionNeedsEqualLengths()
        {
            // Two x values with one y value must be rejected when the object is built.
            Assert.Throws<Exception>(delegate() { new StaticDataFunction(new double[] { 0, 1 }, new double[] { 0 }); });
        }
    }
}
