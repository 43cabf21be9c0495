/*
 * Checks mode, mean, spread, correlation, percentages, extremes and element-wise transformations.
 * Each is tested on arrays, on function values over arrays, and on stepped domains.
 */
using System;
using exMath.Common;
using exMath.Statistics;
using Xunit;

namespace exMath.Tests
{
    /// <summary>
    /// Tests of the statistical methods and transformations.
    /// </summary>
    public class StatisticsTests
    {
        private static MathFunction Line = delegate(double x) { return 2 * x + 1; };

        [Fact]
        public void ModeTakesTheLargestMostFrequentValue()
        {
            Assert.Equal(3.0, BasicStatistics.Mode(new double[] { 3, 1, 3 }));
            // 1 and 2 both occur twice, and the larger value wins.
            Assert.Equal(2.0, BasicStatistics.Mode(new double[] { 2, 1, 1, 2 }));
            // Squaring gives 1, 1, 4, so 1 is the most frequent.
            Assert.Equal(1.0, BasicStatistics.Mode(new double[] { 1, -1, 2 }, delegate(double x) { return x * x; }));
            // The domain points 0 and 0.25 map to 0, while 0.5, 0.75 and 1 map to 1, so 1 occurs
            // three times.
            Assert.Equal(1.0, BasicStatistics.Mode(0, 1, 0.25, delegate(double x) { return x < 0.5 ? 0 : 1; }));
        }

        [Fact]
        public void MeanAndSpread()
        {
            double[] Values = new double[] { 1, 3 };
            Assert.Equal(2.0, BasicStatistics.Mean(Values));
            Assert.Equal(Math.Sqrt(2), BasicStatistics.StandardDeviation(Values), 12);
            // Variance divides by n - 1, giving 2 / 1 = 2, while PopulationVariance divides by n,
            // giving 2 / 2 = 1.
            Assert.Equal(2.0, BasicStatistics.Variance(Values));
            Assert.Equal(1.0, BasicStatistics.PopulationVariance(Values));

            Assert.Equal(5.0, BasicStatistics.Mean(Values, Line));
            // The line gives 1, 1.5, 2, 2.5 and 3 on the domain, with a mean of 2.
            Assert.Equal(2.0, BasicStatistics.Mean(0, 1, 0.25, Line));
            Assert.Equal(2 * Math.Sqrt(2), BasicStatistics.StandardDeviation(Values, Line), 12);
            // The squared deviations 1, 0.25, 0, 0.25 and 1 sum to 2.5, and 2.5 / 4 = 0.625.
            Assert.Equal(Math.Sqrt(0.625), BasicStatistics.StandardDeviation(0, 1, 0.25, Line), 12);
        }

        [Fact]
        public void CorrelationOfLinesAndConstants()
        {
            double[] Domain = new double[] { 1, 2, 3 };
            Assert.Equal(1.0, BasicStatistics.Correlation(Domain, new double[] { 2, 4, 6 }), 12);
            // Constant inputs have no spread, and the result is expected to be 0.
            Assert.Equal(0.0, BasicStatistics.Correlation(new double[] { 1, 1 }, new double[] { 2, 2 }));
            Assert.Equal(1.0, BasicStatistics.Correlation(Domain, Line), 12);
            Assert.Equal(1.0, BasicStatistics.Correlation(0, 1, 0.25, Line), 12);
            // Arrays of unequal length must throw.
            Assert.Throws<Exception>(delegate() { BasicStatistics.Correlation(Domain, new double[] { 1, 2 }); });
        }

        [Fact]
        public void PercentagesAndExtremes()
        {
            // 50 out of 200 is 25 percent, and 25 percent of 200 is 50.
            Assert.Equal(25.0, BasicStatistics.PercentageFromAmount(200, 50));
            Assert.Equal(50.0, BasicStatistics.AmountFromPercentage(200, 25));
            Assert.Equal(-1.0, BasicStatistics.Min(new double[] { 3, -1, 2 }));
            Assert.Equal(3.0, BasicStatistics.Max(new double[] { 3, -1, 2 }));
        }

        [Fact]
        public void TransformationsApplyToEachValue()
        {
            Assert.Equal(new double[] { 4, 9 }, StatisticTransformations.Square(new double[] { 2, 3 }));
            Assert.Equal(new double[] { 2, 3 }, StatisticTransformations.SquareRoot(new double[] { 4, 9 }));
            Assert.Equal(new double[] { 0.5, 0.25 }, StatisticTransformations.Reciprocal(new double[] { 2, 4 }));
        }
    }
}
