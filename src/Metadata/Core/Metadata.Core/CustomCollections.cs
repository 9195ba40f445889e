/*
 * A list-backed base collection with virtual add, remove and clear, plus enumeration.
 * FieldCollection adds a name index to it. Subclasses keep their own name maps in step by
 * overriding Add, RemoveAt and Clear, and Remove routes through RemoveAt so those maps stay
 * consistent. String lookups in FieldCollection try the exact-name index first, then fall back to
 * scanning the list with Field.Equals so paths and aliases also match.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace com.zalronex.coreext.metadata.core
{
    [Serializable]
    public abstract class CustomCollection<T> : IEnumerable<T>
    {
        /// <summary>
        /// Holds the items in insertion order and is the only storage the base class enumerates and
        /// indexes.
        /// </summary>
        protected readonly List<T> _itemsList = new List<T>();

        public virtual T this[int index]
        {
            get { return _itemsList[index]; }
        }

        public virtual void Add(T item)
        {
            _itemsList.Add(item);
        }

        public virtual void Clear()
        {
            _itemsList.Clear();
        }

        /// <summary>
        /// Finds the first occurrence using the list's default equality. The Equals(string)
        /// overloads on components do not affect this. Does nothing when the item is absent.
        /// </summary>
        public virtual void Remove(T item)
        {
            var index = _itemsList.IndexOf(item);
            if (index >= 0) RemoveAt(index);
        }

        public virtual void RemoveAt(int index)
        {
            _itemsList.RemoveAt(index);
        }

        public int Count
        {
            get { return _itemsList.Count; }
        }

        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            return _itemsList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }

    [Serializable]
    public class FieldCollection : CustomCollection<Field>
    {
        /// <summary>
        /// Keyed by Name using CurrentCultureIgnoreCase. If two fields share a name, the later one
        /// overwrites the map entry while both stay in the list. Removing either field then drops
        /// the map entry, and the remaining field can still be found through the list scan.
        /// </summary>
        protected readonly Dictionary<string, Field> _itemsMap = new Dictionary<string, Field>(StringComparer.CurrentCultureIgnoreCase);

        /// <summary>
        /// item and its Name must be non-null, because the name becomes a dictionary key.
        /// </summary>
        public override void Add(Field item)
        {
            base.Add(item);
            _itemsMap[item.Name] = item;
        }

        public override void RemoveAt(int index)
        {
            _itemsMap.Remove(_itemsList[index].Name);
            base.RemoveAt(index);
        }

        public override void Clear()
        {
            _itemsMap.Clear();
            base.Clear();
        }

        public bool Contains(string pValue)
        {
            // A field "age" with alias value "idade" is found by "AGE" through the map, and by
            // "idade" or its path through the scan.
            return _itemsMap.ContainsKey(pValue) || _itemsList.Any(f => f.Equals(pValue));
        }

        public Field this[string pValue]
        {
            get
            {
                // Returns null when neither the map nor the scan finds a match.
                return _itemsMap.ContainsKey(pValue) ? _itemsMap[pValue] : _itemsList.Where(f => f.Equals(pValue)).FirstOrDefault();
            }
        }
    }
}
