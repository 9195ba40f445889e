/*
 * Checks that each of the five metadata attributes keeps the arguments it is given when read back
 * by reflection from one decorated property.
 */
using System.Reflection;
using com.zalronex.coreext.metadata.core;
using Xunit;

namespace com.zalronex.coreext.metadata.core.tests
{
    public class AttributeTests
    {
        private class Customer
        {
            [MetadataProperty("Caption", "Customer name")]
            [MetadataValidator(typeof(Validator), 3, "x")]
            [MetadataDataSource(typeof(DataSource), "names")]
            [MetadataDependency("Country", "State")]
            [MetadataField(typeof(ListField), "Country")]
            public string Name { get; set; }
        }

        [Fact]
        public void Attributes_AreReadBackWithTheirArguments()
        {
            var property = typeof(Customer).GetProperty("Name");

            var metadataProperty = property.GetCustomAttribute<MetadataPropertyAttribute>();
            Assert.Equal("Caption", metadataProperty.PropertyName);
            Assert.Equal("Customer name", metadataProperty.PropertyValue);
            var validator = property.GetCustomAttribute<MetadataValidatorAttribute>();
            Assert.Equal(typeof(Validator), validator.ValidatorType);
            // Arguments after the type are kept in order as an object array, here the boxed int 3
            // and the string x.
            Assert.Equal(new object[] { 3, "x" }, validator.ValidatorArgs);
            var dataSource = property.GetCustomAttribute<MetadataDataSourceAttribute>();
            Assert.Equal(typeof(DataSource), dataSource.DataSourceType);
            Assert.Equal(new object[] { "names" }, dataSource.DataSourceArgs);
            // MetadataDependency keeps its strings as Children, in the order written.
            Assert.Equal(new[] { "Country", "State" }, property.GetCustomAttribute<MetadataDependencyAttribute>().Children);
            var fieldAttribute = property.GetCustomAttribute<MetadataFieldAttribute>();
            // MetadataField yields an instance of the given type rather than the type itself, and
            // the strings after the type become its Dependencies.
            Assert.IsType<ListField>(fieldAttribute.Field);
            Assert.Equal(new[] { "Country" }, fieldAttribute.Dependencies);
        }
    }
}
