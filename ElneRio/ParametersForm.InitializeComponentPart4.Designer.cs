using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System;
using System.ServiceProcess;
using Taltanor.Startup;

namespace ElneRio
{
    partial class ParametersForm
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParametersForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label53.Text = "Ilość zamówień w jednym pakiecie:";
            // 
            // tabB2B
            // 
            this.tabB2B.Controls.Add(this.label48);
            this.tabB2B.Controls.Add(this.cbB2BCreateCustomerAccountFilterField);
            this.tabB2B.Controls.Add(this.rbB2BCreateCustomerAccountMethod0);
            this.tabB2B.Controls.Add(this.rbB2BCreateCustomerAccountMethod1);
            this.tabB2B.Controls.Add(this.chB2BCreateCustomerAccountWithGroup);
            this.tabB2B.Controls.Add(this.chB2BCreateCustomerAccounts);
            this.tabB2B.Controls.Add(this.groupBox2);
            this.tabB2B.Controls.Add(this.chB2BupdateCustomerGroup);
            this.tabB2B.Controls.Add(this.chB2BsendPriceRules);
            this.tabB2B.Controls.Add(this.chB2BsendData);
            this.tabB2B.Controls.Add(this.label71);
            this.tabB2B.Location = new System.Drawing.Point(4, 22);
            this.tabB2B.Name = "tabB2B";
            this.tabB2B.Padding = new System.Windows.Forms.Padding(3);
            this.tabB2B.Size = new System.Drawing.Size(365, 304);
            this.tabB2B.TabIndex = 12;
            this.tabB2B.Text = "B2B";
            this.tabB2B.UseVisualStyleBackColor = true;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(3, 282);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(213, 13);
            this.label48.TabIndex = 33;
            this.label48.Text = "Filtr dla tworzonych kont na podstawie pola:";
            // 
            // cbB2BCreateCustomerAccountFilterField
            // 
            this.cbB2BCreateCustomerAccountFilterField.DataSource = this.polaDodatkoweKontrahentowBindingSource;
            this.cbB2BCreateCustomerAccountFilterField.DisplayMember = "display";
            this.cbB2BCreateCustomerAccountFilterField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbB2BCreateCustomerAccountFilterField.FormattingEnabled = true;
            this.cbB2BCreateCustomerAccountFilterField.Location = new System.Drawing.Point(216, 279);
            this.cbB2BCreateCustomerAccountFilterField.Name = "cbB2BCreateCustomerAccountFilterField";
            this.cbB2BCreateCustomerAccountFilterField.Size = new System.Drawing.Size(142, 21);
            this.cbB2BCreateCustomerAccountFilterField.TabIndex = 32;
            this.cbB2BCreateCustomerAccountFilterField.ValueMember = "value";
            // 
            // polaDodatkoweKontrahentowBindingSource
            // 
            this.polaDodatkoweKontrahentowBindingSource.DataMember = "PolaDodatkoweKontrahentow";
            this.polaDodatkoweKontrahentowBindingSource.DataSource = this.parametersDataSet;
            // 
            // rbB2BCreateCustomerAccountMethod0
            // 
            this.rbB2BCreateCustomerAccountMethod0.AutoSize = true;
            this.rbB2BCreateCustomerAccountMethod0.Location = new System.Drawing.Point(197, 234);
            this.rbB2BCreateCustomerAccountMethod0.Name = "rbB2BCreateCustomerAccountMethod0";
            this.rbB2BCreateCustomerAccountMethod0.Size = new System.Drawing.Size(75, 17);
            this.rbB2BCreateCustomerAccountMethod0.TabIndex = 30;
            this.rbB2BCreateCustomerAccountMethod0.TabStop = true;
            this.rbB2BCreateCustomerAccountMethod0.Text = "tylko twórz";
            this.rbB2BCreateCustomerAccountMethod0.UseVisualStyleBackColor = true;
            // 
            // rbB2BCreateCustomerAccountMethod1
            // 
            this.rbB2BCreateCustomerAccountMethod1.AutoSize = true;
            this.rbB2BCreateCustomerAccountMethod1.Location = new System.Drawing.Point(13, 234);
            this.rbB2BCreateCustomerAccountMethod1.Name = "rbB2BCreateCustomerAccountMethod1";
            this.rbB2BCreateCustomerAccountMethod1.Size = new System.Drawing.Size(171, 17);
            this.rbB2BCreateCustomerAccountMethod1.TabIndex = 29;
            this.rbB2BCreateCustomerAccountMethod1.TabStop = true;
            this.rbB2BCreateCustomerAccountMethod1.Text = "twórz i powiadamiaj przez email";
            this.rbB2BCreateCustomerAccountMethod1.UseVisualStyleBackColor = true;
            // 
            // chB2BCreateCustomerAccountWithGroup
            // 
            this.chB2BCreateCustomerAccountWithGroup.AutoSize = true;
            this.chB2BCreateCustomerAccountWithGroup.Location = new System.Drawing.Point(6, 258);
            this.chB2BCreateCustomerAccountWithGroup.Name = "chB2BCreateCustomerAccountWithGroup";
            this.chB2BCreateCustomerAccountWithGroup.Size = new System.Drawing.Size(308, 17);
            this.chB2BCreateCustomerAccountWithGroup.TabIndex = 28;
            this.chB2BCreateCustomerAccountWithGroup.Text = "Twórz konta klientów w grupie zgodnej z grupą kontrahenta";
            this.chB2BCreateCustomerAccountWithGroup.UseVisualStyleBackColor = true;
            // 
            // chB2BCreateCustomerAccounts
            // 
            this.chB2BCreateCustomerAccounts.AutoSize = true;
            this.chB2BCreateCustomerAccounts.Location = new System.Drawing.Point(6, 211);
            this.chB2BCreateCustomerAccounts.Name = "chB2BCreateCustomerAccounts";
            this.chB2BCreateCustomerAccounts.Size = new System.Drawing.Size(306, 17);
            this.chB2BCreateCustomerAccounts.TabIndex = 27;
            this.chB2BCreateCustomerAccounts.Text = "Twórz konta klientów w sklepie dla kontrahentów WF-MAG";
            this.chB2BCreateCustomerAccounts.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbCustomerSynchronizationMethod2);
            this.groupBox2.Controls.Add(this.rbCustomerSynchronizationMethod1);
            this.groupBox2.Controls.Add(this.rbCustomerSynchronizationMethod0);
            this.groupBox2.Location = new System.Drawing.Point(6, 102);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(352, 103);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Parametry importu klientów";
            // 
            // rbCustomerSynchronizationMethod2
            // 
            this.rbCustomerSynchronizationMethod2.AutoSize = true;
            this.rbCustomerSynchronizationMethod2.Location = new System.Drawing.Point(7, 66);
            this.rbCustomerSynchronizationMethod2.Name = "rbCustomerSynchronizationMethod2";
            this.rbCustomerSynchronizationMethod2.Size = new System.Drawing.Size(293, 30);
            this.rbCustomerSynchronizationMethod2.TabIndex = 2;
            this.rbCustomerSynchronizationMethod2.TabStop = true;
            this.rbCustomerSynchronizationMethod2.Text = "pobierz dane klientów po założeniu konta aby powiązać \r\nz istniejącymi kartotekami" +
                " (dodanie tylko z zamówieniem)";
            this.rbCustomerSynchronizationMethod2.UseVisualStyleBackColor = true;
            // 
            // rbCustomerSynchronizationMethod1
            // 
            this.rbCustomerSynchronizationMethod1.AutoSize = true;
            this.rbCustomerSynchronizationMethod1.Location = new System.Drawing.Point(7, 43);
            this.rbCustomerSynchronizationMethod1.Name = "rbCustomerSynchronizationMethod1";
            this.rbCustomerSynchronizationMethod1.Size = new System.Drawing.Size(244, 17);
            this.rbCustomerSynchronizationMethod1.TabIndex = 1;
            this.rbCustomerSynchronizationMethod1.TabStop = true;
            this.rbCustomerSynchronizationMethod1.Text = "importuj klientów po założeniu konta w sklepie";
            this.rbCustomerSynchronizationMethod1.UseVisualStyleBackColor = true;
            // 
            // rbCustomerSynchronizationMethod0
            // 
            this.rbCustomerSynchronizationMethod0.AutoSize = true;
            this.rbCustomerSynchronizationMethod0.Location = new System.Drawing.Point(7, 20);
            this.rbCustomerSynchronizationMethod0.Name = "rbCustomerSynchronizationMethod0";
            this.rbCustomerSynchronizationMethod0.Size = new System.Drawing.Size(343, 17);
            this.rbCustomerSynchronizationMethod0.TabIndex = 0;
            this.rbCustomerSynchronizationMethod0.TabStop = true;
            this.rbCustomerSynchronizationMethod0.Text = "importuj klientów gdy złożą zamówienie (wraz z danymi zamówienia)";
            this.rbCustomerSynchronizationMethod0.UseVisualStyleBackColor = true;
            // 
            // chB2BupdateCustomerGroup
            // 
            this.chB2BupdateCustomerGroup.AutoSize = true;
            this.chB2BupdateCustomerGroup.Location = new System.Drawing.Point(6, 56);
            this.chB2BupdateCustomerGroup.Name = "chB2BupdateCustomerGroup";
            this.chB2BupdateCustomerGroup.Size = new System.Drawing.Size(182, 17);
            this.chB2BupdateCustomerGroup.TabIndex = 25;
            this.chB2BupdateCustomerGroup.Text = "Aktualizuj domyślną grupę klienta";
            this.chB2BupdateCustomerGroup.UseVisualStyleBackColor = true;
            // 
            // chB2BsendPriceRules
            // 
            this.chB2BsendPriceRules.AutoSize = true;
            this.chB2BsendPriceRules.Location = new System.Drawing.Point(6, 79);
            this.chB2BsendPriceRules.Name = "chB2BsendPriceRules";
            this.chB2BsendPriceRules.Size = new System.Drawing.Size(197, 17);
            this.chB2BsendPriceRules.TabIndex = 24;
            this.chB2BsendPriceRules.Text = "Wysyłaj  dodatkowe reguły cenowe";
            this.chB2BsendPriceRules.UseVisualStyleBackColor = true;
            // 
            // chB2BsendData
            // 
            this.chB2BsendData.AutoSize = true;
            this.chB2BsendData.Location = new System.Drawing.Point(6, 33);
            this.chB2BsendData.Name = "chB2BsendData";
            this.chB2BsendData.Size = new System.Drawing.Size(163, 17);
            this.chB2BsendData.TabIndex = 18;
            this.chB2BsendData.Text = "Wysyłaj dane B2B do sklepu";
            this.chB2BsendData.UseVisualStyleBackColor = true;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label71.Location = new System.Drawing.Point(3, 10);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(142, 13);
            this.label71.TabIndex = 17;
            this.label71.Text = "Ustawienia modułu B2B";
            // 
            // tabB2B2
            // 
            this.tabB2B2.Controls.Add(this.chB2BSendDocumentsByEmail);
            this.tabB2B2.Controls.Add(this.label58);
            this.tabB2B2.Controls.Add(this.label56);
            this.tabB2B2.Controls.Add(this.btB2BtestFilter2);
            this.tabB2B2.Controls.Add(this.label51);
            this.tabB2B2.Controls.Add(this.tbB2BDocumentList2Filter);
            this.tabB2B2.Controls.Add(this.chB2BDocumentList2UseFilter);
            this.tabB2B2.Controls.Add(this.chB2BSendDocumentBinary);
            this.tabB2B2.Controls.Add(this.btB2BtestFilter);
            this.tabB2B2.Controls.Add(this.label73);
            this.tabB2B2.Controls.Add(this.label72);
            this.tabB2B2.Controls.Add(this.tbB2BDocumentListFilter);
            this.tabB2B2.Controls.Add(this.chB2BDocumentListUseFilter);
            this.tabB2B2.Controls.Add(this.label46);
            this.tabB2B2.Location = new System.Drawing.Point(4, 22);
            this.tabB2B2.Name = "tabB2B2";
            this.tabB2B2.Padding = new System.Windows.Forms.Padding(3);
            this.tabB2B2.Size = new System.Drawing.Size(365, 304);
            this.tabB2B2.TabIndex = 15;
            this.tabB2B2.Text = "B2B(2)";
            this.tabB2B2.UseVisualStyleBackColor = true;
            // 
            // chB2BSendDocumentsByEmail
            // 
            this.chB2BSendDocumentsByEmail.AutoSize = true;
            this.chB2BSendDocumentsByEmail.Location = new System.Drawing.Point(9, 279);
            this.chB2BSendDocumentsByEmail.Name = "chB2BSendDocumentsByEmail";
            this.chB2BSendDocumentsByEmail.Size = new System.Drawing.Size(313, 17);
            this.chB2BSendDocumentsByEmail.TabIndex = 36;
            this.chB2BSendDocumentsByEmail.Text = "Automatycznie przesyłaj wygenerowane wydruki PDF mailem";
            this.chB2BSendDocumentsByEmail.UseVisualStyleBackColor = true;
            this.chB2BSendDocumentsByEmail.Visible = false;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label58.Location = new System.Drawing.Point(90, 194);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(22, 13);
            this.label58.TabIndex = 35;
            this.label58.Text = "[?]";
            this.toolTip1.SetToolTip(this.label58, "Treść własnego warunku (dodatkowego ograniczenia) umieszczonego \r\nw zapytaniu SQL" +
                    " w sekcji WHERE, które generuje dane listy zamówień\r\nprzesyłanych do sklepu.  \r\n" +
                    "Zapytanie operuje na tabeli ZAMOWIENIE.");
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label56.Location = new System.Drawing.Point(90, 86);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(22, 13);
            this.label56.TabIndex = 34;
            this.label56.Text = "[?]";
            this.toolTip1.SetToolTip(this.label56, resources.GetString("label56.ToolTip"));
            // 
            // btB2BtestFilter2
            // 
            this.btB2BtestFilter2.Location = new System.Drawing.Point(197, 250);
            this.btB2BtestFilter2.Name = "btB2BtestFilter2";
            this.btB2BtestFilter2.Size = new System.Drawing.Size(162, 23);
            this.btB2BtestFilter2.TabIndex = 33;
            this.btB2BtestFilter2.Text = "Testuj warunek";
            this.btB2BtestFilter2.UseVisualStyleBackColor = true;
            this.btB2BtestFilter2.Click += new System.EventHandler(this.button1_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(6, 194);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(78, 13);
            this.label51.TabIndex = 32;
            this.label51.Text = "Warunek SQL:";
            this.toolTip1.SetToolTip(this.label51, "Treść własnego warunku (dodatkowego ograniczenia) umieszczonego \r\nw zapytaniu SQL" +
                    " w sekcji WHERE, które generuje dane listy zamówień\r\nprzesyłanych do sklepu.  \r\n" +
                    "Zapytanie operuje na tabeli ZAMOWIENIE.");
            // 
            // tbB2BDocumentList2Filter
            // 
            this.tbB2BDocumentList2Filter.Location = new System.Drawing.Point(9, 210);
            this.tbB2BDocumentList2Filter.Multiline = true;
            this.tbB2BDocumentList2Filter.Name = "tbB2BDocumentList2Filter";
            this.tbB2BDocumentList2Filter.Size = new System.Drawing.Size(350, 34);
            this.tbB2BDocumentList2Filter.TabIndex = 31;
            // 
            // chB2BDocumentList2UseFilter
            // 
            this.chB2BDocumentList2UseFilter.AutoSize = true;
            this.chB2BDocumentList2UseFilter.Location = new System.Drawing.Point(9, 174);
            this.chB2BDocumentList2UseFilter.Name = "chB2BDocumentList2UseFilter";
            this.chB2BDocumentList2UseFilter.Size = new System.Drawing.Size(258, 17);
            this.chB2BDocumentList2UseFilter.TabIndex = 30;
            this.chB2BDocumentList2UseFilter.Text = "Zastosuj własny warunek SQL dla listy zamówień";
            this.chB2BDocumentList2UseFilter.UseVisualStyleBackColor = true;
            this.chB2BDocumentList2UseFilter.CheckedChanged += new System.EventHandler(this.chB2BDocumentList2UseFilter_CheckedChanged);
            // 
            // chB2BSendDocumentBinary
            // 
            this.chB2BSendDocumentBinary.AutoSize = true;
            this.chB2BSendDocumentBinary.Location = new System.Drawing.Point(9, 43);
            this.chB2BSendDocumentBinary.Name = "chB2BSendDocumentBinary";
            this.chB2BSendDocumentBinary.Size = new System.Drawing.Size(344, 17);
            this.chB2BSendDocumentBinary.TabIndex = 29;
            this.chB2BSendDocumentBinary.Text = "Wysyłaj elektroniczną kopię wydruku dokumentu (PDF dokumentu)";
            this.chB2BSendDocumentBinary.UseVisualStyleBackColor = true;
            // 
            // btB2BtestFilter
            // 
            this.btB2BtestFilter.Location = new System.Drawing.Point(197, 142);
            this.btB2BtestFilter.Name = "btB2BtestFilter";
            this.btB2BtestFilter.Size = new System.Drawing.Size(162, 23);
            this.btB2BtestFilter.TabIndex = 28;
            this.btB2BtestFilter.Text = "Testuj warunek";
            this.btB2BtestFilter.UseVisualStyleBackColor = true;
            this.btB2BtestFilter.Click += new System.EventHandler(this.btB2BtestFilter_Click_1);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(297, 139);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(360, 52);
            this.label73.TabIndex = 27;
            this.label73.Text = resources.GetString("label73.Text");
            this.label73.Visible = false;
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Location = new System.Drawing.Point(6, 86);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(78, 13);
            this.label72.TabIndex = 26;
            this.label72.Text = "Warunek SQL:";
            this.toolTip1.SetToolTip(this.label72, resources.GetString("label72.ToolTip"));
            // 
            // tbB2BDocumentListFilter
            // 
            this.tbB2BDocumentListFilter.Location = new System.Drawing.Point(9, 102);
            this.tbB2BDocumentListFilter.Multiline = true;
            this.tbB2BDocumentListFilter.Name = "tbB2BDocumentListFilter";
            this.tbB2BDocumentListFilter.Size = new System.Drawing.Size(350, 34);
            this.tbB2BDocumentListFilter.TabIndex = 25;
            // 
            // chB2BDocumentListUseFilter
            // 
            this.chB2BDocumentListUseFilter.AutoSize = true;
            this.chB2BDocumentListUseFilter.Location = new System.Drawing.Point(9, 66);
            this.chB2BDocumentListUseFilter.Name = "chB2BDocumentListUseFilter";
            this.chB2BDocumentListUseFilter.Size = new System.Drawing.Size(332, 17);
            this.chB2BDocumentListUseFilter.TabIndex = 24;
            this.chB2BDocumentListUseFilter.Text = "Zastosuj własny warunek SQL dla listy dokumentów handlowych";
            this.chB2BDocumentListUseFilter.UseVisualStyleBackColor = true;
            this.chB2BDocumentListUseFilter.CheckedChanged += new System.EventHandler(this.chB2BDocumentListUseFilter_CheckedChanged_1);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label46.Location = new System.Drawing.Point(6, 10);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(142, 13);
            this.label46.TabIndex = 18;
            this.label46.Text = "Ustawienia modułu B2B";
            // 
            // tabDyspozycje
            // 
            this.tabDyspozycje.Controls.Add(this.chUseStockManagerReservations);
            this.tabDyspozycje.Controls.Add(this.pnStockDispositions);
            this.tabDyspozycje.Controls.Add(this.lbStockManagerTitle);
            this.tabDyspozycje.Location = new System.Drawing.Point(4, 22);
            this.tabDyspozycje.Name = "tabDyspozycje";
            this.tabDyspozycje.Padding = new System.Windows.Forms.Padding(3);
            this.tabDyspozycje.Size = new System.Drawing.Size(365, 304);
            this.tabDyspozycje.TabIndex = 16;
            this.tabDyspozycje.Text = "Dyspozycje";
            this.tabDyspozycje.UseVisualStyleBackColor = true;
            // 
            // chUseStockManagerReservations
            // 
            this.chUseStockManagerReservations.AutoSize = true;
            this.chUseStockManagerReservations.Location = new System.Drawing.Point(12, 36);
            this.chUseStockManagerReservations.Name = "chUseStockManagerReservations";
            this.chUseStockManagerReservations.Size = new System.Drawing.Size(346, 17);
            this.chUseStockManagerReservations.TabIndex = 51;
            this.chUseStockManagerReservations.Text = "Włącz mechanizm automatycznych rezerwacji na magazynach (ZO)";
            this.chUseStockManagerReservations.UseVisualStyleBackColor = true;
            // 
            // pnStockDispositions
            // 
            this.pnStockDispositions.Controls.Add(this.dgvStockManagerWarehousesConfig);
            this.pnStockDispositions.Controls.Add(this.cbStockManagerSelectByMax);
            this.pnStockDispositions.Controls.Add(this.label98);
            this.pnStockDispositions.Location = new System.Drawing.Point(3, 59);
            this.pnStockDispositions.Name = "pnStockDispositions";
            this.pnStockDispositions.Size = new System.Drawing.Size(359, 234);
            this.pnStockDispositions.TabIndex = 50;
            // 
            // dgvStockManagerWarehousesConfig
            // 
            this.dgvStockManagerWarehousesConfig.AllowUserToAddRows = false;
            this.dgvStockManagerWarehousesConfig.AllowUserToDeleteRows = false;
            this.dgvStockManagerWarehousesConfig.AutoGenerateColumns = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStockManagerWarehousesConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvStockManagerWarehousesConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStockManagerWarehousesConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn2,
            this.activeDataGridViewCheckBoxColumn1,
            this.sortOrderDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn2,
            this.valueIdDataGridViewTextBoxColumn,
            this.itemIdDataGridViewTextBoxColumn2});
            this.dgvStockManagerWarehousesConfig.DataSource = this.parametersStockManagerWarehousesConfigBindingSource;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStockManagerWarehousesConfig.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvStockManagerWarehousesConfig.Location = new System.Drawing.Point(9, 59);
            this.dgvStockManagerWarehousesConfig.Name = "dgvStockManagerWarehousesConfig";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStockManagerWarehousesConfig.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dgvStockManagerWarehousesConfig.RowHeadersVisible = false;
            this.dgvStockManagerWarehousesConfig.Size = new System.Drawing.Size(347, 162);
            this.dgvStockManagerWarehousesConfig.TabIndex = 22;
            // 
            // nameDataGridViewTextBoxColumn2
            // 
            this.nameDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn2.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn2.HeaderText = "Magazyn";
            this.nameDataGridViewTextBoxColumn2.Name = "nameDataGridViewTextBoxColumn2";
            // 
            // activeDataGridViewCheckBoxColumn1
            // 
            this.activeDataGridViewCheckBoxColumn1.DataPropertyName = "active";
            this.activeDataGridViewCheckBoxColumn1.HeaderText = "Pobieraj";
            this.activeDataGridViewCheckBoxColumn1.Name = "activeDataGridViewCheckBoxColumn1";
            this.activeDataGridViewCheckBoxColumn1.Width = 70;
            // 
            // sortOrderDataGridViewTextBoxColumn
            // 
            this.sortOrderDataGridViewTextBoxColumn.DataPropertyName = "sortOrder";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.sortOrderDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.sortOrderDataGridViewTextBoxColumn.HeaderText = "Kolejność";
            this.sortOrderDataGridViewTextBoxColumn.Name = "sortOrderDataGridViewTextBoxColumn";
            this.sortOrderDataGridViewTextBoxColumn.Width = 70;
            // 
            // valueDataGridViewTextBoxColumn2
            // 
            this.valueDataGridViewTextBoxColumn2.DataPropertyName = "value";
            this.valueDataGridViewTextBoxColumn2.HeaderText = "value";
            this.valueDataGridViewTextBoxColumn2.Name = "valueDataGridViewTextBoxColumn2";
            this.valueDataGridViewTextBoxColumn2.Visible = false;
            // 
            // valueIdDataGridViewTextBoxColumn
            // 
            this.valueIdDataGridViewTextBoxColumn.DataPropertyName = "valueId";
            this.valueIdDataGridViewTextBoxColumn.HeaderText = "valueId";
            this.valueIdDataGridViewTextBoxColumn.Name = "valueIdDataGridViewTextBoxColumn";
            this.valueIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.valueIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // itemIdDataGridViewTextBoxColumn2
            // 
            this.itemIdDataGridViewTextBoxColumn2.DataPropertyName = "itemId";
            this.itemIdDataGridViewTextBoxColumn2.HeaderText = "itemId";
            this.itemIdDataGridViewTextBoxColumn2.Name = "itemIdDataGridViewTextBoxColumn2";
            this.itemIdDataGridViewTextBoxColumn2.ReadOnly = true;
            this.itemIdDataGridViewTextBoxColumn2.Visible = false;
            // 
            // parametersStockManagerWarehousesConfigBindingSource
            // 
            this.parametersStockManagerWarehousesConfigBindingSource.DataMember = "ParametersStockManagerWarehousesConfig";
            this.parametersStockManagerWarehousesConfigBindingSource.DataSource = this.parametersDataSet;
            // 
            // cbStockManagerSelectByMax
            // 
            this.cbStockManagerSelectByMax.AutoSize = true;
            this.cbStockManagerSelectByMax.Checked = true;
            this.cbStockManagerSelectByMax.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbStockManagerSelectByMax.Location = new System.Drawing.Point(9, 10);
            this.cbStockManagerSelectByMax.Name = "cbStockManagerSelectByMax";
            this.cbStockManagerSelectByMax.Size = new System.Drawing.Size(321, 17);
            this.cbStockManagerSelectByMax.TabIndex = 23;
            this.cbStockManagerSelectByMax.Text = "Wybieraj magazyn według największej dostępności produktów";
            this.cbStockManagerSelectByMax.UseVisualStyleBackColor = true;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Location = new System.Drawing.Point(6, 37);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(125, 13);
            this.label98.TabIndex = 21;
            this.label98.Text = "Konfiguracja magazynów";
            // 
            // lbStockManagerTitle
            // 
            this.lbStockManagerTitle.AutoSize = true;
            this.lbStockManagerTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbStockManagerTitle.Location = new System.Drawing.Point(9, 11);
            this.lbStockManagerTitle.Name = "lbStockManagerTitle";
            this.lbStockManagerTitle.Size = new System.Drawing.Size(227, 13);
            this.lbStockManagerTitle.TabIndex = 47;
            this.lbStockManagerTitle.Text = "Automatyczne rezerwacje magazynowe";
            // 
            // formyPlatnosciBindingSource
            // 
            this.formyPlatnosciBindingSource.DataMember = "FormyPlatnosci";
            this.formyPlatnosciBindingSource.DataSource = this.parametersDataSet;
            // 
            // orderDeliveryMethodListBindingSource
            // 
            this.orderDeliveryMethodListBindingSource.DataMember = "OrderDeliveryMethodList";
            this.orderDeliveryMethodListBindingSource.DataSource = this.parametersDataSet;
            // 
            // orderDeliveryMethodListBindingSource2
            // 
            this.orderDeliveryMethodListBindingSource2.DataMember = "OrderDeliveryMethodList";
            this.orderDeliveryMethodListBindingSource2.DataSource = this.parametersDataSet3;
            // 
            // parametersDataSet3
            // 
            this.parametersDataSet3.DataSetName = "ParametersDataSet";
            this.parametersDataSet3.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // polaDodatkoweTowarowBindingSource
            // 
            this.polaDodatkoweTowarowBindingSource.DataMember = "PolaDodatkoweTowarow";
            this.polaDodatkoweTowarowBindingSource.DataSource = this.parametersDataSet;
            // 
            // polaDodatkoweTowarowBindingSource1
            // 
            this.polaDodatkoweTowarowBindingSource1.DataMember = "PolaDodatkoweTowarow";
            this.polaDodatkoweTowarowBindingSource1.DataSource = this.parametersDataSet;
            // 
            // btSave
            // 
            this.btSave.Location = new System.Drawing.Point(213, 348);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(168, 33);
            this.btSave.TabIndex = 1;
            this.btSave.Text = "Zapisz ustawienia";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // priceGroupListBindingSource
            // 
            this.priceGroupListBindingSource.DataMember = "priceGroupList";
            this.priceGroupListBindingSource.DataSource = this.parametersDataSet2;
            // 
            // parametersDataSet2
            // 
            this.parametersDataSet2.DataSetName = "ParametersDataSet";
            this.parametersDataSet2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // parametersPriceLevelListBindingSource
            // 
            this.parametersPriceLevelListBindingSource.DataMember = "ParametersPriceLevelList";
            this.parametersPriceLevelListBindingSource.DataSource = this.parametersDataSet2;
            // 
            // orderStatusTranslationListBindingSource
            // 
            this.orderStatusTranslationListBindingSource.DataMember = "OrderStatusTranslationList";
            this.orderStatusTranslationListBindingSource.DataSource = this.parametersDataSet;
            // 
            // orderStatusTranslationListTableAdapter
            // 
            this.orderStatusTranslationListTableAdapter.ClearBeforeFill = true;
            // 
            // statusListTableAdapter
            // 
            this.statusListTableAdapter.ClearBeforeFill = true;
            // 
            // unitOfMeasureTypeListTableAdapter
            // 
            this.unitOfMeasureTypeListTableAdapter.ClearBeforeFill = true;
            // 
            // parametersWarehouseListTableAdapter
            // 
            this.parametersWarehouseListTableAdapter.ClearBeforeFill = true;
            // 
            // parametersPriceLevelListTableAdapter
            // 
            this.parametersPriceLevelListTableAdapter.ClearBeforeFill = true;
            // 
            // priceGroupListTableAdapter
            // 
            this.priceGroupListTableAdapter.ClearBeforeFill = true;
            // 
            // priceListTableAdapter
            // 
            this.priceListTableAdapter.ClearBeforeFill = true;
            // 
            // warehouseListTableAdapter
            // 
            this.warehouseListTableAdapter.ClearBeforeFill = true;
            // 
            // polaTowarowWfmagTableAdapter
            // 
            this.polaTowarowWfmagTableAdapter.ClearBeforeFill = true;
            // 
            // polaTowarowSklepTableAdapter
            // 
            this.polaTowarowSklepTableAdapter.ClearBeforeFill = true;
            // 
            // towarUslugaTableAdapter
            // 
            this.towarUslugaTableAdapter.ClearBeforeFill = true;
            // 
            // polaNazwaTowaruWfmagTableAdapter
            // 
            this.polaNazwaTowaruWfmagTableAdapter.ClearBeforeFill = true;
            // 
            // pRACOWNIKTableAdapter
            // 
            this.pRACOWNIKTableAdapter.ClearBeforeFill = true;
            // 
            // kLASYFIKACJA_KONTRAHENTATableAdapter
            // 
            this.kLASYFIKACJA_KONTRAHENTATableAdapter.ClearBeforeFill = true;
            // 
            // gRUPA_KONTRAHENTATableAdapter
            // 
            this.gRUPA_KONTRAHENTATableAdapter.ClearBeforeFill = true;
            // 
            // polaDodatkoweTowarowTableAdapter
            // 
            this.polaDodatkoweTowarowTableAdapter.ClearBeforeFill = true;
            // 
            // kATEGORIA_ARTYKULUTableAdapter
            // 
            this.kATEGORIA_ARTYKULUTableAdapter.ClearBeforeFill = true;
            // 
            // polaProduktuDoSklepuTableAdapter
            // 
            this.polaProduktuDoSklepuTableAdapter.ClearBeforeFill = true;
            // 
            // polaDokumentuListPrzewozowyTableAdapter
            // 
            this.polaDokumentuListPrzewozowyTableAdapter.ClearBeforeFill = true;
            // 
            // orderDeliveryMethodListTableAdapter
            // 
            this.orderDeliveryMethodListTableAdapter.ClearBeforeFill = true;
            // 
            // parametersWarehouseListBindingSource1
            // 
            this.parametersWarehouseListBindingSource1.DataMember = "ParametersWarehouseList";
            this.parametersWarehouseListBindingSource1.DataSource = this.parametersDataSet;
            // 
            // polaDodatkoweKontrahentowTableAdapter
            // 
            this.polaDodatkoweKontrahentowTableAdapter.ClearBeforeFill = true;
            // 
            // polaTowaruWariantyTableAdapter
            // 
            this.polaTowaruWariantyTableAdapter.ClearBeforeFill = true;
            // 
            // parametersStockManagerWarehousesConfigTableAdapter
            // 
            this.parametersStockManagerWarehousesConfigTableAdapter.ClearBeforeFill = true;
            // 
            // specialPriceLevelListTableAdapter
            // 
            this.specialPriceLevelListTableAdapter.ClearBeforeFill = true;
            // 
            // polaKryteriumEksportuTableAdapter
            // 
            this.polaKryteriumEksportuTableAdapter.ClearBeforeFill = true;
            // 
            // parametersDeliveryFormListTableAdapter
            // 
            this.parametersDeliveryFormListTableAdapter.ClearBeforeFill = true;
            // 
            // parametersDeliveryForm2ListTableAdapter
            // 
            this.parametersDeliveryForm2ListTableAdapter.ClearBeforeFill = true;
            // 
            // parametersPaymentFormListTableAdapter
            // 
            this.parametersPaymentFormListTableAdapter.ClearBeforeFill = true;
            // 
            // kosztySposobyDostawyTableAdapter
            // 
            this.kosztySposobyDostawyTableAdapter.ClearBeforeFill = true;
            // 
            // orderDeliveryMethodListBindingSource1
            // 
            this.orderDeliveryMethodListBindingSource1.DataMember = "OrderDeliveryMethodList";
            this.orderDeliveryMethodListBindingSource1.DataSource = this.parametersDataSet;
            // 
            // formyPlatnosciTableAdapter
            // 
            this.formyPlatnosciTableAdapter.ClearBeforeFill = true;
            // 
            // ParametersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(397, 393);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ParametersForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ElneRio - Parametry";
            this.Load += new System.EventHandler(this.ParametersForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabSynchronizacja.ResumeLayout(false);
            this.tabSynchronizacja.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuServiceInterval)).EndInit();
            this.tabWfmag.ResumeLayout(false);
            this.tabWfmag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kATEGORIAARTYKULUBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gRUPAKONTRAHENTABindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfMeasureTypeListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRACOWNIKBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kLASYFIKACJAKONTRAHENTABindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseListBindingSource)).EndInit();
            this.tabZamowienia.ResumeLayout(false);
            this.tabZamowienia.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.tabKlienci.ResumeLayout(false);
            this.tabKlienci.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnCustomerLink.ResumeLayout(false);
            this.pnCustomerLink.PerformLayout();
            this.tabProdukty.ResumeLayout(false);
            this.tabProdukty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaKryteriumEksportuBindingSource)).EndInit();
            this.gbPowiazaniaProduktow.ResumeLayout(false);
            this.gbPowiazaniaProduktow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaTowarowWfmagBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaTowarowSklepBindingSource)).EndInit();
            this.tabProdukty2.ResumeLayout(false);
            this.tabProdukty2.PerformLayout();
            this.tabMagazyny.ResumeLayout(false);
            this.tabMagazyny.PerformLayout();
            this.pnStockParams.ResumeLayout(false);
            this.pnStockParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWarehouseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersWarehouseListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbStockAdjustmentValue)).EndInit();
            this.tabCeny.ResumeLayout(false);
            this.tabCeny.PerformLayout();
            this.pnPriceParams.ResumeLayout(false);
            this.pnPriceParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.specialPriceLevelListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceGroupListBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersPriceLevelListBindingSource1)).EndInit();
            this.tabEksport.ResumeLayout(false);
            this.tabEksport.PerformLayout();
            this.pnProductExportOptions.ResumeLayout(false);
            this.pnProductExportOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaNazwaTowaruWfmagBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet1)).EndInit();
            this.pnCategoriesOptions.ResumeLayout(false);
            this.pnCategoriesOptions.PerformLayout();
            this.tabEksport2.ResumeLayout(false);
            this.tabEksport2.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabWarianty.ResumeLayout(false);
            this.tabWarianty.PerformLayout();
            this.pnProductVariations.ResumeLayout(false);
            this.pnProductVariations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaTowaruWariantyBindingSource)).EndInit();
            this.pnAttributesOptions.ResumeLayout(false);
            this.pnAttributesOptions.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPowiazania.ResumeLayout(false);
            this.tabPowiazania.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource)).EndInit();
            this.tabPowiazania2.ResumeLayout(false);
            this.tabPowiazania2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryForm2List)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDeliveryForm2ListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentFormList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formyPlatnosciBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersPaymentFormListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryFormList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kosztySposobyDostawyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDeliveryFormListBindingSource)).EndInit();
            this.tabStatusy.ResumeLayout(false);
            this.tabStatusy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaDokumentuListPrzewozowyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderStatusTranslationList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusTranslationListBindingSource1)).EndInit();
            this.tabKomunikacja.ResumeLayout(false);
            this.tabKomunikacja.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuShopConnectionTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSqlConnectionTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuLimitOrderImport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuLimitProductUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuLimitProductImportExport)).EndInit();
            this.tabB2B.ResumeLayout(false);
            this.tabB2B.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweKontrahentowBindingSource)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabB2B2.ResumeLayout(false);
            this.tabB2B2.PerformLayout();
            this.tabDyspozycje.ResumeLayout(false);
            this.tabDyspozycje.PerformLayout();
            this.pnStockDispositions.ResumeLayout(false);
            this.pnStockDispositions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockManagerWarehousesConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersStockManagerWarehousesConfigBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.formyPlatnosciBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweTowarowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweTowarowBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceGroupListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersPriceLevelListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusTranslationListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersWarehouseListBindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
