using System;
using System.Windows.Forms;
using M1Fleet.Data;


namespace M1Fleet
{
    public class FrmAddGroup : Form
    {
        //-----------------------------------------------------------------------
        private Button q_btnOk;
        private Button q_btnCancel;
        private TextBox q_tbNewName;
        private Label q_lblNewName;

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
        private void h_tbNewName_TextChanged(object sender, EventArgs e)
        {
            // Any text, even spaces alone, enables Ok; only an empty box disables it.
            if (q_tbNewName.Text.Length > 0)
            {
                q_btnOk.Enabled = true;
            }
            else
            {
                q_btnOk.Enabled = false;
            }
        }
        //-----------------------------------------------------------------------
        private void h_btnOk_Click(object sender, EventArgs e)
        {
            // The name goes to both the existence check and AddGroup exactly as typed, so the
            // check sees the same value that gets stored.
            if (DataManager.isGroupExists("Grp_Description", q_tbNewName.Text))
            {
                MessageBox.Show("Group entered already exists.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Returning without Close keeps the dialog open so the name can be edited.
                return;
            }

            DataManager.AddGroup(q_tbNewName.Text);
            // Owner must be the Main window; with no owner this cast yields null and the refresh
            // calls below throw, and any other owner type fails the cast.
            Main mainForm = (Main)Owner;
            // Both refreshes run after AddGroup so each lists the new group.
            mainForm.FillDeviceList();
            mainForm.FillComboGroup();
            Close();
        }
        //-----------------------------------------------------------------------
        private void q_btnCancel_Click(object sender, EventArgs e)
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
            this.q_btnOk = new System.Windows.Forms.Button();
            this.q_btnCancel = new System.Windows.Forms.Button();
            this.q_tbNewName = new System.Windows.Forms.TextBox();
            this.q_lblNewName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.q_btnOk.Enabled = false;
            this.q_btnOk.Location = new System.Drawing.Point(44, 57);
            this.q_btnOk.Name = "q_btnOk";
            this.q_btnOk.Size = new System.Drawing.Size(75, 23);
            this.q_btnOk.TabIndex = 8;
            this.q_btnOk.Tag = "Ok";
            this.q_btnOk.Text = "Ok";
            this.q_btnOk.UseVisualStyleBackColor = true;
            this.q_btnOk.Click += new EventHandler(this.h_btnOk_Click);
            // 
            // btnCancel
            // 
            this.q_btnCancel.Location = new System.Drawing.Point(120, 57);
            this.q_btnCancel.Name = "q_btnCancel";
            this.q_btnCancel.Size = new System.Drawing.Size(75, 23);
            this.q_btnCancel.TabIndex = 7;
            this.q_btnCancel.Tag = "Cancel";
            this.q_btnCancel.Text = "Cancel";
            this.q_btnCancel.UseVisualStyleBackColor = true;
            this.q_btnCancel.Click += new EventHandler(this.q_btnCancel_Click);
            // 
            // tbNewName
            // 
            this.q_tbNewName.Location = new System.Drawing.Point(9, 31);
            this.q_tbNewName.Name = "q_tbNewName";
            this.q_tbNewName.Size = new System.Drawing.Size(186, 20);
            this.q_tbNewName.TabIndex = 6;
            this.q_tbNewName.TextChanged += new EventHandler(this.h_tbNewName_TextChanged);
            // 
            // lblNewName
            // 
            this.q_lblNewName.AutoSize = true;
            this.q_lblNewName.Location = new System.Drawing.Point(6, 15);
            this.q_lblNewName.Name = "q_lblNewName";
            this.q_lblNewName.Size = new System.Drawing.Size(67, 13);
            this.q_lblNewName.TabIndex = 9;
            this.q_lblNewName.Tag = "Group Name";
            this.q_lblNewName.Text = "Group Name";
            // 
            // FrmAddGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 87);
            this.Controls.Add(this.q_tbNewName);
            this.Controls.Add(this.q_lblNewName);
            this.Controls.Add(this.q_btnOk);
            this.Controls.Add(this.q_btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmAddGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
