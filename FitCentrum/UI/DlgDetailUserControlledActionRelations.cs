/*
 * Edits one user's privilege on one controlled action. SetDialogItem reads entityItem as a
 * UserControlledActionRelations and shows the action's description. It fills the privilege list
 * from SinglePrivilegeTypeList and preselects the relation's current type. getDialogItem writes
 * the chosen type's EntityID into PrivilegeTypeId.
 */
using System;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// Detail práva uživatele na jednu akci.
    /// </summary>
    public class DlgDetailUserControlledActionRelations : DlgDetail
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        public Label lControlledAction;
        private Label label2;
        public ComboBox cbPrivilegeType;

        public DlgDetailUserControlledActionRelations()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lControlledAction = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbPrivilegeType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Text = "Akce";
            // 
            // lControlledAction
            // 
            this.lControlledAction.Location = new System.Drawing.Point(130, 106);
            this.lControlledAction.Name = "lControlledAction";
            this.lControlledAction.AutoSize = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 139);
            this.label2.Name = "label2";
            this.label2.Text = "Oprávnění";
            // 
            // cbPrivilegeType
            // 
            this.cbPrivilegeType.Location = new System.Drawing.Point(130, 136);
            this.cbPrivilegeType.Name = "cbPrivilegeType";
            this.cbPrivilegeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrivilegeType.Size = new System.Drawing.Size(260, 20);
            this.lControlledAction.TabIndex = 2;
            this.cbPrivilegeType.TabIndex = 4;
            // 
            // DlgDetailUserControlledActionRelations
            // 
            this.ClientSize = new System.Drawing.Size(420, 176);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lControlledAction);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbPrivilegeType);
            this.Name = "DlgDetailUserControlledActionRelations";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lControlledAction, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cbPrivilegeType, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public override void SetDialogItem()
        {
            UserControlledActionRelations relation = (UserControlledActionRelations)this.entityItem;
            lControlledAction.Text = relation.ControlledAction.Description;
            // Clearing first keeps the list from growing each time the same dialog instance is
            // filled for another row.
            cbPrivilegeType.Items.Clear();
            cbPrivilegeType.Items.AddRange(SinglePrivilegeTypeList.Instance.ListPrivilegeType.ToArray());
            // If the relation's PrivilegeType is not one of the listed items, the ComboBox selects
            // nothing.
            cbPrivilegeType.SelectedItem = relation.PrivilegeType;
        }

        /// <summary>
        /// DropDownList style allows only listed items, so the selected item is one of the
        /// PrivilegeType objects added in SetDialogItem.
        /// </summary>
        public override void getDialogItem()
        {
            ((UserControlledActionRelations)this.entityItem).PrivilegeTypeId = ((PrivilegeType)cbPrivilegeType.SelectedItem).EntityID;
        }
    }
}
