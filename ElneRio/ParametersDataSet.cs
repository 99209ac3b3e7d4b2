using System;
using System.Data;

namespace ElneRio
{
    /// <summary>
    /// Lists shown on the parameters form and on the product links form. Each table is filled by
    /// the table adapter of the same name (ElneRio.ParametersDataSetTableAdapters); the shop
    /// lists (statusList, priceGroupList) are filled by the form from the shop.
    /// </summary>
    public class ParametersDataSet : DataSet
    {
        private FormyPlatnosciDataTable tableFormyPlatnosci;
        private GRUPA_KONTRAHENTADataTable tableGRUPA_KONTRAHENTA;
        private KATEGORIA_ARTYKULUDataTable tableKATEGORIA_ARTYKULU;
        private KLASYFIKACJA_KONTRAHENTADataTable tableKLASYFIKACJA_KONTRAHENTA;
        private KosztySposobyDostawyDataTable tableKosztySposobyDostawy;
        private OrderDeliveryMethodListDataTable tableOrderDeliveryMethodList;
        private OrderStatusTranslationListDataTable tableOrderStatusTranslationList;
        private PRACOWNIKDataTable tablePRACOWNIK;
        private ParametersDeliveryForm2ListDataTable tableParametersDeliveryForm2List;
        private ParametersDeliveryFormListDataTable tableParametersDeliveryFormList;
        private ParametersPaymentFormListDataTable tableParametersPaymentFormList;
        private ParametersPriceLevelListDataTable tableParametersPriceLevelList;
        private ParametersStockManagerWarehousesConfigDataTable tableParametersStockManagerWarehousesConfig;
        private ParametersWarehouseListDataTable tableParametersWarehouseList;
        private PolaDodatkoweKontrahentowDataTable tablePolaDodatkoweKontrahentow;
        private PolaDodatkoweTowarowDataTable tablePolaDodatkoweTowarow;
        private PolaDokumentuListPrzewozowyDataTable tablePolaDokumentuListPrzewozowy;
        private PolaKryteriumEksportuDataTable tablePolaKryteriumEksportu;
        private PolaNazwaTowaruWfmagDataTable tablePolaNazwaTowaruWfmag;
        private PolaProduktuDoSklepuDataTable tablePolaProduktuDoSklepu;
        private PolaTowarowSklepDataTable tablePolaTowarowSklep;
        private PolaTowarowWfmagDataTable tablePolaTowarowWfmag;
        private PolaTowaruWariantyDataTable tablePolaTowaruWarianty;
        private PriceListDataTable tablePriceList;
        private ProductLinksListDataTable tableProductLinksList;
        private SpecialPriceLevelListDataTable tableSpecialPriceLevelList;
        private TowarUslugaDataTable tableTowarUsluga;
        private WarehouseListDataTable tableWarehouseList;
        private priceGroupListDataTable tablepriceGroupList;
        private statusListDataTable tablestatusList;
        private unitOfMeasureTypeListDataTable tableunitOfMeasureTypeList;

        public ParametersDataSet()
        {
            DataSetName = "ParametersDataSet";
            Tables.Add(tableFormyPlatnosci = new FormyPlatnosciDataTable());
            Tables.Add(tableGRUPA_KONTRAHENTA = new GRUPA_KONTRAHENTADataTable());
            Tables.Add(tableKATEGORIA_ARTYKULU = new KATEGORIA_ARTYKULUDataTable());
            Tables.Add(tableKLASYFIKACJA_KONTRAHENTA = new KLASYFIKACJA_KONTRAHENTADataTable());
            Tables.Add(tableKosztySposobyDostawy = new KosztySposobyDostawyDataTable());
            Tables.Add(tableOrderDeliveryMethodList = new OrderDeliveryMethodListDataTable());
            Tables.Add(tableOrderStatusTranslationList = new OrderStatusTranslationListDataTable());
            Tables.Add(tablePRACOWNIK = new PRACOWNIKDataTable());
            Tables.Add(tableParametersDeliveryForm2List = new ParametersDeliveryForm2ListDataTable());
            Tables.Add(tableParametersDeliveryFormList = new ParametersDeliveryFormListDataTable());
            Tables.Add(tableParametersPaymentFormList = new ParametersPaymentFormListDataTable());
            Tables.Add(tableParametersPriceLevelList = new ParametersPriceLevelListDataTable());
            Tables.Add(tableParametersStockManagerWarehousesConfig = new ParametersStockManagerWarehousesConfigDataTable());
            Tables.Add(tableParametersWarehouseList = new ParametersWarehouseListDataTable());
            Tables.Add(tablePolaDodatkoweKontrahentow = new PolaDodatkoweKontrahentowDataTable());
            Tables.Add(tablePolaDodatkoweTowarow = new PolaDodatkoweTowarowDataTable());
            Tables.Add(tablePolaDokumentuListPrzewozowy = new PolaDokumentuListPrzewozowyDataTable());
            Tables.Add(tablePolaKryteriumEksportu = new PolaKryteriumEksportuDataTable());
            Tables.Add(tablePolaNazwaTowaruWfmag = new PolaNazwaTowaruWfmagDataTable());
            Tables.Add(tablePolaProduktuDoSklepu = new PolaProduktuDoSklepuDataTable());
            Tables.Add(tablePolaTowarowSklep = new PolaTowarowSklepDataTable());
            Tables.Add(tablePolaTowarowWfmag = new PolaTowarowWfmagDataTable());
            Tables.Add(tablePolaTowaruWarianty = new PolaTowaruWariantyDataTable());
            Tables.Add(tablePriceList = new PriceListDataTable());
            Tables.Add(tableProductLinksList = new ProductLinksListDataTable());
            Tables.Add(tableSpecialPriceLevelList = new SpecialPriceLevelListDataTable());
            Tables.Add(tableTowarUsluga = new TowarUslugaDataTable());
            Tables.Add(tableWarehouseList = new WarehouseListDataTable());
            Tables.Add(tablepriceGroupList = new priceGroupListDataTable());
            Tables.Add(tablestatusList = new statusListDataTable());
            Tables.Add(tableunitOfMeasureTypeList = new unitOfMeasureTypeListDataTable());
        }

        public FormyPlatnosciDataTable FormyPlatnosci { get { return tableFormyPlatnosci; } }
        public GRUPA_KONTRAHENTADataTable GRUPA_KONTRAHENTA { get { return tableGRUPA_KONTRAHENTA; } }
        public KATEGORIA_ARTYKULUDataTable KATEGORIA_ARTYKULU { get { return tableKATEGORIA_ARTYKULU; } }
        public KLASYFIKACJA_KONTRAHENTADataTable KLASYFIKACJA_KONTRAHENTA { get { return tableKLASYFIKACJA_KONTRAHENTA; } }
        public KosztySposobyDostawyDataTable KosztySposobyDostawy { get { return tableKosztySposobyDostawy; } }
        public OrderDeliveryMethodListDataTable OrderDeliveryMethodList { get { return tableOrderDeliveryMethodList; } }
        public OrderStatusTranslationListDataTable OrderStatusTranslationList { get { return tableOrderStatusTranslationList; } }
        public PRACOWNIKDataTable PRACOWNIK { get { return tablePRACOWNIK; } }
        public ParametersDeliveryForm2ListDataTable ParametersDeliveryForm2List { get { return tableParametersDeliveryForm2List; } }
        public ParametersDeliveryFormListDataTable ParametersDeliveryFormList { get { return tableParametersDeliveryFormList; } }
        public ParametersPaymentFormListDataTable ParametersPaymentFormList { get { return tableParametersPaymentFormList; } }
        public ParametersPriceLevelListDataTable ParametersPriceLevelList { get { return tableParametersPriceLevelList; } }
        public ParametersStockManagerWarehousesConfigDataTable ParametersStockManagerWarehousesConfig { get { return tableParametersStockManagerWarehousesConfig; } }
        public ParametersWarehouseListDataTable ParametersWarehouseList { get { return tableParametersWarehouseList; } }
        public PolaDodatkoweKontrahentowDataTable PolaDodatkoweKontrahentow { get { return tablePolaDodatkoweKontrahentow; } }
        public PolaDodatkoweTowarowDataTable PolaDodatkoweTowarow { get { return tablePolaDodatkoweTowarow; } }
        public PolaDokumentuListPrzewozowyDataTable PolaDokumentuListPrzewozowy { get { return tablePolaDokumentuListPrzewozowy; } }
        public PolaKryteriumEksportuDataTable PolaKryteriumEksportu { get { return tablePolaKryteriumEksportu; } }
        public PolaNazwaTowaruWfmagDataTable PolaNazwaTowaruWfmag { get { return tablePolaNazwaTowaruWfmag; } }
        public PolaProduktuDoSklepuDataTable PolaProduktuDoSklepu { get { return tablePolaProduktuDoSklepu; } }
        public PolaTowarowSklepDataTable PolaTowarowSklep { get { return tablePolaTowarowSklep; } }
        public PolaTowarowWfmagDataTable PolaTowarowWfmag { get { return tablePolaTowarowWfmag; } }
        public PolaTowaruWariantyDataTable PolaTowaruWarianty { get { return tablePolaTowaruWarianty; } }
        public PriceListDataTable PriceList { get { return tablePriceList; } }
        public ProductLinksListDataTable ProductLinksList { get { return tableProductLinksList; } }
        public SpecialPriceLevelListDataTable SpecialPriceLevelList { get { return tableSpecialPriceLevelList; } }
        public TowarUslugaDataTable TowarUsluga { get { return tableTowarUsluga; } }
        public WarehouseListDataTable WarehouseList { get { return tableWarehouseList; } }
        public priceGroupListDataTable priceGroupList { get { return tablepriceGroupList; } }
        public statusListDataTable statusList { get { return tablestatusList; } }
        public unitOfMeasureTypeListDataTable unitOfMeasureTypeList { get { return tableunitOfMeasureTypeList; } }

        #region Listy wyboru (display/value, id/nazwa, id/name)

        /// <summary>
        /// Combo box list of a field name: value is the column name stored in the parameter,
        /// display the text shown.
        /// </summary>
        public class FieldListDataTable : DataTable
        {
            public FieldListDataTable(string tableName) : base(tableName)
            {
                Columns.Add("value", typeof(string));
                Columns.Add("display", typeof(string));
            }
        }

        /// <summary>
        /// Combo box list of an ERP record: value is its id, display the text shown.
        /// </summary>
        public class ValueListDataTable : DataTable
        {
            public ValueListDataTable(string tableName) : base(tableName)
            {
                Columns.Add("value", typeof(int));
                Columns.Add("display", typeof(string));
            }
        }

        /// <summary>
        /// List of an ERP record bound through id/nazwa.
        /// </summary>
        public class NazwaListDataTable : DataTable
        {
            public NazwaListDataTable(string tableName) : base(tableName)
            {
                Columns.Add("id", typeof(int));
                Columns.Add("nazwa", typeof(string));
            }
        }

        /// <summary>
        /// List bound through id/name. The form adds rows as (id, name).
        /// </summary>
        public class NameListDataTable : DataTable
        {
            public NameListDataTable(string tableName) : base(tableName)
            {
                Columns.Add("id", typeof(int));
                Columns.Add("name", typeof(string));
            }
        }

        public class PolaDodatkoweKontrahentowDataTable : FieldListDataTable { public PolaDodatkoweKontrahentowDataTable() : base("PolaDodatkoweKontrahentow") { } }
        public class PolaDodatkoweTowarowDataTable : FieldListDataTable { public PolaDodatkoweTowarowDataTable() : base("PolaDodatkoweTowarow") { } }
        public class PolaDokumentuListPrzewozowyDataTable : FieldListDataTable { public PolaDokumentuListPrzewozowyDataTable() : base("PolaDokumentuListPrzewozowy") { } }
        public class PolaKryteriumEksportuDataTable : FieldListDataTable { public PolaKryteriumEksportuDataTable() : base("PolaKryteriumEksportu") { } }
        public class PolaNazwaTowaruWfmagDataTable : FieldListDataTable { public PolaNazwaTowaruWfmagDataTable() : base("PolaNazwaTowaruWfmag") { } }
        public class PolaProduktuDoSklepuDataTable : FieldListDataTable { public PolaProduktuDoSklepuDataTable() : base("PolaProduktuDoSklepu") { } }
        public class PolaTowarowSklepDataTable : FieldListDataTable { public PolaTowarowSklepDataTable() : base("PolaTowarowSklep") { } }
        public class PolaTowarowWfmagDataTable : FieldListDataTable { public PolaTowarowWfmagDataTable() : base("PolaTowarowWfmag") { } }
        public class PolaTowaruWariantyDataTable : FieldListDataTable { public PolaTowaruWariantyDataTable() : base("PolaTowaruWarianty") { } }

        public class GRUPA_KONTRAHENTADataTable : ValueListDataTable { public GRUPA_KONTRAHENTADataTable() : base("GRUPA_KONTRAHENTA") { } }
        public class KATEGORIA_ARTYKULUDataTable : ValueListDataTable { public KATEGORIA_ARTYKULUDataTable() : base("KATEGORIA_ARTYKULU") { } }
        public class KLASYFIKACJA_KONTRAHENTADataTable : ValueListDataTable { public KLASYFIKACJA_KONTRAHENTADataTable() : base("KLASYFIKACJA_KONTRAHENTA") { } }
        public class OrderDeliveryMethodListDataTable : ValueListDataTable { public OrderDeliveryMethodListDataTable() : base("OrderDeliveryMethodList") { } }
        public class PRACOWNIKDataTable : ValueListDataTable { public PRACOWNIKDataTable() : base("PRACOWNIK") { } }

        public class FormyPlatnosciDataTable : NazwaListDataTable { public FormyPlatnosciDataTable() : base("FormyPlatnosci") { } }
        public class KosztySposobyDostawyDataTable : NazwaListDataTable { public KosztySposobyDostawyDataTable() : base("KosztySposobyDostawy") { } }
        public class PriceListDataTable : NazwaListDataTable { public PriceListDataTable() : base("PriceList") { } }
        public class SpecialPriceLevelListDataTable : NazwaListDataTable { public SpecialPriceLevelListDataTable() : base("SpecialPriceLevelList") { } }
        public class TowarUslugaDataTable : NazwaListDataTable { public TowarUslugaDataTable() : base("TowarUsluga") { } }
        public class WarehouseListDataTable : NazwaListDataTable { public WarehouseListDataTable() : base("WarehouseList") { } }

        public class priceGroupListDataTable : NameListDataTable { public priceGroupListDataTable() : base("priceGroupList") { } }
        public class statusListDataTable : NameListDataTable { public statusListDataTable() : base("statusList") { } }
        public class unitOfMeasureTypeListDataTable : NameListDataTable { public unitOfMeasureTypeListDataTable() : base("unitOfMeasureTypeList") { } }

        #endregion

        #region Listy parametrów (pozycje list zapisane dla źródła)

        /// <summary>
        /// Shop payment or delivery form mapped to an ERP item (foreignkey).
        /// </summary>
        public class FormListDataTable : DataTable
        {
            public FormListDataTable(string tableName) : base(tableName)
            {
                Columns.Add("itemId", typeof(int));
                Columns.Add("valueId", typeof(int));
                Columns.Add("name", typeof(string));
                Columns.Add("foreignkey", typeof(int));
                Columns.Add("active", typeof(bool));
            }
        }

        public class ParametersDeliveryForm2ListDataTable : FormListDataTable { public ParametersDeliveryForm2ListDataTable() : base("ParametersDeliveryForm2List") { } }
        public class ParametersDeliveryFormListDataTable : FormListDataTable { public ParametersDeliveryFormListDataTable() : base("ParametersDeliveryFormList") { } }
        public class ParametersPaymentFormListDataTable : FormListDataTable { public ParametersPaymentFormListDataTable() : base("ParametersPaymentFormList") { } }

        /// <summary>
        /// ERP price level (valueId) mapped to a shop price group (foreignkey). The form reads
        /// the shop price group as column 3.
        /// </summary>
        public class ParametersPriceLevelListDataTable : DataTable
        {
            public ParametersPriceLevelListDataTable() : base("ParametersPriceLevelList")
            {
                Columns.Add("itemId", typeof(int));
                Columns.Add("valueId", typeof(int));
                Columns.Add("name", typeof(string));
                Columns.Add("foreignkey", typeof(int));
                Columns.Add("value", typeof(string));
                Columns.Add("active", typeof(bool));
            }
        }

        /// <summary>
        /// ERP warehouse (valueId) with its synchronise flag (active).
        /// </summary>
        public class ParametersWarehouseListDataTable : DataTable
        {
            public ParametersWarehouseListDataTable() : base("ParametersWarehouseList")
            {
                Columns.Add("itemId", typeof(int));
                Columns.Add("valueId", typeof(int));
                Columns.Add("name", typeof(string));
                Columns.Add("desc", typeof(string));
                Columns.Add("active", typeof(bool));
                Columns.Add("value", typeof(string));
                Columns.Add("foreignkey", typeof(int));
            }
        }

        /// <summary>
        /// ERP warehouse (valueId) used by the stock manager, with its default status (value)
        /// and order (sortOrder).
        /// </summary>
        public class ParametersStockManagerWarehousesConfigDataTable : DataTable
        {
            public ParametersStockManagerWarehousesConfigDataTable() : base("ParametersStockManagerWarehousesConfig")
            {
                Columns.Add("itemId", typeof(int));
                Columns.Add("valueId", typeof(int));
                Columns.Add("name", typeof(string));
                Columns.Add("active", typeof(bool));
                Columns.Add("sortOrder", typeof(int));
                Columns.Add("value", typeof(int));
            }
        }

        /// <summary>
        /// Shop order status (sourceStatus) translated to a status set back in the shop
        /// (targetStatus). The form reads targetStatus as column 2.
        /// </summary>
        public class OrderStatusTranslationListDataTable : DataTable
        {
            public OrderStatusTranslationListDataTable() : base("OrderStatusTranslationList")
            {
                Columns.Add("sourceStatus", typeof(int));
                Columns.Add("statusName", typeof(string));
                Columns.Add("targetStatus", typeof(int));
            }
        }

        /// <summary>
        /// One page of product links, as dbo.yfi_pProductLinksList returns it.
        /// </summary>
        public class ProductLinksListDataTable : DataTable
        {
            public ProductLinksListDataTable() : base("ProductLinksList")
            {
                Columns.Add("Symbol", typeof(string));
                Columns.Add("Nazwa", typeof(string));
                Columns.Add("ID sklep", typeof(int));
                Columns.Add("ID Wariantu", typeof(int));
                Columns.Add("Symbol sklep", typeof(string));
                Columns.Add("Nazwa sklep", typeof(string));
                Columns.Add("Wariant", typeof(string));
                Columns.Add("RowNum", typeof(long));
            }
        }

        #endregion
    }
}
