/*
 * Wraps a List<T> so that every change made through it raises ListModified, which lets subscribers
 * react to adds, removes and clears. Add reports the new item's index through OnItemAdded. The
 * remove and clear methods report a plain ListModifiedEventArgs through OnListModified. The
 * mutating methods lock syncRoot and raise the event inside that lock. The reading members take no
 * lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace EUClass
{
    /// <summary>
    /// A list that raises ListModified whenever an item is added, removed or reported modified.
    /// Derived lists hook OnItemAdded and OnRangeAdded to follow their items.
    /// </summary>
    [Serializable]
    public class ListWithEvents<T> : IEnumerable<T>
    {
        [Serializable]
        public class ListModifiedEventArgs : EventArgs
        {
        }

        /// <summary>
        /// Add passes items.Count - 1, the slot the new item landed in: adding to a list of two
        /// gives ItemIndex 2.
        /// </summary>
        [Serializable]
        public class ListItemChangedEventArgs : ListModifiedEventArgs
        {
            private readonly int itemIndex;

            public ListItemChangedEventArgs(int itemIndex)
            {
                this.itemIndex = itemIndex;
            }

            public int ItemIndex { get { return itemIndex; } }
        }

        [Serializable]
        public class ListRangeChangedEventArgs : ListModifiedEventArgs
        {
            private readonly int startIndex;
            private readonly int count;

            public ListRangeChangedEventArgs(int startIndex, int count)
            {
                this.startIndex = startIndex;
                this.count = count;
            }

            public int StartIndex { get { return startIndex; } }
            public int Count { get { return count; } }
        }

        private readonly List<T> items = new List<T>();
        /// <summary>
        /// Only writers lock this object. A reader that must not see changes mid-loop can lock
        /// SyncRoot itself to hold writers off.
        /// </summary>
        private readonly object syncRoot = new object();

        /// <summary>
        /// Subscribers are not serialized, so a deserialized list starts with no handlers.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<ListModifiedEventArgs> ListModified;

        public object SyncRoot { get { return syncRoot; } }

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        public bool Contains(T item) { return items.Contains(item); }

        public int IndexOf(T item) { return items.IndexOf(item); }

        public void Add(T item)
        {
            lock (syncRoot)
            {
                items.Add(item);
                // The event fires while the lock is still held, so handlers run before Add returns
                // and before another writer can enter.
                OnItemAdded(new ListItemChangedEventArgs(items.Count - 1));
            }
        }

        public virtual bool Remove(T item)
        {
            lock (syncRoot)
            {
                bool removed = items.Remove(item);
                // A missing item raises nothing. RemoveAt and RemoveRange either throw from
                // List<T> before raising or always raise.
                if (removed) OnListModified(new ListModifiedEventArgs());
                return removed;
            }
        }

        public virtual int RemoveAll(Predicate<T> match)
        {
            lock (syncRoot)
            {
                int count = items.RemoveAll(match);
                // A predicate that matches nothing leaves the list silent.
                if (count != 0) OnListModified(new ListModifiedEventArgs());
                return count;
            }
        }

        public virtual void RemoveAt(int index)
        {
            lock (syncRoot)
            {
                items.RemoveAt(index);
                OnListModified(new ListModifiedEventArgs());
            }
        }

        public virtual void RemoveRange(int index, int count)
        {
            lock (syncRoot)
            {
                items.RemoveRange(index, count);
                OnListModified(new ListModifiedEventArgs());
            }
        }

        public virtual void Clear()
        {
            lock (syncRoot)
            {
                items.Clear();
                // This fires even when the list was already empty.
                OnListModified(new ListModifiedEventArgs());
            }
        }

        /// <summary>
        /// The list's own enumerator is returned, so changing the list during a foreach makes the
        /// next step throw InvalidOperationException.
        /// </summary>
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>
        /// An override that skips the base call stops ListModified for adds.
        /// </summary>
        protected virtual void OnItemAdded(ListItemChangedEventArgs e) { OnListModified(e); }

        protected virtual void OnRangeAdded(ListRangeChangedEventArgs e) { OnListModified(e); }

        protected virtual void OnItemModified(ListItemChangedEventArgs e) { OnListModified(e); }

        protected virtual void OnListModified(ListModifiedEventArgs e)
        {
            if (ListModified != null) ListModified(this, e);
        }
    }
}
