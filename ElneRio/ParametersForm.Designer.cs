namespace ElneRio {
    using System;
    using System.Windows.Forms;

    public partial class ParametersForm : System.Windows.Forms.Form {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void B2BDocumentFilterVisibility() {
            if (chB2BDocumentListUseFilter.Checked) {
                this.tbB2BDocumentListFilter.Enabled = true;
                this.btB2BtestFilter.Enabled = true;
            } else {
                this.tbB2BDocumentListFilter.Enabled = false;
                this.btB2BtestFilter.Enabled = false;
            }

            if (chB2BDocumentList2UseFilter.Checked) {
                this.tbB2BDocumentList2Filter.Enabled = true;
                this.btB2BtestFilter2.Enabled = true;
            } else {
                this.tbB2BDocumentList2Filter.Enabled = false;
                this.btB2BtestFilter2.Enabled = false;
            }
        }

        private void chB2BDocumentListUseFilter_CheckedChanged(object sender, EventArgs e) {
            B2BDocumentFilterVisibility();
        }

        private void btB2BtestFilter_Click(object sender, EventArgs e) {
            string errMessage = "";
            bool status = false;

            string sql = "SELECT COUNT(*) FROM dbo.DOKUMENT_HANDLOWY WHERE ID_MAGAZYNU = " + Parameters.DocumentWarehouseId.ToString()
            + " AND (" + tbB2BDocumentListFilter.Text + ")";

            System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(this.ConnectionString);
            sqlConnection.Open();
            System.Data.SqlClient.SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 30;

            sqlCommand.CommandText = sql;

            try {
                Convert.ToInt32(sqlCommand.ExecuteScalar());
                status = true;
            } catch (System.Data.SqlClient.SqlException e_) {
                errMessage = "Wystąpił błąd w zapytaniu SQL.\r\n" + e_.Message;
            } catch (System.Exception e_) {
                errMessage = "Wystąpił błąd podczas sprawdzania warunku.\r\n" + e_.Message;
            }

            sqlConnection.Close();

            if (status)
                MessageBox.Show("Test został wykonany pomyślnie");
            else
                MessageBox.Show(errMessage, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void rbStockWarehouseOnlySelected0_CheckedChanged_1(object sender, EventArgs e) {
            this.WarehouseListSetVisibility();
        }

        private void rbStockWarehouseOnlySelected1_CheckedChanged_1(object sender, EventArgs e) {
            this.WarehouseListSetVisibility();
        }

        private void WarehouseListSetVisibility() {
            if (this.rbStockWarehouseOnlySelected1.Checked)
                this.dgvWarehouseList.Enabled = true;
            else
                this.dgvWarehouseList.Enabled = false;
        }

        private void button1_Click(object sender, EventArgs e) {
            string errMessage = "";
            bool status = false;

            string sql = "SELECT COUNT(*) FROM dbo.ZAMOWIENIE WHERE ID_MAGAZYNU = " + Parameters.DocumentWarehouseId.ToString()
            + " AND (" + tbB2BDocumentList2Filter.Text + ")";

            System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(this.ConnectionString);
            sqlConnection.Open();
            System.Data.SqlClient.SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 30;

            sqlCommand.CommandText = sql;

            try {
                Convert.ToInt32(sqlCommand.ExecuteScalar());
                status = true;
            } catch (System.Data.SqlClient.SqlException e_) {
                errMessage = "Wystąpił błąd w zapytaniu SQL.\r\n" + e_.Message;
            } catch (System.Exception e_) {
                errMessage = "Wystąpił błąd podczas sprawdzania warunku.\r\n" + e_.Message;
            }

            sqlConnection.Close();

            if (status)
                MessageBox.Show("Test został wykonany pomyślnie");
            else
                MessageBox.Show(errMessage, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void chB2BDocumentListUseFilter_CheckedChanged_1(object sender, EventArgs e) {
            B2BDocumentFilterVisibility();
        }

        private void chB2BDocumentList2UseFilter_CheckedChanged(object sender, EventArgs e) {
            B2BDocumentFilterVisibility();
        }

        private void btB2BtestFilter_Click_1(object sender, EventArgs e) {
            string errMessage = "";
            bool status = false;

            string sql = "SELECT COUNT(*) FROM dbo.DOKUMENT_HANDLOWY WHERE ID_MAGAZYNU = " + Parameters.DocumentWarehouseId.ToString()
            + " AND (" + tbB2BDocumentListFilter.Text + ")";

            System.Data.SqlClient.SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(this.ConnectionString);
            sqlConnection.Open();
            System.Data.SqlClient.SqlCommand sqlCommand = sqlConnection.CreateCommand();
            sqlCommand.CommandType = System.Data.CommandType.Text;
            sqlCommand.CommandTimeout = 30;

            sqlCommand.CommandText = sql;

            try {
                Convert.ToInt32(sqlCommand.ExecuteScalar());
                status = true;
            } catch (System.Data.SqlClient.SqlException e_) {
                errMessage = "Wystąpił błąd w zapytaniu SQL.\r\n" + e_.Message;
            } catch (System.Exception e_) {
                errMessage = "Wystąpił błąd podczas sprawdzania warunku.\r\n" + e_.Message;
            }

            sqlConnection.Close();

            if (status)
                MessageBox.Show("Test został wykonany pomyślnie");
            else
                MessageBox.Show(errMessage, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        private void dgvPaymentFormList_DataError(object sender, DataGridViewDataErrorEventArgs e) {

        }

        private void dataGridView1_DataError_1(object sender, DataGridViewDataErrorEventArgs e) {

        }

        private void dgvDeliveryFormList_DataError(object sender, DataGridViewDataErrorEventArgs e) {

        }
    }
}
