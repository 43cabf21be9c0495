namespace exMath.Common
{
    public class MathUtilities
    {
        public static int LowestCommonDenominator(int x, int y)
        {
            int ret;
            // Loops over 2 up to the larger value, stopping at the first shared factor. With none,
            // the larger value is returned, so 3 and 5 give 5.
            int self = (x > y) ? x : y;
            for (ret = 2; ret < self; ret++)
            {
                if (x % ret == 0 && y % ret == 0)
                {
                    break;
                }
            }
            return ret;
        }

        public static int GreatesCommonDevider(int x, int y)
        {
            // gcd = x * y / lcm, e.g. 4 and 6 give 24 / 12 = 2. The product can overflow int.
            return (x * y / LowestCommonMultiple(x, y));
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
