/*
 * Describes a number sequence stepped by Next, restarted by Reset, and evaluated at any position
 * by CalculateItemN.
 */
namespace exMath.Sequences
{
    public interface INumberSequence
    {
        double Current { get; }
        void Next();
        void Reset();
        double CalculateItemN(double n);
    }
}
