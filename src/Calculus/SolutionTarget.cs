/*
 * Names four targets: the highest or lowest value, or the steepest rise or fall.
 */
namespace exMath.Calculus
{
    public enum SolutionTarget
    {
        HighestValue,
        LowestValue,
        HighestRateOfChangeUp,
        HighestRateOfChangeDown,
    }
}
