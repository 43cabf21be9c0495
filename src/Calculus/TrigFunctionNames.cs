/*
 * Derative matches a delegate's method name against these names, so Math.Sin gets Cos as its
 * derivative.
 */
namespace exMath.Calculus
{
    class TrigFunctionNames
    {
        public const string SIN="Sin";
        public const string COS = "Cos";
        public const string TAN = "Tan";
        public const string COT = "Cot";
        public const string SEC = "Sec";
        public const string CSC = "Csc";
    }
}
