/*
 * Marks whether a collection update batch is beginning or ending.
 */
namespace SolreVex
{
    public enum CollectionUpdateAction
    {
        BeginUpdate = 0,
        EndUpdate = 1
    }
}
