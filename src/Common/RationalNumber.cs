using System;

namespace exMath.Common
{
    /// <summary>
    /// Represents a rational number.
    /// </summary>
    public class RationalNumber
    {
        private int _numerator;
        private int _denominator;

        /// <summary>
        /// Returns the largest supported rational number.
        /// </summary>
        public static RationalNumber MaxValue
        {
            get
            {
                return new RationalNumber(int.MaxValue, 1);
            }
        }

        /// <summary>
        /// Returns the smalles supported rational number.
        /// </summary>
        public static RationalNumber MinValue
        {
            get
            {
                return new RationalNumber(int.MinValue, 1);
            }
        }

        /// <summary>
        /// Gets or sets the numerator of the rational number.
        /// </summary>
        public int Numerator
        {
            get
            {
                return _numerator;
            }
            set
            {
                _numerator = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the denominator of the rational number.
        /// </summary>
        public int Denominator
        {
            get
            {
                return _denominator;
            }
            set
            {
                // Only positive values are accepted, so a negative sign has to be carried by the
                // numerator.
                if (value > 0)
                {
                    _denominator = value;
                }
                else
                {
                    throw new InvalidOperationException("Denominator cannot be 0.");
                }
            }
        }

        /// <summary>
        /// Gets the real value of the rational number.
        /// </summary>
        public double RealValue
        {
            get
            {
                return (double)_numerator / _denominator;
            }
        }

        /// <summary>
        /// Creates a new RationalNumber object.
        /// </summary>
        public RationalNumber()
        {
            // The default is one over one, and the operators below overwrite both parts through
            // the setters.
            _numerator = 1;
            _denominator = 1;
        }

        /// <summary>
        /// Creates a new RationalNumber object.
        /// </summary>
        /// <param name="Numerator">The numerator.</param>
        /// <param name="Denominator">The denominator.</param>
        public RationalNumber(int Numerator, int Denominator)
        {
            // This constructor skips the Denominator setter's check, so a zero or negative
            // denominator is stored as given.
            _numerator = Numerator;
            _denominator = Denominator;
        }

        /// <summary>
        /// Creates a new RationalNumber object.
        /// </summary>
        /// <param name="RealNumber">The real number to convert to a rational number.</param>
        /// <param name="DenominatorBase">The denominator base to use.</param>
        public RationalNumber(double RealNumber, int DenominatorBase)
        {
            // The numerator is RealNumber * DenominatorBase, rounded to the nearest whole number.
            double IntegerPart = Math.Truncate(RealNumber);
            double FractionalPart = RealNumber - IntegerPart;
            _numerator = (int)(IntegerPart * DenominatorBase + Math.Round(FractionalPart * DenominatorBase));
            _denominator = DenominatorBase;
        }

        /// <summary>
        /// Compares two instaces of <see cref="RationalNumber"/> to determine wheter these are different or not.
        /// </summary>
        public static bool operator !=(RationalNumber r1, RationalNumber r2)
        {
            return !(r1==r2);
        }

        /// <summary>
        /// Compares a rational number to a real number. The real number is converted to a rational number in order to compare them. 
        /// </summary>
        public static bool operator !=(RationalNumber r1, double r2)
        {
            return !(r1 == r2);
        }
        
        /// <summary>
        /// Compares two instances of <see cref="RationalNumber" /> to determine wheter these are equal or not.
        /// </summary>
        public static bool operator ==(RationalNumber r1, RationalNumber r2)
        {
            // Cross multiplication compares value without reducing, so 1/2 equals 2/4 (1 * 4 == 2
            // * 2). The int products can overflow for large parts.
            if ((object)r1 == null || (object)r2 == null)
                return (object)r1 == (object)r2;
            if (r1.Numerator * r2.Denominator == r1.Denominator * r2.Numerator)
                return true;
            return false;
        }

        /// <summary>
        /// Compares a rational number to a real number. The real number is converted to a rational number in order to compare them. 
        /// </summary>
        public static bool operator ==(RationalNumber r1, double r2)
        {
            // Exact double equality, so values such as one third seldom match a decimal literal.
            return r1.RealValue == r2;
        }

        /// <summary>
        /// Compares wheter the first instance of a <see cref="RationalNumber" /> is bigger than another instance of <see cref="RationalNumber" />.
        /// </summary>
        public static bool operator >(RationalNumber r1, RationalNumber r2)
        {
            // The ordering operators compare through RealValue, not by cross multiplication as ==
            // does.
            return r1.RealValue > r2.RealValue;
        }


        /// <summary>
        /// Compares wheter the first instance of a <see cref="RationalNumber" /> is smaller than another instance of <see cref="RationalNumber" />.
        /// </summary>
        public static bool operator <(RationalNumber r1, RationalNumber r2)
        {
            return r1.RealValue < r2.RealValue;
        }

        /// <summary>
        /// Compares wheter the first instance of a <see cref="RationalNumber" /> is smaller or equal to another instance of <see cref="RationalNumber" />.
        /// </summary>
        public static bool operator <=(RationalNumber r1, RationalNumber r2)
        {
            return r1.RealValue <= r2.RealValue;
        }

        /// <summary>
        /// Compares wheter the first instance of a <see cref="RationalNumber" /> is bigger or equal to another instance of <see cref="RationalNumber" />.
        /// </summary>
        public static bool operator >=(RationalNumber r1, RationalNumber r2)
        {
            return r1.RealValue >= r2.RealValue;
        }

        
        /// <summary>
        /// Overloads the plus operator to be able to add two instances of <see cref="RationalNumber" />.
        /// </summary>
        public static RationalNumber operator +(RationalNumber r1, RationalNumber r2)
        {
            // This goes through the Denominator setter, so a product of denominators that is zero
            // or negative, including after int overflow, throws.
            RationalNumber ret = new RationalNumber()
            {
                Numerator = (r1.Numerator * r2.Denominator) + (r1.Denominator * r2.Numerator),
                Denominator = r1.Denominator * r2.Denominator
            };
            return ret;
        }

        /// <summary>
        /// Overloads the minus operator to be able to substract two instances of <see cref="RationalNumber" />.
        /// </summary>
        public static RationalNumber operator -(RationalNumber r1, RationalNumber r2)
        {
            RationalNumber ret = new RationalNumber()
            {
                Numerator = (r1.Numerator * r2.Denominator) - (r1.Denominator * r2.Numerator),
                Denominator = r1.Denominator * r2.Denominator
            };
            return ret;
        }

        /// <summary>
        /// Overloads the multiply operator to be able to multiply two instances of <see cref="RationalNumber" />.
        /// </summary>
        public static RationalNumber operator *(RationalNumber r1, RationalNumber r2)
        {
            RationalNumber ret = new RationalNumber()
            {
                Numerator = (r1.Numerator * r2.Numerator),
                Denominator = r1.Denominator * r2.Denominator
            };
            return ret;
        }

        /// <summary>
        /// Overloads the multiply operator to be able to multiply an instance of <see cref="RationalNumber" /> with an integer.
        /// </summary>
        public static RationalNumber operator *(RationalNumber r1, int r2)
        {
            RationalNumber ret = new RationalNumber()
            {
                Numerator = r1.Numerator * r2,
                Denominator = r1.Denominator
            };
            return ret;
        }

        /// <summary>
        /// Overloads the divide operator to be able to divide an instance of <see cref="RationalNumber" /> by another instance of a <see cref="RationalNumber" />.
        /// </summary>
        public static RationalNumber operator /(RationalNumber r1, RationalNumber r2)
        {
            // The new denominator is r1.Denominator * r2.Numerator, so dividing by a zero rational
            // throws from the setter; a negative divisor's sign moves to the numerator.
            int Sign = (r2.Numerator < 0) ? -1 : 1;
            RationalNumber ret = new RationalNumber()
            {
                Numerator = r1.Numerator * r2.Denominator * Sign,
                Denominator = r1.Denominator * r2.Numerator * Sign
            };
            return ret;
        }

        /// <summary>
        /// Simplifies the current <see cref="RationalNumber" />.
        /// </summary>
        public RationalNumber Simplify()
        {
            // Returns a new instance and leaves this one unchanged, e.g. 4/6 with a GCD of 2
            // becomes 2/3.
            int GCD = MathUtilities.GreatesCommonDevider(_numerator, _denominator);
            return new RationalNumber(
                this.Numerator / GCD,
                this.Denominator / GCD);
        }

        /// <summary>
        /// Indicates wheter this instance of <see cref="RationalNumber" /> equals another instance of the <see cref="RationalNumber" />.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is RationalNumber)
            {
                // Uses the cross-multiplication ==, so 1/2 and 2/4 are Equals, and GetHashCode
                // agrees.
                return ((RationalNumber)obj) == this;
            }
            return false;
        }

        /// <summary>
        /// Returns the hash code for this instance of <see cref="RationalNumber" />.
        /// </summary>
        public override int GetHashCode()
        {
            // Equal values, such as 1/2 and 2/4, have the same real value and so the same hash.
            return RealValue.GetHashCode();
        }

        /// <summary>
        /// Returns a string representation of this instance of <see cref="RationalNumber" />.
        /// </summary>
        public override string ToString()
        {
            // Prints the decimal value, not "n/d", e.g. 1/4 gives 0.25 under the current culture.
            return this.RealValue.ToString();
        }
    }
}
