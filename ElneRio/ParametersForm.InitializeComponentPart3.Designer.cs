using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.ComponentModel;

namespace ElneRio
{
	public partial class ParametersForm : Form
	{
		/// <summary>
		/// Lays out tabs; batch sizes stay within 1–500, shop timeout 30–600 seconds.
		/// </summary>
		private void InitializeComponentPart3()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			this.chExportProductCategoriesAsActive.Location = new System.Drawing.Point(19, 5);
			this.chExportProductCategoriesAsActive.Name = "chExportProductCategoriesAsActive";
			this.chExportProductCategoriesAsActive.Size = new System.Drawing.Size(183, 17);
			this.chExportProductCategoriesAsActive.TabIndex = 8;
			this.chExportProductCategoriesAsActive.Text = "Eksportuj kategorie jako aktywne";
			this.chExportProductCategoriesAsActive.UseVisualStyleBackColor = true;
			// 
			// chExportProductCategories
			// 
			this.chExportProductCategories.AutoSize = true;
			this.chExportProductCategories.Location = new System.Drawing.Point(9, 30);
			this.chExportProductCategories.Name = "chExportProductCategories";
			this.chExportProductCategories.Size = new System.Drawing.Size(170, 17);
			this.chExportProductCategories.TabIndex = 10;
			this.chExportProductCategories.Text = "Eksportuj kategorie produktów";
			this.chExportProductCategories.UseVisualStyleBackColor = true;
			this.chExportProductCategories.CheckedChanged += new System.EventHandler(this.chExportProductCategories_CheckedChanged);
			// 
			// chExportProductsAsActive
			// 
			this.chExportProductsAsActive.AutoSize = true;
			this.chExportProductsAsActive.Location = new System.Drawing.Point(9, 9);
			this.chExportProductsAsActive.Name = "chExportProductsAsActive";
			this.chExportProductsAsActive.Size = new System.Drawing.Size(227, 17);
			this.chExportProductsAsActive.TabIndex = 7;
			this.chExportProductsAsActive.Text = "Eksportuj produkty jako aktywne w sklepie";
			this.chExportProductsAsActive.UseVisualStyleBackColor = true;
			this.chExportProductsAsActive.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label23.Location = new System.Drawing.Point(6, 10);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(179, 13);
			this.label23.TabIndex = 1;
			this.label23.Text = "Parametry eksportu produktów";
			// 
			// tabEksport2
			// 
			this.tabEksport2.Controls.Add(this.chExportImagesAllowDelete);
			this.tabEksport2.Controls.Add(this.chUpdateProductFeatures);
			this.tabEksport2.Controls.Add(this.label50);
			this.tabEksport2.Controls.Add(this.panel2);
			this.tabEksport2.Controls.Add(this.chExportProductFeaturesFilter);
			this.tabEksport2.Controls.Add(this.chExportProductFeatures);
			this.tabEksport2.Controls.Add(this.chAssistantExportProductDescriptions);
			this.tabEksport2.Controls.Add(this.chReportImageErrors);
			this.tabEksport2.Controls.Add(this.chExportImagesOnlyWithProduct);
			this.tabEksport2.Controls.Add(this.label45);
			this.tabEksport2.Location = new System.Drawing.Point(4, 22);
			this.tabEksport2.Name = "tabEksport2";
			this.tabEksport2.Padding = new System.Windows.Forms.Padding(3);
			this.tabEksport2.Size = new System.Drawing.Size(365, 304);
			this.tabEksport2.TabIndex = 14;
			this.tabEksport2.Text = "Eksport(2)";
			this.tabEksport2.UseVisualStyleBackColor = true;
			// 
			// chExportImagesAllowDelete
			// 
			this.chExportImagesAllowDelete.AutoSize = true;
			this.chExportImagesAllowDelete.Location = new System.Drawing.Point(9, 87);
			this.chExportImagesAllowDelete.Name = "chExportImagesAllowDelete";
			this.chExportImagesAllowDelete.Size = new System.Drawing.Size(207, 17);
			this.chExportImagesAllowDelete.TabIndex = 55;
			this.chExportImagesAllowDelete.Text = "Zezwalaj na usuwanie zdjęć ze sklepu";
			this.chExportImagesAllowDelete.UseVisualStyleBackColor = true;
			// 
			// chUpdateProductFeatures
			// 
			this.chUpdateProductFeatures.AutoSize = true;
			this.chUpdateProductFeatures.Location = new System.Drawing.Point(9, 242);
			this.chUpdateProductFeatures.Name = "chUpdateProductFeatures";
			this.chUpdateProductFeatures.Size = new System.Drawing.Size(278, 17);
			this.chUpdateProductFeatures.TabIndex = 50;
			this.chUpdateProductFeatures.Text = "Aktualizuj cechy produktów przy aktualizacji produktu";
			this.chUpdateProductFeatures.UseVisualStyleBackColor = true;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label50.Location = new System.Drawing.Point(6, 142);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(268, 13);
			this.label50.TabIndex = 54;
			this.label50.Text = "Parametry eksportu cech produktów w sklepie";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rbExportProductFeaturesMethod1);
			this.panel2.Controls.Add(this.rbExportProductFeaturesMethod0);
			this.panel2.Location = new System.Drawing.Point(22, 180);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(347, 56);
			this.panel2.TabIndex = 53;
			// 
			// rbExportProductFeaturesMethod1
			// 
			this.rbExportProductFeaturesMethod1.AutoSize = true;
			this.rbExportProductFeaturesMethod1.Location = new System.Drawing.Point(10, 29);
			this.rbExportProductFeaturesMethod1.Name = "rbExportProductFeaturesMethod1";
			this.rbExportProductFeaturesMethod1.Size = new System.Drawing.Size(251, 17);
			this.rbExportProductFeaturesMethod1.TabIndex = 6;
			this.rbExportProductFeaturesMethod1.TabStop = true;
			this.rbExportProductFeaturesMethod1.Text = "Wartość pola w formacie nazwa cechy: wartość";
			this.rbExportProductFeaturesMethod1.UseVisualStyleBackColor = true;
			// 
			// rbExportProductFeaturesMethod0
			// 
			this.rbExportProductFeaturesMethod0.AutoSize = true;
			this.rbExportProductFeaturesMethod0.Location = new System.Drawing.Point(10, 5);
			this.rbExportProductFeaturesMethod0.Name = "rbExportProductFeaturesMethod0";
			this.rbExportProductFeaturesMethod0.Size = new System.Drawing.Size(253, 17);
			this.rbExportProductFeaturesMethod0.TabIndex = 5;
			this.rbExportProductFeaturesMethod0.TabStop = true;
			this.rbExportProductFeaturesMethod0.Text = "Nazwa jako nazwa cechy, wartość jako wartość";
			this.rbExportProductFeaturesMethod0.UseVisualStyleBackColor = true;
			// 
			// chExportProductFeaturesFilter
			// 
			this.chExportProductFeaturesFilter.AutoSize = true;
			this.chExportProductFeaturesFilter.Location = new System.Drawing.Point(9, 265);
			this.chExportProductFeaturesFilter.Name = "chExportProductFeaturesFilter";
			this.chExportProductFeaturesFilter.Size = new System.Drawing.Size(285, 17);
			this.chExportProductFeaturesFilter.TabIndex = 49;
			this.chExportProductFeaturesFilter.Text = "Tylko pola pola dodatkowe których nazwa kończy się !";
			this.chExportProductFeaturesFilter.UseVisualStyleBackColor = true;
			// 
			// chExportProductFeatures
			// 
			this.chExportProductFeatures.AutoSize = true;
			this.chExportProductFeatures.Location = new System.Drawing.Point(9, 162);
			this.chExportProductFeatures.Name = "chExportProductFeatures";
			this.chExportProductFeatures.Size = new System.Drawing.Size(247, 17);
			this.chExportProductFeatures.TabIndex = 51;
			this.chExportProductFeatures.Text = "Eksportuj cechy produktów z pól dodatkowych";
			this.chExportProductFeatures.UseVisualStyleBackColor = true;
			// 
			// chAssistantExportProductDescriptions
			// 
			this.chAssistantExportProductDescriptions.AutoSize = true;
			this.chAssistantExportProductDescriptions.Location = new System.Drawing.Point(9, 110);
			this.chAssistantExportProductDescriptions.Name = "chAssistantExportProductDescriptions";
			this.chAssistantExportProductDescriptions.Size = new System.Drawing.Size(254, 17);
			this.chAssistantExportProductDescriptions.TabIndex = 48;
			this.chAssistantExportProductDescriptions.Text = "Eksportuj opisy produktów z ElneRio Asystent";
			this.chAssistantExportProductDescriptions.UseVisualStyleBackColor = true;
			// 
			// chReportImageErrors
			// 
			this.chReportImageErrors.AutoSize = true;
			this.chReportImageErrors.Location = new System.Drawing.Point(9, 41);
			this.chReportImageErrors.Name = "chReportImageErrors";
			this.chReportImageErrors.Size = new System.Drawing.Size(327, 17);
			this.chReportImageErrors.TabIndex = 32;
			this.chReportImageErrors.Text = "Raportuj błędy w przetwarzaniu zdjęć (przerywa synchronizację)";
			this.chReportImageErrors.UseVisualStyleBackColor = true;
			// 
			// chExportImagesOnlyWithProduct
			// 
			this.chExportImagesOnlyWithProduct.AutoSize = true;
			this.chExportImagesOnlyWithProduct.Location = new System.Drawing.Point(9, 64);
			this.chExportImagesOnlyWithProduct.Name = "chExportImagesOnlyWithProduct";
			this.chExportImagesOnlyWithProduct.Size = new System.Drawing.Size(217, 17);
			this.chExportImagesOnlyWithProduct.TabIndex = 31;
			this.chExportImagesOnlyWithProduct.Text = "Eksportuj zdjęcia tylko wraz z produktem";
			this.chExportImagesOnlyWithProduct.UseVisualStyleBackColor = true;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label45.Location = new System.Drawing.Point(6, 10);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(198, 13);
			this.label45.TabIndex = 2;
			this.label45.Text = "Parametry eksportu produktów (2)";
			// 
			// tabWarianty
			// 
			this.tabWarianty.Controls.Add(this.rbImportProductNameFormat1);
			this.tabWarianty.Controls.Add(this.rbImportProductNameFormat0);
			this.tabWarianty.Controls.Add(this.label30);
			this.tabWarianty.Controls.Add(this.pnProductVariations);
			this.tabWarianty.Controls.Add(this.label26);
			this.tabWarianty.Location = new System.Drawing.Point(4, 22);
			this.tabWarianty.Name = "tabWarianty";
			this.tabWarianty.Padding = new System.Windows.Forms.Padding(3);
			this.tabWarianty.Size = new System.Drawing.Size(365, 304);
			this.tabWarianty.TabIndex = 8;
			this.tabWarianty.Text = "Warianty";
			this.tabWarianty.UseVisualStyleBackColor = true;
			// 
			// rbImportProductNameFormat1
			// 
			this.rbImportProductNameFormat1.AutoSize = true;
			this.rbImportProductNameFormat1.Location = new System.Drawing.Point(97, 281);
			this.rbImportProductNameFormat1.Name = "rbImportProductNameFormat1";
			this.rbImportProductNameFormat1.Size = new System.Drawing.Size(256, 17);
			this.rbImportProductNameFormat1.TabIndex = 19;
			this.rbImportProductNameFormat1.Text = "Generuj nazwę towaru z pełnym opisem wariantu";
			this.rbImportProductNameFormat1.UseVisualStyleBackColor = true;
			this.rbImportProductNameFormat1.Visible = false;
			// 
			// rbImportProductNameFormat0
			// 
			this.rbImportProductNameFormat0.AutoSize = true;
			this.rbImportProductNameFormat0.Checked = true;
			this.rbImportProductNameFormat0.Location = new System.Drawing.Point(64, 283);
			this.rbImportProductNameFormat0.Name = "rbImportProductNameFormat0";
			this.rbImportProductNameFormat0.Size = new System.Drawing.Size(351, 17);
			this.rbImportProductNameFormat0.TabIndex = 18;
			this.rbImportProductNameFormat0.TabStop = true;
			this.rbImportProductNameFormat0.Text = "Generuj nazwę towaru ze skróconym opisem wariantu (tylko wartości)";
			this.rbImportProductNameFormat0.UseVisualStyleBackColor = true;
			this.rbImportProductNameFormat0.Visible = false;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(6, 283);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(166, 13);
			this.label30.TabIndex = 17;
			this.label30.Text = "Ustawienia dla importu produktów";
			this.label30.Visible = false;
			// 
			// pnProductVariations
			// 
			this.pnProductVariations.Controls.Add(this.label29);
			this.pnProductVariations.Controls.Add(this.lbProductVariationsInfo);
			this.pnProductVariations.Controls.Add(this.cbExportProductVariationSourceField);
			this.pnProductVariations.Controls.Add(this.lbProductExportVariationSourceField);
			this.pnProductVariations.Controls.Add(this.chExportProductsWithVariations);
			this.pnProductVariations.Controls.Add(this.pnAttributesOptions);
			this.pnProductVariations.Location = new System.Drawing.Point(3, 30);
			this.pnProductVariations.Name = "pnProductVariations";
			this.pnProductVariations.Size = new System.Drawing.Size(361, 245);
			this.pnProductVariations.TabIndex = 16;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(3, 4);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(173, 13);
			this.label29.TabIndex = 18;
			this.label29.Text = "Ustawienia dla eksportu produktów";
			// 
			// lbProductVariationsInfo
			// 
			this.lbProductVariationsInfo.AutoSize = true;
			this.lbProductVariationsInfo.Location = new System.Drawing.Point(0, 223);
			this.lbProductVariationsInfo.Name = "lbProductVariationsInfo";
			this.lbProductVariationsInfo.Size = new System.Drawing.Size(28, 13);
			this.lbProductVariationsInfo.TabIndex = 17;
			this.lbProductVariationsInfo.Text = "Info:";
			// 
			// cbExportProductVariationSourceField
			// 
			this.cbExportProductVariationSourceField.DataSource = this.polaTowaruWariantyBindingSource;
			this.cbExportProductVariationSourceField.DisplayMember = "display";
			this.cbExportProductVariationSourceField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExportProductVariationSourceField.FormattingEnabled = true;
			this.cbExportProductVariationSourceField.Location = new System.Drawing.Point(226, 44);
			this.cbExportProductVariationSourceField.Name = "cbExportProductVariationSourceField";
			this.cbExportProductVariationSourceField.Size = new System.Drawing.Size(130, 21);
			this.cbExportProductVariationSourceField.TabIndex = 15;
			this.cbExportProductVariationSourceField.ValueMember = "value";
			this.cbExportProductVariationSourceField.SelectedIndexChanged += new System.EventHandler(this.cbExportProductVariationSourceField_SelectedIndexChanged);
			// 
			// polaTowaruWariantyBindingSource
			// 
			this.polaTowaruWariantyBindingSource.DataMember = "PolaTowaruWarianty";
			this.polaTowaruWariantyBindingSource.DataSource = this.parametersDataSet;
			// 
			// lbProductExportVariationSourceField
			// 
			this.lbProductExportVariationSourceField.AutoSize = true;
			this.lbProductExportVariationSourceField.Location = new System.Drawing.Point(3, 47);
			this.lbProductExportVariationSourceField.Name = "lbProductExportVariationSourceField";
			this.lbProductExportVariationSourceField.Size = new System.Drawing.Size(217, 13);
			this.lbProductExportVariationSourceField.TabIndex = 14;
			this.lbProductExportVariationSourceField.Text = "Grupuj towary w warianty na podstawie pola:";
			// 
			// chExportProductsWithVariations
			// 
			this.chExportProductsWithVariations.AutoSize = true;
			this.chExportProductsWithVariations.Location = new System.Drawing.Point(6, 27);
			this.chExportProductsWithVariations.Name = "chExportProductsWithVariations";
			this.chExportProductsWithVariations.Size = new System.Drawing.Size(168, 17);
			this.chExportProductsWithVariations.TabIndex = 13;
			this.chExportProductsWithVariations.Text = "Generuj produkty z wariantami";
			this.chExportProductsWithVariations.UseVisualStyleBackColor = true;
			this.chExportProductsWithVariations.CheckedChanged += new System.EventHandler(this.chExportProductWithVariations_CheckedChanged);
			// 
			// pnAttributesOptions
			// 
			this.pnAttributesOptions.Controls.Add(this.tbExportProductVariationsFieldMask);
			this.pnAttributesOptions.Controls.Add(this.label33);
			this.pnAttributesOptions.Controls.Add(this.rbExportProductVariationsMethod1);
			this.pnAttributesOptions.Controls.Add(this.rbExportProductVariationsMethod0);
			this.pnAttributesOptions.Controls.Add(this.panel1);
			this.pnAttributesOptions.Location = new System.Drawing.Point(19, 71);
			this.pnAttributesOptions.Name = "pnAttributesOptions";
			this.pnAttributesOptions.Size = new System.Drawing.Size(347, 149);
			this.pnAttributesOptions.TabIndex = 11;
			// 
			// tbExportProductVariationsFieldMask
			// 
			this.tbExportProductVariationsFieldMask.Location = new System.Drawing.Point(68, 115);
			this.tbExportProductVariationsFieldMask.Name = "tbExportProductVariationsFieldMask";
			this.tbExportProductVariationsFieldMask.Size = new System.Drawing.Size(269, 20);
			this.tbExportProductVariationsFieldMask.TabIndex = 12;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(20, 118);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(42, 13);
			this.label33.TabIndex = 11;
			this.label33.Text = "Maska:";
			// 
			// rbExportProductVariationsMethod1
			// 
			this.rbExportProductVariationsMethod1.AutoSize = true;
			this.rbExportProductVariationsMethod1.Location = new System.Drawing.Point(4, 94);
			this.rbExportProductVariationsMethod1.Name = "rbExportProductVariationsMethod1";
			this.rbExportProductVariationsMethod1.Size = new System.Drawing.Size(240, 17);
			this.rbExportProductVariationsMethod1.TabIndex = 10;
			this.rbExportProductVariationsMethod1.TabStop = true;
			this.rbExportProductVariationsMethod1.Text = "Pobiera atrybuty z pola grupowania wg maski:";
			this.rbExportProductVariationsMethod1.UseVisualStyleBackColor = true;
			// 
			// rbExportProductVariationsMethod0
			// 
			this.rbExportProductVariationsMethod0.AutoSize = true;
			this.rbExportProductVariationsMethod0.Location = new System.Drawing.Point(4, 4);
			this.rbExportProductVariationsMethod0.Name = "rbExportProductVariationsMethod0";
			this.rbExportProductVariationsMethod0.Size = new System.Drawing.Size(303, 30);
			this.rbExportProductVariationsMethod0.TabIndex = 9;
			this.rbExportProductVariationsMethod0.TabStop = true;
			this.rbExportProductVariationsMethod0.Text = "Eksportuje pola dodatkowe towarów jako atrybuty wariantu\r\nUżywa tylko pól, których" +
    " nazwa kończy się na @";
			this.rbExportProductVariationsMethod0.UseVisualStyleBackColor = true;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rbExportProductAttributesMethod1);
			this.panel1.Controls.Add(this.rbExportProductAttributesMethod0);
			this.panel1.Location = new System.Drawing.Point(16, 38);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(334, 44);
			this.panel1.TabIndex = 8;
			// 
			// rbExportProductAttributesMethod1
			// 
			this.rbExportProductAttributesMethod1.AutoSize = true;
			this.rbExportProductAttributesMethod1.Location = new System.Drawing.Point(7, 24);
			this.rbExportProductAttributesMethod1.Name = "rbExportProductAttributesMethod1";
			this.rbExportProductAttributesMethod1.Size = new System.Drawing.Size(260, 17);
			this.rbExportProductAttributesMethod1.TabIndex = 6;
			this.rbExportProductAttributesMethod1.TabStop = true;
			this.rbExportProductAttributesMethod1.Text = "Wartosć pola w formacie nazwa atrybutu: wartość";
			this.rbExportProductAttributesMethod1.UseVisualStyleBackColor = true;
			// 
			// rbExportProductAttributesMethod0
			// 
			this.rbExportProductAttributesMethod0.AutoSize = true;
			this.rbExportProductAttributesMethod0.Location = new System.Drawing.Point(7, 0);
			this.rbExportProductAttributesMethod0.Name = "rbExportProductAttributesMethod0";
			this.rbExportProductAttributesMethod0.Size = new System.Drawing.Size(308, 17);
			this.rbExportProductAttributesMethod0.TabIndex = 5;
			this.rbExportProductAttributesMethod0.TabStop = true;
			this.rbExportProductAttributesMethod0.Text = "Nazwa pola jako nazwa atrybutu, wartość pola jako wartość";
			this.rbExportProductAttributesMethod0.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label26.Location = new System.Drawing.Point(6, 10);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(170, 13);
			this.label26.TabIndex = 12;
			this.label26.Text = "Parametry obsługi wariantów";
			// 
			// tabPowiazania
			// 
			this.tabPowiazania.Controls.Add(this.cbOrderDefaultDeliveryMethodId);
			this.tabPowiazania.Controls.Add(this.label42);
			this.tabPowiazania.Controls.Add(this.cbProductForUnknownProductsId);
			this.tabPowiazania.Controls.Add(this.label9);
			this.tabPowiazania.Controls.Add(this.cbProductGiftCostId);
			this.tabPowiazania.Controls.Add(this.label20);
			this.tabPowiazania.Controls.Add(this.cbProductPaymentFormCostId);
			this.tabPowiazania.Controls.Add(this.cbProductDeliveryCostId);
			this.tabPowiazania.Controls.Add(this.label15);
			this.tabPowiazania.Controls.Add(this.label14);
			this.tabPowiazania.Controls.Add(this.label13);
			this.tabPowiazania.Location = new System.Drawing.Point(4, 22);
			this.tabPowiazania.Name = "tabPowiazania";
			this.tabPowiazania.Padding = new System.Windows.Forms.Padding(3);
			this.tabPowiazania.Size = new System.Drawing.Size(365, 304);
			this.tabPowiazania.TabIndex = 2;
			this.tabPowiazania.Text = "Powiązania";
			this.tabPowiazania.UseVisualStyleBackColor = true;
			// 
			// cbOrderDefaultDeliveryMethodId
			// 
			this.cbOrderDefaultDeliveryMethodId.DataSource = this.orderDeliveryMethodListBindingSource4;
			this.cbOrderDefaultDeliveryMethodId.DisplayMember = "display";
			this.cbOrderDefaultDeliveryMethodId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOrderDefaultDeliveryMethodId.FormattingEnabled = true;
			this.cbOrderDefaultDeliveryMethodId.Location = new System.Drawing.Point(9, 255);
			this.cbOrderDefaultDeliveryMethodId.Name = "cbOrderDefaultDeliveryMethodId";
			this.cbOrderDefaultDeliveryMethodId.Size = new System.Drawing.Size(350, 21);
			this.cbOrderDefaultDeliveryMethodId.TabIndex = 10;
			this.cbOrderDefaultDeliveryMethodId.ValueMember = "value";
			// 
			// orderDeliveryMethodListBindingSource4
			// 
			this.orderDeliveryMethodListBindingSource4.DataMember = "OrderDeliveryMethodList";
			this.orderDeliveryMethodListBindingSource4.DataSource = this.parametersDataSet;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(6, 238);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(182, 13);
			this.label42.TabIndex = 9;
			this.label42.Text = "Domyslna forma dostawy zamówienia";
			// 
			// cbProductForUnknownProductsId
			// 
			this.cbProductForUnknownProductsId.DataSource = this.towarUslugaBindingSource3;
			this.cbProductForUnknownProductsId.DisplayMember = "nazwa";
			this.cbProductForUnknownProductsId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductForUnknownProductsId.FormattingEnabled = true;
			this.cbProductForUnknownProductsId.Location = new System.Drawing.Point(9, 205);
			this.cbProductForUnknownProductsId.Name = "cbProductForUnknownProductsId";
			this.cbProductForUnknownProductsId.Size = new System.Drawing.Size(350, 21);
			this.cbProductForUnknownProductsId.TabIndex = 8;
			this.cbProductForUnknownProductsId.ValueMember = "id";
			// 
			// towarUslugaBindingSource3
			// 
			this.towarUslugaBindingSource3.DataMember = "TowarUsluga";
			this.towarUslugaBindingSource3.DataSource = this.parametersDataSet;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 188);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(264, 13);
			this.label9.TabIndex = 7;
			this.label9.Text = "Usługa dla niepowiązanych produktów na zamówieniu";
			// 
			// cbProductGiftCostId
			// 
			this.cbProductGiftCostId.DataSource = this.towarUslugaBindingSource2;
			this.cbProductGiftCostId.DisplayMember = "nazwa";
			this.cbProductGiftCostId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductGiftCostId.FormattingEnabled = true;
			this.cbProductGiftCostId.Location = new System.Drawing.Point(9, 155);
			this.cbProductGiftCostId.Name = "cbProductGiftCostId";
			this.cbProductGiftCostId.Size = new System.Drawing.Size(350, 21);
			this.cbProductGiftCostId.TabIndex = 6;
			this.cbProductGiftCostId.ValueMember = "id";
			// 
			// towarUslugaBindingSource2
			// 
			this.towarUslugaBindingSource2.DataMember = "TowarUsluga";
			this.towarUslugaBindingSource2.DataSource = this.parametersDataSet;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(6, 138);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(285, 13);
			this.label20.TabIndex = 5;
			this.label20.Text = "Usługa powiązana z kosztami  opakowania prezentowego.";
			// 
			// cbProductPaymentFormCostId
			// 
			this.cbProductPaymentFormCostId.DataSource = this.towarUslugaBindingSource1;
			this.cbProductPaymentFormCostId.DisplayMember = "nazwa";
			this.cbProductPaymentFormCostId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductPaymentFormCostId.FormattingEnabled = true;
			this.cbProductPaymentFormCostId.Location = new System.Drawing.Point(9, 105);
			this.cbProductPaymentFormCostId.Name = "cbProductPaymentFormCostId";
			this.cbProductPaymentFormCostId.Size = new System.Drawing.Size(350, 21);
			this.cbProductPaymentFormCostId.TabIndex = 4;
			this.cbProductPaymentFormCostId.ValueMember = "id";
			// 
			// towarUslugaBindingSource1
			// 
			this.towarUslugaBindingSource1.DataMember = "TowarUsluga";
			this.towarUslugaBindingSource1.DataSource = this.parametersDataSet;
			// 
			// cbProductDeliveryCostId
			// 
			this.cbProductDeliveryCostId.DataSource = this.towarUslugaBindingSource;
			this.cbProductDeliveryCostId.DisplayMember = "nazwa";
			this.cbProductDeliveryCostId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductDeliveryCostId.FormattingEnabled = true;
			this.cbProductDeliveryCostId.Location = new System.Drawing.Point(9, 55);
			this.cbProductDeliveryCostId.Name = "cbProductDeliveryCostId";
			this.cbProductDeliveryCostId.Size = new System.Drawing.Size(350, 21);
			this.cbProductDeliveryCostId.TabIndex = 2;
			this.cbProductDeliveryCostId.ValueMember = "id";
			// 
			// towarUslugaBindingSource
			// 
			this.towarUslugaBindingSource.DataMember = "TowarUsluga";
			this.towarUslugaBindingSource.DataSource = this.parametersDataSet;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 88);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(216, 13);
			this.label15.TabIndex = 3;
			this.label15.Text = "Usługa powiązana z dodatkowymi kosztami.";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 39);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(191, 13);
			this.label14.TabIndex = 1;
			this.label14.Text = "Usługa powiązana z kosztem dostawy:";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label13.Location = new System.Drawing.Point(6, 10);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(308, 13);
			this.label13.TabIndex = 0;
			this.label13.Text = "Powiązania dla dodatkowych kosztów na zamówieniu";
			// 
			// tabPowiazania2
			// 
			this.tabPowiazania2.Controls.Add(this.dgvDeliveryForm2List);
			this.tabPowiazania2.Controls.Add(this.label60);
			this.tabPowiazania2.Controls.Add(this.dgvPaymentFormList);
			this.tabPowiazania2.Controls.Add(this.label70);
			this.tabPowiazania2.Controls.Add(this.dgvDeliveryFormList);
			this.tabPowiazania2.Controls.Add(this.label69);
			this.tabPowiazania2.Location = new System.Drawing.Point(4, 22);
			this.tabPowiazania2.Name = "tabPowiazania2";
			this.tabPowiazania2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPowiazania2.Size = new System.Drawing.Size(365, 304);
			this.tabPowiazania2.TabIndex = 17;
			this.tabPowiazania2.Text = "Powiązania(2)";
			this.tabPowiazania2.UseVisualStyleBackColor = true;
			// 
			// dgvDeliveryForm2List
			// 
			this.dgvDeliveryForm2List.AllowUserToAddRows = false;
			this.dgvDeliveryForm2List.AllowUserToDeleteRows = false;
			this.dgvDeliveryForm2List.AutoGenerateColumns = false;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDeliveryForm2List.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgvDeliveryForm2List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDeliveryForm2List.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn4,
            this.foreignkeyDataGridViewTextBoxColumn3,
            this.activeDataGridViewCheckBoxColumn3,
            this.itemIdDataGridViewTextBoxColumn4,
            this.valueIdDataGridViewTextBoxColumn2});
			this.dgvDeliveryForm2List.DataSource = this.parametersDeliveryForm2ListBindingSource;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvDeliveryForm2List.DefaultCellStyle = dataGridViewCellStyle3;
			this.dgvDeliveryForm2List.Location = new System.Drawing.Point(9, 130);
			this.dgvDeliveryForm2List.MultiSelect = false;
			this.dgvDeliveryForm2List.Name = "dgvDeliveryForm2List";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDeliveryForm2List.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvDeliveryForm2List.RowHeadersVisible = false;
			this.dgvDeliveryForm2List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDeliveryForm2List.Size = new System.Drawing.Size(350, 65);
			this.dgvDeliveryForm2List.TabIndex = 10;
			this.dgvDeliveryForm2List.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError_1);
			// 
			// nameDataGridViewTextBoxColumn4
			// 
			this.nameDataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn4.DataPropertyName = "name";
			this.nameDataGridViewTextBoxColumn4.HeaderText = "Forma dostawy";
			this.nameDataGridViewTextBoxColumn4.Name = "nameDataGridViewTextBoxColumn4";
			this.nameDataGridViewTextBoxColumn4.ReadOnly = true;
			// 
			// foreignkeyDataGridViewTextBoxColumn3
			// 
			this.foreignkeyDataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.foreignkeyDataGridViewTextBoxColumn3.DataPropertyName = "foreignkey";
			this.foreignkeyDataGridViewTextBoxColumn3.DataSource = this.orderDeliveryMethodListBindingSource3;
			this.foreignkeyDataGridViewTextBoxColumn3.DisplayMember = "display";
			this.foreignkeyDataGridViewTextBoxColumn3.HeaderText = "Powiązana forma dostawy";
			this.foreignkeyDataGridViewTextBoxColumn3.Name = "foreignkeyDataGridViewTextBoxColumn3";
			this.foreignkeyDataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.foreignkeyDataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.foreignkeyDataGridViewTextBoxColumn3.ValueMember = "value";
			// 
			// orderDeliveryMethodListBindingSource3
			// 
			this.orderDeliveryMethodListBindingSource3.DataMember = "OrderDeliveryMethodList";
			this.orderDeliveryMethodListBindingSource3.DataSource = this.parametersDataSet;
			// 
			// activeDataGridViewCheckBoxColumn3
			// 
			this.activeDataGridViewCheckBoxColumn3.DataPropertyName = "active";
			this.activeDataGridViewCheckBoxColumn3.HeaderText = "active";
			this.activeDataGridViewCheckBoxColumn3.Name = "activeDataGridViewCheckBoxColumn3";
			this.activeDataGridViewCheckBoxColumn3.Visible = false;
			// 
			// itemIdDataGridViewTextBoxColumn4
			// 
			this.itemIdDataGridViewTextBoxColumn4.DataPropertyName = "itemId";
			this.itemIdDataGridViewTextBoxColumn4.HeaderText = "itemId";
			this.itemIdDataGridViewTextBoxColumn4.Name = "itemIdDataGridViewTextBoxColumn4";
			this.itemIdDataGridViewTextBoxColumn4.ReadOnly = true;
			this.itemIdDataGridViewTextBoxColumn4.Visible = false;
			// 
			// valueIdDataGridViewTextBoxColumn2
			// 
			this.valueIdDataGridViewTextBoxColumn2.DataPropertyName = "valueId";
			this.valueIdDataGridViewTextBoxColumn2.HeaderText = "valueId";
			this.valueIdDataGridViewTextBoxColumn2.Name = "valueIdDataGridViewTextBoxColumn2";
			this.valueIdDataGridViewTextBoxColumn2.ReadOnly = true;
			this.valueIdDataGridViewTextBoxColumn2.Visible = false;
			// 
			// parametersDeliveryForm2ListBindingSource
			// 
			this.parametersDeliveryForm2ListBindingSource.DataMember = "ParametersDeliveryForm2List";
			this.parametersDeliveryForm2ListBindingSource.DataSource = this.parametersDataSet;
			// 
			// label60
			// 
			this.label60.AutoSize = true;
			this.label60.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label60.Location = new System.Drawing.Point(6, 111);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(218, 13);
			this.label60.TabIndex = 9;
			this.label60.Text = "Powiązania form dostawy zamówienia";
			// 
			// dgvPaymentFormList
			// 
			this.dgvPaymentFormList.AllowUserToAddRows = false;
			this.dgvPaymentFormList.AllowUserToDeleteRows = false;
			this.dgvPaymentFormList.AutoGenerateColumns = false;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvPaymentFormList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
			this.dgvPaymentFormList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvPaymentFormList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn5,
            this.foreignkeyDataGridViewTextBoxColumn4,
            this.activeDataGridViewCheckBoxColumn4,
            this.itemIdDataGridViewTextBoxColumn5,
            this.valueIdDataGridViewTextBoxColumn3});
			this.dgvPaymentFormList.DataSource = this.parametersPaymentFormListBindingSource;
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvPaymentFormList.DefaultCellStyle = dataGridViewCellStyle7;
			this.dgvPaymentFormList.Location = new System.Drawing.Point(9, 226);
			this.dgvPaymentFormList.Name = "dgvPaymentFormList";
			dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvPaymentFormList.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
			this.dgvPaymentFormList.RowHeadersVisible = false;
			this.dgvPaymentFormList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvPaymentFormList.Size = new System.Drawing.Size(350, 65);
			this.dgvPaymentFormList.TabIndex = 8;
			this.dgvPaymentFormList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvPaymentFormList_DataError);
			// 
			// nameDataGridViewTextBoxColumn5
			// 
			this.nameDataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn5.DataPropertyName = "name";
			this.nameDataGridViewTextBoxColumn5.HeaderText = "Forma płatności w sklepie";
			this.nameDataGridViewTextBoxColumn5.Name = "nameDataGridViewTextBoxColumn5";
			this.nameDataGridViewTextBoxColumn5.ReadOnly = true;
			// 
			// foreignkeyDataGridViewTextBoxColumn4
			// 
			this.foreignkeyDataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.foreignkeyDataGridViewTextBoxColumn4.DataPropertyName = "foreignkey";
			this.foreignkeyDataGridViewTextBoxColumn4.DataSource = this.formyPlatnosciBindingSource1;
			this.foreignkeyDataGridViewTextBoxColumn4.DisplayMember = "nazwa";
			this.foreignkeyDataGridViewTextBoxColumn4.HeaderText = "Forma płatności ZO";
			this.foreignkeyDataGridViewTextBoxColumn4.Name = "foreignkeyDataGridViewTextBoxColumn4";
			this.foreignkeyDataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.foreignkeyDataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.foreignkeyDataGridViewTextBoxColumn4.ValueMember = "id";
			// 
			// formyPlatnosciBindingSource1
			// 
			this.formyPlatnosciBindingSource1.DataMember = "FormyPlatnosci";
			this.formyPlatnosciBindingSource1.DataSource = this.parametersDataSet;
			// 
			// activeDataGridViewCheckBoxColumn4
			// 
			this.activeDataGridViewCheckBoxColumn4.DataPropertyName = "active";
			this.activeDataGridViewCheckBoxColumn4.HeaderText = "active";
			this.activeDataGridViewCheckBoxColumn4.Name = "activeDataGridViewCheckBoxColumn4";
			this.activeDataGridViewCheckBoxColumn4.Visible = false;
			// 
			// itemIdDataGridViewTextBoxColumn5
			// 
			this.itemIdDataGridViewTextBoxColumn5.DataPropertyName = "itemId";
			this.itemIdDataGridViewTextBoxColumn5.HeaderText = "itemId";
			this.itemIdDataGridViewTextBoxColumn5.Name = "itemIdDataGridViewTextBoxColumn5";
			this.itemIdDataGridViewTextBoxColumn5.ReadOnly = true;
			this.itemIdDataGridViewTextBoxColumn5.Visible = false;
			// 
			// valueIdDataGridViewTextBoxColumn3
			// 
			this.valueIdDataGridViewTextBoxColumn3.DataPropertyName = "valueId";
			this.valueIdDataGridViewTextBoxColumn3.HeaderText = "valueId";
			this.valueIdDataGridViewTextBoxColumn3.Name = "valueIdDataGridViewTextBoxColumn3";
			this.valueIdDataGridViewTextBoxColumn3.ReadOnly = true;
			this.valueIdDataGridViewTextBoxColumn3.Visible = false;
			// 
			// parametersPaymentFormListBindingSource
			// 
			this.parametersPaymentFormListBindingSource.DataMember = "ParametersPaymentFormList";
			this.parametersPaymentFormListBindingSource.DataSource = this.parametersDataSet;
			// 
			// label70
			// 
			this.label70.AutoSize = true;
			this.label70.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label70.Location = new System.Drawing.Point(6, 207);
			this.label70.Name = "label70";
			this.label70.Size = new System.Drawing.Size(156, 13);
			this.label70.TabIndex = 7;
			this.label70.Text = "Powiązania form płatności";
			// 
			// dgvDeliveryFormList
			// 
			this.dgvDeliveryFormList.AllowUserToAddRows = false;
			this.dgvDeliveryFormList.AllowUserToDeleteRows = false;
			this.dgvDeliveryFormList.AutoGenerateColumns = false;
			dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDeliveryFormList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
			this.dgvDeliveryFormList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDeliveryFormList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn3,
            this.foreignkeyDataGridViewTextBoxColumn2,
            this.activeDataGridViewCheckBoxColumn2,
            this.itemIdDataGridViewTextBoxColumn3,
            this.valueIdDataGridViewTextBoxColumn1});
			this.dgvDeliveryFormList.DataSource = this.parametersDeliveryFormListBindingSource;
			dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvDeliveryFormList.DefaultCellStyle = dataGridViewCellStyle11;
			this.dgvDeliveryFormList.Location = new System.Drawing.Point(9, 34);
			this.dgvDeliveryFormList.MultiSelect = false;
			this.dgvDeliveryFormList.Name = "dgvDeliveryFormList";
			dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvDeliveryFormList.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
			this.dgvDeliveryFormList.RowHeadersVisible = false;
			this.dgvDeliveryFormList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvDeliveryFormList.Size = new System.Drawing.Size(350, 65);
			this.dgvDeliveryFormList.TabIndex = 6;
			this.dgvDeliveryFormList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvDeliveryFormList_DataError);
			// 
			// nameDataGridViewTextBoxColumn3
			// 
			this.nameDataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.nameDataGridViewTextBoxColumn3.DataPropertyName = "name";
			this.nameDataGridViewTextBoxColumn3.HeaderText = "Forma dostawy";
			this.nameDataGridViewTextBoxColumn3.Name = "nameDataGridViewTextBoxColumn3";
			this.nameDataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// foreignkeyDataGridViewTextBoxColumn2
			// 
			this.foreignkeyDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.foreignkeyDataGridViewTextBoxColumn2.DataPropertyName = "foreignkey";
			this.foreignkeyDataGridViewTextBoxColumn2.DataSource = this.kosztySposobyDostawyBindingSource;
			this.foreignkeyDataGridViewTextBoxColumn2.DisplayMember = "nazwa";
			this.foreignkeyDataGridViewTextBoxColumn2.HeaderText = "Powiązana usługa";
			this.foreignkeyDataGridViewTextBoxColumn2.Name = "foreignkeyDataGridViewTextBoxColumn2";
			this.foreignkeyDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.foreignkeyDataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.foreignkeyDataGridViewTextBoxColumn2.ValueMember = "id";
			// 
			// kosztySposobyDostawyBindingSource
			// 
			this.kosztySposobyDostawyBindingSource.DataMember = "KosztySposobyDostawy";
			this.kosztySposobyDostawyBindingSource.DataSource = this.parametersDataSet;
			// 
			// activeDataGridViewCheckBoxColumn2
			// 
			this.activeDataGridViewCheckBoxColumn2.DataPropertyName = "active";
			this.activeDataGridViewCheckBoxColumn2.HeaderText = "active";
			this.activeDataGridViewCheckBoxColumn2.Name = "activeDataGridViewCheckBoxColumn2";
			this.activeDataGridViewCheckBoxColumn2.Visible = false;
			// 
			// itemIdDataGridViewTextBoxColumn3
			// 
			this.itemIdDataGridViewTextBoxColumn3.DataPropertyName = "itemId";
			this.itemIdDataGridViewTextBoxColumn3.HeaderText = "itemId";
			this.itemIdDataGridViewTextBoxColumn3.Name = "itemIdDataGridViewTextBoxColumn3";
			this.itemIdDataGridViewTextBoxColumn3.ReadOnly = true;
			this.itemIdDataGridViewTextBoxColumn3.Visible = false;
			// 
			// valueIdDataGridViewTextBoxColumn1
			// 
			this.valueIdDataGridViewTextBoxColumn1.DataPropertyName = "valueId";
			this.valueIdDataGridViewTextBoxColumn1.HeaderText = "valueId";
			this.valueIdDataGridViewTextBoxColumn1.Name = "valueIdDataGridViewTextBoxColumn1";
			this.valueIdDataGridViewTextBoxColumn1.ReadOnly = true;
			this.valueIdDataGridViewTextBoxColumn1.Visible = false;
			// 
			// parametersDeliveryFormListBindingSource
			// 
			this.parametersDeliveryFormListBindingSource.DataMember = "ParametersDeliveryFormList";
			this.parametersDeliveryFormListBindingSource.DataSource = this.parametersDataSet;
			// 
			// label69
			// 
			this.label69.AutoSize = true;
			this.label69.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label69.Location = new System.Drawing.Point(6, 11);
			this.label69.Name = "label69";
			this.label69.Size = new System.Drawing.Size(240, 13);
			this.label69.TabIndex = 5;
			this.label69.Text = "Powiązania kosztów dostawy zamówienia";
			// 
			// tabStatusy
			// 
			this.tabStatusy.Controls.Add(this.cbOrderTrackingNumberField);
			this.tabStatusy.Controls.Add(this.label40);
			this.tabStatusy.Controls.Add(this.dgvOrderStatusTranslationList);
			this.tabStatusy.Controls.Add(this.label21);
			this.tabStatusy.Location = new System.Drawing.Point(4, 22);
			this.tabStatusy.Name = "tabStatusy";
			this.tabStatusy.Padding = new System.Windows.Forms.Padding(3);
			this.tabStatusy.Size = new System.Drawing.Size(365, 304);
			this.tabStatusy.TabIndex = 4;
			this.tabStatusy.Text = "Statusy";
			this.tabStatusy.UseVisualStyleBackColor = true;
			// 
			// cbOrderTrackingNumberField
			// 
			this.cbOrderTrackingNumberField.DataSource = this.polaDokumentuListPrzewozowyBindingSource;
			this.cbOrderTrackingNumberField.DisplayMember = "display";
			this.cbOrderTrackingNumberField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOrderTrackingNumberField.FormattingEnabled = true;
			this.cbOrderTrackingNumberField.Location = new System.Drawing.Point(221, 245);
			this.cbOrderTrackingNumberField.Name = "cbOrderTrackingNumberField";
			this.cbOrderTrackingNumberField.Size = new System.Drawing.Size(130, 21);
			this.cbOrderTrackingNumberField.TabIndex = 16;
			this.cbOrderTrackingNumberField.ValueMember = "value";
			// 
			// polaDokumentuListPrzewozowyBindingSource
			// 
			this.polaDokumentuListPrzewozowyBindingSource.DataMember = "PolaDokumentuListPrzewozowy";
			this.polaDokumentuListPrzewozowyBindingSource.DataSource = this.parametersDataSet;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(9, 248);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(211, 13);
			this.label40.TabIndex = 3;
			this.label40.Text = "Przesyłaj numer listu przewozowego z pola:";
			// 
			// dgvOrderStatusTranslationList
			// 
			this.dgvOrderStatusTranslationList.AllowUserToAddRows = false;
			this.dgvOrderStatusTranslationList.AllowUserToDeleteRows = false;
			this.dgvOrderStatusTranslationList.AutoGenerateColumns = false;
			dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvOrderStatusTranslationList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
			this.dgvOrderStatusTranslationList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvOrderStatusTranslationList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sourceStatusDataGridViewTextBoxColumn,
            this.statusNameDataGridViewTextBoxColumn,
            this.targetStatusDataGridViewTextBoxColumn});
			this.dgvOrderStatusTranslationList.DataSource = this.orderStatusTranslationListBindingSource1;
			dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvOrderStatusTranslationList.DefaultCellStyle = dataGridViewCellStyle15;
			this.dgvOrderStatusTranslationList.Location = new System.Drawing.Point(9, 45);
			this.dgvOrderStatusTranslationList.Name = "dgvOrderStatusTranslationList";
			dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvOrderStatusTranslationList.RowHeadersDefaultCellStyle = dataGridViewCellStyle16;
			this.dgvOrderStatusTranslationList.RowHeadersVisible = false;
			this.dgvOrderStatusTranslationList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvOrderStatusTranslationList.Size = new System.Drawing.Size(342, 177);
			this.dgvOrderStatusTranslationList.TabIndex = 2;
			this.dgvOrderStatusTranslationList.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
			// 
			// sourceStatusDataGridViewTextBoxColumn
			// 
			this.sourceStatusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.sourceStatusDataGridViewTextBoxColumn.DataPropertyName = "sourceStatus";
			dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.sourceStatusDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
			this.sourceStatusDataGridViewTextBoxColumn.HeaderText = "ID";
			this.sourceStatusDataGridViewTextBoxColumn.MinimumWidth = 20;
			this.sourceStatusDataGridViewTextBoxColumn.Name = "sourceStatusDataGridViewTextBoxColumn";
			this.sourceStatusDataGridViewTextBoxColumn.ReadOnly = true;
			this.sourceStatusDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.sourceStatusDataGridViewTextBoxColumn.Width = 20;
			// 
			// statusNameDataGridViewTextBoxColumn
			// 
			this.statusNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.statusNameDataGridViewTextBoxColumn.DataPropertyName = "statusName";
			this.statusNameDataGridViewTextBoxColumn.HeaderText = "Status w WF-MAG";
			this.statusNameDataGridViewTextBoxColumn.Name = "statusNameDataGridViewTextBoxColumn";
			this.statusNameDataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// targetStatusDataGridViewTextBoxColumn
			// 
			this.targetStatusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.targetStatusDataGridViewTextBoxColumn.DataPropertyName = "targetStatus";
			this.targetStatusDataGridViewTextBoxColumn.DataSource = this.statusListBindingSource;
			this.targetStatusDataGridViewTextBoxColumn.DisplayMember = "name";
			this.targetStatusDataGridViewTextBoxColumn.HeaderText = "Status w sklepie";
			this.targetStatusDataGridViewTextBoxColumn.Name = "targetStatusDataGridViewTextBoxColumn";
			this.targetStatusDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.targetStatusDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.targetStatusDataGridViewTextBoxColumn.ValueMember = "id";
			// 
			// statusListBindingSource
			// 
			this.statusListBindingSource.DataMember = "statusList";
			this.statusListBindingSource.DataSource = this.parametersDataSet;
			// 
			// orderStatusTranslationListBindingSource1
			// 
			this.orderStatusTranslationListBindingSource1.DataMember = "OrderStatusTranslationList";
			this.orderStatusTranslationListBindingSource1.DataSource = this.parametersDataSet;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label21.Location = new System.Drawing.Point(6, 10);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(184, 13);
			this.label21.TabIndex = 1;
			this.label21.Text = "Powiązania statusów zamówień";
			// 
			// tabKomunikacja
			// 
			this.tabKomunikacja.Controls.Add(this.nuShopConnectionTimeOut);
			this.tabKomunikacja.Controls.Add(this.label52);
			this.tabKomunikacja.Controls.Add(this.nuSqlConnectionTimeOut);
			this.tabKomunikacja.Controls.Add(this.label59);
			this.tabKomunikacja.Controls.Add(this.label36);
			this.tabKomunikacja.Controls.Add(this.nuLimitOrderImport);
			this.tabKomunikacja.Controls.Add(this.nuLimitProductUpdate);
			this.tabKomunikacja.Controls.Add(this.nuLimitProductImportExport);
			this.tabKomunikacja.Controls.Add(this.label55);
			this.tabKomunikacja.Controls.Add(this.label54);
			this.tabKomunikacja.Controls.Add(this.label53);
			this.tabKomunikacja.Location = new System.Drawing.Point(4, 22);
			this.tabKomunikacja.Name = "tabKomunikacja";
			this.tabKomunikacja.Padding = new System.Windows.Forms.Padding(3);
			this.tabKomunikacja.Size = new System.Drawing.Size(365, 304);
			this.tabKomunikacja.TabIndex = 11;
			this.tabKomunikacja.Text = "Komunikacja";
			this.tabKomunikacja.UseVisualStyleBackColor = true;
			// 
			// nuShopConnectionTimeOut
			// 
			this.nuShopConnectionTimeOut.Location = new System.Drawing.Point(287, 129);
			this.nuShopConnectionTimeOut.Maximum = new decimal(new int[] {
            600,
            0,
            0,
            0});
			this.nuShopConnectionTimeOut.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.nuShopConnectionTimeOut.Name = "nuShopConnectionTimeOut";
			this.nuShopConnectionTimeOut.Size = new System.Drawing.Size(72, 20);
			this.nuShopConnectionTimeOut.TabIndex = 32;
			this.nuShopConnectionTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nuShopConnectionTimeOut.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			// 
			// label52
			// 
			this.label52.AutoSize = true;
			this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label52.Location = new System.Drawing.Point(6, 10);
			this.label52.Name = "label52";
			this.label52.Size = new System.Drawing.Size(134, 13);
			this.label52.TabIndex = 31;
			this.label52.Text = "Parametry komunikacji";
			// 
			// nuSqlConnectionTimeOut
			// 
			this.nuSqlConnectionTimeOut.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.nuSqlConnectionTimeOut.Location = new System.Drawing.Point(287, 158);
			this.nuSqlConnectionTimeOut.Maximum = new decimal(new int[] {
            1200,
            0,
            0,
            0});
			this.nuSqlConnectionTimeOut.Name = "nuSqlConnectionTimeOut";
			this.nuSqlConnectionTimeOut.Size = new System.Drawing.Size(72, 20);
			this.nuSqlConnectionTimeOut.TabIndex = 30;
			this.nuSqlConnectionTimeOut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nuSqlConnectionTimeOut.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
			this.nuSqlConnectionTimeOut.Visible = false;
			// 
			// label59
			// 
			this.label59.AutoSize = true;
			this.label59.Location = new System.Drawing.Point(6, 160);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(199, 13);
			this.label59.TabIndex = 29;
			this.label59.Text = "TimeOut dla połączeń z bazą SQL (sek):";
			this.label59.Visible = false;
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(6, 131);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(210, 13);
			this.label36.TabIndex = 27;
			this.label36.Text = "TimeOut dla połączeń internetowych (sek):";
			// 
			// nuLimitOrderImport
			// 
			this.nuLimitOrderImport.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.nuLimitOrderImport.Location = new System.Drawing.Point(287, 100);
			this.nuLimitOrderImport.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.nuLimitOrderImport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nuLimitOrderImport.Name = "nuLimitOrderImport";
			this.nuLimitOrderImport.Size = new System.Drawing.Size(72, 20);
			this.nuLimitOrderImport.TabIndex = 26;
			this.nuLimitOrderImport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nuLimitOrderImport.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// nuLimitProductUpdate
			// 
			this.nuLimitProductUpdate.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.nuLimitProductUpdate.Location = new System.Drawing.Point(287, 71);
			this.nuLimitProductUpdate.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.nuLimitProductUpdate.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nuLimitProductUpdate.Name = "nuLimitProductUpdate";
			this.nuLimitProductUpdate.Size = new System.Drawing.Size(72, 20);
			this.nuLimitProductUpdate.TabIndex = 25;
			this.nuLimitProductUpdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nuLimitProductUpdate.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// nuLimitProductImportExport
			// 
			this.nuLimitProductImportExport.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.nuLimitProductImportExport.Location = new System.Drawing.Point(287, 42);
			this.nuLimitProductImportExport.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this.nuLimitProductImportExport.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nuLimitProductImportExport.Name = "nuLimitProductImportExport";
			this.nuLimitProductImportExport.Size = new System.Drawing.Size(72, 20);
			this.nuLimitProductImportExport.TabIndex = 24;
			this.nuLimitProductImportExport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nuLimitProductImportExport.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label55
			// 
			this.label55.AutoSize = true;
			this.label55.Location = new System.Drawing.Point(6, 44);
			this.label55.Name = "label55";
			this.label55.Size = new System.Drawing.Size(229, 13);
			this.label55.TabIndex = 23;
			this.label55.Text = "Ilość dodawanych towarów w jednym pakiecie:";
			// 
			// label54
			// 
			this.label54.AutoSize = true;
			this.label54.Location = new System.Drawing.Point(6, 73);
			this.label54.Name = "label54";
			this.label54.Size = new System.Drawing.Size(247, 13);
			this.label54.TabIndex = 22;
			this.label54.Text = "Ilość aktualizowanych towarów w jednym pakiecie:";
			// 
			// label53
			// 
			this.label53.AutoSize = true;
			this.label53.Location = new System.Drawing.Point(6, 102);
			this.label53.Name = "label53";
			this.label53.Size = new System.Drawing.Size(172, 13);
			this.label53.TabIndex = 21;
		}
	}
}
