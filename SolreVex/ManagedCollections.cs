/*
 * Provides an observable collection that also relays PropertyChanged events from its items, plus a
 * list of mapping models that can be searched by web resource name or by local file path. The
 * collection's own CollectionChanged event drives the subscriptions: added items are wired to a
 * shared handler and removed ones are unwired, so ItemPropertyChanged reports changes on the items
 * the collection holds. BeginUpdate and EndUpdate only raise CollectionUpdate so that listeners
 * can batch their work; they do not suppress CollectionChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Collections.Specialized;

namespace SolreVex
{
    public class ObservableCollectionWithItemNotify<T> : ObservableCollection<T>
        where T : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler ItemPropertyChanged;

        public event CollectionUpdateEventHandler CollectionUpdate;

        /// <summary>
        /// The constructor is protected, so only derived lists such as MappingList are created. It
        /// subscribes to its own CollectionChanged here so that every later insert is seen.
        /// </summary>
        protected ObservableCollectionWithItemNotify()
        {
            CollectionChanged += itemsCollectionChanged;
        }

        public void BeginUpdate()
        {
            onCollectionUpdate(new CollectionUpdateEventHandlerArgs(CollectionUpdateAction.BeginUpdate));
        }

        public void EndUpdate()
        {
            onCollectionUpdate(new CollectionUpdateEventHandlerArgs(CollectionUpdateAction.EndUpdate));
        }

        private void onCollectionUpdate(CollectionUpdateEventHandlerArgs e)
        {
            if (CollectionUpdate != null)
                CollectionUpdate(this, e);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                item.PropertyChanged -= onItemPropertyChanged;
            base.ClearItems();
        }

        private void itemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Replace rewires the swapped item; Move keeps the same items. Reset reports no old
            // items, so ClearItems unwires them before clearing.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null)
                        foreach (INotifyPropertyChanged item in e.OldItems)
                            //Removed items
                            item.PropertyChanged -= onItemPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null)
                        foreach (INotifyPropertyChanged item in e.NewItems)
                            //Added items
                            item.PropertyChanged += onItemPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Replace:
                    foreach (INotifyPropertyChanged item in e.OldItems)
                        item.PropertyChanged -= onItemPropertyChanged;
                    foreach (INotifyPropertyChanged item in e.NewItems)
                        item.PropertyChanged += onItemPropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    // Every NotifyCollectionChangedAction value has its own case, so this is
                    // reached only with an undefined value.
                    throw new ArgumentOutOfRangeException();
                case NotifyCollectionChangedAction.Reset:
                    break;
            }
        }

        private void onItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards the item, not the collection, as sender, so that listeners know which item
            // changed.
            if (ItemPropertyChanged != null)
                ItemPropertyChanged(sender, e);
        }
    }

    public class MappingList : ObservableCollectionWithItemNotify<MappingModel>
    {
        public MappingModel GetMapping(WebResource webResource)
        {
            // Returns the first mapping whose name matches, ignoring case, or null when none does.
            return Items.FirstOrDefault(
                m => string.Equals(m.WebResourceName, webResource.Name, System.StringComparison.InvariantCultureIgnoreCase));
        }

        public MappingModel GetMapping(string fullPath)
        {
            // Mappings without FileInfo are skipped. The path is compared to FullName as given,
            // ignoring case, so a relative path would not match.
            return Items.Where(item => item.FileInfo != null).FirstOrDefault(
                m => string.Equals(m.FileInfo.FullName, fullPath, System.StringComparison.InvariantCultureIgnoreCase));
        }
    }
}
