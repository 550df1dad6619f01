/*
 * Event data holding the CollectionUpdateAction, such as BeginUpdate or EndUpdate, raised by
 * ObservableCollectionWithItemNotify.
 */
using System;

namespace SolreVex
{
    public class CollectionUpdateEventHandlerArgs : EventArgs
    {
        public CollectionUpdateAction Action { get; private set; }

        public CollectionUpdateEventHandlerArgs(CollectionUpdateAction action)
        {
            Action = action;
        }
    }
}
