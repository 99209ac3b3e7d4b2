namespace ElneRio
{
    partial class RODOParametersForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.rbRodoMode1 = new System.Windows.Forms.RadioButton();
            this.rbRodoMode2 = new System.Windows.Forms.RadioButton();
            this.btSave = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(273, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tryb obsługi danych osobowych klientów (RODO)";
            // 
            // rbRodoMode1
            // 
            this.rbRodoMode1.Location = new System.Drawing.Point(15, 35);
            this.rbRodoMode1.Name = "rbRodoMode1";
            this.rbRodoMode1.Size = new System.Drawing.Size(440, 34);
            this.rbRodoMode1.TabIndex = 3;
            this.rbRodoMode1.TabStop = true;
            this.rbRodoMode1.Text = "Tryb 1 - przechowuj w bazie programu dane klientów i adresy zamówień pobrane ze sklepu";
            this.rbRodoMode1.UseVisualStyleBackColor = true;
            // 
            // rbRodoMode2
            // 
            this.rbRodoMode2.Location = new System.Drawing.Point(15, 75);
            this.rbRodoMode2.Name = "rbRodoMode2";
            this.rbRodoMode2.Size = new System.Drawing.Size(440, 34);
            this.rbRodoMode2.TabIndex = 4;
            this.rbRodoMode2.TabStop = true;
            this.rbRodoMode2.Text = "Tryb 2 - usuwaj z bazy programu dane klientów i adresy zamówień po utworzeniu kontrahenta i dokumentu w WF-MAG";
            this.rbRodoMode2.UseVisualStyleBackColor = true;
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSave.Location = new System.Drawing.Point(299, 122);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 23);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "Zapisz";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(380, 122);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // RODOParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(467, 157);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.rbRodoMode2);
            this.Controls.Add(this.rbRodoMode1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RODOParametersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ustawienia RODO";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbRodoMode1;
        private System.Windows.Forms.RadioButton rbRodoMode2;
        private System.Windows.Forms.Button btSave;
        private System.Windows.Forms.Button btCancel;
    }
}
