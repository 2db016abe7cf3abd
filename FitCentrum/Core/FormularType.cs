/*
 * Formulár type record mapped to the CisFormularType table. The DBColumn attributes tell the
 * Storeable reflection code which properties to read and write, and the id constructor loads the
 * row through StoreableEntity. Every setter raises IsChanged, and ToString shows the description,
 * so anything that formats the object as text displays it.
 */
using System;

namespace FitCentrum.Core
{
    /// <summary>
    /// Typ formulára.
    /// </summary>
    [DBTable("CisFormularType", "")]
    public class FormularType:StoreableEntity
    {
        #region Property
        private String name;
        /// <summary>
        /// Názov
        /// </summary>
        [DBColumn("name", System.Data.DbType.String, true, false)]
        public String Name
        {
            set
            {
                name = value;
                // IsChanged is set on every assignment, even when the new value equals the old
                // one; loadEntity and saveEntity clear it again afterwards.
                IsChanged = true;
            }
            get { return name; }
        }

        private String description;
        /// <summary>
        /// Výstižnejší název
        /// </summary>
        [DBColumn("description", System.Data.DbType.String, true, false)]
        public String Description
        {
            set
            {
                description = value;
                IsChanged = true;
            }
            get { return description; }
        }
        
        private String implementationClassName;
        /// <summary>
        /// Názov implementačnej triedy
        /// </summary>
        [DBColumn("ImplementationClassName", System.Data.DbType.String, true, false)]
        public String ImplementationClassName
        {
            set
            {
                implementationClassName = value;
                IsChanged = true;
            }
            get { return implementationClassName; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Inicializačná funkcia.
        /// </summary>
        public FormularType()
            : base()
        {

        }
        /// <summary>
        /// Inicializačná funkcia.
        /// </summary>
        /// <param name="id">Primárny kľuč.</param>
        public FormularType(int id)
            : base(id)
        {

        }
    
        /// <summary>
        /// Pretypovanie na retazec.
        /// </summary>
        /// <returns>Vracia description.</returns>
        public override string ToString()
        {
            // A freshly constructed object has no description yet, so this returns null until
            // Description is set or loaded.
            return Description;
        }
        #endregion
    }
}
