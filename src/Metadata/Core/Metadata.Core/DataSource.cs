/*
 * Abstract base for sources that supply a field's selectable values as value/description pairs,
 * given the field and the current field instances as context.
 */
namespace com.zalronex.coreext.metadata.core
{
    [System.Serializable]
    public abstract class DataSource : IDataSource
    {

        #region Implementation of IDataSource

        private string name;

        public virtual string Name 
        {
            get { return name; }
            set { name = value; }
        }

        public abstract ListValueDescription GetValues(Field pField, ListFieldInstance pContext);
        #endregion
    }
}
