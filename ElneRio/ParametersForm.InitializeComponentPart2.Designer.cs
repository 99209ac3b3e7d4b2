namespace ElneRio
{
    partial class ParametersForm
    {
        /// <summary>
        /// Middle part of InitializeComponent: the rest of the Klienci tab and the Produkty,
        /// Produkty(2), Stany, Ceny and Eksport tabs, up to chExportProductCategoriesAsActive
        /// (continued in InitializeComponentPart3).
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label47.Location = new System.Drawing.Point(6, 240);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(267, 13);
            this.label47.TabIndex = 27;
            this.label47.Text = "Blokada edycji dla nowo powiązanych kontrahentów:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbOrderCustomersEditMethod0);
            this.panel4.Controls.Add(this.rbOrderCustomersEditMethod1);
            this.panel4.Controls.Add(this.rbOrderCustomersEditMethod2);
            this.panel4.Location = new System.Drawing.Point(0, 146);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(365, 66);
            this.panel4.TabIndex = 25;
            // 
            // rbOrderCustomersEditMethod0
            // 
            this.rbOrderCustomersEditMethod0.AutoSize = true;
            this.rbOrderCustomersEditMethod0.Location = new System.Drawing.Point(9, 3);
            this.rbOrderCustomersEditMethod0.Name = "rbOrderCustomersEditMethod0";
            this.rbOrderCustomersEditMethod0.Size = new System.Drawing.Size(197, 17);
            this.rbOrderCustomersEditMethod0.TabIndex = 0;
            this.rbOrderCustomersEditMethod0.TabStop = true;
            this.rbOrderCustomersEditMethod0.Text = "nie aktualizuj danych kontrahenta";
            this.rbOrderCustomersEditMethod0.UseVisualStyleBackColor = true;
            // 
            // rbOrderCustomersEditMethod1
            // 
            this.rbOrderCustomersEditMethod1.AutoSize = true;
            this.rbOrderCustomersEditMethod1.Location = new System.Drawing.Point(9, 23);
            this.rbOrderCustomersEditMethod1.Name = "rbOrderCustomersEditMethod1";
            this.rbOrderCustomersEditMethod1.Size = new System.Drawing.Size(272, 17);
            this.rbOrderCustomersEditMethod1.TabIndex = 1;
            this.rbOrderCustomersEditMethod1.TabStop = true;
            this.rbOrderCustomersEditMethod1.Text = "aktualizuj dane kontrahentów bez blokady edycji";
            this.rbOrderCustomersEditMethod1.UseVisualStyleBackColor = true;
            // 
            // rbOrderCustomersEditMethod2
            // 
            this.rbOrderCustomersEditMethod2.AutoSize = true;
            this.rbOrderCustomersEditMethod2.Location = new System.Drawing.Point(9, 43);
            this.rbOrderCustomersEditMethod2.Name = "rbOrderCustomersEditMethod2";
            this.rbOrderCustomersEditMethod2.Size = new System.Drawing.Size(202, 17);
            this.rbOrderCustomersEditMethod2.TabIndex = 2;
            this.rbOrderCustomersEditMethod2.TabStop = true;
            this.rbOrderCustomersEditMethod2.Text = "zawsze aktualizuj dane kontrahenta";
            this.rbOrderCustomersEditMethod2.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(6, 128);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(310, 13);
            this.label44.TabIndex = 24;
            this.label44.Text = "Aktualizacja danych kontrahenta przy imporcie zamówienia:";
            // 
            // pnCustomerLink
            // 
            this.pnCustomerLink.Controls.Add(this.chOrderCustomersSearchInDefaultGroup);
            this.pnCustomerLink.Controls.Add(this.rbOrderCustomersLinkSearchMethod1);
            this.pnCustomerLink.Controls.Add(this.rbOrderCustomersLinkSearchMethod0);
            this.pnCustomerLink.Location = new System.Drawing.Point(0, 52);
            this.pnCustomerLink.Name = "pnCustomerLink";
            this.pnCustomerLink.Size = new System.Drawing.Size(365, 66);
            this.pnCustomerLink.TabIndex = 23;
            // 
            // chOrderCustomersSearchInDefaultGroup
            // 
            this.chOrderCustomersSearchInDefaultGroup.AutoSize = true;
            this.chOrderCustomersSearchInDefaultGroup.Location = new System.Drawing.Point(25, 45);
            this.chOrderCustomersSearchInDefaultGroup.Name = "chOrderCustomersSearchInDefaultGroup";
            this.chOrderCustomersSearchInDefaultGroup.Size = new System.Drawing.Size(256, 17);
            this.chOrderCustomersSearchInDefaultGroup.TabIndex = 2;
            this.chOrderCustomersSearchInDefaultGroup.Text = "szukaj tylko w domyślnej grupie kontrahentów";
            this.chOrderCustomersSearchInDefaultGroup.UseVisualStyleBackColor = true;
            // 
            // rbOrderCustomersLinkSearchMethod1
            // 
            this.rbOrderCustomersLinkSearchMethod1.AutoSize = true;
            this.rbOrderCustomersLinkSearchMethod1.Location = new System.Drawing.Point(25, 23);
            this.rbOrderCustomersLinkSearchMethod1.Name = "rbOrderCustomersLinkSearchMethod1";
            this.rbOrderCustomersLinkSearchMethod1.Size = new System.Drawing.Size(208, 17);
            this.rbOrderCustomersLinkSearchMethod1.TabIndex = 1;
            this.rbOrderCustomersLinkSearchMethod1.TabStop = true;
            this.rbOrderCustomersLinkSearchMethod1.Text = "szukaj kontrahenta wg adresu e-mail";
            this.rbOrderCustomersLinkSearchMethod1.UseVisualStyleBackColor = true;
            // 
            // rbOrderCustomersLinkSearchMethod0
            // 
            this.rbOrderCustomersLinkSearchMethod0.AutoSize = true;
            this.rbOrderCustomersLinkSearchMethod0.Location = new System.Drawing.Point(25, 3);
            this.rbOrderCustomersLinkSearchMethod0.Name = "rbOrderCustomersLinkSearchMethod0";
            this.rbOrderCustomersLinkSearchMethod0.Size = new System.Drawing.Size(191, 17);
            this.rbOrderCustomersLinkSearchMethod0.TabIndex = 0;
            this.rbOrderCustomersLinkSearchMethod0.TabStop = true;
            this.rbOrderCustomersLinkSearchMethod0.Text = "szukaj kontrahenta wg numeru NIP";
            this.rbOrderCustomersLinkSearchMethod0.UseVisualStyleBackColor = true;
            // 
            // chOrderCustomersTryLinkToExisting
            // 
            this.chOrderCustomersTryLinkToExisting.AutoSize = true;
            this.chOrderCustomersTryLinkToExisting.Location = new System.Drawing.Point(9, 32);
            this.chOrderCustomersTryLinkToExisting.Name = "chOrderCustomersTryLinkToExisting";
            this.chOrderCustomersTryLinkToExisting.Size = new System.Drawing.Size(289, 17);
            this.chOrderCustomersTryLinkToExisting.TabIndex = 22;
            this.chOrderCustomersTryLinkToExisting.Text = "Próbuj powiązać klienta z istniejącym kontrahentem";
            this.chOrderCustomersTryLinkToExisting.UseVisualStyleBackColor = true;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label43.Location = new System.Drawing.Point(6, 10);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(164, 13);
            this.label43.TabIndex = 0;
            this.label43.Text = "Parametry importu klientów";
            // 
            // tabProdukty
            // 
            this.tabProdukty.Controls.Add(this.cbExportProductFilterField);
            this.tabProdukty.Controls.Add(this.label86);
            this.tabProdukty.Controls.Add(this.chImportProductCode);
            this.tabProdukty.Controls.Add(this.chImportProductType);
            this.tabProdukty.Controls.Add(this.rbProductSynchronizationMethod6);
            this.tabProdukty.Controls.Add(this.rbProductSynchronizationMethod5);
            this.tabProdukty.Controls.Add(this.rbProductSynchronizationMethod3);
            this.tabProdukty.Controls.Add(this.chProductSynchronizeImages);
            this.tabProdukty.Controls.Add(this.label18);
            this.tabProdukty.Controls.Add(this.rbProductSynchronizationMethod0);
            this.tabProdukty.Controls.Add(this.rbProductSynchronizationMethod1);
            this.tabProdukty.Controls.Add(this.label12);
            this.tabProdukty.Controls.Add(this.gbPowiazaniaProduktow);
            this.tabProdukty.Location = new System.Drawing.Point(4, 22);
            this.tabProdukty.Name = "tabProdukty";
            this.tabProdukty.Padding = new System.Windows.Forms.Padding(3);
            this.tabProdukty.Size = new System.Drawing.Size(365, 304);
            this.tabProdukty.TabIndex = 3;
            this.tabProdukty.Text = "Produkty";
            this.tabProdukty.UseVisualStyleBackColor = true;
            // 
            // cbExportProductFilterField
            // 
            this.cbExportProductFilterField.DataSource = this.polaKryteriumEksportuBindingSource;
            this.cbExportProductFilterField.DisplayMember = "display";
            this.cbExportProductFilterField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportProductFilterField.FormattingEnabled = true;
            this.cbExportProductFilterField.Location = new System.Drawing.Point(179, 279);
            this.cbExportProductFilterField.Name = "cbExportProductFilterField";
            this.cbExportProductFilterField.Size = new System.Drawing.Size(180, 21);
            this.cbExportProductFilterField.TabIndex = 12;
            this.cbExportProductFilterField.ValueMember = "value";
            // 
            // polaKryteriumEksportuBindingSource
            // 
            this.polaKryteriumEksportuBindingSource.DataMember = "PolaKryteriumEksportu";
            this.polaKryteriumEksportuBindingSource.DataSource = this.parametersDataSet;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(6, 282);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(159, 13);
            this.label86.TabIndex = 11;
            this.label86.Text = "Kryterium eksportu produktów:";
            // 
            // chImportProductCode
            // 
            this.chImportProductCode.AutoSize = true;
            this.chImportProductCode.Location = new System.Drawing.Point(9, 182);
            this.chImportProductCode.Name = "chImportProductCode";
            this.chImportProductCode.Size = new System.Drawing.Size(251, 17);
            this.chImportProductCode.TabIndex = 9;
            this.chImportProductCode.Text = "Importuj kod produktu ze sklepu jako indeks";
            this.chImportProductCode.UseVisualStyleBackColor = true;
            // 
            // chImportProductType
            // 
            this.chImportProductType.AutoSize = true;
            this.chImportProductType.Location = new System.Drawing.Point(9, 163);
            this.chImportProductType.Name = "chImportProductType";
            this.chImportProductType.Size = new System.Drawing.Size(202, 17);
            this.chImportProductType.TabIndex = 8;
            this.chImportProductType.Text = "Importuj nowe produkty jako usługi";
            this.chImportProductType.UseVisualStyleBackColor = true;
            // 
            // rbProductSynchronizationMethod6
            // 
            this.rbProductSynchronizationMethod6.AutoSize = true;
            this.rbProductSynchronizationMethod6.Location = new System.Drawing.Point(9, 100);
            this.rbProductSynchronizationMethod6.Name = "rbProductSynchronizationMethod6";
            this.rbProductSynchronizationMethod6.Size = new System.Drawing.Size(213, 17);
            this.rbProductSynchronizationMethod6.TabIndex = 5;
            this.rbProductSynchronizationMethod6.TabStop = true;
            this.rbProductSynchronizationMethod6.Text = "Eksport produktów z WF-MAG do sklepu";
            this.rbProductSynchronizationMethod6.UseVisualStyleBackColor = true;
            this.rbProductSynchronizationMethod6.CheckedChanged += new System.EventHandler(this.rbProductSynchronizationMethod6_CheckedChanged);
            // 
            // rbProductSynchronizationMethod5
            // 
            this.rbProductSynchronizationMethod5.AutoSize = true;
            this.rbProductSynchronizationMethod5.Location = new System.Drawing.Point(9, 82);
            this.rbProductSynchronizationMethod5.Name = "rbProductSynchronizationMethod5";
            this.rbProductSynchronizationMethod5.Size = new System.Drawing.Size(267, 17);
            this.rbProductSynchronizationMethod5.TabIndex = 4;
            this.rbProductSynchronizationMethod5.TabStop = true;
            this.rbProductSynchronizationMethod5.Text = "Import produktów do utworzenia powiązań wg pól";
            this.rbProductSynchronizationMethod5.UseVisualStyleBackColor = true;
            this.rbProductSynchronizationMethod5.CheckedChanged += new System.EventHandler(this.rbProductSynchronizationMethod5_CheckedChanged);
            // 
            // rbProductSynchronizationMethod3
            // 
            this.rbProductSynchronizationMethod3.AutoSize = true;
            this.rbProductSynchronizationMethod3.Location = new System.Drawing.Point(9, 64);
            this.rbProductSynchronizationMethod3.Name = "rbProductSynchronizationMethod3";
            this.rbProductSynchronizationMethod3.Size = new System.Drawing.Size(272, 17);
            this.rbProductSynchronizationMethod3.TabIndex = 3;
            this.rbProductSynchronizationMethod3.TabStop = true;
            this.rbProductSynchronizationMethod3.Text = "Aktualizacja stanów i cen produktów powiązanych";
            this.rbProductSynchronizationMethod3.UseVisualStyleBackColor = true;
            this.rbProductSynchronizationMethod3.CheckedChanged += new System.EventHandler(this.rbProductSynchronizationMethod3_CheckedChanged);
            // 
            // chProductSynchronizeImages
            // 
            this.chProductSynchronizeImages.AutoSize = true;
            this.chProductSynchronizeImages.Location = new System.Drawing.Point(9, 122);
            this.chProductSynchronizeImages.Name = "chProductSynchronizeImages";
            this.chProductSynchronizeImages.Size = new System.Drawing.Size(181, 17);
            this.chProductSynchronizeImages.TabIndex = 6;
            this.chProductSynchronizeImages.Text = "Synchronizuj zdjęcia produktów";
            this.chProductSynchronizeImages.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label18.Location = new System.Drawing.Point(6, 145);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(170, 13);
            this.label18.TabIndex = 7;
            this.label18.Text = "Parametry importu produktów";
            // 
            // rbProductSynchronizationMethod0
            // 
            this.rbProductSynchronizationMethod0.AutoSize = true;
            this.rbProductSynchronizationMethod0.Location = new System.Drawing.Point(9, 28);
            this.rbProductSynchronizationMethod0.Name = "rbProductSynchronizationMethod0";
            this.rbProductSynchronizationMethod0.Size = new System.Drawing.Size(262, 17);
            this.rbProductSynchronizationMethod0.TabIndex = 1;
            this.rbProductSynchronizationMethod0.TabStop = true;
            this.rbProductSynchronizationMethod0.Text = "Aktualizacja stanów i cen - powiązanie wg pól";
            this.rbProductSynchronizationMethod0.UseVisualStyleBackColor = true;
            // 
            // rbProductSynchronizationMethod1
            // 
            this.rbProductSynchronizationMethod1.AutoSize = true;
            this.rbProductSynchronizationMethod1.Location = new System.Drawing.Point(9, 46);
            this.rbProductSynchronizationMethod1.Name = "rbProductSynchronizationMethod1";
            this.rbProductSynchronizationMethod1.Size = new System.Drawing.Size(213, 17);
            this.rbProductSynchronizationMethod1.TabIndex = 2;
            this.rbProductSynchronizationMethod1.TabStop = true;
            this.rbProductSynchronizationMethod1.Text = "Import produktów ze sklepu do WF-MAG";
            this.rbProductSynchronizationMethod1.UseVisualStyleBackColor = true;
            this.rbProductSynchronizationMethod1.CheckedChanged += new System.EventHandler(this.rbProductSynchronizationMethod1_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.Location = new System.Drawing.Point(6, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(213, 13);
            this.label12.TabIndex = 0;
            this.label12.Text = "Parametry synchronizacji produktów";
            // 
            // gbPowiazaniaProduktow
            // 
            this.gbPowiazaniaProduktow.Controls.Add(this.cbProductSynchronizationTargetField);
            this.gbPowiazaniaProduktow.Controls.Add(this.cbProductSynchronizationSourceField);
            this.gbPowiazaniaProduktow.Controls.Add(this.label16);
            this.gbPowiazaniaProduktow.Controls.Add(this.label17);
            this.gbPowiazaniaProduktow.Location = new System.Drawing.Point(6, 203);
            this.gbPowiazaniaProduktow.Name = "gbPowiazaniaProduktow";
            this.gbPowiazaniaProduktow.Size = new System.Drawing.Size(353, 68);
            this.gbPowiazaniaProduktow.TabIndex = 10;
            this.gbPowiazaniaProduktow.TabStop = false;
            this.gbPowiazaniaProduktow.Text = "Powiązanie produktów wg pól";
            // 
            // cbProductSynchronizationTargetField
            // 
            this.cbProductSynchronizationTargetField.DataSource = this.polaTowarowWfmagBindingSource;
            this.cbProductSynchronizationTargetField.DisplayMember = "display";
            this.cbProductSynchronizationTargetField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductSynchronizationTargetField.FormattingEnabled = true;
            this.cbProductSynchronizationTargetField.Location = new System.Drawing.Point(140, 16);
            this.cbProductSynchronizationTargetField.Name = "cbProductSynchronizationTargetField";
            this.cbProductSynchronizationTargetField.Size = new System.Drawing.Size(205, 21);
            this.cbProductSynchronizationTargetField.TabIndex = 1;
            this.cbProductSynchronizationTargetField.ValueMember = "value";
            // 
            // polaTowarowWfmagBindingSource
            // 
            this.polaTowarowWfmagBindingSource.DataMember = "PolaTowarowWfmag";
            this.polaTowarowWfmagBindingSource.DataSource = this.parametersDataSet;
            // 
            // cbProductSynchronizationSourceField
            // 
            this.cbProductSynchronizationSourceField.DataSource = this.polaTowarowSklepBindingSource;
            this.cbProductSynchronizationSourceField.DisplayMember = "display";
            this.cbProductSynchronizationSourceField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductSynchronizationSourceField.FormattingEnabled = true;
            this.cbProductSynchronizationSourceField.Location = new System.Drawing.Point(140, 40);
            this.cbProductSynchronizationSourceField.Name = "cbProductSynchronizationSourceField";
            this.cbProductSynchronizationSourceField.Size = new System.Drawing.Size(205, 21);
            this.cbProductSynchronizationSourceField.TabIndex = 3;
            this.cbProductSynchronizationSourceField.ValueMember = "value";
            // 
            // polaTowarowSklepBindingSource
            // 
            this.polaTowarowSklepBindingSource.DataMember = "PolaTowarowSklep";
            this.polaTowarowSklepBindingSource.DataSource = this.parametersDataSet;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 19);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(116, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Pole towaru w WF-MAG:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 43);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(132, 13);
            this.label17.TabIndex = 2;
            this.label17.Text = "Pole produktu w sklepie:";
            // 
            // tabProdukty2
            // 
            this.tabProdukty2.Controls.Add(this.chUpdateProductTaxRate);
            this.tabProdukty2.Controls.Add(this.chUpdateProductStatus);
            this.tabProdukty2.Controls.Add(this.chUpdateProductProducerName);
            this.tabProdukty2.Controls.Add(this.chUpdateProductCustomData);
            this.tabProdukty2.Controls.Add(this.chUpdateProductCategories);
            this.tabProdukty2.Controls.Add(this.chUpdateProductLongDescription);
            this.tabProdukty2.Controls.Add(this.label28);
            this.tabProdukty2.Controls.Add(this.chUpdateProductSupplierCode);
            this.tabProdukty2.Controls.Add(this.chUpdateProductWeight);
            this.tabProdukty2.Controls.Add(this.chUpdateProductBarcode);
            this.tabProdukty2.Controls.Add(this.chUpdateProductShortDescription);
            this.tabProdukty2.Controls.Add(this.chUpdateProductName);
            this.tabProdukty2.Controls.Add(this.chUpdateProductCode);
            this.tabProdukty2.Controls.Add(this.label35);
            this.tabProdukty2.Location = new System.Drawing.Point(4, 22);
            this.tabProdukty2.Name = "tabProdukty2";
            this.tabProdukty2.Padding = new System.Windows.Forms.Padding(3);
            this.tabProdukty2.Size = new System.Drawing.Size(365, 304);
            this.tabProdukty2.TabIndex = 9;
            this.tabProdukty2.Text = "Produkty(2)";
            this.tabProdukty2.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductCode
            // 
            this.chUpdateProductCode.AutoSize = true;
            this.chUpdateProductCode.Location = new System.Drawing.Point(9, 48);
            this.chUpdateProductCode.Name = "chUpdateProductCode";
            this.chUpdateProductCode.Size = new System.Drawing.Size(132, 17);
            this.chUpdateProductCode.TabIndex = 2;
            this.chUpdateProductCode.Text = "kod produktu (indeks)";
            this.chUpdateProductCode.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductBarcode
            // 
            this.chUpdateProductBarcode.AutoSize = true;
            this.chUpdateProductBarcode.Location = new System.Drawing.Point(9, 66);
            this.chUpdateProductBarcode.Name = "chUpdateProductBarcode";
            this.chUpdateProductBarcode.Size = new System.Drawing.Size(116, 17);
            this.chUpdateProductBarcode.TabIndex = 3;
            this.chUpdateProductBarcode.Text = "kod kreskowy (EAN)";
            this.chUpdateProductBarcode.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductSupplierCode
            // 
            this.chUpdateProductSupplierCode.AutoSize = true;
            this.chUpdateProductSupplierCode.Location = new System.Drawing.Point(9, 84);
            this.chUpdateProductSupplierCode.Name = "chUpdateProductSupplierCode";
            this.chUpdateProductSupplierCode.Size = new System.Drawing.Size(83, 17);
            this.chUpdateProductSupplierCode.TabIndex = 4;
            this.chUpdateProductSupplierCode.Text = "kod dostawcy";
            this.chUpdateProductSupplierCode.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductName
            // 
            this.chUpdateProductName.AutoSize = true;
            this.chUpdateProductName.Location = new System.Drawing.Point(9, 102);
            this.chUpdateProductName.Name = "chUpdateProductName";
            this.chUpdateProductName.Size = new System.Drawing.Size(94, 17);
            this.chUpdateProductName.TabIndex = 5;
            this.chUpdateProductName.Text = "nazwę produktu";
            this.chUpdateProductName.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductShortDescription
            // 
            this.chUpdateProductShortDescription.AutoSize = true;
            this.chUpdateProductShortDescription.Location = new System.Drawing.Point(9, 120);
            this.chUpdateProductShortDescription.Name = "chUpdateProductShortDescription";
            this.chUpdateProductShortDescription.Size = new System.Drawing.Size(127, 17);
            this.chUpdateProductShortDescription.TabIndex = 6;
            this.chUpdateProductShortDescription.Text = "krótki opis produktu";
            this.chUpdateProductShortDescription.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductLongDescription
            // 
            this.chUpdateProductLongDescription.AutoSize = true;
            this.chUpdateProductLongDescription.Location = new System.Drawing.Point(9, 138);
            this.chUpdateProductLongDescription.Name = "chUpdateProductLongDescription";
            this.chUpdateProductLongDescription.Size = new System.Drawing.Size(89, 17);
            this.chUpdateProductLongDescription.TabIndex = 7;
            this.chUpdateProductLongDescription.Text = "opis produktu";
            this.chUpdateProductLongDescription.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductWeight
            // 
            this.chUpdateProductWeight.AutoSize = true;
            this.chUpdateProductWeight.Location = new System.Drawing.Point(9, 156);
            this.chUpdateProductWeight.Name = "chUpdateProductWeight";
            this.chUpdateProductWeight.Size = new System.Drawing.Size(89, 17);
            this.chUpdateProductWeight.TabIndex = 8;
            this.chUpdateProductWeight.Text = "wagę produktu";
            this.chUpdateProductWeight.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductTaxRate
            // 
            this.chUpdateProductTaxRate.AutoSize = true;
            this.chUpdateProductTaxRate.Location = new System.Drawing.Point(9, 174);
            this.chUpdateProductTaxRate.Name = "chUpdateProductTaxRate";
            this.chUpdateProductTaxRate.Size = new System.Drawing.Size(73, 17);
            this.chUpdateProductTaxRate.TabIndex = 9;
            this.chUpdateProductTaxRate.Text = "stawkę VAT";
            this.chUpdateProductTaxRate.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductCategories
            // 
            this.chUpdateProductCategories.AutoSize = true;
            this.chUpdateProductCategories.Location = new System.Drawing.Point(9, 192);
            this.chUpdateProductCategories.Name = "chUpdateProductCategories";
            this.chUpdateProductCategories.Size = new System.Drawing.Size(116, 17);
            this.chUpdateProductCategories.TabIndex = 10;
            this.chUpdateProductCategories.Text = "kategorie produktu";
            this.chUpdateProductCategories.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductCustomData
            // 
            this.chUpdateProductCustomData.AutoSize = true;
            this.chUpdateProductCustomData.Location = new System.Drawing.Point(9, 210);
            this.chUpdateProductCustomData.Name = "chUpdateProductCustomData";
            this.chUpdateProductCustomData.Size = new System.Drawing.Size(143, 17);
            this.chUpdateProductCustomData.TabIndex = 11;
            this.chUpdateProductCustomData.Text = "pola dodatkowe produktu";
            this.chUpdateProductCustomData.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductStatus
            // 
            this.chUpdateProductStatus.AutoSize = true;
            this.chUpdateProductStatus.Location = new System.Drawing.Point(9, 228);
            this.chUpdateProductStatus.Name = "chUpdateProductStatus";
            this.chUpdateProductStatus.Size = new System.Drawing.Size(224, 17);
            this.chUpdateProductStatus.TabIndex = 12;
            this.chUpdateProductStatus.Text = "status produktu (aktywny / nieaktywny)";
            this.chUpdateProductStatus.UseVisualStyleBackColor = true;
            // 
            // chUpdateProductProducerName
            // 
            this.chUpdateProductProducerName.AutoSize = true;
            this.chUpdateProductProducerName.Location = new System.Drawing.Point(9, 246);
            this.chUpdateProductProducerName.Name = "chUpdateProductProducerName";
            this.chUpdateProductProducerName.Size = new System.Drawing.Size(73, 17);
            this.chUpdateProductProducerName.TabIndex = 13;
            this.chUpdateProductProducerName.Text = "producenta";
            this.chUpdateProductProducerName.UseVisualStyleBackColor = true;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(6, 30);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(267, 13);
            this.label28.TabIndex = 1;
            this.label28.Text = "Przy aktualizacji produktów w sklepie aktualizuj:";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label35.Location = new System.Drawing.Point(6, 10);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(201, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Parametry aktualizacji produktów";
            // 
            // tabMagazyny
            // 
            this.tabMagazyny.Controls.Add(this.pnStockParams);
            this.tabMagazyny.Controls.Add(this.chStockSynchronizeStock);
            this.tabMagazyny.Controls.Add(this.label24);
            this.tabMagazyny.Location = new System.Drawing.Point(4, 22);
            this.tabMagazyny.Name = "tabMagazyny";
            this.tabMagazyny.Padding = new System.Windows.Forms.Padding(3);
            this.tabMagazyny.Size = new System.Drawing.Size(365, 304);
            this.tabMagazyny.TabIndex = 6;
            this.tabMagazyny.Text = "Stany";
            this.tabMagazyny.UseVisualStyleBackColor = true;
            // 
            // pnStockParams
            // 
            this.pnStockParams.Controls.Add(this.dgvWarehouseList);
            this.pnStockParams.Controls.Add(this.label57);
            this.pnStockParams.Controls.Add(this.rbStockWarehouseOnlySelected1);
            this.pnStockParams.Controls.Add(this.chStockCalculationMethod);
            this.pnStockParams.Controls.Add(this.rbStockWarehouseOnlySelected0);
            this.pnStockParams.Controls.Add(this.chlStockAdjustmentFieldList);
            this.pnStockParams.Controls.Add(this.label75);
            this.pnStockParams.Controls.Add(this.label31);
            this.pnStockParams.Controls.Add(this.nbStockAdjustmentValue);
            this.pnStockParams.Location = new System.Drawing.Point(0, 50);
            this.pnStockParams.Name = "pnStockParams";
            this.pnStockParams.Size = new System.Drawing.Size(365, 250);
            this.pnStockParams.TabIndex = 2;
            // 
            // dgvWarehouseList
            // 
            this.dgvWarehouseList.AllowUserToAddRows = false;
            this.dgvWarehouseList.AllowUserToDeleteRows = false;
            this.dgvWarehouseList.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWarehouseList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWarehouseList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWarehouseList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.descDataGridViewTextBoxColumn,
            this.activeDataGridViewCheckBoxColumn,
            this.itemIdDataGridViewTextBoxColumn,
            this.valueDataGridViewTextBoxColumn,
            this.foreignkeyDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn1});
            this.dgvWarehouseList.DataSource = this.parametersWarehouseListBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWarehouseList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWarehouseList.Location = new System.Drawing.Point(9, 63);
            this.dgvWarehouseList.MultiSelect = false;
            this.dgvWarehouseList.Name = "dgvWarehouseList";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvWarehouseList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvWarehouseList.RowHeadersVisible = false;
            this.dgvWarehouseList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWarehouseList.Size = new System.Drawing.Size(350, 72);
            this.dgvWarehouseList.TabIndex = 3;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Magazyn";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descDataGridViewTextBoxColumn
            // 
            this.descDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descDataGridViewTextBoxColumn.DataPropertyName = "desc";
            this.descDataGridViewTextBoxColumn.HeaderText = "Opis";
            this.descDataGridViewTextBoxColumn.Name = "descDataGridViewTextBoxColumn";
            this.descDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // activeDataGridViewCheckBoxColumn
            // 
            this.activeDataGridViewCheckBoxColumn.DataPropertyName = "active";
            this.activeDataGridViewCheckBoxColumn.HeaderText = "Synchronizuj";
            this.activeDataGridViewCheckBoxColumn.Name = "activeDataGridViewCheckBoxColumn";
            this.activeDataGridViewCheckBoxColumn.Width = 80;
            // 
            // itemIdDataGridViewTextBoxColumn
            // 
            this.itemIdDataGridViewTextBoxColumn.DataPropertyName = "itemId";
            this.itemIdDataGridViewTextBoxColumn.HeaderText = "itemId";
            this.itemIdDataGridViewTextBoxColumn.Name = "itemIdDataGridViewTextBoxColumn";
            this.itemIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // valueDataGridViewTextBoxColumn
            // 
            this.valueDataGridViewTextBoxColumn.DataPropertyName = "value";
            this.valueDataGridViewTextBoxColumn.HeaderText = "value";
            this.valueDataGridViewTextBoxColumn.Name = "valueDataGridViewTextBoxColumn";
            this.valueDataGridViewTextBoxColumn.ReadOnly = true;
            this.valueDataGridViewTextBoxColumn.Visible = false;
            // 
            // foreignkeyDataGridViewTextBoxColumn
            // 
            this.foreignkeyDataGridViewTextBoxColumn.DataPropertyName = "foreignkey";
            this.foreignkeyDataGridViewTextBoxColumn.HeaderText = "foreignkey";
            this.foreignkeyDataGridViewTextBoxColumn.Name = "foreignkeyDataGridViewTextBoxColumn";
            this.foreignkeyDataGridViewTextBoxColumn.ReadOnly = true;
            this.foreignkeyDataGridViewTextBoxColumn.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "valueId";
            this.dataGridViewTextBoxColumn1.HeaderText = "valueId";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // parametersWarehouseListBindingSource
            // 
            this.parametersWarehouseListBindingSource.DataMember = "ParametersWarehouseList";
            this.parametersWarehouseListBindingSource.DataSource = this.parametersDataSet;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 143);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(165, 13);
            this.label57.TabIndex = 4;
            this.label57.Text = "Korekta stanu o stałą wartość:";
            // 
            // rbStockWarehouseOnlySelected1
            // 
            this.rbStockWarehouseOnlySelected1.AutoSize = true;
            this.rbStockWarehouseOnlySelected1.Location = new System.Drawing.Point(9, 43);
            this.rbStockWarehouseOnlySelected1.Name = "rbStockWarehouseOnlySelected1";
            this.rbStockWarehouseOnlySelected1.Size = new System.Drawing.Size(213, 17);
            this.rbStockWarehouseOnlySelected1.TabIndex = 2;
            this.rbStockWarehouseOnlySelected1.TabStop = true;
            this.rbStockWarehouseOnlySelected1.Text = "Stan tylko z zaznaczonych magazynów:";
            this.rbStockWarehouseOnlySelected1.UseVisualStyleBackColor = true;
            this.rbStockWarehouseOnlySelected1.CheckedChanged += new System.EventHandler(this.rbStockWarehouseOnlySelected1_CheckedChanged_1);
            // 
            // chStockCalculationMethod
            // 
            this.chStockCalculationMethod.AutoSize = true;
            this.chStockCalculationMethod.Location = new System.Drawing.Point(9, 3);
            this.chStockCalculationMethod.Name = "chStockCalculationMethod";
            this.chStockCalculationMethod.Size = new System.Drawing.Size(283, 17);
            this.chStockCalculationMethod.TabIndex = 0;
            this.chStockCalculationMethod.Text = "Wysyłaj stan dostępny (pomniejszony o rezerwacje)";
            this.chStockCalculationMethod.UseVisualStyleBackColor = true;
            // 
            // rbStockWarehouseOnlySelected0
            // 
            this.rbStockWarehouseOnlySelected0.AutoSize = true;
            this.rbStockWarehouseOnlySelected0.Location = new System.Drawing.Point(9, 23);
            this.rbStockWarehouseOnlySelected0.Name = "rbStockWarehouseOnlySelected0";
            this.rbStockWarehouseOnlySelected0.Size = new System.Drawing.Size(170, 17);
            this.rbStockWarehouseOnlySelected0.TabIndex = 1;
            this.rbStockWarehouseOnlySelected0.TabStop = true;
            this.rbStockWarehouseOnlySelected0.Text = "Stan ze wszystkich magazynów";
            this.rbStockWarehouseOnlySelected0.UseVisualStyleBackColor = true;
            this.rbStockWarehouseOnlySelected0.CheckedChanged += new System.EventHandler(this.rbStockWarehouseOnlySelected0_CheckedChanged_1);
            // 
            // chlStockAdjustmentFieldList
            // 
            this.chlStockAdjustmentFieldList.CheckOnClick = true;
            this.chlStockAdjustmentFieldList.FormattingEnabled = true;
            this.chlStockAdjustmentFieldList.Location = new System.Drawing.Point(9, 198);
            this.chlStockAdjustmentFieldList.Name = "chlStockAdjustmentFieldList";
            this.chlStockAdjustmentFieldList.Size = new System.Drawing.Size(350, 49);
            this.chlStockAdjustmentFieldList.TabIndex = 8;
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(6, 182);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(224, 13);
            this.label75.TabIndex = 7;
            this.label75.Text = "Korekta stanu o wartości pól dodatkowych:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(6, 163);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(246, 13);
            this.label31.TabIndex = 6;
            this.label31.Text = "Stan ujemny po korekcie jest wysyłany jako 0.";
            // 
            // nbStockAdjustmentValue
            // 
            this.nbStockAdjustmentValue.Location = new System.Drawing.Point(276, 141);
            this.nbStockAdjustmentValue.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nbStockAdjustmentValue.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nbStockAdjustmentValue.Name = "nbStockAdjustmentValue";
            this.nbStockAdjustmentValue.Size = new System.Drawing.Size(83, 20);
            this.nbStockAdjustmentValue.TabIndex = 5;
            this.nbStockAdjustmentValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chStockSynchronizeStock
            // 
            this.chStockSynchronizeStock.AutoSize = true;
            this.chStockSynchronizeStock.Location = new System.Drawing.Point(9, 30);
            this.chStockSynchronizeStock.Name = "chStockSynchronizeStock";
            this.chStockSynchronizeStock.Size = new System.Drawing.Size(175, 17);
            this.chStockSynchronizeStock.TabIndex = 1;
            this.chStockSynchronizeStock.Text = "Synchronizuj stany magazynowe";
            this.chStockSynchronizeStock.UseVisualStyleBackColor = true;
            this.chStockSynchronizeStock.CheckedChanged += new System.EventHandler(this.chStockSynchronizeStock_CheckedChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label24.Location = new System.Drawing.Point(6, 10);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(195, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Parametry synchronizacji stanów";
            // 
            // tabCeny
            // 
            this.tabCeny.Controls.Add(this.pnPriceParams);
            this.tabCeny.Controls.Add(this.rbPriceSynchronizationMethod0);
            this.tabCeny.Controls.Add(this.rbPriceSynchronizationMethod2);
            this.tabCeny.Controls.Add(this.rbPriceSynchronizationMethod1);
            this.tabCeny.Controls.Add(this.label25);
            this.tabCeny.Location = new System.Drawing.Point(4, 22);
            this.tabCeny.Name = "tabCeny";
            this.tabCeny.Padding = new System.Windows.Forms.Padding(3);
            this.tabCeny.Size = new System.Drawing.Size(365, 304);
            this.tabCeny.TabIndex = 5;
            this.tabCeny.Text = "Ceny";
            this.tabCeny.UseVisualStyleBackColor = true;
            // 
            // pnPriceParams
            // 
            this.pnPriceParams.Controls.Add(this.cbSpecialPriceLevelId);
            this.pnPriceParams.Controls.Add(this.label80);
            this.pnPriceParams.Controls.Add(this.chPriceCalculateFromGros);
            this.pnPriceParams.Controls.Add(this.dgvPriceList);
            this.pnPriceParams.Controls.Add(this.chPriceSynchronizeBuyPrice);
            this.pnPriceParams.Controls.Add(this.chPriceSynchronizeAdditionalPrices);
            this.pnPriceParams.Location = new System.Drawing.Point(0, 92);
            this.pnPriceParams.Name = "pnPriceParams";
            this.pnPriceParams.Size = new System.Drawing.Size(365, 208);
            this.pnPriceParams.TabIndex = 4;
            // 
            // cbSpecialPriceLevelId
            // 
            this.cbSpecialPriceLevelId.DataSource = this.specialPriceLevelListBindingSource;
            this.cbSpecialPriceLevelId.DisplayMember = "nazwa";
            this.cbSpecialPriceLevelId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSpecialPriceLevelId.FormattingEnabled = true;
            this.cbSpecialPriceLevelId.Location = new System.Drawing.Point(179, 45);
            this.cbSpecialPriceLevelId.Name = "cbSpecialPriceLevelId";
            this.cbSpecialPriceLevelId.Size = new System.Drawing.Size(180, 21);
            this.cbSpecialPriceLevelId.TabIndex = 3;
            this.cbSpecialPriceLevelId.ValueMember = "id";
            // 
            // specialPriceLevelListBindingSource
            // 
            this.specialPriceLevelListBindingSource.DataMember = "SpecialPriceLevelList";
            this.specialPriceLevelListBindingSource.DataSource = this.parametersDataSet;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(6, 48);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(138, 13);
            this.label80.TabIndex = 2;
            this.label80.Text = "Rubryka ceny promocyjnej:";
            // 
            // chPriceCalculateFromGros
            // 
            this.chPriceCalculateFromGros.AutoSize = true;
            this.chPriceCalculateFromGros.Location = new System.Drawing.Point(9, 3);
            this.chPriceCalculateFromGros.Name = "chPriceCalculateFromGros";
            this.chPriceCalculateFromGros.Size = new System.Drawing.Size(197, 17);
            this.chPriceCalculateFromGros.TabIndex = 0;
            this.chPriceCalculateFromGros.Text = "Wyliczaj cenę netto z ceny brutto";
            this.chPriceCalculateFromGros.UseVisualStyleBackColor = true;
            // 
            // dgvPriceList
            // 
            this.dgvPriceList.AllowUserToAddRows = false;
            this.dgvPriceList.AllowUserToDeleteRows = false;
            this.dgvPriceList.AutoGenerateColumns = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPriceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvPriceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPriceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.foreignkeyDataGridViewTextBoxColumn1,
            this.valueDataGridViewTextBoxColumn1,
            this.itemIdDataGridViewTextBoxColumn1,
            this.foreignkey,
            this.valueId});
            this.dgvPriceList.DataSource = this.parametersPriceLevelListBindingSource1;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPriceList.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPriceList.Location = new System.Drawing.Point(9, 93);
            this.dgvPriceList.MultiSelect = false;
            this.dgvPriceList.Name = "dgvPriceList";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPriceList.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvPriceList.RowHeadersVisible = false;
            this.dgvPriceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPriceList.Size = new System.Drawing.Size(350, 113);
            this.dgvPriceList.TabIndex = 5;
            this.dgvPriceList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn1.HeaderText = "Rubryka cenowa WF-MAG";
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // foreignkeyDataGridViewTextBoxColumn1
            // 
            this.foreignkeyDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.foreignkeyDataGridViewTextBoxColumn1.DataPropertyName = "foreignkey";
            this.foreignkeyDataGridViewTextBoxColumn1.DataSource = this.priceGroupListBindingSource1;
            this.foreignkeyDataGridViewTextBoxColumn1.DisplayMember = "name";
            this.foreignkeyDataGridViewTextBoxColumn1.HeaderText = "Grupa cenowa w sklepie";
            this.foreignkeyDataGridViewTextBoxColumn1.Name = "foreignkeyDataGridViewTextBoxColumn1";
            this.foreignkeyDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.foreignkeyDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.foreignkeyDataGridViewTextBoxColumn1.ValueMember = "id";
            // 
            // priceGroupListBindingSource1
            // 
            this.priceGroupListBindingSource1.DataMember = "priceGroupList";
            this.priceGroupListBindingSource1.DataSource = this.parametersDataSet;
            // 
            // valueDataGridViewTextBoxColumn1
            // 
            this.valueDataGridViewTextBoxColumn1.DataPropertyName = "value";
            this.valueDataGridViewTextBoxColumn1.HeaderText = "value";
            this.valueDataGridViewTextBoxColumn1.Name = "valueDataGridViewTextBoxColumn1";
            this.valueDataGridViewTextBoxColumn1.ReadOnly = true;
            this.valueDataGridViewTextBoxColumn1.Visible = false;
            // 
            // itemIdDataGridViewTextBoxColumn1
            // 
            this.itemIdDataGridViewTextBoxColumn1.DataPropertyName = "itemId";
            this.itemIdDataGridViewTextBoxColumn1.HeaderText = "itemId";
            this.itemIdDataGridViewTextBoxColumn1.Name = "itemIdDataGridViewTextBoxColumn1";
            this.itemIdDataGridViewTextBoxColumn1.ReadOnly = true;
            this.itemIdDataGridViewTextBoxColumn1.Visible = false;
            // 
            // foreignkey
            // 
            this.foreignkey.DataPropertyName = "foreignkey";
            this.foreignkey.HeaderText = "foreignkey";
            this.foreignkey.Name = "foreignkey";
            this.foreignkey.ReadOnly = true;
            this.foreignkey.Visible = false;
            // 
            // valueId
            // 
            this.valueId.DataPropertyName = "valueId";
            this.valueId.HeaderText = "valueId";
            this.valueId.Name = "valueId";
            this.valueId.ReadOnly = true;
            this.valueId.Visible = false;
            // 
            // parametersPriceLevelListBindingSource1
            // 
            this.parametersPriceLevelListBindingSource1.DataMember = "ParametersPriceLevelList";
            this.parametersPriceLevelListBindingSource1.DataSource = this.parametersDataSet;
            // 
            // chPriceSynchronizeBuyPrice
            // 
            this.chPriceSynchronizeBuyPrice.AutoSize = true;
            this.chPriceSynchronizeBuyPrice.Location = new System.Drawing.Point(9, 23);
            this.chPriceSynchronizeBuyPrice.Name = "chPriceSynchronizeBuyPrice";
            this.chPriceSynchronizeBuyPrice.Size = new System.Drawing.Size(148, 17);
            this.chPriceSynchronizeBuyPrice.TabIndex = 1;
            this.chPriceSynchronizeBuyPrice.Text = "Synchronizuj ceny zakupu";
            this.chPriceSynchronizeBuyPrice.UseVisualStyleBackColor = true;
            // 
            // chPriceSynchronizeAdditionalPrices
            // 
            this.chPriceSynchronizeAdditionalPrices.AutoSize = true;
            this.chPriceSynchronizeAdditionalPrices.Location = new System.Drawing.Point(9, 73);
            this.chPriceSynchronizeAdditionalPrices.Name = "chPriceSynchronizeAdditionalPrices";
            this.chPriceSynchronizeAdditionalPrices.Size = new System.Drawing.Size(251, 17);
            this.chPriceSynchronizeAdditionalPrices.TabIndex = 4;
            this.chPriceSynchronizeAdditionalPrices.Text = "Synchronizuj ceny dla grup cenowych sklepu:";
            this.chPriceSynchronizeAdditionalPrices.UseVisualStyleBackColor = true;
            this.chPriceSynchronizeAdditionalPrices.CheckedChanged += new System.EventHandler(this.chPriceSynchronizeAdditionalPrices_CheckedChanged);
            // 
            // rbPriceSynchronizationMethod0
            // 
            this.rbPriceSynchronizationMethod0.AutoSize = true;
            this.rbPriceSynchronizationMethod0.Location = new System.Drawing.Point(9, 30);
            this.rbPriceSynchronizationMethod0.Name = "rbPriceSynchronizationMethod0";
            this.rbPriceSynchronizationMethod0.Size = new System.Drawing.Size(170, 17);
            this.rbPriceSynchronizationMethod0.TabIndex = 1;
            this.rbPriceSynchronizationMethod0.TabStop = true;
            this.rbPriceSynchronizationMethod0.Text = "Nie aktualizuj cen w sklepie";
            this.rbPriceSynchronizationMethod0.UseVisualStyleBackColor = true;
            // 
            // rbPriceSynchronizationMethod2
            // 
            this.rbPriceSynchronizationMethod2.AutoSize = true;
            this.rbPriceSynchronizationMethod2.Location = new System.Drawing.Point(9, 70);
            this.rbPriceSynchronizationMethod2.Name = "rbPriceSynchronizationMethod2";
            this.rbPriceSynchronizationMethod2.Size = new System.Drawing.Size(240, 17);
            this.rbPriceSynchronizationMethod2.TabIndex = 3;
            this.rbPriceSynchronizationMethod2.TabStop = true;
            this.rbPriceSynchronizationMethod2.Text = "Aktualizuj ceny w sklepie wg cen z WF-MAG";
            this.rbPriceSynchronizationMethod2.UseVisualStyleBackColor = true;
            this.rbPriceSynchronizationMethod2.CheckedChanged += new System.EventHandler(this.rbPriceSynchronizationMethod2_CheckedChanged);
            // 
            // rbPriceSynchronizationMethod1
            // 
            this.rbPriceSynchronizationMethod1.AutoSize = true;
            this.rbPriceSynchronizationMethod1.Location = new System.Drawing.Point(9, 50);
            this.rbPriceSynchronizationMethod1.Name = "rbPriceSynchronizationMethod1";
            this.rbPriceSynchronizationMethod1.Size = new System.Drawing.Size(245, 17);
            this.rbPriceSynchronizationMethod1.TabIndex = 2;
            this.rbPriceSynchronizationMethod1.TabStop = true;
            this.rbPriceSynchronizationMethod1.Text = "Ceny tylko przy eksporcie nowych produktów";
            this.rbPriceSynchronizationMethod1.UseVisualStyleBackColor = true;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label25.Location = new System.Drawing.Point(6, 10);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(176, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Parametry synchronizacji cen";
            // 
            // tabEksport
            // 
            this.tabEksport.Controls.Add(this.pnProductExportOptions);
            this.tabEksport.Controls.Add(this.label23);
            this.tabEksport.Location = new System.Drawing.Point(4, 22);
            this.tabEksport.Name = "tabEksport";
            this.tabEksport.Padding = new System.Windows.Forms.Padding(3);
            this.tabEksport.Size = new System.Drawing.Size(365, 304);
            this.tabEksport.TabIndex = 7;
            this.tabEksport.Text = "Eksport";
            this.tabEksport.UseVisualStyleBackColor = true;
            // 
            // pnProductExportOptions
            // 
            this.pnProductExportOptions.Controls.Add(this.cbExportProductProducerCodeField);
            this.pnProductExportOptions.Controls.Add(this.label49);
            this.pnProductExportOptions.Controls.Add(this.chProductDescriptionNl2Br);
            this.pnProductExportOptions.Controls.Add(this.lbExportInfo);
            this.pnProductExportOptions.Controls.Add(this.cbExportProductDescriptionField);
            this.pnProductExportOptions.Controls.Add(this.label39);
            this.pnProductExportOptions.Controls.Add(this.cbExportProductCodeField);
            this.pnProductExportOptions.Controls.Add(this.label38);
            this.pnProductExportOptions.Controls.Add(this.cbExportProductShortDescriptionField);
            this.pnProductExportOptions.Controls.Add(this.label37);
            this.pnProductExportOptions.Controls.Add(this.cbExportProductNameField);
            this.pnProductExportOptions.Controls.Add(this.label27);
            this.pnProductExportOptions.Controls.Add(this.pnCategoriesOptions);
            this.pnProductExportOptions.Controls.Add(this.chExportProductCategories);
            this.pnProductExportOptions.Controls.Add(this.chExportProductsAsActive);
            this.pnProductExportOptions.Location = new System.Drawing.Point(0, 26);
            this.pnProductExportOptions.Name = "pnProductExportOptions";
            this.pnProductExportOptions.Size = new System.Drawing.Size(365, 274);
            this.pnProductExportOptions.TabIndex = 2;
            // 
            // cbExportProductProducerCodeField
            // 
            this.cbExportProductProducerCodeField.DataSource = this.polaProduktuDoSklepuBindingSource3;
            this.cbExportProductProducerCodeField.DisplayMember = "display";
            this.cbExportProductProducerCodeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportProductProducerCodeField.FormattingEnabled = true;
            this.cbExportProductProducerCodeField.Location = new System.Drawing.Point(179, 209);
            this.cbExportProductProducerCodeField.Name = "cbExportProductProducerCodeField";
            this.cbExportProductProducerCodeField.Size = new System.Drawing.Size(180, 21);
            this.cbExportProductProducerCodeField.TabIndex = 22;
            this.cbExportProductProducerCodeField.ValueMember = "value";
            // 
            // polaProduktuDoSklepuBindingSource3
            // 
            this.polaProduktuDoSklepuBindingSource3.DataMember = "PolaProduktuDoSklepu";
            this.polaProduktuDoSklepuBindingSource3.DataSource = this.parametersDataSet;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(6, 212);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(121, 13);
            this.label49.TabIndex = 21;
            this.label49.Text = "Kod producenta z pola:";
            // 
            // chProductDescriptionNl2Br
            // 
            this.chProductDescriptionNl2Br.AutoSize = true;
            this.chProductDescriptionNl2Br.Location = new System.Drawing.Point(9, 236);
            this.chProductDescriptionNl2Br.Name = "chProductDescriptionNl2Br";
            this.chProductDescriptionNl2Br.Size = new System.Drawing.Size(272, 17);
            this.chProductDescriptionNl2Br.TabIndex = 23;
            this.chProductDescriptionNl2Br.Text = "Zamieniaj znaki końca linii w opisach na <br />";
            this.chProductDescriptionNl2Br.UseVisualStyleBackColor = true;
            // 
            // lbExportInfo
            // 
            this.lbExportInfo.AutoSize = true;
            this.lbExportInfo.Location = new System.Drawing.Point(6, 258);
            this.lbExportInfo.Name = "lbExportInfo";
            this.lbExportInfo.Size = new System.Drawing.Size(30, 13);
            this.lbExportInfo.TabIndex = 24;
            this.lbExportInfo.Text = "Info:";
            // 
            // cbExportProductDescriptionField
            // 
            this.cbExportProductDescriptionField.DataSource = this.polaProduktuDoSklepuBindingSource2;
            this.cbExportProductDescriptionField.DisplayMember = "display";
            this.cbExportProductDescriptionField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportProductDescriptionField.FormattingEnabled = true;
            this.cbExportProductDescriptionField.Location = new System.Drawing.Point(179, 182);
            this.cbExportProductDescriptionField.Name = "cbExportProductDescriptionField";
            this.cbExportProductDescriptionField.Size = new System.Drawing.Size(180, 21);
            this.cbExportProductDescriptionField.TabIndex = 20;
            this.cbExportProductDescriptionField.ValueMember = "value";
            // 
            // polaProduktuDoSklepuBindingSource2
            // 
            this.polaProduktuDoSklepuBindingSource2.DataMember = "PolaProduktuDoSklepu";
            this.polaProduktuDoSklepuBindingSource2.DataSource = this.parametersDataSet;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(6, 185);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(116, 13);
            this.label39.TabIndex = 19;
            this.label39.Text = "Opis produktu z pola:";
            // 
            // cbExportProductCodeField
            // 
            this.cbExportProductCodeField.DataSource = this.polaProduktuDoSklepuBindingSource;
            this.cbExportProductCodeField.DisplayMember = "display";
            this.cbExportProductCodeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportProductCodeField.FormattingEnabled = true;
            this.cbExportProductCodeField.Location = new System.Drawing.Point(179, 128);
            this.cbExportProductCodeField.Name = "cbExportProductCodeField";
            this.cbExportProductCodeField.Size = new System.Drawing.Size(180, 21);
            this.cbExportProductCodeField.TabIndex = 16;
            this.cbExportProductCodeField.ValueMember = "value";
            // 
            // polaProduktuDoSklepuBindingSource
            // 
            this.polaProduktuDoSklepuBindingSource.DataMember = "PolaProduktuDoSklepu";
            this.polaProduktuDoSklepuBindingSource.DataSource = this.parametersDataSet;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(6, 131);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(111, 13);
            this.label38.TabIndex = 15;
            this.label38.Text = "Kod produktu z pola:";
            // 
            // cbExportProductShortDescriptionField
            // 
            this.cbExportProductShortDescriptionField.DataSource = this.polaProduktuDoSklepuBindingSource1;
            this.cbExportProductShortDescriptionField.DisplayMember = "display";
            this.cbExportProductShortDescriptionField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportProductShortDescriptionField.FormattingEnabled = true;
            this.cbExportProductShortDescriptionField.Location = new System.Drawing.Point(179, 155);
            this.cbExportProductShortDescriptionField.Name = "cbExportProductShortDescriptionField";
            this.cbExportProductShortDescriptionField.Size = new System.Drawing.Size(180, 21);
            this.cbExportProductShortDescriptionField.TabIndex = 18;
            this.cbExportProductShortDescriptionField.ValueMember = "value";
            // 
            // polaProduktuDoSklepuBindingSource1
            // 
            this.polaProduktuDoSklepuBindingSource1.DataMember = "PolaProduktuDoSklepu";
            this.polaProduktuDoSklepuBindingSource1.DataSource = this.parametersDataSet;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(6, 158);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(154, 13);
            this.label37.TabIndex = 17;
            this.label37.Text = "Krótki opis produktu z pola:";
            // 
            // cbExportProductNameField
            // 
            this.cbExportProductNameField.DataSource = this.polaNazwaTowaruWfmagBindingSource;
            this.cbExportProductNameField.DisplayMember = "display";
            this.cbExportProductNameField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExportProductNameField.FormattingEnabled = true;
            this.cbExportProductNameField.Location = new System.Drawing.Point(179, 101);
            this.cbExportProductNameField.Name = "cbExportProductNameField";
            this.cbExportProductNameField.Size = new System.Drawing.Size(180, 21);
            this.cbExportProductNameField.TabIndex = 14;
            this.cbExportProductNameField.ValueMember = "value";
            // 
            // polaNazwaTowaruWfmagBindingSource
            // 
            this.polaNazwaTowaruWfmagBindingSource.DataMember = "PolaNazwaTowaruWfmag";
            this.polaNazwaTowaruWfmagBindingSource.DataSource = this.parametersDataSet1;
            // 
            // parametersDataSet1
            // 
            this.parametersDataSet1.DataSetName = "ParametersDataSet";
            this.parametersDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 104);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(121, 13);
            this.label27.TabIndex = 13;
            this.label27.Text = "Nazwa produktu z pola:";
            // 
            // pnCategoriesOptions
            // 
            this.pnCategoriesOptions.Controls.Add(this.chExportProductCategoriesOnEveryLevel);
            this.pnCategoriesOptions.Controls.Add(this.chExportProductCategoriesAsActive);
            this.pnCategoriesOptions.Location = new System.Drawing.Point(0, 50);
            this.pnCategoriesOptions.Name = "pnCategoriesOptions";
            this.pnCategoriesOptions.Size = new System.Drawing.Size(365, 48);
            this.pnCategoriesOptions.TabIndex = 11;
            // 
            // chExportProductCategoriesOnEveryLevel
            // 
            this.chExportProductCategoriesOnEveryLevel.AutoSize = true;
            this.chExportProductCategoriesOnEveryLevel.Location = new System.Drawing.Point(19, 26);
            this.chExportProductCategoriesOnEveryLevel.Name = "chExportProductCategoriesOnEveryLevel";
            this.chExportProductCategoriesOnEveryLevel.Size = new System.Drawing.Size(240, 17);
            this.chExportProductCategoriesOnEveryLevel.TabIndex = 9;
            this.chExportProductCategoriesOnEveryLevel.Text = "Pokazuj produkt w kategoriach nadrzędnych";
            this.chExportProductCategoriesOnEveryLevel.UseVisualStyleBackColor = true;
            // 
            // chExportProductCategoriesAsActive
            // 
            this.chExportProductCategoriesAsActive.AutoSize = true;
        }
    }
}
