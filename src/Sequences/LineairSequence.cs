namespace exMath.Sequences
{
    /// <summary>
    /// Describes a Lineair sequence.
    /// </summary>
    public class LineairSequence : INumberSequence
    {
        private double _current;

        /// <summary>
        /// Gets the current value of this sequence.
        /// </summary>
        public double Current
        {
            get
            {
                return _current;
            }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="LineairSequence" />.
        /// </summary>
        public LineairSequence()
        {
            // Starts at 0, and Next adds one, so after n steps Current is n, matching
            // CalculateItemN.
            _current = 0;
        }

        /// <summary>
        /// Performs the next step in the lineair sequence.
        /// </summary>
        public void Next()
        {
            _current++;
        }

        /// <summary>
        /// Resets the lineair sequence.
        /// </summary>
        public void Reset()
        {
            _current = 0;
        }

        /// <summary>
        /// Calculates the Nth item in the lineair sequence.
        /// </summary>
        public double CalculateItemN(double n)
        {
            return n;
        }
    }
}
