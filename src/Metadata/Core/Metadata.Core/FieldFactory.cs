/*
 * Abstract source that subclasses implement to return a Field's metadata for an identifier.
 */
namespace com.zalronex.coreext.metadata.core
{
    public abstract class FieldFactory
    {
        public abstract Field GetFieldMetadata(string pFieldId);
    }
}
