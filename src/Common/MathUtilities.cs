namespace exMath.Common
{
    public class MathUtilities
    {
        public static int LowestCommonDenominator(int x, int y)
        {
            // The lowest common denominator of x and y is their lowest common multiple, so 3 and 5
            // give 15.
            return LowestCommonMultiple(x, y);
        }

        public static int GreatesCommonDevider(int x, int y)
        {
            // Euclid's algorithm, e.g. 4 and 6 step to 6 and 4, 4 and 2, then 2 and 0, giving 2.
            // The result is positive, and a zero argument gives the other one.
            while (y != 0)
            {
                int r = x % y;
                x = y;
                y = r;
            }
            return System.Math.Abs(x);
        }

        public static int LowestCommonMultiple(int x, int y)
        {
            // Counts up from 1 until both divide evenly, so it takes about lcm steps. A zero
            // argument throws DivideByZeroException, and a negative one never terminates.
            int c = 1;
            while(true)
            {
                if (c % x == 0 && c % y == 0)
                    return c;
                c++;
            }
        }
    }
}
