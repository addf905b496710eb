/*
 * Keeps a plain list in step with an ObservableCollection that can be bound. The constructor
 * stores the given list itself as Collection and builds the observable side from its items. Each
 * change made through ObservableCollection is then replayed onto Collection by index. Changes made
 * directly to Collection are not reflected back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace taldario.HotFolder.ViewModels.Wrapper
{
    public class SynchronizedCollection<T>
    {
        public SynchronizedCollection(IList<T> collection)
        {
            Collection = collection;
            ObservableCollection = new ObservableCollection<T>(collection);
            ObservableCollection.CollectionChanged += OnObservableCollectionChanged;
        }

        public IList<T> Collection
        {
            get;
            private set;
        }

        public ObservableCollection<T> ObservableCollection
        {
            get;
            private set;
        }

        private void OnObservableCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // An ObservableCollection raises single-item events, so only the first new
                    // item is inserted. For example, adding ".txt" to [".pdf", ".doc"] reports
                    // index 2, so Collection.Insert(2, ".txt") keeps both lists the same.
                    Collection.Insert(e.NewStartingIndex, (T)e.NewItems[0]);
                    break;

                case NotifyCollectionChangedAction.Remove:
                    Collection.RemoveAt(e.OldStartingIndex);
                    break;

                case NotifyCollectionChangedAction.Move:
                    Collection.RemoveAt(e.OldStartingIndex);
                    // Replays a move by index. Moving from 0 to 2 in [a, b, c] removes a to give
                    // [b, c], then inserts it at 2 to give [b, c, a], the same order as the
                    // observable side.
                    Collection.Insert(e.NewStartingIndex, (T)e.OldItems[0]);
                    break;

                // Reset carries no indexes, so Collection is rebuilt from the observable side,
                // which after Clear leaves it empty.
                case NotifyCollectionChangedAction.Reset:
                    Collection.Clear();
                    foreach (var item in ObservableCollection)
                    {
                        Collection.Add(item);
                    }
                    break;

                default:
                    // Replace, the one action without a case here, throws NotImplementedException,
                    // so setting an item by index on ObservableCollection fails.
                    throw new NotImplementedException();
            }
        }
    }
}
