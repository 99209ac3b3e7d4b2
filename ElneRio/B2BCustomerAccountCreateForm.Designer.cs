namespace ElneRio
{
    partial class B2BCustomerAccountCreateForm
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
            this.cbCategory = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbMethod1 = new System.Windows.Forms.RadioButton();
            this.rbMethod0 = new System.Windows.Forms.RadioButton();
            this.chWithCategory = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(340, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Tworzenie kont klientów w sklepie dla kontrahentów WF-MAG";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(137, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Klasyfikacja kontrahentów:";
            // 
            // cbCategory
            // 
            this.cbCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCategory.FormattingEnabled = true;
            this.cbCategory.Location = new System.Drawing.Point(188, 38);
            this.cbCategory.Name = "cbCategory";
            this.cbCategory.Size = new System.Drawing.Size(185, 21);
            this.cbCategory.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbMethod1);
            this.groupBox1.Controls.Add(this.rbMethod0);
            this.groupBox1.Location = new System.Drawing.Point(15, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(358, 68);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sposób tworzenia kont";
            // 
            // rbMethod0
            // 
            this.rbMethod0.AutoSize = true;
            this.rbMethod0.Checked = true;
            this.rbMethod0.Location = new System.Drawing.Point(9, 19);
            this.rbMethod0.Name = "rbMethod0";
            this.rbMethod0.Size = new System.Drawing.Size(75, 17);
            this.rbMethod0.TabIndex = 0;
            this.rbMethod0.TabStop = true;
            this.rbMethod0.Text = "tylko twórz";
            this.rbMethod0.UseVisualStyleBackColor = true;
            // 
            // rbMethod1
            // 
            this.rbMethod1.AutoSize = true;
            this.rbMethod1.Location = new System.Drawing.Point(9, 42);
            this.rbMethod1.Name = "rbMethod1";
            this.rbMethod1.Size = new System.Drawing.Size(171, 17);
            this.rbMethod1.TabIndex = 1;
            this.rbMethod1.Text = "twórz i powiadamiaj przez email";
            this.rbMethod1.UseVisualStyleBackColor = true;
            // 
            // chWithCategory
            // 
            this.chWithCategory.AutoSize = true;
            this.chWithCategory.Location = new System.Drawing.Point(15, 146);
            this.chWithCategory.Name = "chWithCategory";
            this.chWithCategory.Size = new System.Drawing.Size(308, 17);
            this.chWithCategory.TabIndex = 7;
            this.chWithCategory.Text = "Twórz konta klientów w grupie zgodnej z grupą kontrahenta";
            this.chWithCategory.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(157, 178);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(135, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Utwórz konta";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(298, 178);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 9;
            this.button2.Text = "Zamknij";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // B2BCustomerAccountCreateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 215);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.chWithCategory);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbCategory);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "B2BCustomerAccountCreateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tworzenie kont klientów w sklepie";
            this.Load += new System.EventHandler(this.B2BCustomerAccountCreateForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCategory;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbMethod1;
        private System.Windows.Forms.RadioButton rbMethod0;
        private System.Windows.Forms.CheckBox chWithCategory;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
