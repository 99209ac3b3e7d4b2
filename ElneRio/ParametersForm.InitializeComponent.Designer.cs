namespace ElneRio
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ParametersForm : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSynchronizacja = new System.Windows.Forms.TabPage();
            this.tbShopName = new System.Windows.Forms.TextBox();
            this.lbShopName = new System.Windows.Forms.Label();
            this.btCheckConnection = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.tbShopUrl = new System.Windows.Forms.TextBox();
            this.tbShopAuthKey = new System.Windows.Forms.TextBox();
            this.nuServiceInterval = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabWfmag = new System.Windows.Forms.TabPage();
            this.chCustomerAssignAccountManager = new System.Windows.Forms.CheckBox();
            this.cbProductCategoryId = new System.Windows.Forms.ComboBox();
            this.kATEGORIAARTYKULUBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.parametersDataSet = new ParametersDataSet();
            this.label34 = new System.Windows.Forms.Label();
            this.cbCustomerPriceGroupId = new System.Windows.Forms.ComboBox();
            this.gRUPAKONTRAHENTABindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label32 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cbProductUnitOfMeasureType = new System.Windows.Forms.ComboBox();
            this.unitOfMeasureTypeListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbPersonId = new System.Windows.Forms.ComboBox();
            this.pRACOWNIKBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.cbCustomerCategoryId = new System.Windows.Forms.ComboBox();
            this.kLASYFIKACJAKONTRAHENTABindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label10 = new System.Windows.Forms.Label();
            this.cbProductPriceLevelId = new System.Windows.Forms.ComboBox();
            this.priceListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.cbWarehouseId = new System.Windows.Forms.ComboBox();
            this.warehouseListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabZamowienia = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbOrderDeliveryAddressHandleMethod2 = new System.Windows.Forms.RadioButton();
            this.rbOrderDeliveryAddressHandleMethod1 = new System.Windows.Forms.RadioButton();
            this.rbOrderDeliveryAddressHandleMethod0 = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.rbOrderCopyDeliveryAddres2 = new System.Windows.Forms.RadioButton();
            this.rbOrderCopyDeliveryAddres1 = new System.Windows.Forms.RadioButton();
            this.rbOrderCopyDeliveryAddres0 = new System.Windows.Forms.RadioButton();
            this.chDocumentStockReservation = new System.Windows.Forms.CheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.tabKlienci = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbOrderCustomersEditLockValue1 = new System.Windows.Forms.RadioButton();
            this.rbOrderCustomersEditLockValue0 = new System.Windows.Forms.RadioButton();
            this.label47 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbOrderCustomersEditMethod0 = new System.Windows.Forms.RadioButton();
            this.rbOrderCustomersEditMethod1 = new System.Windows.Forms.RadioButton();
            this.rbOrderCustomersEditMethod2 = new System.Windows.Forms.RadioButton();
            this.label44 = new System.Windows.Forms.Label();
            this.pnCustomerLink = new System.Windows.Forms.Panel();
            this.chOrderCustomersSearchInDefaultGroup = new System.Windows.Forms.CheckBox();
            this.rbOrderCustomersLinkSearchMethod1 = new System.Windows.Forms.RadioButton();
            this.rbOrderCustomersLinkSearchMethod0 = new System.Windows.Forms.RadioButton();
            this.chOrderCustomersTryLinkToExisting = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tabProdukty = new System.Windows.Forms.TabPage();
            this.cbExportProductFilterField = new System.Windows.Forms.ComboBox();
            this.polaKryteriumEksportuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label86 = new System.Windows.Forms.Label();
            this.chImportProductCode = new System.Windows.Forms.CheckBox();
            this.chImportProductType = new System.Windows.Forms.CheckBox();
            this.rbProductSynchronizationMethod6 = new System.Windows.Forms.RadioButton();
            this.rbProductSynchronizationMethod5 = new System.Windows.Forms.RadioButton();
            this.rbProductSynchronizationMethod3 = new System.Windows.Forms.RadioButton();
            this.chProductSynchronizeImages = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.rbProductSynchronizationMethod0 = new System.Windows.Forms.RadioButton();
            this.rbProductSynchronizationMethod1 = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.gbPowiazaniaProduktow = new System.Windows.Forms.GroupBox();
            this.cbProductSynchronizationTargetField = new System.Windows.Forms.ComboBox();
            this.polaTowarowWfmagBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbProductSynchronizationSourceField = new System.Windows.Forms.ComboBox();
            this.polaTowarowSklepBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tabProdukty2 = new System.Windows.Forms.TabPage();
            this.chUpdateProductTaxRate = new System.Windows.Forms.CheckBox();
            this.chUpdateProductStatus = new System.Windows.Forms.CheckBox();
            this.chUpdateProductProducerName = new System.Windows.Forms.CheckBox();
            this.chUpdateProductCustomData = new System.Windows.Forms.CheckBox();
            this.chUpdateProductCategories = new System.Windows.Forms.CheckBox();
            this.chUpdateProductLongDescription = new System.Windows.Forms.CheckBox();
            this.label28 = new System.Windows.Forms.Label();
            this.chUpdateProductSupplierCode = new System.Windows.Forms.CheckBox();
            this.chUpdateProductWeight = new System.Windows.Forms.CheckBox();
            this.chUpdateProductBarcode = new System.Windows.Forms.CheckBox();
            this.chUpdateProductShortDescription = new System.Windows.Forms.CheckBox();
            this.chUpdateProductName = new System.Windows.Forms.CheckBox();
            this.chUpdateProductCode = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tabMagazyny = new System.Windows.Forms.TabPage();
            this.pnStockParams = new System.Windows.Forms.Panel();
            this.dgvWarehouseList = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foreignkeyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametersWarehouseListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label57 = new System.Windows.Forms.Label();
            this.rbStockWarehouseOnlySelected1 = new System.Windows.Forms.RadioButton();
            this.chStockCalculationMethod = new System.Windows.Forms.CheckBox();
            this.rbStockWarehouseOnlySelected0 = new System.Windows.Forms.RadioButton();
            this.chlStockAdjustmentFieldList = new System.Windows.Forms.CheckedListBox();
            this.label75 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.nbStockAdjustmentValue = new System.Windows.Forms.NumericUpDown();
            this.chStockSynchronizeStock = new System.Windows.Forms.CheckBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tabCeny = new System.Windows.Forms.TabPage();
            this.pnPriceParams = new System.Windows.Forms.Panel();
            this.cbSpecialPriceLevelId = new System.Windows.Forms.ComboBox();
            this.specialPriceLevelListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label80 = new System.Windows.Forms.Label();
            this.chPriceCalculateFromGros = new System.Windows.Forms.CheckBox();
            this.dgvPriceList = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foreignkeyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.priceGroupListBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.valueDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foreignkey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametersPriceLevelListBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.chPriceSynchronizeBuyPrice = new System.Windows.Forms.CheckBox();
            this.chPriceSynchronizeAdditionalPrices = new System.Windows.Forms.CheckBox();
            this.rbPriceSynchronizationMethod0 = new System.Windows.Forms.RadioButton();
            this.rbPriceSynchronizationMethod2 = new System.Windows.Forms.RadioButton();
            this.rbPriceSynchronizationMethod1 = new System.Windows.Forms.RadioButton();
            this.label25 = new System.Windows.Forms.Label();
            this.tabEksport = new System.Windows.Forms.TabPage();
            this.pnProductExportOptions = new System.Windows.Forms.Panel();
            this.cbExportProductProducerCodeField = new System.Windows.Forms.ComboBox();
            this.polaProduktuDoSklepuBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.label49 = new System.Windows.Forms.Label();
            this.chProductDescriptionNl2Br = new System.Windows.Forms.CheckBox();
            this.lbExportInfo = new System.Windows.Forms.Label();
            this.cbExportProductDescriptionField = new System.Windows.Forms.ComboBox();
            this.polaProduktuDoSklepuBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.label39 = new System.Windows.Forms.Label();
            this.cbExportProductCodeField = new System.Windows.Forms.ComboBox();
            this.polaProduktuDoSklepuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label38 = new System.Windows.Forms.Label();
            this.cbExportProductShortDescriptionField = new System.Windows.Forms.ComboBox();
            this.polaProduktuDoSklepuBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label37 = new System.Windows.Forms.Label();
            this.cbExportProductNameField = new System.Windows.Forms.ComboBox();
            this.polaNazwaTowaruWfmagBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.parametersDataSet1 = new ParametersDataSet();
            this.label27 = new System.Windows.Forms.Label();
            this.pnCategoriesOptions = new System.Windows.Forms.Panel();
            this.chExportProductCategoriesOnEveryLevel = new System.Windows.Forms.CheckBox();
            this.chExportProductCategoriesAsActive = new System.Windows.Forms.CheckBox();
            this.chExportProductCategories = new System.Windows.Forms.CheckBox();
            this.chExportProductsAsActive = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tabEksport2 = new System.Windows.Forms.TabPage();
            this.chExportImagesAllowDelete = new System.Windows.Forms.CheckBox();
            this.chUpdateProductFeatures = new System.Windows.Forms.CheckBox();
            this.label50 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbExportProductFeaturesMethod1 = new System.Windows.Forms.RadioButton();
            this.rbExportProductFeaturesMethod0 = new System.Windows.Forms.RadioButton();
            this.chExportProductFeaturesFilter = new System.Windows.Forms.CheckBox();
            this.chExportProductFeatures = new System.Windows.Forms.CheckBox();
            this.chAssistantExportProductDescriptions = new System.Windows.Forms.CheckBox();
            this.chReportImageErrors = new System.Windows.Forms.CheckBox();
            this.chExportImagesOnlyWithProduct = new System.Windows.Forms.CheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tabWarianty = new System.Windows.Forms.TabPage();
            this.rbImportProductNameFormat1 = new System.Windows.Forms.RadioButton();
            this.rbImportProductNameFormat0 = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.pnProductVariations = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.lbProductVariationsInfo = new System.Windows.Forms.Label();
            this.cbExportProductVariationSourceField = new System.Windows.Forms.ComboBox();
            this.polaTowaruWariantyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbProductExportVariationSourceField = new System.Windows.Forms.Label();
            this.chExportProductsWithVariations = new System.Windows.Forms.CheckBox();
            this.pnAttributesOptions = new System.Windows.Forms.Panel();
            this.tbExportProductVariationsFieldMask = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.rbExportProductVariationsMethod1 = new System.Windows.Forms.RadioButton();
            this.rbExportProductVariationsMethod0 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbExportProductAttributesMethod1 = new System.Windows.Forms.RadioButton();
            this.rbExportProductAttributesMethod0 = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.tabPowiazania = new System.Windows.Forms.TabPage();
            this.cbOrderDefaultDeliveryMethodId = new System.Windows.Forms.ComboBox();
            this.orderDeliveryMethodListBindingSource4 = new System.Windows.Forms.BindingSource(this.components);
            this.label42 = new System.Windows.Forms.Label();
            this.cbProductForUnknownProductsId = new System.Windows.Forms.ComboBox();
            this.towarUslugaBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.cbProductGiftCostId = new System.Windows.Forms.ComboBox();
            this.towarUslugaBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.cbProductPaymentFormCostId = new System.Windows.Forms.ComboBox();
            this.towarUslugaBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.cbProductDeliveryCostId = new System.Windows.Forms.ComboBox();
            this.towarUslugaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tabPowiazania2 = new System.Windows.Forms.TabPage();
            this.dgvDeliveryForm2List = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foreignkeyDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.orderDeliveryMethodListBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
            this.activeDataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemIdDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueIdDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametersDeliveryForm2ListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label60 = new System.Windows.Forms.Label();
            this.dgvPaymentFormList = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foreignkeyDataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.formyPlatnosciBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.activeDataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemIdDataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueIdDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametersPaymentFormListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label70 = new System.Windows.Forms.Label();
            this.dgvDeliveryFormList = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.foreignkeyDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.kosztySposobyDostawyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.activeDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemIdDataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueIdDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametersDeliveryFormListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label69 = new System.Windows.Forms.Label();
            this.tabStatusy = new System.Windows.Forms.TabPage();
            this.cbOrderTrackingNumberField = new System.Windows.Forms.ComboBox();
            this.polaDokumentuListPrzewozowyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label40 = new System.Windows.Forms.Label();
            this.dgvOrderStatusTranslationList = new System.Windows.Forms.DataGridView();
            this.sourceStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.statusListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderStatusTranslationListBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.tabKomunikacja = new System.Windows.Forms.TabPage();
            this.nuShopConnectionTimeOut = new System.Windows.Forms.NumericUpDown();
            this.label52 = new System.Windows.Forms.Label();
            this.nuSqlConnectionTimeOut = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.nuLimitOrderImport = new System.Windows.Forms.NumericUpDown();
            this.nuLimitProductUpdate = new System.Windows.Forms.NumericUpDown();
            this.nuLimitProductImportExport = new System.Windows.Forms.NumericUpDown();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.tabB2B = new System.Windows.Forms.TabPage();
            this.label48 = new System.Windows.Forms.Label();
            this.cbB2BCreateCustomerAccountFilterField = new System.Windows.Forms.ComboBox();
            this.polaDodatkoweKontrahentowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.rbB2BCreateCustomerAccountMethod0 = new System.Windows.Forms.RadioButton();
            this.rbB2BCreateCustomerAccountMethod1 = new System.Windows.Forms.RadioButton();
            this.chB2BCreateCustomerAccountWithGroup = new System.Windows.Forms.CheckBox();
            this.chB2BCreateCustomerAccounts = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbCustomerSynchronizationMethod2 = new System.Windows.Forms.RadioButton();
            this.rbCustomerSynchronizationMethod1 = new System.Windows.Forms.RadioButton();
            this.rbCustomerSynchronizationMethod0 = new System.Windows.Forms.RadioButton();
            this.chB2BupdateCustomerGroup = new System.Windows.Forms.CheckBox();
            this.chB2BsendPriceRules = new System.Windows.Forms.CheckBox();
            this.chB2BsendData = new System.Windows.Forms.CheckBox();
            this.label71 = new System.Windows.Forms.Label();
            this.tabB2B2 = new System.Windows.Forms.TabPage();
            this.chB2BSendDocumentsByEmail = new System.Windows.Forms.CheckBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.btB2BtestFilter2 = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.tbB2BDocumentList2Filter = new System.Windows.Forms.TextBox();
            this.chB2BDocumentList2UseFilter = new System.Windows.Forms.CheckBox();
            this.chB2BSendDocumentBinary = new System.Windows.Forms.CheckBox();
            this.btB2BtestFilter = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.tbB2BDocumentListFilter = new System.Windows.Forms.TextBox();
            this.chB2BDocumentListUseFilter = new System.Windows.Forms.CheckBox();
            this.label46 = new System.Windows.Forms.Label();
            this.tabDyspozycje = new System.Windows.Forms.TabPage();
            this.chUseStockManagerReservations = new System.Windows.Forms.CheckBox();
            this.pnStockDispositions = new System.Windows.Forms.Panel();
            this.dgvStockManagerWarehousesConfig = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.activeDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sortOrderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemIdDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parametersStockManagerWarehousesConfigBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.cbStockManagerSelectByMax = new System.Windows.Forms.CheckBox();
            this.label98 = new System.Windows.Forms.Label();
            this.lbStockManagerTitle = new System.Windows.Forms.Label();
            this.formyPlatnosciBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderDeliveryMethodListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderDeliveryMethodListBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.parametersDataSet3 = new ParametersDataSet();
            this.polaDodatkoweTowarowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.polaDodatkoweTowarowBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.btSave = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.priceGroupListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.parametersDataSet2 = new ParametersDataSet();
            this.parametersPriceLevelListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderStatusTranslationListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderStatusTranslationListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.OrderStatusTranslationListTableAdapter();
            this.statusListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.statusListTableAdapter();
            this.unitOfMeasureTypeListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.unitOfMeasureTypeListTableAdapter();
            this.parametersWarehouseListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.ParametersWarehouseListTableAdapter();
            this.parametersPriceLevelListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.ParametersPriceLevelListTableAdapter();
            this.priceGroupListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.priceGroupListTableAdapter();
            this.priceListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PriceListTableAdapter();
            this.warehouseListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.WarehouseListTableAdapter();
            this.polaTowarowWfmagTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaTowarowWfmagTableAdapter();
            this.polaTowarowSklepTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaTowarowSklepTableAdapter();
            this.towarUslugaTableAdapter = new ElneRio.ParametersDataSetTableAdapters.TowarUslugaTableAdapter();
            this.polaNazwaTowaruWfmagTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaNazwaTowaruWfmagTableAdapter();
            this.pRACOWNIKTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PRACOWNIKTableAdapter();
            this.kLASYFIKACJA_KONTRAHENTATableAdapter = new ElneRio.ParametersDataSetTableAdapters.KLASYFIKACJA_KONTRAHENTATableAdapter();
            this.gRUPA_KONTRAHENTATableAdapter = new ElneRio.ParametersDataSetTableAdapters.GRUPA_KONTRAHENTATableAdapter();
            this.polaDodatkoweTowarowTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaDodatkoweTowarowTableAdapter();
            this.kATEGORIA_ARTYKULUTableAdapter = new ElneRio.ParametersDataSetTableAdapters.KATEGORIA_ARTYKULUTableAdapter();
            this.polaProduktuDoSklepuTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaProduktuDoSklepuTableAdapter();
            this.polaDokumentuListPrzewozowyTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaDokumentuListPrzewozowyTableAdapter();
            this.orderDeliveryMethodListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.OrderDeliveryMethodListTableAdapter();
            this.parametersWarehouseListBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.polaDodatkoweKontrahentowTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaDodatkoweKontrahentowTableAdapter();
            this.polaTowaruWariantyTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaTowaruWariantyTableAdapter();
            this.parametersStockManagerWarehousesConfigTableAdapter = new ElneRio.ParametersDataSetTableAdapters.ParametersStockManagerWarehousesConfigTableAdapter();
            this.specialPriceLevelListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.SpecialPriceLevelListTableAdapter();
            this.polaKryteriumEksportuTableAdapter = new ElneRio.ParametersDataSetTableAdapters.PolaKryteriumEksportuTableAdapter();
            this.parametersDeliveryFormListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.ParametersDeliveryFormListTableAdapter();
            this.parametersDeliveryForm2ListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.ParametersDeliveryForm2ListTableAdapter();
            this.parametersPaymentFormListTableAdapter = new ElneRio.ParametersDataSetTableAdapters.ParametersPaymentFormListTableAdapter();
            this.kosztySposobyDostawyTableAdapter = new ElneRio.ParametersDataSetTableAdapters.KosztySposobyDostawyTableAdapter();
            this.orderDeliveryMethodListBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.formyPlatnosciTableAdapter = new ElneRio.ParametersDataSetTableAdapters.FormyPlatnosciTableAdapter();
            this.tabControl1.SuspendLayout();
            this.tabSynchronizacja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuServiceInterval)).BeginInit();
            this.tabWfmag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kATEGORIAARTYKULUBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gRUPAKONTRAHENTABindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfMeasureTypeListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pRACOWNIKBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kLASYFIKACJAKONTRAHENTABindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warehouseListBindingSource)).BeginInit();
            this.tabZamowienia.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabKlienci.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnCustomerLink.SuspendLayout();
            this.tabProdukty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaKryteriumEksportuBindingSource)).BeginInit();
            this.gbPowiazaniaProduktow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaTowarowWfmagBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaTowarowSklepBindingSource)).BeginInit();
            this.tabProdukty2.SuspendLayout();
            this.tabMagazyny.SuspendLayout();
            this.pnStockParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWarehouseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersWarehouseListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nbStockAdjustmentValue)).BeginInit();
            this.tabCeny.SuspendLayout();
            this.pnPriceParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.specialPriceLevelListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceGroupListBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersPriceLevelListBindingSource1)).BeginInit();
            this.tabEksport.SuspendLayout();
            this.pnProductExportOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaProduktuDoSklepuBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaNazwaTowaruWfmagBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet1)).BeginInit();
            this.pnCategoriesOptions.SuspendLayout();
            this.tabEksport2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabWarianty.SuspendLayout();
            this.pnProductVariations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaTowaruWariantyBindingSource)).BeginInit();
            this.pnAttributesOptions.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPowiazania.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.towarUslugaBindingSource)).BeginInit();
            this.tabPowiazania2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryForm2List)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDeliveryForm2ListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPaymentFormList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formyPlatnosciBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersPaymentFormListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDeliveryFormList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kosztySposobyDostawyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDeliveryFormListBindingSource)).BeginInit();
            this.tabStatusy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaDokumentuListPrzewozowyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderStatusTranslationList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusTranslationListBindingSource1)).BeginInit();
            this.tabKomunikacja.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nuShopConnectionTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuSqlConnectionTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuLimitOrderImport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuLimitProductUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nuLimitProductImportExport)).BeginInit();
            this.tabB2B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweKontrahentowBindingSource)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabB2B2.SuspendLayout();
            this.tabDyspozycje.SuspendLayout();
            this.pnStockDispositions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStockManagerWarehousesConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersStockManagerWarehousesConfigBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.formyPlatnosciBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweTowarowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polaDodatkoweTowarowBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceGroupListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersDataSet2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersPriceLevelListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderStatusTranslationListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersWarehouseListBindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDeliveryMethodListBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabSynchronizacja);
            this.tabControl1.Controls.Add(this.tabWfmag);
            this.tabControl1.Controls.Add(this.tabZamowienia);
            this.tabControl1.Controls.Add(this.tabKlienci);
            this.tabControl1.Controls.Add(this.tabProdukty);
            this.tabControl1.Controls.Add(this.tabProdukty2);
            this.tabControl1.Controls.Add(this.tabMagazyny);
            this.tabControl1.Controls.Add(this.tabCeny);
            this.tabControl1.Controls.Add(this.tabEksport);
            this.tabControl1.Controls.Add(this.tabEksport2);
            this.tabControl1.Controls.Add(this.tabWarianty);
            this.tabControl1.Controls.Add(this.tabPowiazania);
            this.tabControl1.Controls.Add(this.tabPowiazania2);
            this.tabControl1.Controls.Add(this.tabStatusy);
            this.tabControl1.Controls.Add(this.tabKomunikacja);
            this.tabControl1.Controls.Add(this.tabB2B);
            this.tabControl1.Controls.Add(this.tabB2B2);
            this.tabControl1.Controls.Add(this.tabDyspozycje);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(373, 330);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabSynchronizacja
            // 
            this.tabSynchronizacja.Controls.Add(this.tbShopName);
            this.tabSynchronizacja.Controls.Add(this.lbShopName);
            this.tabSynchronizacja.Controls.Add(this.btCheckConnection);
            this.tabSynchronizacja.Controls.Add(this.label19);
            this.tabSynchronizacja.Controls.Add(this.tbShopUrl);
            this.tabSynchronizacja.Controls.Add(this.tbShopAuthKey);
            this.tabSynchronizacja.Controls.Add(this.nuServiceInterval);
            this.tabSynchronizacja.Controls.Add(this.label5);
            this.tabSynchronizacja.Controls.Add(this.label4);
            this.tabSynchronizacja.Controls.Add(this.label3);
            this.tabSynchronizacja.Controls.Add(this.label2);
            this.tabSynchronizacja.Controls.Add(this.label1);
            this.tabSynchronizacja.Location = new System.Drawing.Point(4, 22);
            this.tabSynchronizacja.Name = "tabSynchronizacja";
            this.tabSynchronizacja.Padding = new System.Windows.Forms.Padding(3);
            this.tabSynchronizacja.Size = new System.Drawing.Size(365, 304);
            this.tabSynchronizacja.TabIndex = 0;
            this.tabSynchronizacja.Text = "Synchronizacja";
            this.tabSynchronizacja.UseVisualStyleBackColor = true;
            // 
            // tbShopName
            // 
            this.tbShopName.Location = new System.Drawing.Point(135, 122);
            this.tbShopName.Name = "tbShopName";
            this.tbShopName.Size = new System.Drawing.Size(224, 20);
            this.tbShopName.TabIndex = 14;
            this.tbShopName.Visible = false;
            // 
            // lbShopName
            // 
            this.lbShopName.AutoSize = true;
            this.lbShopName.Location = new System.Drawing.Point(6, 125);
            this.lbShopName.Name = "lbShopName";
            this.lbShopName.Size = new System.Drawing.Size(77, 13);
            this.lbShopName.TabIndex = 13;
            this.lbShopName.Text = "Nazwa sklepu:";
            this.lbShopName.Visible = false;
            // 
            // btCheckConnection
            // 
            this.btCheckConnection.Location = new System.Drawing.Point(135, 93);
            this.btCheckConnection.Name = "btCheckConnection";
            this.btCheckConnection.Size = new System.Drawing.Size(223, 23);
            this.btCheckConnection.TabIndex = 5;
            this.btCheckConnection.Text = "Sprawdź połączenie";
            this.btCheckConnection.UseVisualStyleBackColor = true;
            this.btCheckConnection.Click += new System.EventHandler(this.btCheckConnection_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 266);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(255, 26);
            this.label19.TabIndex = 10;
            this.label19.Text = "Uwaga! Zmiana parametrów wymaga restartu usługi \r\ndo automatycznej synchronizacji." +
                "";
            // 
            // tbShopUrl
            // 
            this.tbShopUrl.Location = new System.Drawing.Point(135, 37);
            this.tbShopUrl.Name = "tbShopUrl";
            this.tbShopUrl.Size = new System.Drawing.Size(224, 20);
            this.tbShopUrl.TabIndex = 2;
            // 
            // tbShopAuthKey
            // 
            this.tbShopAuthKey.Location = new System.Drawing.Point(135, 66);
            this.tbShopAuthKey.Name = "tbShopAuthKey";
            this.tbShopAuthKey.Size = new System.Drawing.Size(224, 20);
            this.tbShopAuthKey.TabIndex = 4;
            // 
            // nuServiceInterval
            // 
            this.nuServiceInterval.Location = new System.Drawing.Point(276, 186);
            this.nuServiceInterval.Maximum = new decimal(new int[] {
            720,
            0,
            0,
            0});
            this.nuServiceInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nuServiceInterval.Name = "nuServiceInterval";
            this.nuServiceInterval.Size = new System.Drawing.Size(83, 20);
            this.nuServiceInterval.TabIndex = 7;
            this.nuServiceInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nuServiceInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 217);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(210, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "TimeOut dla połączeń internetowych (sek):";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(239, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Częstotliwość automatycznej synchronizacji (min):";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Klucz autoryzacyjny API:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Adres sklepu (API):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Parametry synchronizacji";
            // 
            // tabWfmag
            // 
            this.tabWfmag.Controls.Add(this.chCustomerAssignAccountManager);
            this.tabWfmag.Controls.Add(this.cbProductCategoryId);
            this.tabWfmag.Controls.Add(this.label34);
            this.tabWfmag.Controls.Add(this.cbCustomerPriceGroupId);
            this.tabWfmag.Controls.Add(this.label32);
            this.tabWfmag.Controls.Add(this.label22);
            this.tabWfmag.Controls.Add(this.cbProductUnitOfMeasureType);
            this.tabWfmag.Controls.Add(this.cbPersonId);
            this.tabWfmag.Controls.Add(this.label11);
            this.tabWfmag.Controls.Add(this.cbCustomerCategoryId);
            this.tabWfmag.Controls.Add(this.label10);
            this.tabWfmag.Controls.Add(this.cbProductPriceLevelId);
            this.tabWfmag.Controls.Add(this.label8);
            this.tabWfmag.Controls.Add(this.cbWarehouseId);
            this.tabWfmag.Controls.Add(this.label7);
            this.tabWfmag.Controls.Add(this.label6);
            this.tabWfmag.Location = new System.Drawing.Point(4, 22);
            this.tabWfmag.Name = "tabWfmag";
            this.tabWfmag.Padding = new System.Windows.Forms.Padding(3);
            this.tabWfmag.Size = new System.Drawing.Size(365, 304);
            this.tabWfmag.TabIndex = 1;
            this.tabWfmag.Text = "WF-MAG";
            this.tabWfmag.UseVisualStyleBackColor = true;
            // 
            // chCustomerAssignAccountManager
            // 
            this.chCustomerAssignAccountManager.AutoSize = true;
            this.chCustomerAssignAccountManager.Location = new System.Drawing.Point(9, 229);
            this.chCustomerAssignAccountManager.Name = "chCustomerAssignAccountManager";
            this.chCustomerAssignAccountManager.Size = new System.Drawing.Size(323, 17);
            this.chCustomerAssignAccountManager.TabIndex = 27;
            this.chCustomerAssignAccountManager.Text = "ustawiaj pracownika jako handlowca dla dodawanych klientów";
            this.chCustomerAssignAccountManager.UseVisualStyleBackColor = true;
            // 
            // cbProductCategoryId
            // 
            this.cbProductCategoryId.DataSource = this.kATEGORIAARTYKULUBindingSource;
            this.cbProductCategoryId.DisplayMember = "display";
            this.cbProductCategoryId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductCategoryId.DropDownWidth = 280;
            this.cbProductCategoryId.FormattingEnabled = true;
            this.cbProductCategoryId.Location = new System.Drawing.Point(179, 175);
            this.cbProductCategoryId.Name = "cbProductCategoryId";
            this.cbProductCategoryId.Size = new System.Drawing.Size(180, 21);
            this.cbProductCategoryId.TabIndex = 18;
            this.cbProductCategoryId.ValueMember = "value";
            // 
            // kATEGORIAARTYKULUBindingSource
            // 
            this.kATEGORIAARTYKULUBindingSource.DataMember = "KATEGORIA_ARTYKULU";
            this.kATEGORIAARTYKULUBindingSource.DataSource = this.parametersDataSet;
            // 
            // parametersDataSet
            // 
            this.parametersDataSet.DataSetName = "ParametersDataSet";
            this.parametersDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(6, 178);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(142, 13);
            this.label34.TabIndex = 17;
            this.label34.Text = "Domyślna kategoria artykułu";
            // 
            // cbCustomerPriceGroupId
            // 
            this.cbCustomerPriceGroupId.DataSource = this.gRUPAKONTRAHENTABindingSource;
            this.cbCustomerPriceGroupId.DisplayMember = "display";
            this.cbCustomerPriceGroupId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerPriceGroupId.DropDownWidth = 280;
            this.cbCustomerPriceGroupId.FormattingEnabled = true;
            this.cbCustomerPriceGroupId.Location = new System.Drawing.Point(179, 121);
            this.cbCustomerPriceGroupId.Name = "cbCustomerPriceGroupId";
            this.cbCustomerPriceGroupId.Size = new System.Drawing.Size(180, 21);
            this.cbCustomerPriceGroupId.TabIndex = 16;
            this.cbCustomerPriceGroupId.ValueMember = "value";
            // 
            // gRUPAKONTRAHENTABindingSource
            // 
            this.gRUPAKONTRAHENTABindingSource.DataMember = "GRUPA_KONTRAHENTA";
            this.gRUPAKONTRAHENTABindingSource.DataSource = this.parametersDataSet;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(6, 124);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(166, 13);
            this.label32.TabIndex = 15;
            this.label32.Text = "Domyślna grupa cenowa kontrah.";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 151);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(163, 13);
            this.label22.TabIndex = 14;
            this.label22.Text = "Jednostka miary przy aktualizacji:";
            // 
            // cbProductUnitOfMeasureType
            // 
            this.cbProductUnitOfMeasureType.DataSource = this.unitOfMeasureTypeListBindingSource;
            this.cbProductUnitOfMeasureType.DisplayMember = "name";
            this.cbProductUnitOfMeasureType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductUnitOfMeasureType.FormattingEnabled = true;
            this.cbProductUnitOfMeasureType.Location = new System.Drawing.Point(179, 148);
            this.cbProductUnitOfMeasureType.Name = "cbProductUnitOfMeasureType";
            this.cbProductUnitOfMeasureType.Size = new System.Drawing.Size(180, 21);
            this.cbProductUnitOfMeasureType.TabIndex = 13;
            this.cbProductUnitOfMeasureType.ValueMember = "id";
            // 
            // unitOfMeasureTypeListBindingSource
            // 
            this.unitOfMeasureTypeListBindingSource.DataMember = "unitOfMeasureTypeList";
            this.unitOfMeasureTypeListBindingSource.DataSource = this.parametersDataSet;
            // 
            // cbPersonId
            // 
            this.cbPersonId.DataSource = this.pRACOWNIKBindingSource;
            this.cbPersonId.DisplayMember = "display";
            this.cbPersonId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPersonId.FormattingEnabled = true;
            this.cbPersonId.Location = new System.Drawing.Point(179, 202);
            this.cbPersonId.Name = "cbPersonId";
            this.cbPersonId.Size = new System.Drawing.Size(180, 21);
            this.cbPersonId.TabIndex = 8;
            this.cbPersonId.ValueMember = "value";
            // 
            // pRACOWNIKBindingSource
            // 
            this.pRACOWNIKBindingSource.DataMember = "PRACOWNIK";
            this.pRACOWNIKBindingSource.DataSource = this.parametersDataSet;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(111, 13);
            this.label11.TabIndex = 7;
            this.label11.Text = "Kartoteka pracownika";
            // 
            // cbCustomerCategoryId
            // 
            this.cbCustomerCategoryId.DataSource = this.kLASYFIKACJAKONTRAHENTABindingSource;
            this.cbCustomerCategoryId.DisplayMember = "display";
            this.cbCustomerCategoryId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomerCategoryId.FormattingEnabled = true;
            this.cbCustomerCategoryId.Location = new System.Drawing.Point(179, 94);
            this.cbCustomerCategoryId.Name = "cbCustomerCategoryId";
            this.cbCustomerCategoryId.Size = new System.Drawing.Size(180, 21);
            this.cbCustomerCategoryId.TabIndex = 10;
            this.cbCustomerCategoryId.ValueMember = "value";
            // 
            // kLASYFIKACJAKONTRAHENTABindingSource
            // 
            this.kLASYFIKACJAKONTRAHENTABindingSource.DataMember = "KLASYFIKACJA_KONTRAHENTA";
            this.kLASYFIKACJAKONTRAHENTABindingSource.DataSource = this.parametersDataSet;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(153, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Domyślna klasyfikacja kontrah.";
            // 
            // cbProductPriceLevelId
            // 
            this.cbProductPriceLevelId.DataSource = this.priceListBindingSource;
            this.cbProductPriceLevelId.DisplayMember = "nazwa";
            this.cbProductPriceLevelId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProductPriceLevelId.FormattingEnabled = true;
            this.cbProductPriceLevelId.Location = new System.Drawing.Point(179, 67);
            this.cbProductPriceLevelId.Name = "cbProductPriceLevelId";
            this.cbProductPriceLevelId.Size = new System.Drawing.Size(180, 21);
            this.cbProductPriceLevelId.TabIndex = 4;
            this.cbProductPriceLevelId.ValueMember = "id";
            // 
            // priceListBindingSource
            // 
            this.priceListBindingSource.DataMember = "PriceList";
            this.priceListBindingSource.DataSource = this.parametersDataSet;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Domyślna rubryka cenowa:";
            // 
            // cbWarehouseId
            // 
            this.cbWarehouseId.DataSource = this.warehouseListBindingSource;
            this.cbWarehouseId.DisplayMember = "nazwa";
            this.cbWarehouseId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWarehouseId.FormattingEnabled = true;
            this.cbWarehouseId.Location = new System.Drawing.Point(179, 37);
            this.cbWarehouseId.Name = "cbWarehouseId";
            this.cbWarehouseId.Size = new System.Drawing.Size(180, 21);
            this.cbWarehouseId.TabIndex = 2;
            this.cbWarehouseId.ValueMember = "id";
            // 
            // warehouseListBindingSource
            // 
            this.warehouseListBindingSource.DataMember = "WarehouseList";
            this.warehouseListBindingSource.DataSource = this.parametersDataSet;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 40);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Domyślny magazyn:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(6, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Parametry WF-MAG";
            // 
            // tabZamowienia
            // 
            this.tabZamowienia.Controls.Add(this.groupBox1);
            this.tabZamowienia.Controls.Add(this.groupBox6);
            this.tabZamowienia.Controls.Add(this.chDocumentStockReservation);
            this.tabZamowienia.Controls.Add(this.label41);
            this.tabZamowienia.Location = new System.Drawing.Point(4, 22);
            this.tabZamowienia.Name = "tabZamowienia";
            this.tabZamowienia.Padding = new System.Windows.Forms.Padding(3);
            this.tabZamowienia.Size = new System.Drawing.Size(365, 304);
            this.tabZamowienia.TabIndex = 13;
            this.tabZamowienia.Text = "Zamówienia";
            this.tabZamowienia.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbOrderDeliveryAddressHandleMethod2);
            this.groupBox1.Controls.Add(this.rbOrderDeliveryAddressHandleMethod1);
            this.groupBox1.Controls.Add(this.rbOrderDeliveryAddressHandleMethod0);
            this.groupBox1.Location = new System.Drawing.Point(6, 167);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(350, 91);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adres dostawy na zamówieniu w WF-MAG";
            // 
            // rbOrderDeliveryAddressHandleMethod2
            // 
            this.rbOrderDeliveryAddressHandleMethod2.AutoSize = true;
            this.rbOrderDeliveryAddressHandleMethod2.Location = new System.Drawing.Point(8, 42);
            this.rbOrderDeliveryAddressHandleMethod2.Name = "rbOrderDeliveryAddressHandleMethod2";
            this.rbOrderDeliveryAddressHandleMethod2.Size = new System.Drawing.Size(96, 17);
            this.rbOrderDeliveryAddressHandleMethod2.TabIndex = 2;
            this.rbOrderDeliveryAddressHandleMethod2.TabStop = true;
            this.rbOrderDeliveryAddressHandleMethod2.Text = "zawsze dopisuj";
            this.rbOrderDeliveryAddressHandleMethod2.UseVisualStyleBackColor = true;
            // 
            // rbOrderDeliveryAddressHandleMethod1
            // 
            this.rbOrderDeliveryAddressHandleMethod1.AutoSize = true;
            this.rbOrderDeliveryAddressHandleMethod1.Location = new System.Drawing.Point(9, 19);
            this.rbOrderDeliveryAddressHandleMethod1.Name = "rbOrderDeliveryAddressHandleMethod1";
            this.rbOrderDeliveryAddressHandleMethod1.Size = new System.Drawing.Size(185, 17);
            this.rbOrderDeliveryAddressHandleMethod1.TabIndex = 1;
            this.rbOrderDeliveryAddressHandleMethod1.TabStop = true;
            this.rbOrderDeliveryAddressHandleMethod1.Text = "dopisuj jeśli inny niż dane płatnika";
            this.rbOrderDeliveryAddressHandleMethod1.UseVisualStyleBackColor = true;
            // 
            // rbOrderDeliveryAddressHandleMethod0
            // 
            this.rbOrderDeliveryAddressHandleMethod0.AutoSize = true;
            this.rbOrderDeliveryAddressHandleMethod0.Location = new System.Drawing.Point(9, 65);
            this.rbOrderDeliveryAddressHandleMethod0.Name = "rbOrderDeliveryAddressHandleMethod0";
            this.rbOrderDeliveryAddressHandleMethod0.Size = new System.Drawing.Size(103, 17);
            this.rbOrderDeliveryAddressHandleMethod0.TabIndex = 0;
            this.rbOrderDeliveryAddressHandleMethod0.TabStop = true;
            this.rbOrderDeliveryAddressHandleMethod0.Text = "nigdy nie dopisuj";
            this.rbOrderDeliveryAddressHandleMethod0.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.rbOrderCopyDeliveryAddres2);
            this.groupBox6.Controls.Add(this.rbOrderCopyDeliveryAddres1);
            this.groupBox6.Controls.Add(this.rbOrderCopyDeliveryAddres0);
            this.groupBox6.Location = new System.Drawing.Point(9, 66);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(350, 89);
            this.groupBox6.TabIndex = 21;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Adres dostawy w uwagach zamówienia";
            // 
            // rbOrderCopyDeliveryAddres2
            // 
            this.rbOrderCopyDeliveryAddres2.AutoSize = true;
            this.rbOrderCopyDeliveryAddres2.Location = new System.Drawing.Point(6, 65);
            this.rbOrderCopyDeliveryAddres2.Name = "rbOrderCopyDeliveryAddres2";
            this.rbOrderCopyDeliveryAddres2.Size = new System.Drawing.Size(103, 17);
            this.rbOrderCopyDeliveryAddres2.TabIndex = 2;
            this.rbOrderCopyDeliveryAddres2.TabStop = true;
            this.rbOrderCopyDeliveryAddres2.Text = "nigdy nie dopisuj";
            this.rbOrderCopyDeliveryAddres2.UseVisualStyleBackColor = true;
            // 
            // rbOrderCopyDeliveryAddres1
            // 
            this.rbOrderCopyDeliveryAddres1.AutoSize = true;
            this.rbOrderCopyDeliveryAddres1.Location = new System.Drawing.Point(6, 42);
            this.rbOrderCopyDeliveryAddres1.Name = "rbOrderCopyDeliveryAddres1";
            this.rbOrderCopyDeliveryAddres1.Size = new System.Drawing.Size(96, 17);
            this.rbOrderCopyDeliveryAddres1.TabIndex = 1;
            this.rbOrderCopyDeliveryAddres1.TabStop = true;
            this.rbOrderCopyDeliveryAddres1.Text = "zawsze dopisuj";
            this.rbOrderCopyDeliveryAddres1.UseVisualStyleBackColor = true;
            // 
            // rbOrderCopyDeliveryAddres0
            // 
            this.rbOrderCopyDeliveryAddres0.AutoSize = true;
            this.rbOrderCopyDeliveryAddres0.Location = new System.Drawing.Point(6, 19);
            this.rbOrderCopyDeliveryAddres0.Name = "rbOrderCopyDeliveryAddres0";
            this.rbOrderCopyDeliveryAddres0.Size = new System.Drawing.Size(185, 17);
            this.rbOrderCopyDeliveryAddres0.TabIndex = 0;
            this.rbOrderCopyDeliveryAddres0.TabStop = true;
            this.rbOrderCopyDeliveryAddres0.Text = "dopisuj jeśli inny niż dane płatnika";
            this.rbOrderCopyDeliveryAddres0.UseVisualStyleBackColor = true;
            // 
            // chDocumentStockReservation
            // 
            this.chDocumentStockReservation.AutoSize = true;
            this.chDocumentStockReservation.Location = new System.Drawing.Point(9, 40);
            this.chDocumentStockReservation.Name = "chDocumentStockReservation";
            this.chDocumentStockReservation.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chDocumentStockReservation.Size = new System.Drawing.Size(286, 17);
            this.chDocumentStockReservation.TabIndex = 20;
            this.chDocumentStockReservation.Text = "Zapisuj zamówienia z rezerwacją stanu magazynowego";
            this.chDocumentStockReservation.UseVisualStyleBackColor = true;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label41.Location = new System.Drawing.Point(6, 10);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(167, 13);
            this.label41.TabIndex = 1;
            this.label41.Text = "Parametry importu zamówień";
            // 
            // tabKlienci
            // 
            this.tabKlienci.Controls.Add(this.panel5);
            this.tabKlienci.Controls.Add(this.label47);
            this.tabKlienci.Controls.Add(this.panel4);
            this.tabKlienci.Controls.Add(this.label44);
            this.tabKlienci.Controls.Add(this.pnCustomerLink);
            this.tabKlienci.Controls.Add(this.chOrderCustomersTryLinkToExisting);
            this.tabKlienci.Controls.Add(this.label43);
            this.tabKlienci.Location = new System.Drawing.Point(4, 22);
            this.tabKlienci.Name = "tabKlienci";
            this.tabKlienci.Padding = new System.Windows.Forms.Padding(3);
            this.tabKlienci.Size = new System.Drawing.Size(365, 304);
            this.tabKlienci.TabIndex = 10;
            this.tabKlienci.Text = "Klienci";
            this.tabKlienci.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbOrderCustomersEditLockValue1);
            this.panel5.Controls.Add(this.rbOrderCustomersEditLockValue0);
            this.panel5.Location = new System.Drawing.Point(0, 258);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(365, 40);
            this.panel5.TabIndex = 28;
            // 
            // rbOrderCustomersEditLockValue1
            // 
            this.rbOrderCustomersEditLockValue1.AutoSize = true;
            this.rbOrderCustomersEditLockValue1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbOrderCustomersEditLockValue1.Location = new System.Drawing.Point(197, 3);
            this.rbOrderCustomersEditLockValue1.Name = "rbOrderCustomersEditLockValue1";
            this.rbOrderCustomersEditLockValue1.Size = new System.Drawing.Size(72, 17);
            this.rbOrderCustomersEditLockValue1.TabIndex = 1;
            this.rbOrderCustomersEditLockValue1.TabStop = true;
            this.rbOrderCustomersEditLockValue1.Text = "włączona";
            this.rbOrderCustomersEditLockValue1.UseVisualStyleBackColor = true;
            // 
            // rbOrderCustomersEditLockValue0
            // 
            this.rbOrderCustomersEditLockValue0.AutoSize = true;
            this.rbOrderCustomersEditLockValue0.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rbOrderCustomersEditLockValue0.Location = new System.Drawing.Point(9, 3);
            this.rbOrderCustomersEditLockValue0.Name = "rbOrderCustomersEditLockValue0";
            this.rbOrderCustomersEditLockValue0.Size = new System.Drawing.Size(77, 17);
            this.rbOrderCustomersEditLockValue0.TabIndex = 0;
            this.rbOrderCustomersEditLockValue0.TabStop = true;
            this.rbOrderCustomersEditLockValue0.Text = "wyłączona";
            this.rbOrderCustomersEditLockValue0.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
