/*
 * Stored row that links a user, a controlled action and a privilege type through their ids. Each
 * setter flags the entity as changed. ControlledAction and PrivilegeType resolve their ids through
 * the shared lists on every read instead of holding objects. CompareTo orders relations by action
 * id only, so two relations for the same action compare as equal.
 */
using System;
using System.Data;

namespace FitCentrum.Core
{
    /// <summary>
    /// The privilege one user has for one controlled action.
    /// </summary>
    [DBTable("UserControlledActionRelations", "")]
    public class UserControlledActionRelations : StoreableEntity, IComparable
    {
        private int userId;
        private int controlledActionId;
        private int privilegeTypeId;

        /// <summary>
        /// Each id is a stored Int32 column; a set flags IsChanged even when the new value equals
        /// the old one.
        /// </summary>
        [DBColumn("userId", DbType.Int32, true, false)]
        public int UserId
        {
            get { return userId; }
            set { userId = value; IsChanged = true; }
        }

        [DBColumn("controlledActionId", DbType.Int32, true, false)]
        public int ControlledActionId
        {
            get { return controlledActionId; }
            set { controlledActionId = value; IsChanged = true; }
        }

        [DBColumn("privilegeTypeId", DbType.Int32, true, false)]
        public int PrivilegeTypeId
        {
            get { return privilegeTypeId; }
            set { privilegeTypeId = value; IsChanged = true; }
        }

        public ControlledAction ControlledAction
        {
            // Looked up on every read, so a changed ControlledActionId is reflected at once.
            get { return SingleControlledActionList.Instance[ControlledActionId]; }
        }

        public PrivilegeType PrivilegeType
        {
            get { return SinglePrivilegeTypeList.Instance[PrivilegeTypeId]; }
        }

        public UserControlledActionRelations() : base() { }

        public UserControlledActionRelations(int entityID) : base(entityID) { }

        /// <summary>
        /// Rights are listed in the order of their actions.
        /// </summary>
        public int CompareTo(object obj)
        {
            // Only the action ids are compared; user and privilege play no part, so sorting groups
            // rights by action.
            return ControlledActionId.CompareTo(((UserControlledActionRelations)obj).ControlledActionId);
        }
    }
}
