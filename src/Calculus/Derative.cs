using System;
using exMath.Common;

namespace exMath.Calculus
{
    /// <summary>
    /// Represents a derative.
    /// </summary>
    public class Derative
    {
        /// <summary>
        /// Gets the function that is associedted with this <see cref="Derative" />.
        /// </summary>
        public MathFunction Function
        {
            get
            {
                return _function;
            }
        }

        /// <summary>
        /// Gets the derative function.
        /// </summary>
        public virtual MathFunction DerativeFunction
        {
            get
            {
                switch(this._methodName)
                {
                    // Cases match the delegate's method name, so only delegates bound directly to
                    // methods named like these get exact derivatives, e.g. Math.Sin.
                    case TrigFunctionNames.SIN:
                        return Math.Cos;
                    case TrigFunctionNames.COS:
                        return delegate(double x)
                        {
                            return -Math.Sin(x);
                        };
                    case TrigFunctionNames.TAN:
                        return delegate(double x)
                        {
                            return BasicOperations.Sec2(x);
                        };
                    case TrigFunctionNames.COT:
                        return delegate(double x)
                        {
                            return -BasicOperations.Csc2(x);
                        };
                    case TrigFunctionNames.SEC:
                        return delegate(double x)
                        {
                            return BasicOperations.Sec(x) * Math.Tan(x);
                        };
                    case TrigFunctionNames.CSC:
                        return delegate(double x)
                        {
                            return -(BasicOperations.Csc(x) * BasicOperations.Cot(x));
                        };
                    default:
                        // Any other name falls back to the central-difference estimate.
                        return _derativeFunction;
                }
            }
        }

        #region Operator overloading

        /// <summary>
        /// Overloads the plus operator in order to add two <see cref="Derative"  /> objects.
        /// </summary>
        public static Derative operator +(Derative d1, Derative d2)
        {
            // The result wraps the combined original functions, so its DerativeFunction
            // differentiates the sum; its method name is the anonymous method's, so it takes the
            // numeric path.
            return new Derative(delegate(double x)
                {
                    return (d1.Function(x) + d2.Function(x));
                });
        }

        /// <summary>
        /// Overloads the multiply operator in order to multiply a <see cref="Derative"  /> instance with a double constant.
        /// </summary>
        public static Derative operator *(Derative d1, double Constant)
        {
            return new Derative(delegate(double x)
                {
                    return d1.Function(x) * Constant;
                });
        }

        /// <summary>
        /// Overloads the minus operation in order to substract two <see cref="Derative"  /> instances.
        /// </summary>
        public static Derative operator -(Derative d1, Derative d2)
        {
            return new Derative(delegate(double x)
                {
                    return d1.Function(x) - d2.Function(x);
                });
        }

        #endregion

        private MathFunction _function;
        private Derative _parentDerative;
        private string _methodName;

        /// <summary>
        /// Creates a new instance of the <see cref="Derative" /> object.
        /// </summary>
        public Derative(Derative ParentDerative)
        {
            _parentDerative = ParentDerative;
            _function = _parentDerative.DerativeFunction;

            // A name taken from an exact case (e.g. Cos for Math.Sin's parent) makes a second
            // derivative also exact.
            _methodName = Function.Method.Name;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="Derative" /> object.
        /// </summary>
        public Derative(MathFunction Function)
        {
            _function = Function;
            _methodName = Function.Method.Name;
        }

        /// <summary>
        /// Default implementation of a derative function. 
        /// </summary>
        protected virtual double _derativeFunction(double x)
        {
            // The step scales with the larger of |x| and 1, so it does not vanish near 0. The
            // float cast rounds the step.
            double H = (float)(Math.Sqrt(2.2e-16) * Math.Max(Math.Abs(x), 1));
            double t1 = _function(x + H);
            double t2 = _function(x - H);

            double Numerator = t1 - t2;

            // Divides by the full span 2H of a symmetric central difference.
            double Denominator = H * 2;

            return Numerator / Denominator;
        }

        #region Static Factory

        /// <summary>
        /// Performs a factory patern to return a <see cref="Derative" /> object.
        /// </summary>
        public static Derative GetDerative(MathFunction Function)
        {
            return new Derative(Function);
        }
        #endregion
    }

    public class PolarDerative : Derative
    {
        public PolarDerative(MathFunction PolarFunction)
            :base(PolarFunction)
        {

        }

        public PolarDerative(PolarFunction PolarFunction)
            : base(PolarFunction.Function)
        {

        }

        /// <summary>
        /// dy/dx for r = f(t), with f'(t) taken from the <see cref="Derative" /> of f.
        /// </summary>
        protected override double _derativeFunction(double x)
        {
            double CosT = Math.Cos(x);
            double SinT = Math.Sin(x);

            double F = Function(x);
            double DF = new Derative(Function).DerativeFunction(x);

            double Numerator = (DF * SinT) + (F * CosT);

            double Denominator = (DF * CosT) - (F * SinT);

            return Numerator / Denominator;
        }

        /// <summary>
        /// Always the closed form here, ignoring the method-name switch in the base.
        /// </summary>
        public override MathFunction DerativeFunction
        {
            get
            {
                return _derativeFunction;
            }
        }

        public PolarDerative GetPolarDerative(MathFunction PolarFunction)
        {
            return new PolarDerative(PolarFunction);
        }

        public PolarDerative GetPolarDerative(PolarFunction PolarFunction)
        {
            return new PolarDerative(PolarFunction.Function);
        }
    }
}
