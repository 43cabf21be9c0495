using exMath.Common;

namespace exMath.Calculus
{
    /// <summary>
    /// Represents a parametric equation.
    /// </summary>
    public class ParametricEquation
    {
        public MathFunction f { get; protected set; }
        public MathFunction g { get; protected set; }

        public ParametricEquation(MathFunction f, MathFunction g)
        {
            this.f = f;
            this.g = g;
        }

        /// <summary>
        /// Executes a given value against all the functions contained by this parametric equation.
        /// </summary>
        /// <param name="t">The value to execute against the functions.</param>
        public Point2D Execute(double t)
        {
            // Evaluates f before g, which matters only if they share state.
            Point2D result = new Point2D()
            {
                X = f(t),
                Y = g(t)
            };

            return result;
        }
    }
}
