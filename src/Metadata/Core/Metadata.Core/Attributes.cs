/*
 * Defines attributes that attach metadata settings to a property: a ready-made Field object, a
 * named property value, a validator type with arguments, a data source type with arguments, and
 * the names of dependent children. Each attribute only stores what its constructor receives. The
 * exception is MetadataFieldAttribute, which builds its Field through reflection as soon as the
 * attribute object is constructed. A type that cannot be built or cast therefore fails at that
 * moment, not when the values are later read.
 */
using System;

namespace com.zalronex.coreext.metadata.core
{
    /// <remarks>http://msdn.microsoft.com/library/en-gb/system.attributeusageattribute.aspx</remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public class MetadataFieldAttribute : Attribute
    {
        /// <summary>
        /// pMetadataFieldType must be a Field type or a subclass of it, such as ListField, and must
        /// have a public parameterless constructor. Activator.CreateInstance throws for a null or
        /// non-constructible type, and the cast throws InvalidCastException for a type that does
        /// not derive from Field.
        /// </summary>
        public MetadataFieldAttribute(Type pMetadataFieldType, params string[] pDependencies)
        {
            Dependencies = pDependencies;
            this.Field = (Field)Activator.CreateInstance(pMetadataFieldType);
        }

        /// <summary>
        /// Each attribute instance owns its own Field object, so settings changed on one instance
        /// do not show on any other.
        /// </summary>
        public Field Field { get; private set; }
        /// <summary>
        /// When no names follow the type, params makes this an empty array, not null.
        /// </summary>
        public string[] Dependencies { get; private set; }
    }

    /// <remarks>http://msdn.microsoft.com/library/en-gb/system.attributeusageattribute.aspx</remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public class MetadataPropertyAttribute : Attribute
    {
        public MetadataPropertyAttribute(string pPropertyName, object pPropertyValue)
        {
            PropertyName = pPropertyName;
            PropertyValue = pPropertyValue;
        }

        public string PropertyName { get; set; }
        public object PropertyValue { get; set; }
    }
    /// <remarks>http://msdn.microsoft.com/library/en-gb/system.attributeusageattribute.aspx</remarks>
    [AttributeUsage(AttributeTargets.Property)]
    public class MetadataValidatorAttribute : Attribute
    {
        /// <summary>
        /// Only the type is stored; unlike MetadataFieldAttribute, nothing is created here, so a
        /// bad type goes unnoticed until some caller tries to use it.
        /// </summary>
        public MetadataValidatorAttribute(Type pValidatorType, params object[] pValidatorArgs)
        {
            ValidatorType = pValidatorType;
            ValidatorArgs = pValidatorArgs;
        }

        public Type ValidatorType { get; private set; }
        public object[] ValidatorArgs { get; private set; }
    }
    /// <remarks>http://msdn.microsoft.com/library/en-gb/system.attributeusageattribute.aspx</remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MetadataDataSourceAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple = false permits at most one data source attribute per property.
        /// </summary>
        public MetadataDataSourceAttribute(Type pDataSourceType, params object[] pDataSourceArgs)
        {
            DataSourceType = pDataSourceType;
            DataSourceArgs = pDataSourceArgs;
        }

        public Type DataSourceType { get; private set; }
        public object[] DataSourceArgs { get; private set; }
    }
    /// <remarks>http://msdn.microsoft.com/library/en-gb/system.attributeusageattribute.aspx</remarks>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MetadataDependencyAttribute : Attribute
    {
        /// <summary>
        /// With no arguments, Children is an empty array, not null.
        /// </summary>
        public MetadataDependencyAttribute(params string[] pChildren)
        {
            Children = pChildren;
        }

        public string[] Children { get; private set; }
    }
}
