/*
 * Tests fields and their collections: a validator attached to a field, the run-location flags, and
 * look-ups in FieldCollection and ListFieldInstance by name, alias or path as entries are removed.
 * It also covers a data source driven by another field's value and a BinaryFormatter round trip of
 * a whole container graph. The two nested helper types are marked Serializable because the round
 * trip reaches them through the field's validator and the list field's data source. NewField and
 * NewInstance build the fields and the instances holding their values that the tests feed to these
 * collections.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using com.zalronex.coreext.metadata.core;
using Xunit;

namespace com.zalronex.coreext.metadata.core.tests
{
    public class FieldTests
    {
        [Serializable]
        private class RequiredValidator : Validator
        {
            public override bool Execute(Component pComponent, ListFieldInstance pFields)
            {
                // Contains is checked first, so an empty list gives false instead of reading a
                // missing instance; as string makes non-string values fail.
                return pFields.Contains(pComponent.Name) && !string.IsNullOrEmpty(pFields[pComponent.Name].Value.NewValue as string);
            }
        }

        [Serializable]
        private class CountryStates : DataSource
        {
            public override ListValueDescription GetValues(Field pField, ListFieldInstance pContext)
            {
                var ret = new ListValueDescription();
                // Reads the Country instance without a null check, so the context must hold one;
                // only the string BR yields states, and any other value gives an empty list.
                if ("BR".Equals(pContext["Country"].Value.NewValue))
                {
                    ret.Add(new ValueDescription { Description = "São Paulo", Value = "SP" });
                    ret.Add(new ValueDescription { Description = "Rio de Janeiro", Value = "RJ" });
                }
                return ret;
            }
        }

        private static Field NewField(string pName, string pAlias = null)
        {
            var ret = new Field { Name = pName };
            // The alias is stored under the key db, but look-ups match on the value, such as
            // CD_COL.
            if (pAlias != null) ret.Alias["db"] = pAlias;
            return ret;
        }

        private static FieldInstance NewInstance(Field pField, object pNewValue)
        {
            return new FieldInstance { Field = pField, Value = new Value { NewValue = pNewValue } };
        }

        [Fact]
        public void Validator_DecidesOnFieldValuesAndRunsAtServerByDefault()
        {
            var name = NewField("Name");
            var validator = new RequiredValidator();
            Assert.Same(validator, name.AddValidator(validator));
            Assert.Equal(new Validator[] { validator }, name.Validators);
            // A validator runs at Server unless RunAt is set.
            Assert.Equal(eRunAt.Server, validator.RunAt);
            Assert.True(eRunAt.Both.BitOn(eRunAt.Client) && eRunAt.Both.BitOn(eRunAt.Server));
            // BitOn asks whether every bit of the argument is set in the value. Both holds Client
            // and Server, but Client holds neither Server nor all of Both.
            Assert.False(eRunAt.Client.BitOn(eRunAt.Both) || eRunAt.Client.BitOn(eRunAt.Server));

            var fields = new ListFieldInstance();
            fields.Add(NewInstance(name, "Ana"));
            Assert.True(name.Validators[0].Execute(name, fields));
            fields["Name"].Value.NewValue = "";
            Assert.False(name.Validators[0].Execute(name, fields));
            fields.Clear();
            // After Clear the Name instance is gone, so the validator returns false instead of
            // throwing.
            Assert.False(name.Validators[0].Execute(name, fields));
        }

        [Fact]
        public void FieldCollection_FindsByNameAliasOrPath()
        {
            var group = new Container { Name = "Group" };
            var code = (Field)group.Add(NewField("Code", "CD_COL"));
            var fields = new FieldCollection();
            fields.Add(code);
            fields.Add(NewField("Other"));

            Assert.Same(code, fields["CODE"]);
            Assert.Same(code, fields["CD_COL"]);
            // The path /Group/Code comes from Group.Add, and the match ignores case.
            Assert.Same(code, fields["/group/code"]);
            Assert.True(fields.Contains("CD_COL"));
            Assert.Null(fields["Missing"]);
            Assert.False(fields.Contains("Missing"));
        }

        [Fact]
        public void BinaryFormatter_RoundTripsContainerAndFieldCollection()
        {
            var form = new Container { Name = "Form" };
            var code = (Field)form.Add(NewField("Code", "CD_COL"));
            code.NetType = typeof(string);
            code.AddValidator(new RequiredValidator { Name = "required" });
            code.AddDependency(form.Add(new ListField { Name = "State", DataSource = new CountryStates { Name = "states" } }));
            var fields = new FieldCollection();
            fields.Add(code);
#pragma warning disable SYSLIB0011
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, new object[] { form, fields });
            // The stream must be rewound to its start, or Deserialize would begin reading at the
            // end.
            stream.Position = 0;
            var copy = (object[])new BinaryFormatter().Deserialize(stream);
#pragma warning restore SYSLIB0011

            var copyCode = (Field)((Container)copy[0]).Get("CD_COL");
            Assert.Equal("required", copyCode.Validators[0].Name);
            // The dependency, its data source and the data source's Name all survive, as does the
            // alias that Get uses.
            Assert.Equal("states", ((ListField)copyCode.Dependencies["State"]).DataSource.Name);
            // The collection copy still reports the path built from the container, so the parent
            // link survives the round trip.
            Assert.Equal("/Form/Code", ((FieldCollection)copy[1])["CD_COL"].Path);
        }

        [Fact]
        public void FieldCollection_RemoveRemoveAtAndClearUpdateTheLookUp()
        {
            var a = NewField("A");
            var fields = new FieldCollection();
            fields.Add(a);
            fields.Add(NewField("B"));
            fields.Add(NewField("C"));

            // Removing a field that was never added leaves all three entries.
            fields.Remove(NewField("Absent"));
            Assert.Equal(3, fields.Count);
            fields.Remove(a);
            Assert.False(fields.Contains("A"));
            // With A gone, B is at index 0, so RemoveAt takes B and C becomes first.
            fields.RemoveAt(0);
            Assert.Null(fields["B"]);
            Assert.Equal("C", fields[0].Name);
            fields.Clear();
            Assert.False(fields.Contains("C"));
            Assert.Equal(0, fields.Count);
        }

        [Fact]
        public void ListFieldInstance_FindsValuesByNameOrAlias()
        {
            var name = NewField("Name", "NM_COL");
            var age = NewField("Age");
            var fields = new ListFieldInstance();
            fields.Add(new FieldInstance { Field = name, Value = new Value { CurrentValue = "Ann", NewValue = "Ana" } });
            fields.Add(NewInstance(age, 30));

            // Look-ups go through each instance's Field, so the name ignores case and the alias
            // NM_COL also matches; CurrentValue and NewValue are kept apart.
            Assert.Equal("Ann", fields["name"].Value.CurrentValue);
            Assert.Equal("Ana", fields["NM_COL"].Value.NewValue);
            Assert.True(fields.Contains("NM_COL"));
            Assert.False(fields.Contains("Missing"));
            Assert.Null(fields["Missing"]);

            fields.Remove(fields["Name"]);
            Assert.False(fields.Contains("Name"));
            // Removing Name moves Age, whose NewValue is the int 30, to index 0.
            Assert.Equal(30, fields[0].Value.NewValue);
            fields.Clear();
            Assert.False(fields.Contains("Age"));

            // The collection initializer adds two Values, and their NewValue entries come back in
            // the order added.
            var values = new ListValue(2) { new Value { NewValue = 1 }, new Value { NewValue = 2 } };
            Assert.Equal(new object[] { 1, 2 }, values.Select(v => v.NewValue));
        }

        [Fact]
        public void ListField_DataSourceListsValuesForTheContext()
        {
            var country = NewField("Country");
            var state = new ListField { Name = "State", DataSource = new CountryStates() };
            var context = new ListFieldInstance();
            context.Add(NewInstance(country, "BR"));
            context.Add(NewInstance(state, null));

            var values = state.DataSource.GetValues(state, context);
            // With Country set to BR the result is SP then RJ; CountryStates never reads the State
            // instance.
            Assert.Equal(new object[] { "SP", "RJ" }, values.Select(v => v.Value));
            Assert.Equal("São Paulo", values[0].Description);

            context["Country"].Value.NewValue = "US";
            // Changing the same instance's NewValue to US makes the next call return no values.
            Assert.Equal(0, state.DataSource.GetValues(state, context).Count);
        }
    }
}
