/*
 * A leaf component describing one data field: display and input settings, a runtime .NET type,
 * alias names and open-ended extended properties. The settings are nullable, so null means "not
 * set". Name matching is extended with alias values, so lookups in Container, FieldCollection and
 * ListFieldInstance also find a field through any of its aliases. The dictionaries are created on
 * first read, so callers can add to them without null checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace com.zalronex.coreext.metadata.core
{
    [Serializable]
    public class Field : Component, IField
    {
        private Dictionary<string, string> alias;
        private Dictionary<string, object> extendedproperties;
        string format;
        string input;
        uint? len;
        uint? precision;
        bool? required;
        bool? visible;
        /// <summary>
        /// Marked NonSerialized, so binary serialization drops it and NetType is null after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        Type netType;

        #region Implementação de IField

        public virtual string Format
        {
            get { return format; }
            set { format = value; }
        }

        public virtual string Input
        {
            get { return input; }
            set { input = value; }
        }

        public virtual uint? Len
        {
            get { return len; }
            set { len = value; }
        }

        public virtual uint? Precision
        {
            get { return precision; }
            set { precision = value; }
        }

        public bool? Required
        {
            get { return required; }
            set { required = value; }
        }

        public virtual bool? Visible
        {
            get { return visible; }
            set { visible = value; }
        }
        #endregion

        #region propriedades extras não persistíveis
        [IgnoreDataMember]
        public Type NetType
        {
            get { return netType; }
            set { netType = value; }
        }

        /// <summary>
        /// Created on first read, so it is never returned as null. Assigning null just resets it to
        /// a fresh empty dictionary on the next read.
        /// </summary>
        [IgnoreDataMember]
        public virtual Dictionary<string, string> Alias
        {
            get 
            {
                if (alias == null) alias = new Dictionary<string, string>();
                return alias; 
            }
            set
            {
                alias = value;
            }
        }

        /// <summary>
        /// Same lazy pattern as Alias: reading always yields a dictionary, and assigning null
        /// causes a new empty one to be created on the next read.
        /// </summary>
        [IgnoreDataMember]
        public Dictionary<string, object> ExtendedProperties
        {
            get 
            {
                if (extendedproperties == null) extendedproperties = new Dictionary<string, object>();
                return extendedproperties;
            }
            set
            {
                extendedproperties = value;
            }
        }
        #endregion


        /// <summary>
        /// Checks the alias values, not the keys. With Alias {"pt": "idade"}, Equals("idade") is
        /// true, while Equals("pt") is true only if it matches the name or path. Unlike the name
        /// test, alias values are compared case-sensitively.
        /// </summary>
        public override bool Equals(string pName)
		{
			return base.Equals(pName) || Alias.ContainsValue(pName);
		}
    }
}
