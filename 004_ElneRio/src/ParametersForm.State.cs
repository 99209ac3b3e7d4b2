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

            // The shop name is needed only when one database serves several shops.
            if (multiStore)
            {
                lbShopName.Visible = true;
                tbShopName.Visible = true;
            }
        }
    }
}
