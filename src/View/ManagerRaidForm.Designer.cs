namespace VeldaNix.View
{
    partial class ManagerRaidForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupLabel = new System.Windows.Forms.Label();
            this.deleteBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.groupLabel.Location = new System.Drawing.Point(12, 9);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(296, 126);
            this.deleteBtn.Location = new System.Drawing.Point(152, 145);
            this.deleteBtn.Name = "deleteBtn";
            this.deleteBtn.Text = "Delete";
            this.deleteBtn.Click += new System.EventHandler(this.deleteBtn_Click);
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(233, 145);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Text = "Cancel";
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(320, 180);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.deleteBtn);
            this.Controls.Add(this.groupLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ManagerRaidForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RAID Manager";
            this.VisibleChanged += new System.EventHandler(this.ManagerRaidForm_VisibleChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.Button deleteBtn;
        private System.Windows.Forms.Button cancelBtn;
    }
}
