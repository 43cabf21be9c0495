namespace exMath.Common
{
    public class MathUtilities
    {
        public static int LowestCommonDenominator(int x, int y)
        {
            int ret;
            // Steps through the multiples of the larger value, stopping at the first that both
            // divide, so 3 and 5 give 15 and 4 and 2 give 4.
            int larger = (x > y) ? x : y;
            for (ret = larger; ; ret += larger)
            {
                if (ret % x == 0 && ret % y == 0)
                {
                    break;
                }
            }
            return ret;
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
