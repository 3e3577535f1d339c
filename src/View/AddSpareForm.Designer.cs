namespace VeldaNix.View
{
    partial class AddSpareForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupLabel = new System.Windows.Forms.Label();
            this.diskListBox = new System.Windows.Forms.CheckedListBox();
            this.okBtn = new System.Windows.Forms.Button();
            this.cancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.groupLabel.Location = new System.Drawing.Point(12, 9);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Size = new System.Drawing.Size(296, 23);
            this.diskListBox.CheckOnClick = true;
            this.diskListBox.Location = new System.Drawing.Point(12, 35);
            this.diskListBox.Name = "diskListBox";
            this.diskListBox.Size = new System.Drawing.Size(296, 100);
            this.okBtn.Location = new System.Drawing.Point(152, 145);
            this.okBtn.Name = "okBtn";
            this.okBtn.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Location = new System.Drawing.Point(233, 145);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Text = "Cancel";
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(320, 180);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.diskListBox);
            this.Controls.Add(this.groupLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddSpareForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Spare";
            this.Load += new System.EventHandler(this.AddSpareForm_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.CheckedListBox diskListBox;
        private System.Windows.Forms.Button okBtn;
        private System.Windows.Forms.Button cancelBtn;
    }
}
