/*
 * Models a staff account whose seven string properties map to AppUser columns through DBColumn
 * attributes, and every setter flags IsChanged for StoreableEntity. The three internal template
 * methods share one flow. First a Yes in a warning dialog. Next, this user's rows returned by
 * FiltrByUser are deleted and taken out of the cached SingleUserControlledActionRelationsList.
 * Then 44 relations are appended, with their action and privilege ids read from the
 * SingleControlledActionList and SinglePrivilegeTypeList indexers. Finally saveEntity runs over
 * the whole cached list. The templates read only this user's EntityID, and the two lookup
 * singletons must resolve every key before a template is called.
 */
using System;
using System.Collections.Generic;
using Scimore;
using Scimore.Data;
using System.Data;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Staff login account mapped to the AppUser table. Its three internal methods rewrite this
    /// user's rows in the shared UserControlledActionRelations list. All three templates write the
    /// same 44 controlled-action keys in the same order and differ only in which get Enabled and
    /// which get Disabled. An action added to one template has to be added to the other two, or
    /// users reset by those templates get no row for it.
    /// </summary>
    [DBTable("AppUser", "")]
    public class User:StoreableEntity
    {
        /// <summary>
        /// These are the backing fields for the mapped properties below. Assigning a field directly
        /// does not raise IsChanged, unlike going through the property setter.
        /// </summary>
        private string name;
        /// <summary>
        /// Backs Surname. Like the other six fields it is a plain string, and nothing in this class
        /// enforces a length or format on it.
        /// </summary>
        private string surname;
        /// <summary>
        /// Backs Note. Nothing here limits its length or content, so whatever a caller assigns is
        /// what the mapping sees.
        /// </summary>
        private string note;
        /// <summary>
        /// Backs UserName. This class checks it neither for emptiness nor for uniqueness, so two
        /// User objects can hold the same value.
        /// </summary>
        private string userName;
        /// <summary>
        /// Holds exactly the string passed to UserPasword's setter. This class neither transforms
        /// nor compares it.
        /// </summary>
        private string userPassword;
        /// <summary>
        /// Backs Email, stored as given, with no format check in this class.
        /// </summary>
        private string email;
        /// <summary>
        /// Backs MobileNumber. Because it is a string rather than a number, leading zeros, spaces
        /// or a plus sign survive exactly as typed.
        /// </summary>
        private string mobileNumber;

        /// <summary>
        /// Every setter in this class raises IsChanged on each assignment, even when the new value
        /// equals the old one. Nothing in this class lowers it again.
        /// </summary>
        [DBColumn("userName", DbType.String, true, false)]
        public string UserName
        {
            // Returns the field untouched. C# starts string fields at null, so a user whose
            // UserName was never assigned yields null here.
            get { return userName; }
            // Stores the value without trimming or checking it and then flags IsChanged. An empty
            // string or null is accepted the same way and still marks the entity as changed.
            set { userName = value; IsChanged = true; }
        }

        /// <summary>
        /// The column string is userPasword while the field is userPassword. The attribute string
        /// has to keep matching the AppUser column name as it stands.
        /// </summary>
        [DBColumn("userPasword", DbType.String, true, false)]
        public string UserPasword
        {
            // Gives back the stored string as it was assigned. Nothing is masked or converted on
            // read.
            get { return userPassword; }
            // Like the other setters it flags IsChanged on every call. Writing the same password
            // again still marks the entity as changed.
            set { userPassword = value; IsChanged = true; }
        }

        /// <summary>
        /// Same attribute shape as every other property here, and only the column string varies
        /// between them.
        /// </summary>
        [DBColumn("name", DbType.String, true, false)]
        public string Name
        {
            // Read straight from the field, with no fallback to UserName or Surname when it is
            // null or empty.
            get { return name; }
            // Any assignment, null included, overwrites the field and then flags IsChanged.
            set { name = value; IsChanged = true; }
        }

        /// <summary>
        /// Surname uses the same DbType and flag arguments as Name. The attribute is the only link
        /// between this property and its column.
        /// </summary>
        [DBColumn("surname", DbType.String, true, false)]
        public string Surname
        {
            // Returns the field as is. Nothing here combines it with Name.
            get { return surname; }
            // Sets the field, then flags IsChanged. Both happen on every call, whatever the value.
            set { surname = value; IsChanged = true; }
        }

        /// <summary>
        /// Mapped like the other strings. Only the first attribute argument tells this column apart
        /// from the rest.
        /// </summary>
        [DBColumn("note", DbType.String, true, false)]
        public string Note
        {
            // Returns whatever was last stored, which may be null or empty.
            get { return note; }
            // Replaces the previous note entirely. Nothing in this class appends to it.
            set { note = value; IsChanged = true; }
        }

        /// <summary>
        /// Email reaches its column through this attribute, with the same flags as the other six
        /// properties.
        /// </summary>
        [DBColumn("email", DbType.String, true, false)]
        public string Email
        {
            // Returned unchanged, with no lowercasing or trimming.
            get { return email; }
            // Accepts any string, whether or not it looks like an address, and flags IsChanged.
            set { email = value; IsChanged = true; }
        }

        /// <summary>
        /// The last mapped column. All seven properties use DbType.String, so this value is stored
        /// as text.
        /// </summary>
        [DBColumn("mobileNumber", DbType.String, true, false)]
        public string MobileNumber
        {
            // Returns the text as stored.
            get { return mobileNumber; }
            // Stores the text and flags IsChanged. Digits, spaces and symbols are all kept.
            set { mobileNumber = value; IsChanged = true; }
        }

        /// <summary>
        /// A new, unsaved user. The other two constructors pass their argument on to
        /// StoreableEntity unchanged.
        /// </summary>
        public User()
            : base()
        { }

        /// <summary>
        /// Hands the id straight to StoreableEntity. This class adds no lookup of its own, so
        /// whatever happens for that id happens in the base class.
        /// </summary>
        public User(int entityID)
            : base(entityID)
        { }

        /// <summary>
        /// The where string reaches StoreableEntity exactly as given, and nothing in this class
        /// checks or changes it.
        /// </summary>
        public User(string where)
            : base(where)
        { }

        /// <summary>
        /// Owner template. After confirmation it replaces every relation row of this user with 44
        /// new ones, all Enabled. The 44 keys are 13 FitCentrum_ entries, ten _Create, ten _Delete,
        /// ten _Detail and CustDetail_Discount. Both the filter and every new row use
        /// this.EntityID, so the user needs its id before this runs. Because the old rows are
        /// cleared first, applying a template twice still leaves 44 rows, not 88.
        /// </summary>
        internal void RighByOwner()
        {
            // YesNoCancel offers three answers, but only Yes goes on. No and Cancel both return
            // without touching the stored rows or the cached list.
            if (MessageBox.Show("Práva pro tohoto uživatele budou přenastavena podle vzoru 'Vlastník'", "Přenastavení práv", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                //vymazavani vsech prav uzivatele
                foreach (UserControlledActionRelations relation in SingleUserControlledActionRelationsList.Instance.FiltrByUser(this.EntityID))
                {
                    // All of the user's old rows go through deleteEntity before any new row
                    // exists. If a key lookup further down throws, these deletions are not undone
                    // here, and none of the new relations reach the save loop. The user is then
                    // left without the rows that were just deleted.
                    relation.deleteEntity();
                    // The row is also taken out of the cached list so the final save loop does not
                    // call saveEntity on a deleted row. This also stops the list from holding an
                    // old and a new relation for the same action. The loop walks FiltrByUser's
                    // result while this line shrinks ListUserControlledActionRelations, so that
                    // result must not be the same list or a live view over it.
                    SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Remove(relation);

                }

                // First of the 13 FitCentrum_ keys. Each key must exist in
                // SingleControlledActionList, and 'Enabled' must exist in SinglePrivilegeTypeList.
                // EntityID is read directly off each lookup, so a key that does not resolve ends
                // the method with an exception after the deletions above. Both strings are looked
                // up again for every row, so a renamed action or privilege type has to be changed
                // in every entry of all three templates.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations() {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterCustomerType"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Second of 44. Each row in this method is a fresh UserControlledActionRelations
                // whose initializer sets only UserId, ControlledActionId and PrivilegeTypeId. The
                // save loop at the end is what first stores it.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations() {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterActivity"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Third of 44. This key starts with the same text as
                // FitCentrum_DlgMasterCustomerType, but each is looked up by its own string, and
                // each must resolve separately.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterCustomerTypeDiscount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Fourth of 44. After this Add the shared list holds four new rows for this user,
                // after whatever rows of other users survived the deletion loop.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterDiscountByAmount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Fifth of 44. It gets Enabled here and in the leader template, and Disabled only
                // in the worker template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterPaymentTemplate"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Sixth of 44. Add appends to the end of the list, so the 44 new rows sit together
                // after every entry left in place by the deletion loop.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterSitting"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Seventh of 44. A missing 'Enabled' type would already have thrown on the first
                // row, before anything was appended. Among the lookups, only an action key can
                // still fail here.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterFood"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Eighth of 44. This key shares its base name with DlgMasterUser_Create, _Delete
                // and _Detail further down, and every template writes all four for this user.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterUser"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Ninth of 44. It is Enabled here and in the leader template and Disabled in the
                // worker template, the same split as the eight keys before it.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterActivityTimeRange"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Tenth of 44 and the last of the ten FitCentrum_DlgMaster keys. The _Create,
                // _Delete and _Detail groups below repeat these ten base names in this order.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterUserControlledActionRelations"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Eleventh of 44 and the first of the two FitCentrum_DlgNakup keys. Neither has a
                // _Create, _Delete or _Detail counterpart among the 44.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgNakupPermanentky"].EntityID,
                       PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Twelfth of 44. This ends the twelve keys that owner and leader both store as
                // Enabled. The thirteenth, FitCentrum_DlgParametry, is where those two templates
                // first differ.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                   new UserControlledActionRelations()
                       {
                           UserId = this.EntityID,
                           ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgNakupKontovky"].EntityID,
                           PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });

                // Enabled in this template only. The leader and worker templates both set
                // FitCentrum_DlgParametry to Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                        {
                            UserId = this.EntityID,
                            ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgParametry"].EntityID,
                            PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Start of the ten _Create keys, one per DlgMaster entry. They follow the order of
                // the FitCentrum_DlgMaster keys above: CustomerType, Activity,
                // CustomerTypeDiscount, DiscountByAmount, PaymentTemplate, Sitting, Food, User,
                // ActivityTimeRange, UserControlledActionRelations. The owner template enables all
                // ten, and the leader and worker templates disable all ten.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Create"].EntityID,
                       PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID});


                // Fifteenth of 44 and second of the _Create group. Its base name matches the
                // second FitCentrum_ key, FitCentrum_DlgMasterActivity.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Sixteenth of 44. In every template each _Create key gets the same privilege as
                // its _Delete and _Detail partners, so the three groups move together.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Create"].EntityID,
                       PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID});


                // Seventeenth of 44. If this key failed to resolve, 16 new rows would already sit
                // in the shared list with none saved, because the save loop is never reached.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Eighteenth of 44, the PaymentTemplate entry, which is fifth of the ten _Create
                // keys.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Create"].EntityID,
                         PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Nineteenth of 44, the Sitting entry of the _Create group, Enabled as in every
                // row of this method.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Create"].EntityID,
                         PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twentieth of 44. At this point the list holds 20 new rows for the user, none of
                // them saved yet.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Create"].EntityID,
                         PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-first of 44. Only this template stores Enabled for DlgMasterUser_Create,
                // and the leader and worker both store Disabled for it.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Create"].EntityID,
                         PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-second of 44, the ActivityTimeRange entry of the _Create group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Create"].EntityID,
                         PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-third of 44 and the last _Create key. So far 13 FitCentrum_ rows plus 10
                // _Create rows make 23.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });

                // Start of the ten _Delete keys, in the same order as the _Create group. All ten
                // are Enabled here and Disabled in the other two templates.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-fifth of 44 and second _Delete key. It follows the Activity base name, as
                // the _Create group did in the same slot.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-sixth of 44. The third slot of each DlgMaster group holds the
                // CustomerTypeDiscount base name, and this is it for _Delete.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-seventh of 44, the DiscountByAmount entry of the _Delete group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-eighth of 44, PaymentTemplate. Enabled, as in every row of this method.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Twenty-ninth of 44, the Sitting entry of the _Delete group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Thirtieth of 44, DlgMasterFood_Delete. Fourteen rows remain after this one.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Thirty-first of 44. DlgMasterUser_Delete sits beside DlgMasterUser_Create and
                // _Detail, and only the owner template stores Enabled for these three.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Thirty-second of 44, the ActivityTimeRange entry of the _Delete group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });


                // Thirty-third of 44 and the last _Delete key. That makes 13 + 10 + 10 = 33 rows
                // appended so far.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID });

                // Start of the ten _Detail keys, in the same order as the _Create and _Delete
                // groups. All ten are Enabled here and Disabled in the other two templates.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                   new UserControlledActionRelations()
                   {
                       UserId = this.EntityID,
                       ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Detail"].EntityID,
                       PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                   });


                // Thirty-fifth of 44, the Activity entry of the _Detail group, second in its group
                // as in the other two.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Thirty-sixth of 44, the CustomerTypeDiscount entry of the _Detail group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Thirty-seventh of 44, DiscountByAmount. The owner template is the only one that
                // gives any _Detail key Enabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Thirty-eighth of 44, the PaymentTemplate entry of the _Detail group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Thirty-ninth of 44, the Sitting entry of the _Detail group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Fortieth of 44, the Food entry. Four rows remain before the save loop.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Forty-first of 44. DlgMasterUser_Detail completes the three DlgMasterUser keys
                // in this template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Forty-second of 44, the ActivityTimeRange entry of the _Detail group.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Forty-third of 44 and the last DlgMaster key. With 13 + 30 = 43,
                // CustDetail_Discount is left as the 44th.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // CustDetail_Discount is the only key outside the FitCentrum_ and DlgMaster
                // groups. It is Enabled in the owner template and Disabled in the leader and
                // worker templates.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["CustDetail_Discount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // This loop calls saveEntity on every relation in the shared list, not only the 44
                // just added, so rows belonging to other users are passed through it as well. The
                // new rows are written only here. Nothing above writes them. If one saveEntity
                // throws, the loop stops and every later entry in the list, new ones included,
                // stays unsaved while the old rows are already gone.
                foreach (UserControlledActionRelations ucas in SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations)
                    ucas.saveEntity();
            }
        }

        /// <summary>
        /// Leader template. It writes the same 44 keys as the owner template. Twelve are Enabled:
        /// every FitCentrum_ key except FitCentrum_DlgParametry. The other 32 are Disabled:
        /// FitCentrum_DlgParametry, the ten _Create, the ten _Delete, the ten _Detail and
        /// CustDetail_Discount. So 12 + 32 = 44, one row per key.
        /// </summary>
        internal void RighByLeader()
        {
            // Same confirmation rule as RighByOwner. Only Yes continues, and No or Cancel leave
            // the rows as they are.
            if (MessageBox.Show("Práva pro tohoto uživatele budou přenastavena podle vzoru 'Vedoucí'", "Přenastavení práv", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                //vymazavani vsech prav uzivatele
                foreach (UserControlledActionRelations relation in SingleUserControlledActionRelationsList.Instance.FiltrByUser(this.EntityID))
                {
                    // Same order as in RighByOwner. Every old row of this user is deleted before
                    // any new one is built, and a failing lookup below does not bring these rows
                    // back.
                    relation.deleteEntity();
                    // Removed from the shared list as well, so the save loop below does not reach
                    // the deleted row. It also stops the list from holding two relations for one
                    // action. FiltrByUser's result must stay separate from the list being shrunk
                    // here.
                    SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Remove(relation);

                }

                // The FitCentrum_ keys from here through FitCentrum_DlgNakupKontovky are Enabled,
                // exactly as in the owner template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterCustomerType"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Second of 44. Row for row, the leader template matches the owner template up to
                // the twelfth key. The first difference between the two methods is at
                // FitCentrum_DlgParametry.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterActivity"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Third of 44. Between templates only the privilege string on a row differs, and
                // here it still reads 'Enabled'. The user id and action key match the owner
                // version.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterCustomerTypeDiscount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Fourth of 44, DiscountByAmount, Enabled. The leader keeps all twelve Enabled
                // FitCentrum_ rows, so 12 of its 44 rows carry Enabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterDiscountByAmount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Fifth of 44. If this action key failed to resolve, four leader rows would
                // already sit in the shared list unsaved.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterPaymentTemplate"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Sixth of 44, Sitting. Enabled here and in the owner template, and Disabled in
                // the worker one.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterSitting"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Seventh of 44, Food. Rows for the same action under different users differ only
                // by UserId, which is this.EntityID on every row here.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterFood"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Eighth of 44. The leader stores Enabled for FitCentrum_DlgMasterUser, but the
                // DlgMasterUser _Create, _Delete and _Detail rows below get Disabled for the same
                // user.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterUser"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Ninth of 44, ActivityTimeRange, Enabled as in the owner template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterActivityTimeRange"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });


                // Tenth of 44. FitCentrum_DlgMasterUserControlledActionRelations is Enabled for
                // the leader, yet its three DlgMaster counterparts below get Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterUserControlledActionRelations"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Eleventh of 44, the first of the two FitCentrum_DlgNakup keys. It is Enabled in
                // both owner and leader.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgNakupPermanentky"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                    });

                // Twelfth of 44 and the last Enabled row in this method. Every later row looks up
                // 'Disabled' instead.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                   new UserControlledActionRelations()
                   {
                       UserId = this.EntityID,
                       ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgNakupKontovky"].EntityID,
                       PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Enabled"].EntityID
                   });

                // FitCentrum_DlgParametry is the only FitCentrum_ key on which the leader and
                // owner templates differ. The owner gets Enabled here, and the leader and worker
                // get Disabled. Moving it to Enabled would make this template match the owner
                // template on all 13 FitCentrum_ keys.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgParametry"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // From here on every key is Disabled. The leader keeps the FitCentrum_ entries
                // above but receives none of the _Create, _Delete or _Detail keys.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Fifteenth of 44. 'Disabled' is first looked up at row 13, so if that type were
                // missing the method would already have thrown there, with twelve leader rows
                // appended and unsaved.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Sixteenth of 44, CustomerTypeDiscount _Create, Disabled. The owner template
                // stores Enabled for this same key.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Seventeenth of 44, DiscountByAmount _Create. That makes five Disabled rows so
                // far: FitCentrum_DlgParametry plus four _Create keys.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Eighteenth of 44, PaymentTemplate _Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Nineteenth of 44, Sitting _Create. The leader does not leave Disabled keys out;
                // each one still gets a stored row.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twentieth of 44, Food _Create, Disabled in both the leader and worker templates.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-first of 44. DlgMasterUser_Create is Disabled here while
                // FitCentrum_DlgMasterUser above is Enabled, so the User base name ends up with
                // two different privileges.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-second of 44, ActivityTimeRange _Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-third of 44 and the last _Create key. Of the 23 rows so far, 12 are
                // Enabled and 11 are Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // The _Delete group is Disabled for the leader, in the same order as the _Create
                // group above.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-fifth of 44, Activity _Delete, Disabled like every _Delete row in this
                // method.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-sixth of 44, CustomerTypeDiscount _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-seventh of 44, DiscountByAmount _Delete. The owner template puts Enabled
                // in this same slot.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-eighth of 44, PaymentTemplate _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-ninth of 44, Sitting _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirtieth of 44, Food _Delete. From row 13 to row 44 the leader and worker
                // methods write the same keys with the same Disabled value.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-first of 44. DlgMasterUser_Delete is Disabled, as are its _Create and
                // _Detail partners.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-second of 44, ActivityTimeRange _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-third of 44 and the last _Delete key. Rows 13 to 33 give 21 Disabled rows
                // so far.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // The _Detail group is Disabled for the leader as well, so none of the 30
                // DlgMaster keys is Enabled in this template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                   new UserControlledActionRelations()
                   {
                       UserId = this.EntityID,
                       ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Detail"].EntityID,
                       PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                   });


                // Thirty-fifth of 44, Activity _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-sixth of 44, CustomerTypeDiscount _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-seventh of 44, DiscountByAmount _Detail. The owner template stores
                // Enabled here.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-eighth of 44, PaymentTemplate _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-ninth of 44, Sitting _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Fortieth of 44, Food _Detail. Four rows remain before the save loop.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Forty-first of 44. DlgMasterUser_Detail is Disabled, which completes the three
                // DlgMasterUser keys for the leader.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Forty-second of 44, ActivityTimeRange _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Forty-third of 44 and the last DlgMaster key. That makes 31 Disabled rows so
                // far, and CustDetail_Discount brings the count to 32.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // CustDetail_Discount is Disabled here and Enabled only in the owner template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["CustDetail_Discount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Same save loop as in RighByOwner. It covers every relation in the shared list,
                // and the 44 new rows are written only by it. An exception part way through leaves
                // the later entries unsaved.
                foreach (UserControlledActionRelations ucas in SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations)
                    ucas.saveEntity();
            }
        }

        /// <summary>
        /// Worker template. All 44 keys are written as Disabled. A row is still stored for each
        /// key, so the user ends up with an explicit Disabled entry per action rather than no rows
        /// at all. That keeps the row count at 44 for every template.
        /// </summary>
        internal void RighByWorker()
        {
            // Same confirmation rule as the other two templates. Only Yes continues to the reset.
            if (MessageBox.Show("Práva pro tohoto uživatele budou přenastavena podle vzoru 'Pracovník'", "Přenastavení práv", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                //vymazavani vsech prav uzivatele
                foreach (UserControlledActionRelations relation in SingleUserControlledActionRelationsList.Instance.FiltrByUser(this.EntityID))
                {
                    // All old rows of this user are deleted before the Disabled rows below are
                    // built. A failing lookup below leaves these deletions in place.
                    relation.deleteEntity();
                    // Removed from the shared list too, so only the 44 new rows for this user
                    // remain in it when the save loop runs.
                    SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Remove(relation);

                }

                // Unlike the other two templates, this one also sets the FitCentrum_ keys to
                // Disabled. The same 13 keys appear in the same order.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterCustomerType"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Second of 44, Disabled. The worker method never looks up 'Enabled', so it needs
                // only 'Disabled', and that lookup happens from the very first row.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterActivity"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Third of 44, CustomerTypeDiscount. The worker stores Disabled where owner and
                // leader store Enabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterCustomerTypeDiscount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Fourth of 44. After this Add the shared list holds four Disabled rows for this
                // user, and none of the rows FiltrByUser returned.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterDiscountByAmount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Fifth of 44, PaymentTemplate, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterPaymentTemplate"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Sixth of 44, Sitting, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterSitting"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Seventh of 44, Food, Disabled. Rows appended before a throw stay in the cached
                // list. The next template's save loop walks that whole list, so it would pass them
                // to saveEntity.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterFood"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Eighth of 44. FitCentrum_DlgMasterUser is Disabled here, so unlike in the leader
                // template this key and the DlgMasterUser group get the same value.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterUser"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Ninth of 44, ActivityTimeRange, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterActivityTimeRange"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Tenth of 44, the last FitCentrum_DlgMaster key, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgMasterUserControlledActionRelations"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Eleventh of 44. FitCentrum_DlgNakupPermanentky is Disabled only in this
                // template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgNakupPermanentky"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Twelfth of 44. These first twelve FitCentrum_ rows are all that separates the
                // worker template from the leader template, and from row 13 on the two match.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                   new UserControlledActionRelations()
                   {
                       UserId = this.EntityID,
                       ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgNakupKontovky"].EntityID,
                       PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                   });

                // Disabled here as in the leader template. Only the owner template enables
                // FitCentrum_DlgParametry.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["FitCentrum_DlgParametry"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // The _Create group is Disabled for the worker, matching the leader template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Fifteenth of 44, Activity _Create. So far, 15 Disabled rows.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Sixteenth of 44, CustomerTypeDiscount _Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Seventeenth of 44, DiscountByAmount _Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Eighteenth of 44, PaymentTemplate _Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Nineteenth of 44, Sitting _Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twentieth of 44, Food _Create. At this point 20 Disabled rows wait unsaved in
                // the shared list.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-first of 44, DlgMasterUser_Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-second of 44, ActivityTimeRange _Create, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-third of 44 and the last _Create key. All 23 rows so far are Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Create"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // The _Delete group is Disabled for the worker, matching the leader template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-fifth of 44, Activity _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-sixth of 44, CustomerTypeDiscount _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-seventh of 44, DiscountByAmount _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-eighth of 44, PaymentTemplate _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Twenty-ninth of 44, Sitting _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirtieth of 44, Food _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-first of 44, DlgMasterUser_Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-second of 44, ActivityTimeRange _Delete, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-third of 44 and the last _Delete key, which makes 33 Disabled rows.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Delete"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // The _Detail group is Disabled for the worker, matching the leader template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerType_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-fifth of 44, Activity _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivity_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-sixth of 44, CustomerTypeDiscount _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterCustomerTypeDiscount_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-seventh of 44, DiscountByAmount _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterDiscountByAmount_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-eighth of 44, PaymentTemplate _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterPaymentTemplate_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Thirty-ninth of 44, Sitting _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterSitting_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Fortieth of 44, Food _Detail. Four rows remain, and all of them are Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterFood_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Forty-first of 44, DlgMasterUser_Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUser_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Forty-second of 44, ActivityTimeRange _Detail, Disabled.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterActivityTimeRange_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });


                // Forty-third of 44 and the last DlgMaster key, which makes 43 Disabled rows
                // before CustDetail_Discount.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["DlgMasterUserControlledActionRelations_Detail"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Last of the 44 keys. It is Disabled here and Enabled only in the owner template.
                SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add(
                    new UserControlledActionRelations()
                    {
                        UserId = this.EntityID,
                        ControlledActionId = SingleControlledActionList.Instance["CustDetail_Discount"].EntityID,
                        PrivilegeTypeId = SinglePrivilegeTypeList.Instance["Disabled"].EntityID
                    });

                // Same save loop as in the other two templates. It covers every relation in the
                // shared list, other users' included. The 44 new Disabled rows are written only by
                // this loop.
                foreach (UserControlledActionRelations ucas in SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations)
                    ucas.saveEntity();
            }
        }
    }
}
