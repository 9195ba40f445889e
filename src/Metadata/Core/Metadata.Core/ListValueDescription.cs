/*
 * Ordered collection of value/description pairs returned by DataSource.GetValues; it adds nothing
 * to the base collection.
 */
namespace com.zalronex.coreext.metadata.core
{
    public class ListValueDescription : CustomCollection<ValueDescription>
    {

    }
}
