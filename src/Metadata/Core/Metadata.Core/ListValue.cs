/*
 * A list of Value objects whose only addition is a constructor that presizes the list's capacity.
 */
using System.Collections.Generic;

namespace com.zalronex.coreext.metadata.core
{
    public class ListValue : List<Value>
    {
        public ListValue(int capacity) : base(capacity)
        {
        }
    }
}
