/*
 * Builds a customer form as a metadata tree and runs it through look-ups by name, path and alias,
 * field listing, a dependency, a list of options that depends on context, and a required-value
 * check. CustomerFactory assembles the tree with the two custom parts. Main then fills a
 * ListFieldInstance with one empty value per field, and both StateDataSource and RequiredValidator
 * read from it by field name.
 */
using System;
using com.zalronex.coreext.metadata.core;

namespace com.zalronex.coreext.metadata.core.example
{
    /// <summary>Lists the states of the country that the context holds.</summary>
    public class StateDataSource : DataSource
    {
        public override ListValueDescription GetValues(Field pField, ListFieldInstance pContext)
        {
            // Options depend only on the Country instance in the context. A NewValue equal to the
            // string BR gives SP and RJ, while a missing Country or any other value, null
            // included, gives CA and NY.
            var ret = new ListValueDescription();
            var country = pContext["Country"];
            string[] states = country != null && "BR".Equals(country.Value.NewValue) ? new[] { "SP", "RJ" } : new[] { "CA", "NY" };
            foreach (var state in states) ret.Add(new ValueDescription { Description = "State " + state, Value = state });
            return ret;
        }
    }

    /// <summary>Fails when the component's field has no new value.</summary>
    public class RequiredValidator : Validator
    {
        public override bool Execute(Component pComponent, ListFieldInstance pFields)
        {
            var instance = pFields[pComponent.Name];
            // A missing instance, null, an empty string or any non-string value all count as
            // invalid; for example, the number 30 becomes null through as.
            return instance != null && !string.IsNullOrEmpty(instance.Value.NewValue as string);
        }
    }

    public class CustomerFactory : ContainerFactory
    {
        public override Container GetContainerMetadata(string pContainerId)
        {
            var customer = new Container { Name = pContainerId };
            var name = (Field)customer.Add(new Field { Name = "Name", Required = true });
            name.Alias["db"] = "CUST_NAME";
            name.AddValidator(new RequiredValidator { Name = "Required", RunAt = eRunAt.Both });
            var address = (Container)customer.Add(new Container { Name = "Address" });
            var country = (Field)address.Add(new Field { Name = "Country" });
            var state = address.Add(new ListField { Name = "State", DataSource = new StateDataSource() });
            // State becomes a dependency of Country, and Main later reads it back by name from
            // Country's Dependencies.
            country.AddDependency(state);
            return customer;
        }
    }

    public static class Program
    {
        public static void Main()
        {
            Container customer = new CustomerFactory().GetContainerMetadata("Customer");
            // The name look-up ignores case, so state finds the State list field inside Address
            // and prints /Customer/Address/State.
            Console.WriteLine("by name:  " + customer.Get("state").Path);
            Console.WriteLine("by path:  " + customer.Get("/Customer/Address/Country").Path);
            Console.WriteLine("by alias: " + customer.Get("CUST_NAME").Path);
            // Fields come depth first in child order, so this prints Name, Country, State; the
            // Address container itself is left out.
            Console.WriteLine("fields:   " + string.Join(", ", customer.GetAllFields().ConvertAll(f => f.Name)));
            Console.WriteLine("Country dependency: " + customer.Get("Country").Dependencies["state"].Path);

            var fields = new ListFieldInstance();
            // Every field gets an instance so the data source and validator can find values by
            // field name.
            foreach (Field field in customer.GetAllFields()) fields.Add(new FieldInstance { Field = field, Value = new Value() });
            fields["Country"].Value.NewValue = "BR";

            var state = (ListField)customer.Get("State");
            foreach (var item in state.DataSource.GetValues(state, fields)) Console.WriteLine("State option: " + item.Value + " (" + item.Description + ")");

            Component name = customer.Get("Name");
            Validator required = name.Validators[0];
            fields["Name"].Value.NewValue = "Ana";
            // The validator was added with RunAt Both, so the Client bit is on and this prints
            // True.
            Console.WriteLine("Name='Ana': " + (required.Execute(name, fields) ? "valid" : "invalid") + ", runs at client: " + required.RunAt.BitOn(eRunAt.Client));
            fields["Name"].Value.NewValue = "";
            Console.WriteLine("Name='':    " + (required.Execute(name, fields) ? "valid" : "invalid"));
        }
    }
}
