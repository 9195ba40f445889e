/*
 * Base node of a metadata tree. It holds display and behaviour settings, a list of validators, a
 * list of dependent components, and a parent link. Path and Root are derived from the parent chain
 * and cached on first read. The parent must therefore be set, normally by Container.Add, before
 * either property is read, and later changes to Parent or Name are not reflected. Name lookups
 * throughout the model go through Equals(string), which subclasses such as Field extend.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace com.zalronex.coreext.metadata.core
{
    [Serializable]
    public class Component : IComponent
    {
        private List<Validator> validators;
        [IgnoreDataMember]
        private string _path;
        [IgnoreDataMember]
        private Component _root;
        string caption;
        ListDependencies dependencies;
        string description;
        string name;
        uint? order;
        Component parent;
        bool? _readonly;
        string type;
        
        public virtual bool Equals(string pName)
		{
			// Matches the bare name or the full path, ignoring case. A child "age" under root
			// "person" matches both "AGE" and "/person/age". Name must be set, because the
			// comparison is called on it.
			return Name.Equals(pName, System.StringComparison.InvariantCultureIgnoreCase) || Path.Equals(pName, System.StringComparison.InvariantCultureIgnoreCase);
		}


		public Component AddDependency(Component pComponent)
		{
			// The setter is private, so this is the only way to create the list. ListDependencies
			// indexes by Name, so pComponent needs a non-null Name.
			if (Dependencies == null) Dependencies = new ListDependencies();
			Dependencies.Add(pComponent);
			return pComponent;
		}

		/// <summary>
		/// Returns the same validator it was given, after appending it to the lazily created list.
		/// </summary>
		public Validator AddValidator(Validator pValidator)
		{
			if (Validators == null)
			{
				Validators = new List<Validator>();

			}
			Validators.Add(pValidator);

			return pValidator;
		}

		#region Implementação de IComponent

		public virtual string Caption
		{
			get { return caption; }
			set { caption = value; }
		}

		public ListDependencies Dependencies
		{
			get { return dependencies; }
			private set { dependencies = value; }
		}

		public virtual string Description
		{
			get { return description; }
			set { description = value; }
		}

		public virtual string Name
		{
			get { return name; }
			set { name = value; }
		}

		public virtual uint? Order
		{
			get { return order; }
			set { order = value; }
		}

		[IgnoreDataMember]
		public Component Parent
		{
			get { return parent; }
			set { parent = value; }
		}

		[IgnoreDataMember]
		public string Path
		{
			get
			{
				// Built recursively from the parent's cached path plus "/" and Name. Example: root
				// "person" gets "/person", and its child "age" gets "/person/age". A component
				// with no parent yields "/" followed by its own name.
				if (_path == null)
				{
					if (Parent == null)
					{
						_path = "";
					}
					else
					{
						_path = Parent.Path;
					}
					_path += string.Format("/{0}", Name);
				}
				return _path;
			}
		}

		public virtual bool? Readonly
		{
			get { return _readonly; }
			set { _readonly = value; }
		}

		[IgnoreDataMember]
		public Component Root
		{
			get
			{
				// Walks up the parents recursively and caches the topmost component; a component
				// with no parent is its own root.
				if (_root == null)
				{
					if (Parent == null) _root = this;
					else _root = Parent.Root;
				}
				return _root;
			}
		}

		public virtual string Type
		{
			get { return type; }
			set { type = value; }
		}

		public List<Validator> Validators
		{
			get
			{ 
				// Created on first read, so Validators is never null for callers.
				if(validators == null) validators = new List<Validator>();
				return validators; 
			}
			private set
			{
				validators = value;
			}
		}

		#endregion
	}
}
