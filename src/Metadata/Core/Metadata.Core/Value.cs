/*
 * Holds a field's value as two slots, the current value and a proposed new value, both untyped
 * objects that are stored without comparison or conversion.
 */
namespace com.zalronex.coreext.metadata.core
{
    public class Value : IValue
    {
        private object currentvalue;
        private object newValue;

        #region Implementation of IValue

        public virtual object CurrentValue
        {
            get { return currentvalue; }
            set { currentvalue = value; }
        }

        public virtual object NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }
        #endregion

    }
}
