namespace ElneRio
{
    partial class ProgressBarForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbTaskName = new System.Windows.Forms.Label();
            this.lbTask = new System.Windows.Forms.Label();
            this.pbTasks = new System.Windows.Forms.ProgressBar();
            this.lbCount = new System.Windows.Forms.Label();
            this.pbCount = new System.Windows.Forms.ProgressBar();
            this.timerProgress = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Trwa wymiana danych ze sklepem. Proszę czekać...";
            // 
            // lbTaskName
            // 
            this.lbTaskName.AutoSize = true;
            this.lbTaskName.Location = new System.Drawing.Point(12, 40);
            this.lbTaskName.Name = "lbTaskName";
            this.lbTaskName.Size = new System.Drawing.Size(0, 13);
            this.lbTaskName.TabIndex = 1;
            // 
            // lbTask
            // 
            this.lbTask.AutoSize = true;
            this.lbTask.Location = new System.Drawing.Point(12, 62);
            this.lbTask.Name = "lbTask";
            this.lbTask.Size = new System.Drawing.Size(0, 13);
            this.lbTask.TabIndex = 2;
            // 
            // pbTasks
            // 
            this.pbTasks.Location = new System.Drawing.Point(15, 80);
            this.pbTasks.Name = "pbTasks";
            this.pbTasks.Size = new System.Drawing.Size(400, 20);
            this.pbTasks.TabIndex = 3;
            // 
            // lbCount
            // 
            this.lbCount.AutoSize = true;
            this.lbCount.Location = new System.Drawing.Point(12, 112);
            this.lbCount.Name = "lbCount";
            this.lbCount.Size = new System.Drawing.Size(0, 13);
            this.lbCount.TabIndex = 4;
            // 
            // pbCount
            // 
            this.pbCount.Location = new System.Drawing.Point(15, 130);
            this.pbCount.Name = "pbCount";
            this.pbCount.Size = new System.Drawing.Size(400, 20);
            this.pbCount.TabIndex = 5;
            // 
            // timerProgress
            // 
            this.timerProgress.Interval = 250;
            this.timerProgress.Tick += new System.EventHandler(this.timerProgress_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ProgressBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 170);
            this.ControlBox = false;
            this.Controls.Add(this.pbCount);
            this.Controls.Add(this.lbCount);
            this.Controls.Add(this.pbTasks);
            this.Controls.Add(this.lbTask);
            this.Controls.Add(this.lbTaskName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressBarForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Synchronizacja danych";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProgressBarForm_FormClosing);
            this.Shown += new System.EventHandler(this.ProgressBarForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbTaskName;
        private System.Windows.Forms.Label lbTask;
        private System.Windows.Forms.ProgressBar pbTasks;
        private System.Windows.Forms.Label lbCount;
        private System.Windows.Forms.ProgressBar pbCount;
        private System.Windows.Forms.Timer timerProgress;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
