/*
 * Abstract base for validation rules. Subclasses implement Execute against a component and the
 * current field instances. Name, Type and the Data dictionary are plain settings with no checks,
 * and Data stays null until it is assigned. RunAt starts as Server and can be changed to Client or
 * Both.
 */
using System.Collections.Generic;

namespace com.zalronex.coreext.metadata.core
{
    [System.Serializable]
    public abstract class Validator : IValidator
    {
        #region Implementation of IValidator

        private IDictionary<string, object> data;

        private string name;

        /// <summary>
        /// Server by default, so a validator runs only on the server unless RunAt is changed.
        /// </summary>
        private eRunAt _runAt = eRunAt.Server;

        private string type;

        public abstract bool Execute(Component component, ListFieldInstance fields);

        public virtual IDictionary<string, object> Data
        {
            get { return data; }
            set { data = value; }
        }

        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }

        public virtual eRunAt RunAt
        {
            get
            {
                return _runAt;
            }
            set
            {
                // Assigning the current value returns early without changing anything.
                if (_runAt == value) return;

                _runAt = value;
            }
        }

        public virtual string Type
        {
            get
            { 
                return type; 
            }
            set { type = value; }
        }
        #endregion
    }
}
