using System;
using System.Data;

namespace FitCentrum.Core
{
    /// <summary>
	/// Represents a type of privilege
	/// </summary>
	[DBTable("PrivilegeType", "")]
	public class PrivilegeType : StoreableEntity
	{
        /// <summary>
        /// The name of the privilege type
        /// </summary>
        private string name;
        /// <summary>
        /// The description
        /// </summary>
        private string description;
		/// <summary>
        /// The nam, stored in the database
		/// </summary>
		[DBColumn("name", DbType.String, true, false)]
		public string Name
		{
			get { return name; }
			set { 
                // Marks the entity for saving on every assignment.
                name = value;
                IsChanged = true;
			}
		}
		/// <summary>
		/// Gets or sets the field description
		/// </summary>
		[DBColumn("description", DbType.String, true, false)]
		public string Description
		{
			get { return description; }
			set { description = value;
                IsChanged = true;}
		}
        /// <summary>
        /// Initializes a new instance of the PrivilegeType class
        /// </summary>
        public PrivilegeType() : base() { }
        /// <summary>
        /// Initializes a new instance of the PrivilegeType class, for the given ID
        /// </summary>
        /// <param name="entityID">The ID</param>
        public PrivilegeType(int entityID) : base(entityID) { }
        /// <summary>
        /// Initializes a new instance of the PrivilegeType class
        /// </summary>
        /// <param name="where">The operator/condition, used for data selection</param>
        public PrivilegeType(String where)
            : base(where)
        { }

		/// <summary>
		/// Returns the description of the type
		/// </summary>
		/// <returns>The description of the type</returns>
		public override string ToString()
		{
			// Displays the description, not the name; a null description gives a null string.
			return Description;
		}

        
	}
}
