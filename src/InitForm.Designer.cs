namespace VeldaNix
{
    partial class InitForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            this.groupsPanel.AutoScroll = true;
            this.groupsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupsPanel.Name = "groupsPanel";
            this.ClientSize = new System.Drawing.Size(664, 281);
            this.Controls.Add(this.groupsPanel);
            this.Name = "InitForm";
            this.Text = "VeldaNix";
            this.Load += new System.EventHandler(this.InitForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InitForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel groupsPanel;
    }
}
