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
			_itemsMap[item.Name] = item;
		}

		public override void RemoveAt(int index)
		{
			var temp = _itemsList[index];
			_itemsMap.Remove(temp.Name);
			base.RemoveAt(index);
		}


		public Component this[string pValue]
		{
			get
			{
				var ret = _itemsMap.ContainsKey(pValue) ? _itemsMap[pValue] : null;
				return ret;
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
