namespace ElneRio
{
    partial class CustomerLinksManagement
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvCustomerLinks = new System.Windows.Forms.DataGridView();
            this.Zaznacz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Kod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Email = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDSklepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbInfo = new System.Windows.Forms.Label();
            this.btFirstPage = new System.Windows.Forms.Button();
            this.btNextPage = new System.Windows.Forms.Button();
            this.btPreviousPage = new System.Windows.Forms.Button();
            this.btLastPage = new System.Windows.Forms.Button();
            this.cbPageList = new System.Windows.Forms.ComboBox();
            this.btSelectPage = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btRemoveSelected = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerLinks)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(339, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Zarządzanie powiązaniami kontrahentów z kontami klientów w sklepie";
            // 
            // dgvCustomerLinks
            // 
            this.dgvCustomerLinks.AllowUserToAddRows = false;
            this.dgvCustomerLinks.AllowUserToDeleteRows = false;
            this.dgvCustomerLinks.AutoGenerateColumns = false;
            this.dgvCustomerLinks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomerLinks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Zaznacz,
            this.Kod,
            this.Nazwa,
            this.NIP,
            this.Email,
            this.iDSklepDataGridViewTextBoxColumn});
            this.dgvCustomerLinks.Location = new System.Drawing.Point(15, 42);
            this.dgvCustomerLinks.Name = "dgvCustomerLinks";
            this.dgvCustomerLinks.ReadOnly = true;
            this.dgvCustomerLinks.RowHeadersVisible = false;
            this.dgvCustomerLinks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerLinks.Size = new System.Drawing.Size(767, 444);
            this.dgvCustomerLinks.TabIndex = 5;
            this.dgvCustomerLinks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCustomerLinks_CellContentClick);
            this.dgvCustomerLinks.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCustomerLinks_DataError);
            // 
            // Zaznacz
            // 
            this.Zaznacz.HeaderText = " ";
            this.Zaznacz.Name = "Zaznacz";
            this.Zaznacz.ReadOnly = true;
            this.Zaznacz.ToolTipText = "Zaznacz";
            this.Zaznacz.Width = 20;
            // 
            // Kod
            // 
            this.Kod.DataPropertyName = "Kod";
            this.Kod.HeaderText = "Kod";
            this.Kod.Name = "Kod";
            this.Kod.ReadOnly = true;
            this.Kod.Width = 110;
            // 
            // Nazwa
            // 
            this.Nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nazwa.DataPropertyName = "Nazwa";
            this.Nazwa.HeaderText = "Nazwa";
            this.Nazwa.Name = "Nazwa";
            this.Nazwa.ReadOnly = true;
            // 
            // NIP
            // 
            this.NIP.DataPropertyName = "NIP";
            this.NIP.HeaderText = "NIP";
            this.NIP.Name = "NIP";
            this.NIP.ReadOnly = true;
            // 
            // Email
            // 
            this.Email.DataPropertyName = "Email";
            this.Email.HeaderText = "E-mail";
            this.Email.Name = "Email";
            this.Email.ReadOnly = true;
            this.Email.Width = 150;
            // 
            // iDSklepDataGridViewTextBoxColumn
            // 
            this.iDSklepDataGridViewTextBoxColumn.DataPropertyName = "ID sklep";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.iDSklepDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.iDSklepDataGridViewTextBoxColumn.HeaderText = "ID klienta w sklepie";
            this.iDSklepDataGridViewTextBoxColumn.Name = "iDSklepDataGridViewTextBoxColumn";
            this.iDSklepDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDSklepDataGridViewTextBoxColumn.Width = 80;
            // 
            // lbInfo
            // 
            this.lbInfo.AutoSize = true;
            this.lbInfo.Location = new System.Drawing.Point(12, 532);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(118, 13);
            this.lbInfo.TabIndex = 6;
            this.lbInfo.Text = "Wszystkich elementów:";
            // 
            // btFirstPage
            // 
            this.btFirstPage.Location = new System.Drawing.Point(546, 492);
            this.btFirstPage.Name = "btFirstPage";
            this.btFirstPage.Size = new System.Drawing.Size(30, 23);
            this.btFirstPage.TabIndex = 8;
            this.btFirstPage.Text = "|<<";
            this.btFirstPage.UseVisualStyleBackColor = true;
            this.btFirstPage.Click += new System.EventHandler(this.btFirstPage_Click);
            // 
            // btNextPage
            // 
            this.btNextPage.Location = new System.Drawing.Point(716, 492);
            this.btNextPage.Name = "btNextPage";
            this.btNextPage.Size = new System.Drawing.Size(30, 23);
            this.btNextPage.TabIndex = 9;
            this.btNextPage.Text = ">>";
            this.btNextPage.UseVisualStyleBackColor = true;
            this.btNextPage.Click += new System.EventHandler(this.btNextPage_Click);
            // 
            // btPreviousPage
            // 
            this.btPreviousPage.Location = new System.Drawing.Point(582, 492);
            this.btPreviousPage.Name = "btPreviousPage";
            this.btPreviousPage.Size = new System.Drawing.Size(30, 23);
            this.btPreviousPage.TabIndex = 10;
            this.btPreviousPage.Text = "<<";
            this.btPreviousPage.UseVisualStyleBackColor = true;
            this.btPreviousPage.Click += new System.EventHandler(this.btPreviousPage_Click);
            // 
            // btLastPage
            // 
            this.btLastPage.Location = new System.Drawing.Point(752, 492);
            this.btLastPage.Name = "btLastPage";
            this.btLastPage.Size = new System.Drawing.Size(30, 23);
            this.btLastPage.TabIndex = 11;
            this.btLastPage.Text = ">>|";
            this.btLastPage.UseVisualStyleBackColor = true;
            this.btLastPage.Click += new System.EventHandler(this.btLastPage_Click);
            // 
            // cbPageList
            // 
            this.cbPageList.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.cbPageList.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbPageList.FormattingEnabled = true;
            this.cbPageList.ItemHeight = 13;
            this.cbPageList.Location = new System.Drawing.Point(622, 494);
            this.cbPageList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.cbPageList.Name = "cbPageList";
            this.cbPageList.Size = new System.Drawing.Size(48, 21);
            this.cbPageList.TabIndex = 12;
            // 
            // btSelectPage
            // 
            this.btSelectPage.Location = new System.Drawing.Point(676, 492);
            this.btSelectPage.Name = "btSelectPage";
            this.btSelectPage.Size = new System.Drawing.Size(30, 23);
            this.btSelectPage.TabIndex = 13;
            this.btSelectPage.Text = ">";
            this.btSelectPage.UseVisualStyleBackColor = true;
            this.btSelectPage.Click += new System.EventHandler(this.btSelectPage_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(707, 527);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "Zamknij";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btExport
            // 
            this.btExport.Location = new System.Drawing.Point(152, 492);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(125, 23);
            this.btExport.TabIndex = 15;
            this.btExport.Text = "Zapisz listę do pliku";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // btRemoveSelected
            // 
            this.btRemoveSelected.Location = new System.Drawing.Point(15, 492);
            this.btRemoveSelected.Name = "btRemoveSelected";
            this.btRemoveSelected.Size = new System.Drawing.Size(125, 23);
            this.btRemoveSelected.TabIndex = 16;
            this.btRemoveSelected.Text = "Usuń zaznaczone";
            this.btRemoveSelected.UseVisualStyleBackColor = true;
            this.btRemoveSelected.Click += new System.EventHandler(this.btRemoveSelected_Click);
            // 
            // CustomerLinksManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 562);
            this.Controls.Add(this.btRemoveSelected);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btSelectPage);
            this.Controls.Add(this.cbPageList);
            this.Controls.Add(this.btLastPage);
            this.Controls.Add(this.btPreviousPage);
            this.Controls.Add(this.btNextPage);
            this.Controls.Add(this.btFirstPage);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.dgvCustomerLinks);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomerLinksManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zarządzanie powiązaniami kont klientów";
            this.Load += new System.EventHandler(this.CustomerLinksManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerLinks)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvCustomerLinks;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Button btFirstPage;
        private System.Windows.Forms.Button btNextPage;
        private System.Windows.Forms.Button btPreviousPage;
        private System.Windows.Forms.Button btLastPage;
        private System.Windows.Forms.ComboBox cbPageList;
        private System.Windows.Forms.Button btSelectPage;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btRemoveSelected;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Zaznacz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn NIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Email;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDSklepDataGridViewTextBoxColumn;
    }
}
