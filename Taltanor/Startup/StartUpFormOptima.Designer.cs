namespace Taltanor.Startup
{
    partial class StartUpFormOptima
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartUpFormOptima));
            this.btnConfirm = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbInitialCatalog = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbInitialCatalog2 = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSQLPassword = new System.Windows.Forms.TextBox();
            this.tbSQLUser = new System.Windows.Forms.TextBox();
            this.rbAuthentication2 = new System.Windows.Forms.RadioButton();
            this.rbAuthentication1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tbDataSource = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(22, 436);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(294, 25);
            this.btnConfirm.TabIndex = 21;
            this.btnConfirm.Text = "5. Zatwierdź";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbInitialCatalog);
            this.groupBox2.Location = new System.Drawing.Point(12, 284);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(320, 62);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "3. Wybierz bazę firmy Comarch Optima";
            // 
            // cbInitialCatalog
            // 
            this.cbInitialCatalog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInitialCatalog.FormattingEnabled = true;
            this.cbInitialCatalog.Location = new System.Drawing.Point(10, 31);
            this.cbInitialCatalog.Name = "cbInitialCatalog";
            this.cbInitialCatalog.Size = new System.Drawing.Size(294, 21);
            this.cbInitialCatalog.TabIndex = 12;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbInitialCatalog2);
            this.groupBox3.Location = new System.Drawing.Point(12, 356);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(320, 62);
            this.groupBox3.TabIndex = 20;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "4. Wybierz bazę drugiej firmy (opcjonalnie)";
            // 
            // cbInitialCatalog2
            // 
            this.cbInitialCatalog2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInitialCatalog2.FormattingEnabled = true;
            this.cbInitialCatalog2.Location = new System.Drawing.Point(10, 31);
            this.cbInitialCatalog2.Name = "cbInitialCatalog2";
            this.cbInitialCatalog2.Size = new System.Drawing.Size(294, 21);
            this.cbInitialCatalog2.TabIndex = 13;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(22, 244);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(294, 23);
            this.btnConnect.TabIndex = 17;
            this.btnConnect.Text = "2. Połącz z serwerem";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbSQLPassword);
            this.groupBox1.Controls.Add(this.tbSQLUser);
            this.groupBox1.Controls.Add(this.rbAuthentication2);
            this.groupBox1.Controls.Add(this.rbAuthentication1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbDataSource);
            this.groupBox1.Location = new System.Drawing.Point(12, 37);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(320, 195);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "1. Połączenie z serwerem baz danych";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(32, 172);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Hasło:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Użytkownik:";
            // 
            // tbSQLPassword
            // 
            this.tbSQLPassword.Location = new System.Drawing.Point(113, 169);
            this.tbSQLPassword.Name = "tbSQLPassword";
            this.tbSQLPassword.Size = new System.Drawing.Size(157, 20);
            this.tbSQLPassword.TabIndex = 9;
            // 
            // tbSQLUser
            // 
            this.tbSQLUser.Location = new System.Drawing.Point(113, 143);
            this.tbSQLUser.Name = "tbSQLUser";
            this.tbSQLUser.Size = new System.Drawing.Size(157, 20);
            this.tbSQLUser.TabIndex = 7;
            // 
            // rbAuthentication2
            // 
            this.rbAuthentication2.AutoSize = true;
            this.rbAuthentication2.Location = new System.Drawing.Point(10, 117);
            this.rbAuthentication2.Name = "rbAuthentication2";
            this.rbAuthentication2.Size = new System.Drawing.Size(203, 17);
            this.rbAuthentication2.TabIndex = 5;
            this.rbAuthentication2.TabStop = true;
            this.rbAuthentication2.Text = "Autoryzacja SQL (Użytkownik i hasło)";
            this.rbAuthentication2.UseVisualStyleBackColor = true;
            this.rbAuthentication2.CheckedChanged += new System.EventHandler(this.rbAuthentication2_CheckedChanged);
            // 
            // rbAuthentication1
            // 
            this.rbAuthentication1.AutoSize = true;
            this.rbAuthentication1.Location = new System.Drawing.Point(10, 98);
            this.rbAuthentication1.Name = "rbAuthentication1";
            this.rbAuthentication1.Size = new System.Drawing.Size(220, 17);
            this.rbAuthentication1.TabIndex = 4;
            this.rbAuthentication1.TabStop = true;
            this.rbAuthentication1.Text = "Autoryzacja przez domenę NT (Windows)";
            this.rbAuthentication1.UseVisualStyleBackColor = true;
            this.rbAuthentication1.CheckedChanged += new System.EventHandler(this.rbAuthentication1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(260, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Adres serwera MS SQL najczęściej (LOCAL)\\OPTIMA";
            // 
            // tbDataSource
            // 
            this.tbDataSource.Location = new System.Drawing.Point(10, 55);
            this.tbDataSource.Name = "tbDataSource";
            this.tbDataSource.Size = new System.Drawing.Size(294, 20);
            this.tbDataSource.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Ustaw prawidłowe parametry połączenia";
            // 
            // StartUpFormOptima
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(345, 478);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartUpFormOptima";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konfiguracja połączenia do bazy danych";
            this.Load += new System.EventHandler(this.StartUpForm_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbInitialCatalog;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cbInitialCatalog2;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbSQLPassword;
        private System.Windows.Forms.TextBox tbSQLUser;
        private System.Windows.Forms.RadioButton rbAuthentication2;
        private System.Windows.Forms.RadioButton rbAuthentication1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbDataSource;
        private System.Windows.Forms.Label label1;
    }
}
