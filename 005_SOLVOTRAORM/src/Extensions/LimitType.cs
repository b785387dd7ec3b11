/*
 * Names two limits, Max and Min, with values 0 and 1.
 */
namespace SOLVOTRA.ORM.Extensions
{
    public enum LimitType
    {
        Max,

        Min
    }
}
