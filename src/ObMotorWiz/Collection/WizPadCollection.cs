/*
 * Holds an ordered, serializable list of IWizPad objects on CollectionBase with lookups by index
 * and by Name, and raises no change notifications of its own. Out-of-range indexes and empty names
 * give null or leave the list unchanged, and AddRange just adds each element in turn.
 */
using ObMotorWiz.Interface;
using System;
using System.Collections;
using System.Linq;

namespace ObMotorWiz.Collection
{
    [Serializable]
    class WizPadCollection : CollectionBase
    {
        public IWizPad this[int index]
        {
            get
            {
                // With Count 2, index 2 returns null instead of throwing.
                if (index < 0 || index >= Count)
                    return null;

                return (IWizPad)List[index];
            }
            set
            {
                if (index < 0 || index >= Count)
                    return;

                List[index] = value;
            }
        }

        public IWizPad this[string name]
        {
            get
            {
                if (string.IsNullOrEmpty(name))
                    return null;

                // Returns the first pad whose Name equals name, or null when none matches.
                return (from item in List.Cast<IWizPad>() where item.Name == name select item).FirstOrDefault();
            }
            set
            {
                if (string.IsNullOrEmpty(name))
                    return;

                // With no match, IndexOf of null gives -1 and the list is left unchanged.
                int index = IndexOf((from item in List.Cast<IWizPad>() where item.Name == name select item).FirstOrDefault());

                if (index >= 0)
                    List[index] = value;
            }
        }

        public void Add(IWizPad item)
        {
            List.Add(item);
        }

        public void AddRange(IWizPad[] items)
        {
            if (items == null)
                return;

            foreach (IWizPad item in items)
                Add(item);
        }

        public bool Contains(IWizPad item)
        {
            return List.Contains(item);
        }

        public void CopyTo(IWizPad[] array, int arrayIndex)
        {
            // A destination that cannot hold all Count items starting at arrayIndex is skipped
            // silently.
            if (array == null || arrayIndex < 0 || arrayIndex + Count > array.Length)
                return;

            List.CopyTo(array, arrayIndex);
        }

        public int IndexOf(IWizPad item)
        {
            return List.IndexOf(item);
        }

        public void Insert(int index, IWizPad item)
        {
            // An index equal to Count is rejected, so this cannot append, and a null item is
            // refused although Add accepts it.
            if (index < 0 || index >= Count || item == null)
                return;

            List.Insert(index, item);
        }

        public bool Remove(IWizPad item)
        {
            // Only the first occurrence is removed; the result is false when the pad is absent.
            int index = List.IndexOf(item);

            if (index >= 0)
            {
                List.RemoveAt(index);
                return true;
            }

            return false;
        }

        public IWizPad[] ToArray()
        {
            // Sized to Count so the CopyTo bounds check always passes.
            IWizPad[] arr = new IWizPad[Count];
            CopyTo(arr, 0);
            return arr;
        }
    }
}
