/*
 * Abstract source that subclasses implement to return a Container tree for an identifier.
 */
namespace com.zalronex.coreext.metadata.core
{
    public abstract class ContainerFactory
    {
        public abstract Container GetContainerMetadata(string pContainerId);
    }
}
