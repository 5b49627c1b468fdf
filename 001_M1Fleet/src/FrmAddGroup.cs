/*
 * A small fixed dialog that collects a name and adds it as a new group through DataManager. Ok
 * starts disabled and follows the text box, enabled only while it holds text. On Ok the name is
 * checked against existing groups' Grp_Description values; a match warns and keeps the dialog
 * open. Otherwise the group is added, the owner's device list and group combo are refilled, and
 * the dialog closes.
 */
using System;
using System.Windows.Forms;
using M1Fleet.Data;


namespace M1Fleet
{
    public class FrmAddGroup : Form
    {
        //-----------------------------------------------------------------------
        private Button btnOk;
        private Button btnCancel;
        private TextBox tbNewName;
        private Label lblNewName;

        //-----------------------------------------------------------------------
        // Private variables
        //-----------------------------------------------------------------------
        private System.ComponentModel.IContainer components = null;

        //-----------------------------------------------------------------------
        // Public methods
        //-----------------------------------------------------------------------
        public FrmAddGroup()
        {
            InitializeComponent();
        }
        //-----------------------------------------------------------------------
        private void tbNewName_TextChanged(object sender, EventArgs e)
        {
            // Only length is tested, so a name of spaces alone still enables Ok.
            if (tbNewName.Text.Length > 0)
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }
        //-----------------------------------------------------------------------
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Returning keeps the dialog open with the typed name, so the user can change it and
            // press Ok again.
            if (DataManager.isGroupExists("Grp_Description", tbNewName.Text))
            {
                MessageBox.Show("Group entered already exists.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DataManager.AddGroup(tbNewName.Text);
            // Owner must be a Main form set by the caller before showing, or this cast fails after
            // the group has already been saved.
            Main mainForm = (Main)Owner;
            mainForm.FillDeviceList();
            mainForm.FillComboGroup();
            // Refilling runs before Close, so the owner shows the new group as soon as the dialog
            // disappears.
            Close();
        }
        //-----------------------------------------------------------------------
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        //-----------------------------------------------------------------------
        // Protected methods
        //-----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        //-----------------------------------------------------------------------
        // Private methods
        //-----------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbNewName = new System.Windows.Forms.TextBox();
            this.lblNewName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(44, 57);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Tag = "Ok";
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(120, 57);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // tbNewName
            // 
            this.tbNewName.Location = new System.Drawing.Point(9, 31);
            this.tbNewName.Name = "tbNewName";
            this.tbNewName.Size = new System.Drawing.Size(186, 20);
            this.tbNewName.TabIndex = 6;
            this.tbNewName.TextChanged += new EventHandler(this.tbNewName_TextChanged);
            // 
            // lblNewName
            // 
            this.lblNewName.AutoSize = true;
            this.lblNewName.Location = new System.Drawing.Point(6, 15);
            this.lblNewName.Name = "lblNewName";
            this.lblNewName.Size = new System.Drawing.Size(67, 13);
            this.lblNewName.TabIndex = 9;
            this.lblNewName.Tag = "Group Name";
            this.lblNewName.Text = "Group Name";
            // 
            // FrmAddGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 87);
            this.Controls.Add(this.tbNewName);
            this.Controls.Add(this.lblNewName);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAddGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
