using System.Windows.Forms;

namespace ElneRio
{
    public partial class ParametersForm : Form
    {
        private string ConnectionString = "";
        private int SourceId;
        private int CompanyId;
        /// <summary>
        /// True once ParametersForm_Load has loaded every list and copied the saved parameters into
        /// the controls.
        /// </summary>
        private bool Initialized = false;
        // Tab availability, set by ParametersForm_Load from what the shop and the licence allow.
        // The variants tab, whose settings Load and Save always handle, stays available.
        private bool ShowStatusesTab = false;
        private bool ShowPricesTab = false;
        private bool ShowProductVariationsTab = true;
        private bool ShowB2BTab = false;
        private bool ShowDyspozycjeBTab = false;

        public ParametersForm(string connectionString, int sourceId, int companyId, bool multiStore)
        {
            InitializeComponent();
            ConnectionString = connectionString;
            SourceId = sourceId;
            CompanyId = companyId;
            this.orderStatusTranslationListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.statusListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.unitOfMeasureTypeListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.parametersWarehouseListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.parametersPriceLevelListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.priceGroupListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.priceListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.warehouseListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaTowarowWfmagTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaTowarowSklepTableAdapter.Connection.ConnectionString = ConnectionString;
            this.towarUslugaTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaNazwaTowaruWfmagTableAdapter.Connection.ConnectionString = ConnectionString;
            this.pRACOWNIKTableAdapter.Connection.ConnectionString = ConnectionString;
            this.kLASYFIKACJA_KONTRAHENTATableAdapter.Connection.ConnectionString = ConnectionString;
            this.gRUPA_KONTRAHENTATableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaDodatkoweTowarowTableAdapter.Connection.ConnectionString = ConnectionString;
            this.kATEGORIA_ARTYKULUTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaProduktuDoSklepuTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaDokumentuListPrzewozowyTableAdapter.Connection.ConnectionString = ConnectionString;
            this.orderDeliveryMethodListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaDodatkoweKontrahentowTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaTowaruWariantyTableAdapter.Connection.ConnectionString = ConnectionString;
            this.parametersStockManagerWarehousesConfigTableAdapter.Connection.ConnectionString = ConnectionString;
            this.specialPriceLevelListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.polaKryteriumEksportuTableAdapter.Connection.ConnectionString = ConnectionString;
            this.parametersDeliveryFormListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.parametersDeliveryForm2ListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.parametersPaymentFormListTableAdapter.Connection.ConnectionString = ConnectionString;
            this.kosztySposobyDostawyTableAdapter.Connection.ConnectionString = ConnectionString;
            this.formyPlatnosciTableAdapter.Connection.ConnectionString = ConnectionString;

            // The shop name is needed only when one database serves several shops.
            if (multiStore)
            {
                lbShopName.Visible = true;
                tbShopName.Visible = true;
            }
        }
    }
}
