namespace VeldaNix
{
    partial class GroupForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupForm));
            this.manageGroupLabel = new System.Windows.Forms.Label();
            this.warnIconLabel = new System.Windows.Forms.Label();
            this.groupInfoLabel = new System.Windows.Forms.Label();
            this.deleteRaidWorker = new System.ComponentModel.BackgroundWorker();
            this.addSpareWorker = new System.ComponentModel.BackgroundWorker();
            this.addSpareBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // manageGroupLabel
            // 
            this.manageGroupLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.manageGroupLabel.Image = ((System.Drawing.Image)(resources.GetObject("manageGroupLabel.Image")));
            this.manageGroupLabel.Location = new System.Drawing.Point(166, 11);
            this.manageGroupLabel.Name = "manageGroupLabel";
            this.manageGroupLabel.Size = new System.Drawing.Size(28, 23);
            this.manageGroupLabel.TabIndex = 2;
            this.manageGroupLabel.Visible = false;
            this.manageGroupLabel.Click += new System.EventHandler(this.manageGroupLabel_Click);
            // 
            // warnIconLabel
            // 
            this.warnIconLabel.Image = ((System.Drawing.Image)(resources.GetObject("warnIconLabel.Image")));
            this.warnIconLabel.Location = new System.Drawing.Point(4, 11);
            this.warnIconLabel.Name = "warnIconLabel";
            this.warnIconLabel.Size = new System.Drawing.Size(28, 23);
            this.warnIconLabel.TabIndex = 3;
            // 
            // groupInfoLabel
            // 
            this.groupInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupInfoLabel.Font = new System.Drawing.Font("新細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.groupInfoLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.groupInfoLabel.Location = new System.Drawing.Point(0, 0);
            this.groupInfoLabel.Name = "groupInfoLabel";
            this.groupInfoLabel.Size = new System.Drawing.Size(206, 79);
            this.groupInfoLabel.TabIndex = 0;
            this.groupInfoLabel.Text = "diskGroup";
            this.groupInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deleteRaidWorker
            // 
            this.deleteRaidWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.deleteRaidWorker_DoWork);
            // 
            // addSpareWorker
            // 
            this.addSpareWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.addSpareWorker_DoWork);
            // 
            // addSpareBtn
            // 
            this.addSpareBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addSpareBtn.AutoSize = true;
            this.addSpareBtn.Location = new System.Drawing.Point(119, 52);
            this.addSpareBtn.Name = "addSpareBtn";
            this.addSpareBtn.Size = new System.Drawing.Size(75, 23);
            this.addSpareBtn.TabIndex = 5;
            this.addSpareBtn.Text = "Add Spare";
            this.addSpareBtn.UseVisualStyleBackColor = true;
            this.addSpareBtn.Visible = false;
            this.addSpareBtn.Click += new System.EventHandler(this.addSpareBtn_Click);
            // 
            // GroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(206, 79);
            this.Controls.Add(this.addSpareBtn);
            this.Controls.Add(this.warnIconLabel);
            this.Controls.Add(this.manageGroupLabel);
            this.Controls.Add(this.groupInfoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "GroupForm";
            this.Text = "GroupForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label manageGroupLabel;
        private System.Windows.Forms.Label warnIconLabel;
        private System.Windows.Forms.Label groupInfoLabel;
        private System.ComponentModel.BackgroundWorker deleteRaidWorker;
        private System.ComponentModel.BackgroundWorker addSpareWorker;
        private System.Windows.Forms.Button addSpareBtn;
    }
}
