namespace com.zalronex.coreext.metadata.core
{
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
