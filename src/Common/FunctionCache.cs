using System;

namespace exMath.Common
{    
    /// <summary>
    /// Represents the cache of one <see cref="MathFunction" />.
    /// </summary>
    public class FunctionCache : System.Collections.Hashtable
    {
        public FunctionCache()
        {
            // Set at creation and refreshed by GFC.SetCacheItem on every store.
            this.TimeStamp = DateTime.Now;
        }

        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Gets or sets the result at a given variable/parameter value.
        /// </summary>
        /// <param name="variable">The variable/parameter.</param>
        public double this[double variable]
        {
            get
            {
                // Keys are boxed doubles, so 1.0 and 1.0000000001 are separate entries. A missing
                // key reads as NaN.
                if (base[variable] != null)
                    return (double)base[variable];

                return double.NaN;
            }
            set
            {
                base[variable] = value;
            }
        }

        /// <summary>
        /// Indicates wheter no result is cached for a given Variable.
        /// </summary>
        public bool ResultExists(double Variable)
        {
            // True when nothing is cached, despite the name, and a stored NaN result also reads as
            // missing.
            return double.IsNaN(this[Variable]);
        }
    }
}
