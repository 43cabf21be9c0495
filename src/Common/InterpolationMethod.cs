/*
 * Chooses how StaticDataFunction fills gaps between data points; Step returns the left point's
 * value.
 */
namespace exMath.Common
{
    public enum InterpolationMethod
    {
        Step,
        Lineair,
        Spline
    }
}
