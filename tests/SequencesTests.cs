/*
 * Checks that the number sequences step forward, reset to zero and compute their n-th item
 * directly.
 */
using System;
using exMath.Sequences;
using Xunit;

namespace exMath.Tests
{
    /// <summary>
    /// Tests of the number sequences.
    /// </summary>
    public class SequencesTests
    {
        /// <summary>
        /// Calls Next before each read, so the first recorded value is the one after a single step,
        /// not the starting Current.
        /// </summary>
        private static double[] Steps(INumberSequence Sequence, int Count)
        {
            double[] ret = new double[Count];
            for (int i = 0; i < Count; i++)
            {
                Sequence.Next();
                ret[i] = Sequence.Current;
            }
            return ret;
        }

        [Fact]
        public void FibonacciSequenceStepsResetsAndCalculates()
        {
            FibonacciSequence Fibonacci = new FibonacciSequence();
            // The first step gives 0, and then each term is the sum of the previous two.
            Assert.Equal(new double[] { 0, 1, 1, 2, 3, 5 }, Steps(Fibonacci, 6));
            Fibonacci.Reset();
            Assert.Equal(0.0, Fibonacci.Current);
            Assert.Equal(new double[] { 0, 1, 1 }, Steps(Fibonacci, 3));
            // Counting from item 0 = 0, item 10 is 55.
            Assert.Equal(55.0, Fibonacci.CalculateItemN(10));
            Assert.Throws<ArgumentOutOfRangeException>(delegate() { Fibonacci.CalculateItemN(-1); });
            // Both negative and non-integer indexes are out of range.
            Assert.Throws<ArgumentOutOfRangeException>(delegate() { Fibonacci.CalculateItemN(2.5); });
        }

        [Fact]
        public void LineairSequenceStepsResetsAndCalculates()
        {
            LineairSequence Lineair = new LineairSequence();
            Assert.Equal(new double[] { 1, 2, 3 }, Steps(Lineair, 3));
            Lineair.Reset();
            Assert.Equal(0.0, Lineair.Current);
            Assert.Equal(7.0, Lineair.CalculateItemN(7));
        }
    }
}
