using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ElneRio
{
    /// <summary>
    /// The stores of a MultiStore licence: each source in dbo.yfi_Parameters with its shop name.
    /// </summary>
    public class MultiStoreTools
    {
        private string ConnectionString;
        private int LimitedClients;

        public MultiStoreTools(string connectionString, int limitedClients)
        {
            ConnectionString = connectionString;
            LimitedClients = limitedClients;
        }

        /// <summary>
        /// Source id to shop name, in source id order, at most LimitedClients stores.
        /// </summary>
        public Dictionary<int, string> getStoreList()
        {
            Dictionary<int, string> storeList = new Dictionary<int, string>();
            using (SqlConnection sqlConnection = new SqlConnection(ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                sqlCommand.CommandText = "SELECT TOP (@limit) pa_SourceId, pa_Value FROM dbo.yfi_Parameters WHERE pa_Name = @paName AND pa_ShopId = 0 AND pa_SourceId > 0 ORDER BY pa_SourceId";
                sqlCommand.Parameters.Add("@limit", SqlDbType.Int).Value = LimitedClients;
                sqlCommand.Parameters.Add("@paName", SqlDbType.VarChar, 50).Value = "paShopName";
                using (SqlDataReader reader = sqlCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        storeList[Convert.ToInt32(reader[0])] = reader[1].ToString();
                    }
                }
            }
            return storeList;
        }
    }
}
