/*
 * Delegates for real-valued functions of one, two or three variables; StaticDataFunction exposes
 * its data as MathFunction.
 */
namespace exMath.Common
{
    public delegate double MathFunction(double x);
    public delegate double MathFunction2(double x, double y);
    public delegate double MathFunction3(double x, double y, double z);
}
