using System;

namespace exMath.Sequences
{
    public class FibonacciSequence : INumberSequence
    {
        #region Private variables

        private double[] _fibCache;
        private double _currentvalue;
        private double _currentN;

        #endregion

        #region Public accessors

        public double Current
        {
            get
            {
                return _currentvalue;
            }
        }

        #endregion

        /// <summary>
        /// Creates a new FibonacciSequence.
        /// </summary>
        public FibonacciSequence()
        {
            // Holds the two previous terms, the older in slot 0.
            _fibCache = new double[2];
            _currentN = 0;
            _currentvalue = 0;
        }

        #region Private Methods

        private double fibonacciHelper(double n)
        {
            // Naive double recursion takes exponential time; CalculateItemN lets only whole n of 0
            // or more reach it, as any other n never reaches a base case.
            if (n == 0)
                return 0;
            else if (n == 1)
                return 1;
            else
                return fibonacciHelper(n - 1) + fibonacciHelper(n - 2);
        }

        #endregion

        #region INumberSequence implementation

        /// <summary>
        /// Performs the next step in the fibbonaci sequence.
        /// </summary>
        public void Next()
        {
            // Step 0 seeds Current = 0, but it is not chained to the next check with else, so it
            // also runs the else branch below.
            if (_currentN == 0)
            {
                _currentvalue = 0;
                _fibCache[0] = 0;
            }
            if (_currentN == 1)
            {
                _currentvalue = 1;
                _fibCache[1] = 1;
            }
            else
            {
                // Each later step sums the two cached terms and shifts them along.
                _currentvalue = _fibCache[0] + _fibCache[1];
                _fibCache[0] = _fibCache[1];
                _fibCache[1] = _currentvalue;
            }

            _currentN++;
        }
        
        /// <summary>
        /// Resets the fibonacci sequence.
        /// </summary>
        public void Reset()
        {
            _currentN = 0;
            _currentvalue = 0;
            _fibCache[0] = 0;
            _fibCache[1] = 0;
        }

        /// <summary>
        /// Calculates the Nth item in the fibonaccu sequence.
        /// </summary>
        public double CalculateItemN(double n)
        {
            if (n < 0 || n != Math.Floor(n))
                throw new ArgumentOutOfRangeException("n", "n must be a whole number of 0 or more.");
            return fibonacciHelper(n);
        }

        #endregion
    }
}
