/*
 * Turns a polar function r = f(angle) into Cartesian points. Execute passes the angle to a
 * ParametricEquation whose two parts compute f(angle)·cos(angle) and f(angle)·sin(angle).
 */
using System;
using exMath.Common;

namespace exMath.Calculus
{
    public class PolarFunction
    {
        private MathFunction _f;
        private ParametricEquation _p;

        public PolarFunction(MathFunction f)
        {
            _f = f;

            // Each Execute evaluates _f twice, once for x and once for y, because the two parts do
            // not share a result.
            _p = new ParametricEquation(
                new MathFunction(_polarx),
                new MathFunction(_polary));
        }

        public MathFunction Function
        {
            get
            {
                return _f;
            }
        }

        private double _polarx(double angle)
        {
            return _f(angle) * Math.Cos(angle);
        }

        private double _polary(double angle)
        {
            return _f(angle) * Math.Sin(angle);
        }

        public Point2D Execute(double angle)
        {
            return _p.Execute(angle);
        }
    }
}
