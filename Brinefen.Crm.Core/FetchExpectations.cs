/*
 * Enumerates result-count expectations: zero, exactly one, one or zero, one or more, any number.
 */
namespace Brinefen.Crm.Core
{
    public enum FetchExpectations
    {
        Zero,
        ExactOne,
        OneOrZero,
        OneOrMore,
        AnyNumber
    }
}
