namespace ElneRio
{
    partial class SplashForm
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
            this.components = new System.ComponentModel.Container();
            this.lbProgramName = new System.Windows.Forms.Label();
            this.lbVersion = new System.Windows.Forms.Label();
            this.lbIssueDate = new System.Windows.Forms.Label();
            this.gbLicense = new System.Windows.Forms.GroupBox();
            this.lbLicense = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.gbLicense.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbProgramName
            // 
            this.lbProgramName.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbProgramName.Location = new System.Drawing.Point(12, 20);
            this.lbProgramName.Name = "lbProgramName";
            this.lbProgramName.Size = new System.Drawing.Size(376, 30);
            this.lbProgramName.TabIndex = 0;
            this.lbProgramName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbVersion
            // 
            this.lbVersion.Location = new System.Drawing.Point(12, 60);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(376, 18);
            this.lbVersion.TabIndex = 1;
            this.lbVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbIssueDate
            // 
            this.lbIssueDate.Location = new System.Drawing.Point(12, 80);
            this.lbIssueDate.Name = "lbIssueDate";
            this.lbIssueDate.Size = new System.Drawing.Size(376, 18);
            this.lbIssueDate.TabIndex = 2;
            this.lbIssueDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gbLicense
            // 
            this.gbLicense.Controls.Add(this.lbLicense);
            this.gbLicense.Location = new System.Drawing.Point(12, 110);
            this.gbLicense.Name = "gbLicense";
            this.gbLicense.Size = new System.Drawing.Size(376, 140);
            this.gbLicense.TabIndex = 3;
            this.gbLicense.TabStop = false;
            this.gbLicense.Text = "Licencja";
            // 
            // lbLicense
            // 
            this.lbLicense.Location = new System.Drawing.Point(10, 20);
            this.lbLicense.Name = "lbLicense";
            this.lbLicense.Size = new System.Drawing.Size(356, 112);
            this.lbLicense.TabIndex = 0;
            // 
            // btClose
            // 
            this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Location = new System.Drawing.Point(313, 262);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 23);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "Zamknij";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // timerClose
            // 
            this.timerClose.Interval = 2000;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // SplashForm
            // 
            this.AcceptButton = this.btClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(400, 297);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.gbLicense);
            this.Controls.Add(this.lbIssueDate);
            this.Controls.Add(this.lbVersion);
            this.Controls.Add(this.lbProgramName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "O programie";
            this.gbLicense.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lbProgramName;
        private System.Windows.Forms.Label lbVersion;
        private System.Windows.Forms.Label lbIssueDate;
        private System.Windows.Forms.GroupBox gbLicense;
        private System.Windows.Forms.Label lbLicense;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Timer timerClose;
    }
}
