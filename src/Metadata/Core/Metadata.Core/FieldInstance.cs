/*
 * Pairs a field's metadata with its value holder; both are plain settable properties with no
 * checks, so either may be null.
 */
namespace com.zalronex.coreext.metadata.core
{
    public class FieldInstance : IFieldInstance
    {
        #region Implementation of IFieldInstance

        public Field Field
        {
            get;
            set;
        }

        public Value Value
        {
            get;
            set;
        }
        #endregion
    }
}
