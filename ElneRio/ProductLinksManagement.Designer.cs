namespace ElneRio
{
    partial class ProductLinksManagement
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductLinksManagement));
            this.label1 = new System.Windows.Forms.Label();
            this.dgvProductLinks = new System.Windows.Forms.DataGridView();
            this.Zaznacz = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDSklepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDWariantuDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolSklepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nazwaSklepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wariantDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Usun = new System.Windows.Forms.DataGridViewLinkColumn();
            this.rowNumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productLinksListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.parametersDataSet = new ElneRio.ParametersDataSet();
            this.productLinksListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.ProductLinksListTableAdapter();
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
            this.button2 = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.zaznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczWszystkieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductLinks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLinksListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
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
            this.label1.Text = "Zarządzanie powiązaniami towarów z produktami w sklepie";
            // 
            // dgvProductLinks
            // 
            this.dgvProductLinks.AllowUserToAddRows = false;
            this.dgvProductLinks.AllowUserToDeleteRows = false;
            this.dgvProductLinks.AutoGenerateColumns = false;
            this.dgvProductLinks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductLinks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Zaznacz,
            this.Symbol,
            this.Nazwa,
            this.iDSklepDataGridViewTextBoxColumn,
            this.iDWariantuDataGridViewTextBoxColumn,
            this.symbolSklepDataGridViewTextBoxColumn,
            this.nazwaSklepDataGridViewTextBoxColumn,
            this.wariantDataGridViewTextBoxColumn,
            this.Usun,
            this.rowNumDataGridViewTextBoxColumn});
            this.dgvProductLinks.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvProductLinks.DataSource = this.productLinksListBindingSource;
            this.dgvProductLinks.Location = new System.Drawing.Point(15, 42);
            this.dgvProductLinks.Name = "dgvProductLinks";
            this.dgvProductLinks.ReadOnly = true;
            this.dgvProductLinks.RowHeadersVisible = false;
            this.dgvProductLinks.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductLinks.Size = new System.Drawing.Size(767, 444);
            this.dgvProductLinks.TabIndex = 5;
            this.dgvProductLinks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductLinks_CellContentClick);
            this.dgvProductLinks.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvProductLinks_DataError);
            // 
            // Zaznacz
            // 
            this.Zaznacz.HeaderText = " ";
            this.Zaznacz.Name = "Zaznacz";
            this.Zaznacz.ReadOnly = true;
            this.Zaznacz.ToolTipText = "Zaznacz";
            this.Zaznacz.Width = 20;
            // 
            // Symbol
            // 
            this.Symbol.DataPropertyName = "Symbol";
            this.Symbol.HeaderText = "Symbol";
            this.Symbol.Name = "Symbol";
            this.Symbol.ReadOnly = true;
            this.Symbol.Width = 110;
            // 
            // Nazwa
            // 
            this.Nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Nazwa.DataPropertyName = "Nazwa";
            this.Nazwa.FillWeight = 120F;
            this.Nazwa.HeaderText = "Nazwa";
            this.Nazwa.Name = "Nazwa";
            this.Nazwa.ReadOnly = true;
            // 
            // iDSklepDataGridViewTextBoxColumn
            // 
            this.iDSklepDataGridViewTextBoxColumn.DataPropertyName = "ID sklep";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.iDSklepDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.iDSklepDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDSklepDataGridViewTextBoxColumn.Name = "iDSklepDataGridViewTextBoxColumn";
            this.iDSklepDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDSklepDataGridViewTextBoxColumn.Width = 50;
            // 
            // iDWariantuDataGridViewTextBoxColumn
            // 
            this.iDWariantuDataGridViewTextBoxColumn.DataPropertyName = "ID Wariantu";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.iDWariantuDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.iDWariantuDataGridViewTextBoxColumn.HeaderText = "Wariant";
            this.iDWariantuDataGridViewTextBoxColumn.Name = "iDWariantuDataGridViewTextBoxColumn";
            this.iDWariantuDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDWariantuDataGridViewTextBoxColumn.Width = 50;
            // 
            // symbolSklepDataGridViewTextBoxColumn
            // 
            this.symbolSklepDataGridViewTextBoxColumn.DataPropertyName = "Symbol sklep";
            this.symbolSklepDataGridViewTextBoxColumn.HeaderText = "Symbol sklep";
            this.symbolSklepDataGridViewTextBoxColumn.Name = "symbolSklepDataGridViewTextBoxColumn";
            this.symbolSklepDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nazwaSklepDataGridViewTextBoxColumn
            // 
            this.nazwaSklepDataGridViewTextBoxColumn.DataPropertyName = "Nazwa sklep";
            this.nazwaSklepDataGridViewTextBoxColumn.HeaderText = "Nazwa sklep";
            this.nazwaSklepDataGridViewTextBoxColumn.Name = "nazwaSklepDataGridViewTextBoxColumn";
            this.nazwaSklepDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // wariantDataGridViewTextBoxColumn
            // 
            this.wariantDataGridViewTextBoxColumn.DataPropertyName = "Wariant";
            this.wariantDataGridViewTextBoxColumn.HeaderText = "Opis wariantu";
            this.wariantDataGridViewTextBoxColumn.Name = "wariantDataGridViewTextBoxColumn";
            this.wariantDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Usun
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Usun.DefaultCellStyle = dataGridViewCellStyle3;
            this.Usun.HeaderText = "Usuń";
            this.Usun.Name = "Usun";
            this.Usun.ReadOnly = true;
            this.Usun.Text = "[Usuń]";
            this.Usun.UseColumnTextForLinkValue = true;
            this.Usun.Width = 50;
            // 
            // rowNumDataGridViewTextBoxColumn
            // 
            this.rowNumDataGridViewTextBoxColumn.DataPropertyName = "RowNum";
            this.rowNumDataGridViewTextBoxColumn.HeaderText = "RowNum";
            this.rowNumDataGridViewTextBoxColumn.Name = "rowNumDataGridViewTextBoxColumn";
            this.rowNumDataGridViewTextBoxColumn.ReadOnly = true;
            this.rowNumDataGridViewTextBoxColumn.Visible = false;
            // 
            // productLinksListBindingSource
            // 
            this.productLinksListBindingSource.DataMember = "ProductLinksList";
            this.productLinksListBindingSource.DataSource = this.parametersDataSet;
            // 
            // parametersDataSet
            // 
            this.parametersDataSet.DataSetName = "ParametersDataSet";
            this.parametersDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // productLinksListTableAdapter
            // 
            this.productLinksListTableAdapter.ClearBeforeFill = true;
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
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(289, 492);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(125, 23);
            this.button2.TabIndex = 17;
            this.button2.Text = "Dodaj powiązanie";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zaznaczWszystkieToolStripMenuItem,
            this.odznaczWszystkieToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(172, 48);
            // 
            // zaznaczWszystkieToolStripMenuItem
            // 
            this.zaznaczWszystkieToolStripMenuItem.Name = "zaznaczWszystkieToolStripMenuItem";
            this.zaznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.zaznaczWszystkieToolStripMenuItem.Text = "Zaznacz wszystkie";
            this.zaznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.zaznaczWszystkieToolStripMenuItem_Click);
            // 
            // odznaczWszystkieToolStripMenuItem
            // 
            this.odznaczWszystkieToolStripMenuItem.Name = "odznaczWszystkieToolStripMenuItem";
            this.odznaczWszystkieToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.odznaczWszystkieToolStripMenuItem.Text = "Odznacz wszystkie";
            this.odznaczWszystkieToolStripMenuItem.Click += new System.EventHandler(this.odznaczWszystkieToolStripMenuItem_Click);
            // 
            // ProductLinksManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 562);
            this.Controls.Add(this.button2);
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
            this.Controls.Add(this.dgvProductLinks);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductLinksManagement";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zarządzanie powiązaniami produktów";
            this.Load += new System.EventHandler(this.ProductLinksManagement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductLinks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLinksListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvProductLinks;
        private System.Windows.Forms.BindingSource productLinksListBindingSource;
        private ParametersDataSet parametersDataSet;
        private ParametersDataSetTableAdapters.ProductLinksListTableAdapter productLinksListTableAdapter;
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
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolSubiektDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwaSubiektDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button btRemoveSelected;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Zaznacz;
        private System.Windows.Forms.DataGridViewTextBoxColumn Symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn Nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDSklepDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iDWariantuDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolSklepDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwaSklepDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wariantDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewLinkColumn Usun;
        private System.Windows.Forms.DataGridViewTextBoxColumn rowNumDataGridViewTextBoxColumn;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem zaznaczWszystkieToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem odznaczWszystkieToolStripMenuItem;
    }
}
