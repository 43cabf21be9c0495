namespace exMath.Common
{
    /// <summary>
    /// Represents a point located on the XY Cartesian plane.
    /// </summary>
    public struct Point2D
    {
        /// <summary>
        /// Plain value type, so a copy carries its own coordinates; a default instance is the
        /// origin (0, 0).
        /// </summary>
        private double _x;
        private double _y;

        /// <summary>
        /// Gets or sets the X coordinate.
        /// </summary>
        public double X 
        {
            get
            {
                return _x;
            }
            set
            {
                _x = value;
            }
        }

        /// <summary>
        /// Gets or sets the Y coordinate.
        /// </summary>
        public double Y
        {
            get
            {
                return _y;
            }
            set
            {
                _y = value;
            }
        }
    }
}
