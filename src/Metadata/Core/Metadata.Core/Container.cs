/*
 * A component that holds an ordered list of child components and makes itself the parent of each
 * child it adds. Get first tests the container's own name or path. It then searches the children
 * depth-first in insertion order and returns the first match. Matching uses each child's virtual
 * Equals(string), so aliases on fields count too. GetAllFields flattens the same tree into its
 * Field leaves.
 */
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

        /// <summary>
        /// Parent is assigned here, so a child must be added before its Path or Root is read,
        /// because those values are cached on first use. Adding the same component twice produces
        /// two entries.
        /// </summary>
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
            // A name equal to this container's own name or path returns the container itself,
            // before any child is examined.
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

        /// <summary>
        /// Depth-first, in item order: fields of a nested container appear at that container's
        /// position. Containers themselves are not included, and components that are neither Field
        /// nor Container are skipped.
        /// </summary>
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

        /// <summary>
        /// Stops at the first match and skips null entries. Example: Items = [A (field), B
        /// (container holding C)], and Get("C") is called. A does not match, B does not match, and
        /// B.Get then finds C inside B. Because B.Get also tests B itself, a nested container is
        /// effectively checked twice.
        /// </summary>
        private Component InternalGet(string pName)
        {
            Component ret = null;
            Component item = null;
            int index = 0;
            if (Items != null)
            {
                while (ret == null && index < Items.Count)
                {
                    item = Items[index];
                    if (item != null)
                    {
                        if (item.Equals(pName))
                        {
                            ret = item;
                        }
                        else if (item is Container)
                        {
                            ret = ((Container)item).Get(pName);
                        }

                    }
                    index++;
                }
            }

            return ret;
        }

    }
}
