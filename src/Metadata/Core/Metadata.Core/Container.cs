using System;
using System.Collections.Generic;

namespace com.zalronex.coreext.metadata.core
{
    [Serializable]
    public class Container : Component, IContainer
    {

        private List<Component> _items = new List<Component>();

        public virtual List<Component> Items
        {
            get { return _items; }
            private set { _items = value; }
        }

        public virtual Component Add(Component pComponent)
        {
            if (Items == null)
            {
                Items = new List<Component>();
            }

            Items.Add(pComponent);
            pComponent.Parent = this;

            return pComponent;
        }

        public Component Get(string pName)
        {
            Component ret = null;
            if (Equals(pName))
            {
                ret = this;
            }
            else
            {
                ret = InternalGet(pName);
            }
            return ret;
        }

        public List<Component> GetAllFields()
        {
            List<Component> ret = new List<Component>();

            if (Items != null)
            {
                Items.ForEach(item =>
                                  {
                                      if (item is Field)
                                      {
                                          ret.Add(item);
                                      }
                                      else if (item is Container)
                                            ret.AddRange((item as Container).GetAllFields());
                                  });
            }
            return ret;
        }

        private Component InternalGet(string pName)
        {
            Component ret = null;
            Component temp = null;
            int l = 0;
            if (Items != null)
            {
                while (ret == null && l < Items.Count)
                {
                    temp = Items[l];
                    if (temp != null)
                    {
                        if (temp.Equals(pName))
                        {
                            ret = temp;
                        }
                        else if (temp is Container)
                        {
                            ret = ((Container)temp).Get(pName);
                        }

                    }
                    l++;
                }
            }

            return ret;
        }

    }
}
