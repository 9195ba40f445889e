/*
 * A field whose selectable values come from an attached DataSource; the source stays null until it
 * is assigned.
 */
namespace com.zalronex.coreext.metadata.core
{
    [System.Serializable]
    public class ListField : Field, IListField
    {
        private DataSource datasource;
        public ListField()
        {
        }

        public DataSource DataSource
        {
            get { return datasource; }
            set { datasource = value; }
        }
    }
}
