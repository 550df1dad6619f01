/*
 * Delegate type for handlers notified of a collection update batch.
 */
namespace SolreVex
{
    public delegate void CollectionUpdateEventHandler(object sender, CollectionUpdateEventHandlerArgs e);
}
