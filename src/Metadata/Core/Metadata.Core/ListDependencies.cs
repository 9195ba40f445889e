/*
 * Ordered collection of dependent components with a case-insensitive name index. Its string
 * indexer and Contains consult only the index, so unlike FieldCollection they do not match paths
 * or aliases. On a miss they return null or false.
 */
using System;
using System.Collections.Generic;

namespace com.zalronex.coreext.metadata.core
{
	[Serializable]
	public class ListDependencies : CustomCollection<Component>, IListDependencies
	{
		protected readonly Dictionary<string, Component> _itemsMap = new Dictionary<string, Component>(StringComparer.CurrentCultureIgnoreCase);

		public override void Add(Component item)
		{
			base.Add(item);
			// Name must be non-null. A second component with the same name replaces the first in
			// the index, although both stay in the list.
			_itemsMap[item.Name] = item;
		}

		public override void RemoveAt(int index)
		{
			_itemsMap.Remove(_itemsList[index].Name);
			base.RemoveAt(index);
		}


		public Component this[string pValue]
		{
			get
			{
				return _itemsMap.ContainsKey(pValue) ? _itemsMap[pValue] : null;
			}
		}

		public override void Clear()
		{
			_itemsMap.Clear();
			base.Clear();
		}

        public bool Contains(string pValue)
        {
            return _itemsMap.ContainsKey(pValue);
        }
	}

	
}
