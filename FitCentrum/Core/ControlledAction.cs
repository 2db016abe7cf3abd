/*
 * Maps one CisControlledAction record through the DBColumn attributes on its two string
 * properties, and each setter also sets IsChanged.
 */
using System;
using System.Data;

namespace FitCentrum.Core
{
    /// <summary>
    /// An action of the program whose use is granted per user ("context_action").
    /// </summary>
    [DBTable("CisControlledAction", "")]
    public class ControlledAction : StoreableEntity
    {
        private string name;
        private string description;

        [DBColumn("name", DbType.String, true, false)]
        public string Name
        {
            get { return name; }
            set { name = value; IsChanged = true; }
        }

        [DBColumn("description", DbType.String, true, false)]
        public string Description
        {
            get { return description; }
            set { description = value; IsChanged = true; }
        }

        public ControlledAction() : base() { }

        public ControlledAction(int entityID) : base(entityID) { }

        /// <summary>
        /// Returns the description rather than the name, so anything that shows this object as text
        /// shows the description, and a null description gives null.
        /// </summary>
        public override string ToString()
        {
            return Description;
        }
    }
}
