/*
 * Keeps an ordered, serializable list of ParEdtItem objects on top of CollectionBase and reports
 * changes through ItemChanged. Each clear, insert, remove or replace that goes through the inner
 * List reaches one of the CollectionBase completion hooks, and each hook calls OnItemChanged.
 * AddRange sets the shared suspendEvent flag so those hooks stay quiet while it adds, then raises
 * a single notification. Out-of-range indexes and empty keys give null or change nothing instead
 * of throwing.
 */
using ObMotorWiz.Class;
using System;
using System.Collections;
using System.Linq;

namespace ObMotorWiz.Collection
{
    [Serializable]
    public class ParEdtItemCollection : CollectionBase
    {
        /// <summary>
        /// Raised with empty arguments after each completed change, or once per AddRange call.
        /// </summary>
        internal event EventHandler ItemChanged;
        /// <summary>
        /// While true, OnItemChanged returns without raising; only AddRange sets it.
        /// </summary>
        private bool suspendEvent = false;

        public ParEdtItem this[int index]
        {
            get
            {
                // An out-of-range index gives null rather than an exception; with Count 2, index 2
                // returns null.
                if (index < 0 || index >= Count)
                    return null;

                return (ParEdtItem)List[index];
            }
            set
            {
                // An out-of-range set is ignored without an error.
                if (index < 0 || index >= Count)
                    return;

                List[index] = value;
            }
        }

        public ParEdtItem this[string code]
        {
            get
            {
                if (string.IsNullOrEmpty(code))
                    return null;

                // Returns the first item whose Name equals code, or null when none matches.
                return (from item in List.Cast<ParEdtItem>() where item.Name == code select item).FirstOrDefault();
            }
            set
            {
                if (string.IsNullOrEmpty(code))
                    return;

                // When no item matches, the lookup yields null, IndexOf gives -1 and nothing is
                // replaced; a real replacement goes through List, so OnSetComplete raises
                // ItemChanged.
                int index = IndexOf((from item in List.Cast<ParEdtItem>() where item.Name == code select item).FirstOrDefault());

                if (index >= 0)
                    List[index] = value;
            }
        }

        protected void OnItemChanged()
        {
            if (suspendEvent)
                return;

            if (ItemChanged != null)
                ItemChanged(this, EventArgs.Empty);
        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            OnItemChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            base.OnInsertComplete(index, value);
            OnItemChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            OnItemChanged();
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            base.OnSetComplete(index, oldValue, newValue);
            OnItemChanged();
        }

        public void Add(ParEdtItem item)
        {
            List.Add(item);
        }

        public void AddRange(ParEdtItem[] items)
        {
            if (items == null)
                return;

            // Without this, each Add would raise its own event: three items would give three
            // notifications instead of one.
            suspendEvent = true;

            foreach (ParEdtItem item in items)
                Add(item);

            suspendEvent = false;

            // Raised even for an empty array, as long as it is not null.
            OnItemChanged();
        }

        public bool Contains(ParEdtItem item)
        {
            return List.Contains(item);
        }

        public void CopyTo(ParEdtItem[] array, int arrayIndex)
        {
            // A destination that is too small is skipped silently: with Count 3, length 5 and
            // arrayIndex 3, 3 + 3 = 6 > 5, so nothing is copied.
            if (array == null || arrayIndex < 0 || arrayIndex + Count > array.Length)
                return;

            List.CopyTo(array, arrayIndex);
        }

        public int IndexOf(ParEdtItem item)
        {
            return List.IndexOf(item);
        }

        public void Insert(int index, ParEdtItem item)
        {
            // An index equal to Count is rejected, so Insert cannot append (Add does that), and a
            // null item is refused here though Add accepts it.
            if (index < 0 || index >= Count || item == null)
                return;

            List.Insert(index, item);
        }

        public bool Remove(ParEdtItem item)
        {
            // Only the first occurrence is removed; RemoveAt reaches OnRemoveComplete and so
            // raises ItemChanged.
            int index = List.IndexOf(item);

            if (index >= 0)
            {
                List.RemoveAt(index);
                return true;
            }

            return false;
        }

        public ParEdtItem[] ToArray()
        {
            // Sized to Count, so the bounds check in CopyTo always passes.
            ParEdtItem[] arr = new ParEdtItem[Count];
            CopyTo(arr, 0);
            return arr;
        }
    }
}
