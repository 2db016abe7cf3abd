/*
 * Shows a table's rows in a read-only grid and drives create, edit, delete and reordering through
 * tableProvider and the single dlgDetail instance. A caller must set both before the form loads.
 * Each action finds the entity by the Id in the selected row's first column. It changes and saves
 * that entity, then refills the grid with the cursor back on it. The Create, Delete and Detail
 * buttons are switched by UserRights, using the form's Name as the context.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FitCentrum.Core;

namespace FitCentrum.UI
{
    /// <summary>
    /// List window over a TableProvider. Its Name is the context of its controlled actions
    /// (Name_Create, Name_Delete, Name_Detail); rows are created and edited with dlgDetail.
    /// </summary>
    public class DlgMaster : Form
    {
        private System.ComponentModel.IContainer components = null;
        public TableProvider tableProvider;
        public DlgDetail dlgDetail;
        private ToolStrip toolStrip;
        public ToolStripButton tsbCreate;
        public ToolStripButton tsbDetail;
        public ToolStripButton tsbDelete;
        public ToolStripButton tsbUp;
        public ToolStripButton tsbDown;
        private ToolStripButton tsbClose;
        public DataGridView dataGridView;

        public DlgMaster()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // dlgDetail is reused for every row rather than closed per use, so it is disposed
            // together with this form.
            if (disposing && (dlgDetail != null))
            {
                dlgDetail.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsbCreate = new System.Windows.Forms.ToolStripButton();
            this.tsbDetail = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.tsbUp = new System.Windows.Forms.ToolStripButton();
            this.tsbDown = new System.Windows.Forms.ToolStripButton();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbCreate,
            this.tsbDetail,
            this.tsbDelete,
            this.tsbUp,
            this.tsbDown,
            this.tsbClose});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(784, 25);
            this.toolStrip.TabIndex = 0;
            // 
            // tsbCreate
            // 
            this.tsbCreate.Name = "tsbCreate";
            this.tsbCreate.Text = "Nový";
            this.tsbCreate.Click += new System.EventHandler(this.tsbCreate_Click);
            // 
            // tsbDetail
            // 
            this.tsbDetail.Name = "tsbDetail";
            this.tsbDetail.Text = "Detail";
            this.tsbDetail.Click += new System.EventHandler(this.tsbDetail_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Text = "Smazat";
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // tsbUp
            // 
            this.tsbUp.Name = "tsbUp";
            this.tsbUp.Text = "Nahoru";
            this.tsbUp.Click += new System.EventHandler(this.tsbUp_Click);
            // 
            // tsbDown
            // 
            this.tsbDown.Name = "tsbDown";
            this.tsbDown.Text = "Dolů";
            this.tsbDown.Click += new System.EventHandler(this.tsbDown_Click);
            // 
            // tsbClose
            // 
            this.tsbClose.Name = "tsbClose";
            this.tsbClose.Text = "Zavřít";
            this.tsbClose.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 25);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(784, 437);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            // 
            // DlgMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 462);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.toolStrip);
            this.Name = "DlgMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.DlgMaster_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void DlgMaster_Load(object sender, EventArgs e)
        {
            // Load reads tableProvider immediately, so the provider must be assigned before the
            // form is shown.
            dataGridView.Columns.AddRange(tableProvider.Columns());
            tableProvider.FillRows(dataGridView.Rows);
            // Only these three buttons depend on user rights; Up and Down keep their state.
            UserRights.Instance.SetControlRight(Name, "Create", tsbCreate);
            UserRights.Instance.SetControlRight(Name, "Delete", tsbDelete);
            UserRights.Instance.SetControlRight(Name, "Detail", tsbDetail);
        }

        /// <summary>
        /// The entity of the chosen row (its Id in the first column), or null with no row.
        /// </summary>
        private StoreableEntity SelectedEntity()
        {
            if (dataGridView.CurrentRow == null)
                return null;
            // The first column must hold the entity Id as text; for example, a cell value "17"
            // becomes getEntity(17).
            return tableProvider.getEntity(int.Parse(dataGridView.CurrentRow.Cells[0].Value.ToString()));
        }

        /// <summary>
        /// Fills the rows again and puts the cursor on the row of the entity.
        /// </summary>
        private void Refill(StoreableEntity entity)
        {
            tableProvider.FillRows(dataGridView.Rows);
            // Every row is checked and the cursor moves to the match; with a null entity the
            // cursor stays where FillRows left it.
            foreach (DataGridViewRow row in dataGridView.Rows)
            {
                if (entity != null && row.Cells[0].Value.ToString() == entity.EntityID.ToString())
                    dataGridView.CurrentCell = row.Cells[0];
            }
        }

        private bool ShowDetail(StoreableEntity entity)
        {
            // entityItem is set first because SetDialogItem reads it to fill the dialog's
            // controls.
            dlgDetail.entityItem = entity;
            dlgDetail.SetDialogItem();
            return dlgDetail.ShowDialog(this) == DialogResult.OK;
        }

        private void tsbCreate_Click(object sender, EventArgs e)
        {
            StoreableEntity entity = tableProvider.createEntity();
            if (ShowDetail(entity))
            {
                // The new entity is added and saved only after OK; on cancel it is never added to
                // the table.
                tableProvider.Add(entity);
                entity.saveEntity();
                Refill(entity);
            }
        }

        private void tsbDetail_Click(object sender, EventArgs e)
        {
            StoreableEntity entity = SelectedEntity();
            if (entity != null && ShowDetail(entity))
            {
                entity.saveEntity();
                Refill(entity);
            }
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click goes through the Detail button's Enabled state, so the Detail right
            // also governs double-click editing.
            if (tsbDetail.Enabled)
                tsbDetail_Click(sender, e);
        }

        /// <summary>
        /// The table refuses with a message, or the row is deleted with the rows that point at it.
        /// </summary>
        private void tsbDelete_Click(object sender, EventArgs e)
        {
            StoreableEntity entity = SelectedEntity();
            if (entity == null)
                return;
            // An empty string means the removal went through and the entity is deleted. Any other
            // text is a reason shown to the user, and the entity is kept. The grid is refilled in
            // both cases.
            string refusal = tableProvider.Remove(entity);
            if (refusal != "")
                MessageBox.Show(this, refusal, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                entity.deleteEntity();
            Refill(null);
        }

        /// <summary>
        /// The moved row and the neighbour it swapped with are both saved.
        /// </summary>
        private void MoveRow(StoreableEntity entity, StoreableEntity neighbour)
        {
            // When Up or Down returns null, nothing is saved and the grid is not refilled.
            if (neighbour == null)
                return;
            // Both entities are saved because the swap changes the position of each of them.
            entity.saveEntity();
            neighbour.saveEntity();
            Refill(entity);
        }

        private void tsbUp_Click(object sender, EventArgs e)
        {
            StoreableEntity entity = SelectedEntity();
            if (entity != null)
                MoveRow(entity, tableProvider.Up(entity));
        }

        private void tsbDown_Click(object sender, EventArgs e)
        {
            StoreableEntity entity = SelectedEntity();
            if (entity != null)
                MoveRow(entity, tableProvider.Down(entity));
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
