using System.Data.SqlClient;
using ElneRio;
using ElneRio.ParametersDataSetTableAdapters;
using Xunit;
using static Tests.TestSupport;

namespace Tests.ParametersDataSetTests
{
    public class ParametersDataSetTests
    {
        [Fact]
        public void ProductLinksFillRunsOnTheConnectionTheFormGives()
        {
            ParametersDataSet parametersDataSet = new ParametersDataSet();
            ProductLinksListTableAdapter adapter = new ProductLinksListTableAdapter();
            // As ProductLinksManagement does: only the connection string is handed over.
            adapter.Connection.ConnectionString = NoServer;

            Assert.Throws<SqlException>(() => adapter.Fill(parametersDataSet.ProductLinksList, 1, 250, 1));
        }

        [Fact]
        public void FormReadsShopIdsByColumnIndex()
        {
            // ParametersForm_Load reads the shop status as row[2] and the shop price group as row[3].
            ParametersDataSet parametersDataSet = new ParametersDataSet();

            Assert.Equal("targetStatus", parametersDataSet.OrderStatusTranslationList.Columns[2].ColumnName);
            Assert.Equal("foreignkey", parametersDataSet.ParametersPriceLevelList.Columns[3].ColumnName);
        }
    }
}
