/*
 * Holds the logged-in user in a lazily created singleton and decides whether buttons and menu
 * items are enabled for that user. Login or OnlyAdmin must run first, because SetControlRight
 * reads the active user. A control is enabled when the user is named admin or holds an Enabled
 * privilege for the action named context_action. Create and Delete on the rights and parameter
 * dialogs are always disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    /// <summary>
    /// Pomocná třida slouží k přihlášení uživatele a k nastavení jeho práv na ovládací prvky
    /// </summary>
    public sealed class UserRights
    {
        #region singleton
        /// <summary>
        /// volatile plus the lock gives double-checked creation: the outer test skips the lock once
        /// the instance exists, and the inner test stops two threads from both creating it.
        /// </summary>
        private static volatile UserRights instance;
        private static object syncRoot = new Object();

        public static UserRights Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new UserRights();
                    }
                }
                return instance;
            }
        }
        #endregion

        private User activeUser;

        /// <summary>
        /// Přihlášený uživatel
        /// </summary>
        public User ActiveUser
        {
            get { return activeUser; }
        }

        private List<UserControlledActionRelations> userControlledActionRelations;

        private UserRights()
        {
            
        }



        /// <summary>
        /// Pokud existuje jediný uživatel, nastaví se jako přihlášený
        /// </summary>
        internal bool OnlyAdmin()
        {
            // Exactly one user means no login is needed; zero or several users return false and
            // leave activeUser as it was.
            if (SingleUserList.Instance.ListUser.Count == 1)
            {
                activeUser = SingleUserList.Instance.ListUser[0];
                return true;
            }
            return false;
        }

        /// <summary>
        /// Metoda prihlasi uzivatele a zjisti jeho prava
        /// </summary>
        /// <param name="userName">uzivatelske meno</param>
        /// <param name="userPassword">uzivatelske heslo</param>
        /// <returns>True znamena ze se uzivatel prihlasil.</returns>
        public bool Login(string userName, string userPassword)
        {
            // Cleared first, so a failed login leaves nobody logged in.
            activeUser = null;
            foreach (User user in SingleUserList.Instance.ListUser)
            {
                // Name and password are compared as exact strings with the stored values. The loop
                // does not stop at a match, so if several users match, the last one wins.
                if(user.UserName == userName && user.UserPasword == userPassword)
                {
                    activeUser = user;
                }
            }
            if (activeUser != null)
            {
                // On success the user's relations are fetched by user id.
                userControlledActionRelations = SingleUserControlledActionRelationsList.Instance.FiltrByUser(activeUser.EntityID);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Metoda nastavi pravo na nejakou control v prihlasenem uzivateli
        /// </summary>
        /// <param name="context">viz textova databaze controllaction a controller</param>
        /// <param name="action">viz textova databaze controllaction a controller</param>
        /// <param name="control">System.Windows.Forms.ToolStripButton, System.Windows.Forms.Button or System.Windows.Forms.ToolStripMenuItem</param>
        public void SetControlRight(string context, string action, object control)
        {
            // These four buttons are disabled for everyone, admin included, before any rights are
            // looked at.
            if ((context == "DlgMasterUserControlledActionRelations" || context == "DlgMasterParam") &&
                (action == "Create" || action == "Delete"))
            {
                ((ToolStripButton)control).Enabled = false;
                return;
            }

            PrivilegeType privilegeType = null;
            // The key joins context and action with an underscore: DlgMasterActivity and Create
            // give DlgMasterActivity_Create, one of the names seeded into CisControlledAction.
            ControlledAction controlledAction = SingleControlledActionList.Instance[context + "_" + action];
            if (controlledAction != null)
            {
                List<UserControlledActionRelations> Rights = SingleUserControlledActionRelationsList.Instance.FiltrByUser(activeUser.EntityID);
                // The relations are filtered afresh on each call; if several match the action, the
                // last one's privilege type decides.
                foreach (UserControlledActionRelations rights in Rights)
                {
                    if (rights.ControlledActionId == controlledAction.EntityID)
                    {
                        privilegeType = SinglePrivilegeTypeList.Instance[rights.PrivilegeTypeId];
                    }
                }
            }

            // Each control type is tested on its own, and an object of none of the three types is
            // left untouched. With no matching relation privilegeType stays null, so only the user
            // named admin gets the control enabled.
            if (control as ToolStripButton != null)
            {
                ((ToolStripButton)control).Enabled = activeUser.UserName == "admin" ||
                                            privilegeType != null && (privilegeType.Name == "Enabled");
            }
            if (control as Button != null)
            {
                ((Button)control).Enabled = activeUser.UserName == "admin" ||
                                              privilegeType != null && (privilegeType.Name == "Enabled");
            }
            if (control as ToolStripMenuItem != null)
            {
                ((ToolStripMenuItem)control).Enabled = activeUser.UserName == "admin" ||
                                                              privilegeType != null && (privilegeType.Name == "Enabled"); 
            }
        }

        
    }
}
