/*
 * One selectable value together with its display text, as listed by a data source.
 */
namespace com.zalronex.coreext.metadata.core
{
    public class ValueDescription : IValueDescription
    {
        #region Implementation of IValueDescription

        public string Description { get; set; }

        public object Value { get; set; }

        #endregion
    }
}
