using System;

namespace exMath.Common
{
    /// <summary>
    /// A StaticDataFunction represents a statically defined function
    /// using only a supplied set of input- and output values.
    /// A default linear interpolation between the values is defined;
    /// outside the domain the function returns zero.
    /// </summary>
    public class StaticDataFunction
    {
        private double[] _domain;
        public InterpolationMethod InterpolationStyle { get; set; }
        private double[] _range;
        /// <summary>
        /// Initializes a new instance of the StaticDataFunction class.
        /// </summary>
        /// <param name="DomainValues">A list of input values for the function.</param>
        /// <param name="RangeValues">A list of results for the input values.</param>
        public StaticDataFunction(double[] DomainValues, double[] RangeValues)
        {
            // Mismatched lengths are rejected here, but an empty domain is not; the function then
            // fails on first call when it reads element zero.
            if (DomainValues.Length != RangeValues.Length)
                throw new Exception("Domain- and Range values must be of equal length.");
            // The arrays are stored by reference, so later changes by the caller alter the
            // function.
            _domain = DomainValues;
            _range = RangeValues;
            InterpolationStyle = InterpolationMethod.Lineair;
        }
        /// <summary>
        /// Uses a binary search to find the index for domain value X.
        /// </summary>
        /// <param name="x">Searched input value.</param>
        /// <returns>Integer index to the matching input value, or to a neighbouring input value when X is not present.</returns>
        private int FindDomainValue(double x)
        {
            int l;
            int r;
            int k;
            l = 0;
            r = _domain.Length - 1;
            k = 0;
            // Assumes the domain is sorted ascending. When x is absent, k ends on a neighbour that
            // may lie on either side of x.
            while (!(l > r))
            {
                k = (l + r) / 2;
                if (_domain[k].CompareTo(x) < 0)
                    l = k + 1;
                else
                {
                    if (_domain[k].CompareTo(x) > 0)
                        r = k - 1;
                    else
                        return k;
                }
            }
            return k;
        }

        private double InterpolateSpline(double x)
        {
            int arrayLength = _domain.Length;
            if (arrayLength > 1)
            {
                // Holds the second derivatives at each point; entries 0 and n-1 stay zero, giving
                // a natural spline.
                double[] secondDerivatives = new double[arrayLength];
                double[] H = new double[arrayLength];
                int i;
                for (i = 1; i <= arrayLength - 1; ++i)
                    H[i] = _domain[i] - _domain[i - 1];
                double[] sub;
                double[] diag;
                double[] sup;
                if (arrayLength > 2)
                {
                    sub = new double[arrayLength - 1];
                    diag = new double[arrayLength - 1];
                    sup = new double[arrayLength - 1];
                    // Row i pairs intervals H[i] and H[i+1]; for domain {0,1,3} and range {0,1,0},
                    // diag[1] = 1, sub[1] = 1/6, sup[1] = 1/3, secondDerivatives[1] = -1.5.
                    for (i = 1; i <= arrayLength - 2; ++i)
                    {
                        diag[i] = (H[i] + H[i + 1]) / 3.0d;
                        sup[i] = H[i + 1] / 6.0d;
                        sub[i] = H[i] / 6.0d;
                        secondDerivatives[i] = (_range[i + 1] - _range[i]) / H[i + 1] - (_range[i] - _range[i - 1]) / H[i];
                    }
                    // Only interior points 1..n-2 are solved; with two points the spline reduces
                    // to a straight line.
                    SolveTridiag(sub, diag, sup, ref secondDerivatives, arrayLength - 2);
                }

                int hi = 0;
                double xx = double.NegativeInfinity;
                // Finds the largest domain value strictly below x; hi is the right end of that
                // interval. The caller passes x strictly inside the domain, so hi is at least 1.
                for (i = 0; i < _domain.Length; ++i)
                {
                    if (_domain[i] < x && _domain[i] > xx)
                    {
                        xx = _domain[i];
                        hi = i + 1;
                    }
                }
                double uRight;
                double uLeft;
                uLeft = x - xx;
                uRight = H[hi] - uLeft;
                // Cubic on the interval built from the end values and their second derivatives,
                // divided by the interval width.
                return (((-secondDerivatives[hi - 1] / 6.0d) * (uRight + H[hi]) * uLeft + _range[hi - 1]) * uRight + ((-secondDerivatives[hi] / 6.0d) * (uLeft + H[hi]) * uRight + _range[hi]) * uLeft) / H[hi];
            }
            else
                return 0;
        }
        /// <summary>
        /// Thomas algorithm on indices 1..n, with no pivoting; it overwrites sub, diag and b, and b
        /// holds the solution.
        /// </summary>
        private void SolveTridiag(double[] sub, double[] diag, double[] sup, ref double[] b, int n)
        {
            int i;
            for (i = 2; i <= n; ++i)
            {
                sub[i] = sub[i] / diag[i - 1];
                diag[i] = diag[i] - sub[i] * sup[i - 1];
                b[i] = b[i] - sub[i] * b[i - 1];
            }
            b[n] = b[n] / diag[n];
            for (i = n - 1; i >= 1; i--)
                b[i] = (b[i] - sup[i] * b[i + 1]) / diag[i];
        }
        /// <summary>
        /// Linear interpolates the value between domain values i and j.
        /// </summary>
        /// <param name="i">First domain index value.</param>
        /// <param name="j">Second domain index value.</param>
        /// <param name="x">Domain value X.</param>
        /// <returns>Linear interpolated value for domain X.</returns>
        private double InterpolateLineair(int i, int j, double x)
        {
            double a;
            double b;
            double c;
            a = _domain[j] - _domain[i];
            b = _range[j] - _range[i];
            // Abs is only correct because the caller ensures x is not below domain[i].
            c = Math.Abs(x - _domain[i]);
            return _range[i] + (b / a) * c;
        }
        /// <summary>
        /// Chooses a way of interpolation between domain indexes i and j and calculates
        /// the interpolated value for that domain X.
        /// </summary>
        /// <returns>Interpolated value for domain X.</returns>
        private double GetInterpolatedValue(int i, int j, double x)
        {
            switch (InterpolationStyle)
            {
                case InterpolationMethod.Step:
                    // Step holds the left point's value up to the next point.
                    return _range[i];
                case InterpolationMethod.Lineair:
                    return InterpolateLineair(i, j, x);
                case InterpolationMethod.Spline:
                    // The spline recomputes all coefficients on every call, so each evaluation
                    // costs time linear in the number of points.
                    return InterpolateSpline(x);
            }

            return double.NaN;
        }
        /// <summary>
        /// Defines the function's output value for given domain value X.
        /// </summary>
        /// <param name="x">The domain X value for the static function.</param>
        /// <returns>Return value for Y during static function f(x) = y</returns>
        private double Function(double x)
        {
            if (x >= _domain[0] && x <= _domain[_domain.Length - 1])
            {
                int i = FindDomainValue(x);
                // Exact matches return the stored value for every interpolation style.
                if (_domain[i] == x)
                {
                    return _range[i];
                }
                else
                {
                    // Picks the interval that contains x, since the search may stop on either side
                    // of it.
                    if (_domain[i] > x)
                        return GetInterpolatedValue(i - 1, i, x);
                    else
                        return GetInterpolatedValue(i, i + 1, x);
                }
            }
            else
            {
                // Outside the first and last domain values the result is zero, not extrapolated.
                return 0.0d;
            }

        }
        /// <summary>
        /// Generates a new function with static definition that returns the
        /// (interpolated) value for the given input value.
        /// </summary>
        public MathFunction GeneratedFunction
        {
            get
            {
                return new MathFunction(Function);
            }
        }
    }
}
