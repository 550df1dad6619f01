/*
 * Selects which records to include by state: all, active only or inactive only.
 */
namespace Brinefen.Crm.Core
{
    public enum FetchItems
    {
        All,
        ActiveOnly,
        InactiveOnly
    }
}
