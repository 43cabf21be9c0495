/*
 * Checks derivatives, integrals, limits and curve points against values worked out by hand. Exact
 * answers are compared to 12 digits, and numeric approximations are checked within a stated band.
 * Parallel test runs are disabled for the whole assembly.
 */
using System;
using exMath.Calculus;
using exMath.Common;
using Xunit;

// GFC's cache is one static Hashtable shared by every call.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace exMath.Tests
{
    /// <summary>
    /// Tests of derivatives, integration, limits and curves.
    /// </summary>
    public class CalculusTests
    {
        /// <summary>
        /// Shared by the derivative, integration and limit tests; its exact derivative is 2x and
        /// its integral over 0..1 is 1/3.
        /// </summary>
        private static MathFunction Square = delegate(double x) { return x * x; };

        [Fact]
        public void DerativeIsExactForTrigFunctionNames()
        {
            double Quarter = Math.PI / 4;
            // Each expected value is the textbook derivative at the given point, checked to 12
            // digits: cos 0 = 1, -sin(pi/2) = -1, sec squared (pi/4) = 2, -csc squared (pi/4) =
            // -2, sec tan (pi/4) = sqrt 2 and -csc cot (pi/4) = -sqrt 2.
            Assert.Equal(1.0, new Derative(Math.Sin).DerativeFunction(0), 12);
            Assert.Equal(-1.0, new Derative(Math.Cos).DerativeFunction(Math.PI / 2), 12);
            Assert.Equal(2.0, new Derative(Math.Tan).DerativeFunction(Quarter), 12);
            Assert.Equal(-2.0, new Derative(BasicOperations.Cot).DerativeFunction(Quarter), 12);
            Assert.Equal(Math.Sqrt(2), new Derative(BasicOperations.Sec).DerativeFunction(Quarter), 12);
            Assert.Equal(-Math.Sqrt(2), new Derative(BasicOperations.Csc).DerativeFunction(Quarter), 12);
        }

        [Fact]
        public void DerativeOfOtherFunctionsIsTheCentralDifference()
        {
            // These functions have no named rule, so the results only need to land within 1e-6 of
            // 2x = 6 and e^0 = 1.
            Assert.InRange(Derative.GetDerative(Square).DerativeFunction(3), 6 - 1e-6, 6 + 1e-6);
            Assert.InRange(new Derative(Math.Exp).DerativeFunction(0), 1 - 1e-6, 1 + 1e-6);
            // A point almost at zero should still give a slope near 1.
            Assert.InRange(new Derative(Math.Exp).DerativeFunction(1e-10), 1 - 1e-6, 1 + 1e-6);
        }

        [Fact]
        public void SecondDerativeDifferentiatesTheParent()
        {
            Derative Second = new Derative(new Derative(Math.Sin));
            // The expected value is the exact -sin(pi/2) = -1 to 12 digits, so differentiating a
            // Derative must keep that precision at the second level.
            Assert.Equal(-1.0, Second.DerativeFunction(Math.PI / 2), 12);
        }

        [Fact]
        public void DerativeOperatorsCombineTheFunctions()
        {
            Derative Sin = new Derative(Math.Sin);
            Derative Cos = new Derative(Math.Cos);
            // At pi/2, cos - sin = -1 and cos + sin = 1, so each operator must act on the two
            // derivatives.
            Assert.InRange((Sin + Cos).DerativeFunction(Math.PI / 2), -1 - 1e-6, -1 + 1e-6);
            Assert.InRange((Sin - Cos).DerativeFunction(Math.PI / 2), 1 - 1e-6, 1 + 1e-6);
            // Scaling by 3 gives 3 cos(pi) = -3.
            Assert.InRange((Sin * 3).DerativeFunction(Math.PI), -3 - 1e-6, -3 + 1e-6);
        }

        [Fact]
        public void PolarDerativeIsTheSlopeOfTheCurve()
        {
            PolarDerative Circle = new PolarDerative(new PolarFunction(delegate(double t) { return 2; }));
            PolarDerative Spiral = new PolarDerative(new PolarFunction(delegate(double t) { return t; }));
            // With r constant at 2 the slope dy/dx reduces to -cot(theta), and -cot(1) is about
            // -0.6421.
            Assert.InRange(Circle.DerativeFunction(1), -0.6420926159 - 1e-6, -0.6420926159 + 1e-6);
            // For r = theta at pi/2, dy/dx = (r' sin + r cos) / (r' cos - r sin) = 1 / (-pi/2) =
            // -2/pi.
            Assert.InRange(Spiral.DerativeFunction(Math.PI / 2), -2 / Math.PI - 1e-6, -2 / Math.PI + 1e-6);
        }

        [Fact]
        public void IntegrationOfSquareFromZeroToOneIsAThird()
        {
            // Both methods are allowed an error of 0.002 around the exact 1/3 at a step of 0.001.
            Assert.InRange(Integration.BasicIntegration(0, 1, 0.001, Square), 1.0 / 3 - 0.002, 1.0 / 3 + 0.002);
            Assert.InRange(Integration.RiemannIntegration(0, 1, 0.001, Square), 1.0 / 3 - 0.002, 1.0 / 3 + 0.002);
        }

        [Fact]
        public void LimitStoresTheValueAtAAndSamplesToX()
        {
            // Square(1) = 1 is stored as the limit value L, which the next checks rely on.
            Limit Lim = Limit.CreateLimit(Square, 2, 1);

            Assert.True(Limit.CompliesToLimit(Square, Lim));
            // x + 1 gives 2 at 1, not the stored 1, so it does not comply.
            Assert.False(Limit.CompliesToLimit(delegate(double x) { return x + 1; }, Lim));
            // These are the Square values at 1, 1.5 and 2, which are samples from 1 to 2 in steps
            // of 0.5.
            Assert.Equal(new double[] { 1, 2.25, 4 }, Lim.EnforcedExecute(0.5));

            Assert.True(Lim == 1.0);
            Assert.True(Lim != 2.0);
            Assert.True(Lim == Limit.CreateLimit(Square, 2, 1));
            // L is 1 for both limits, so equality between Limit objects must depend on more than
            // L.
            Assert.True(Lim != Limit.CreateLimit(Square, 3, 1));
            Assert.True(Lim.Equals(Limit.CreateLimit(Square, 2, 1)));
            // Comparing to a double with == uses L, but Equals with a boxed double is expected to
            // be false.
            Assert.False(Lim.Equals(1.0));
            Assert.False(Lim == null);

            MathFunction SinXOverX = delegate(double x) { return Math.Sin(x) / x; };
            // sin(0)/0 is NaN in double arithmetic, yet L is expected to be 1 to 9 digits.
            Assert.Equal(1.0, Limit.CreateLimit(SinXOverX, 1, 0).L, 9);
        }

        [Fact]
        public void LimitWithoutFunctionThrows()
        {
            Assert.Throws<Exception>(delegate() { new Limit().EnforcedExecute(0.5); });
        }

        [Fact]
        public void ParametricAndPolarCurvesGivePoints()
        {
            Point2D P = new ParametricEquation(Math.Cos, Math.Sin).Execute(0);
            Assert.Equal(1.0, P.X);
            Assert.Equal(0.0, P.Y);

            PolarFunction Circle = new PolarFunction(delegate(double t) { return 2; });
            P = Circle.Execute(0);
            Assert.Equal(2.0, P.X);
            Assert.Equal(0.0, P.Y);
            P = Circle.Execute(Math.PI / 2);
            // cos(pi/2) is not exactly zero as a double, so this point is compared to 12 digits.
            Assert.Equal(0.0, P.X, 12);
            Assert.Equal(2.0, P.Y, 12);
        }
    }
}
