/*
 * Shows one user's action permissions in a DataGridView, reading from the shared
 * SingleUserControlledActionRelationsList instance. Set FiltrUser first. FillRows then clears the
 * grid and adds one row of strings for each relation with that UserId. Columns defines the three
 * matching columns. Add, Remove and getEntity work directly on the shared typed list. Up and Down
 * always return null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FitCentrum.Core
{
    public class TableUserControlledActionRelations_User : TableProvider
    {
        /// <summary>
        /// Uživatel pro kterého chceme zobrazit oprávnění dle akce
        /// </summary>
        public int FiltrUser;

        public override DataGridViewColumn[] Columns()
        {
            // Column order Id, action, privilege must match the indices FillRows writes into each
            // row array.
            DataGridViewColumn[] columns = new DataGridViewColumn[3];

            DataGridViewColumn column;
            // Id

            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "Id";
            column.Name = "Id";
            column.HeaderText = "Id";
            column.Width = 30;
            columns[0] = column;

            // Akce
            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "ControlledAction";
            column.Name = "ControlledAction";
            column.HeaderText = "Akce";
            column.Width = 400;
            columns[1] = column;

            // Oprávnění
            column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = "PrivilegeType";
            column.Name = "PrivilegeType";
            column.HeaderText = "Oprávnění";
            column.Width = 100;
            columns[2] = column;

            return columns;
        }

        public override void FillRows(DataGridViewRowCollection rows)
        {
            List<UserControlledActionRelations> collection = SingleUserControlledActionRelationsList.Instance.FiltrByUser(FiltrUser);

            // Clearing first keeps a refill from stacking rows on top of the previous user's rows.
            rows.Clear();
            foreach (UserControlledActionRelations s in collection)
            {
                string[] row = new string[3];
                row[0] = s.EntityID.ToString();
                // Both cells show the Description of the related action and privilege objects, not
                // their IDs.
                row[1] = s.ControlledAction.Description;
                row[2] = s.PrivilegeType.Description;
                rows.Add(row);
            }
        }

        public override StoreableEntity getEntity(int id)
        {
            // Gives null when no relation in the shared list has that ID.
            return SingleUserControlledActionRelationsList.Instance[id];
        }

        public override void Add(StoreableEntity s)
        {
            SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Add((UserControlledActionRelations)s);
            // The shared list is re-sorted after each addition, using the default ordering of
            // UserControlledActionRelations.
            SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Sort();
        }

        public override string Remove(StoreableEntity s)
        {
            SingleUserControlledActionRelationsList.Instance.ListUserControlledActionRelations.Remove((UserControlledActionRelations)s);
            // The bool from List.Remove is ignored, and an empty string is returned in every case.
            return "";
        }

        public override StoreableEntity createEntity()
        {
            // The new entity is not added to the shared list here; Add does that.
            return new UserControlledActionRelations();
        }

        public override StoreableEntity Up(StoreableEntity s)
        {
            return null;
        }

        public override StoreableEntity Down(StoreableEntity s)
        {
            return null;
        }
    }
}
