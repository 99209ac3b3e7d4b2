namespace ElneRio
{
    partial class B2BDocumentRemoveForm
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
            this.label2 = new System.Windows.Forms.Label();
            this.cbCustomer = new System.Windows.Forms.ComboBox();
            this.rbRemoveAll = new System.Windows.Forms.RadioButton();
            this.rbRemoveFromDate = new System.Windows.Forms.RadioButton();
            this.dtpDateFrom = new System.Windows.Forms.DateTimePicker();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(297, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Usuwanie dokumentów z konta klienta w sklepie";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kontrahent:";
            // 
            // cbCustomer
            // 
            this.cbCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomer.FormattingEnabled = true;
            this.cbCustomer.Location = new System.Drawing.Point(15, 54);
            this.cbCustomer.Name = "cbCustomer";
            this.cbCustomer.Size = new System.Drawing.Size(358, 21);
            this.cbCustomer.TabIndex = 3;
            // 
            // rbRemoveAll
            // 
            this.rbRemoveAll.AutoSize = true;
            this.rbRemoveAll.Checked = true;
            this.rbRemoveAll.Location = new System.Drawing.Point(15, 88);
            this.rbRemoveAll.Name = "rbRemoveAll";
            this.rbRemoveAll.Size = new System.Drawing.Size(171, 17);
            this.rbRemoveAll.TabIndex = 4;
            this.rbRemoveAll.TabStop = true;
            this.rbRemoveAll.Text = "Usuń wszystkie dokumenty";
            this.rbRemoveAll.UseVisualStyleBackColor = true;
            this.rbRemoveAll.CheckedChanged += new System.EventHandler(this.rbRemoveAll_CheckedChanged);
            // 
            // rbRemoveFromDate
            // 
            this.rbRemoveFromDate.AutoSize = true;
            this.rbRemoveFromDate.Location = new System.Drawing.Point(15, 114);
            this.rbRemoveFromDate.Name = "rbRemoveFromDate";
            this.rbRemoveFromDate.Size = new System.Drawing.Size(150, 17);
            this.rbRemoveFromDate.TabIndex = 5;
            this.rbRemoveFromDate.Text = "Usuń dokumenty od dnia:";
            this.rbRemoveFromDate.UseVisualStyleBackColor = true;
            // 
            // dtpDateFrom
            // 
            this.dtpDateFrom.Enabled = false;
            this.dtpDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDateFrom.Location = new System.Drawing.Point(238, 112);
            this.dtpDateFrom.Name = "dtpDateFrom";
            this.dtpDateFrom.Size = new System.Drawing.Size(135, 20);
            this.dtpDateFrom.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(157, 150);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 23);
            this.button1.TabIndex = 7;
            this.button1.Text = "Usuń dokumenty";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(298, 150);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 8;
            this.button2.Text = "Zamknij";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // B2BDocumentRemoveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 187);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dtpDateFrom);
            this.Controls.Add(this.rbRemoveFromDate);
            this.Controls.Add(this.rbRemoveAll);
            this.Controls.Add(this.cbCustomer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "B2BDocumentRemoveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Usuwanie dokumentów";
            this.Load += new System.EventHandler(this.B2BDocumentRemoveForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCustomer;
        private System.Windows.Forms.RadioButton rbRemoveAll;
        private System.Windows.Forms.RadioButton rbRemoveFromDate;
        private System.Windows.Forms.DateTimePicker dtpDateFrom;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
