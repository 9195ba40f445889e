/*
 * Ordered collection of field instances, indexed case-insensitively by the name of each instance's
 * Field. Each item added must have a non-null Field with a non-null Name. String lookups fall back
 * to scanning with Field.Equals, so a path or alias also finds the instance. The list and the map
 * are kept in step through the Add, RemoveAt and Clear overrides.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.zalronex.coreext.metadata.core
{
    public class ListFieldInstance : CustomCollection<FieldInstance>
    {
        protected readonly Dictionary<string, FieldInstance> _itemsMap = new Dictionary<string, FieldInstance>(StringComparer.CurrentCultureIgnoreCase);

        public override void Add(FieldInstance item)
        {
            base.Add(item);
            _itemsMap[item.Field.Name] = item;
        }

        public override void RemoveAt(int index)
        {
            _itemsMap.Remove(_itemsList[index].Field.Name);
            base.RemoveAt(index);
        }


        public FieldInstance this[string pValue]
        {
            get
            {
                // Example: an instance of field "age" with alias value "idade". this["AGE"] is
                // found in the map, while this["idade"] misses the map and is found by the scan
                // through the alias. Any other string yields null.
                return _itemsMap.ContainsKey(pValue) ? _itemsMap[pValue] : _itemsList.Where(f => f.Field.Equals(pValue)).FirstOrDefault();
            }
        }

        public override void Clear()
        {
            _itemsMap.Clear();
            base.Clear();
        }

        public bool Contains(string pValue)
        {
            return _itemsMap.ContainsKey(pValue) || _itemsList.Any(f => f.Field.Equals(pValue));
        }
    }
    
}
