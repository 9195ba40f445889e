/*
 * Contracts for the metadata model: components, containers, fields, list fields, data sources,
 * validators, values and value descriptions, plus the flags that say where a validator runs.
 * Several members are typed as the concrete classes in this namespace (Component, Validator,
 * Value, DataSource), which ties implementers to those classes. IListDependencies is internal, so
 * only code inside this assembly can use it.
 */
using System;
using System.Collections.Generic;

namespace com.zalronex.coreext.metadata.core
{
	public interface IComponent
	{
		string Caption { get; set; }

		ListDependencies Dependencies { get; }

		string Description { get; set; }

		string Name { get; set; }

		uint? Order { get; set; }

		Component Parent { get; set; }

		string Path { get; }

		bool? Readonly { get; set; }

		Component Root { get; }

		string Type { get; set; }

        List<Validator> Validators { get; }

		/// <summary>
		/// Returns the component that was added, after appending it to Dependencies.
		/// </summary>
		Component AddDependency(Component pComponent);

		Validator AddValidator(Validator pValidator);
	}

	public interface IContainer
	{
		List<Component> Items { get; }

		/// <summary>
		/// Expected to match by name or path and return null when nothing matches, as Container.Get
		/// does.
		/// </summary>
		Component Get(string pName);

		Component Add(Component pComponent);

        List<Component> GetAllFields();
	}

    public interface IDataSource
    {
        string Name { get; set; }
		ListValueDescription GetValues(Field pField, ListFieldInstance pContext);
    }

    public interface IField
    {
        string Format { get; set; }

        string Input { get; set; }

        uint? Len { get; set; }

        uint? Precision { get; set; }

        bool? Required { get; set; }

        bool? Visible { get; set; }

        Dictionary<string, string> Alias { get; set; }

        Dictionary<string, object> ExtendedProperties { get; set; }
    }

    public interface IFieldInstance
    {
        Field Field { get; set; }
        Value Value { get; set; }
    }

	internal interface IListDependencies
	{
		Component this[string pValue] { get; }

		void Add(Component item);

		void RemoveAt(int index);

		void Clear();

        bool Contains(string pValue);
	}

    public interface IListField
    {
        DataSource DataSource { get; set; }
    }

    public interface IValue
    {
        object CurrentValue { get; set; }
        object NewValue { get; set; }
    }

    public interface IValueDescription
    {
        string Description { get; set; }
        object Value { get; set; }
    }

    /// <summary>
    /// Stored as a byte, and the values combine bitwise: Both is 3, made from Client (1) | Server
    /// (2). Test for a location with BitOn rather than ==.
    /// </summary>
    public enum eRunAt : byte
    {
        Client = 1,
        Server = 2,
        Both = Client | Server
    }


    public interface IValidator
    {
        /// <summary>
        /// Receives the component being validated and the current field instances as context, and
        /// returns true or false.
        /// </summary>
        bool Execute(Component component, ListFieldInstance fields);
        IDictionary<string, object> Data { get; set; }
        string Name { get; set; }
        eRunAt RunAt { get; set; }
        string Type { get; set; }
    }
}
