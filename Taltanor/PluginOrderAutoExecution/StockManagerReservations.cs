/*
 * Reserves stock for one order by creating reservation documents in other warehouses until a
 * stored procedure reports that no shortfall is left. All state is static and shared by every
 * caller in the process. Configure must run first, because it sets the connection string and the
 * source and company ids that every query and document uses. DoStockReservations checks the order,
 * walks the candidate warehouses, builds and saves one FData_Document per warehouse that has rows,
 * and re-checks the order after each one. CheckOrderNeedStockReplenish runs the same check on its
 * own, and all methods append problems to one log that GetErrors returns.
 */
namespace Taltanor.PluginOrderAutoExecution
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;

    public static class StockManagerReservations
    {
        /// <summary>
        /// Null until Configure runs, and every method opens its connections from it, so Configure
        /// must come first.
        /// </summary>
        private static string ConnectionString;

        /// <summary>
        /// Nazwa konta użytkownika
        /// </summary>
        private static string UserName = "";

        private static string UserPassword = "";

        /// <summary>
        /// Stringa przechowująca informację odnośnie wystąpienia ewentualnych błedów
        /// </summary>  
        private static string ErrorMessages = "";

        /// <summary>
        /// Zmienna przechowująca informację odnośnie timeOut'u dla poleceń SQL
        /// </summary>  
        private static int ConnectionTimeOut = 30;

        /// <summary>
        /// Zmienna przechowująca informację odnośnie Identyfikatora Źródła
        /// </summary>
        private static int SourceId = 0;

        /// <summary>
        /// Zmienna przechowująca informację odnośnie Identyfikatora Firmy
        /// </summary>
        private static int CompanyId = 0;

        /// <summary>
        /// Informacja czy usługa magazynu automatycznego zajmuje się wysyłaniem czegoś do ElneRio Cem
        /// </summary>
        private static bool isWorking = false;
        private static int UserId = 0;

        /// <summary>
        /// Metoda konfigurująca
        /// </summary>
        /// <param name="connectionString">Stringa połączenia z ElneRio</param>
        /// <param name="sourceId">Identyfikator Źródła</param>
        /// <param name="companyId">Identyfikator Firmy</param>
        public static void Configure(string connectionString, int sourceId, int companyId)
        {
            // Configure replaces all three values at once; a second call points later calls at a
            // different database or source without reopening anything, since connections are
            // created per call.
            ConnectionString = connectionString;
            SourceId = sourceId;
            CompanyId = companyId;
            // Clears the shared log, so GetErrors reports only what happened after this
            // configuration.
            ErrorMessages = "";
        }

        /// <summary>
        /// Metoda wykonująca rezerwacje stanów magazynowych dla danego zamówienia
        /// </summary>
        /// <param name="orderId">Identyfikator zamówienia</param>
        public static bool DoStockReservations(int orderId, int warehouseId)
        {
            // This connection is opened before the try block, so a failure to open throws to the
            // caller instead of returning false.
            SqlConnection conn = new SqlConnection(ConnectionString);
            conn.Open();

            // Three connections are used because one SqlConnection cannot run another command
            // while a data reader is open on it. Here conn carries reader2, connToOtherWhs carries
            // the warehouse reader, and conn2 carries the per-item price and discount queries.
            SqlConnection conn2 = new SqlConnection(ConnectionString);
            SqlConnection connToOtherWhs = null;
            SqlDataReader reader = null;

            try
            {
                // The scalar this procedure returns is read as the number of order lines still
                // short; it runs once before the loop and again after each warehouse.
                SqlCommand cmdCheckOrder = conn.CreateCommand();
                cmdCheckOrder.CommandType = System.Data.CommandType.StoredProcedure;
                cmdCheckOrder.CommandText = "dbo.yfi_pStockManagerCheckOrder";
                cmdCheckOrder.CommandTimeout = ConnectionTimeOut;
                cmdCheckOrder.Parameters.Add("@documentId", System.Data.SqlDbType.Int);
                cmdCheckOrder.Parameters["@documentId"].Value = orderId;
                
                SqlCommand cmdOrderDescription = conn.CreateCommand();

                cmdOrderDescription.CommandType = System.Data.CommandType.Text;
                // Builds a label from the order number with the customer's order number in
                // parentheses, and ISNULL turns a missing customer number into empty parentheses.
                // If no order row matches, ExecuteScalar returns null, ToString throws, and the
                // outer catch returns false.
                cmdOrderDescription.CommandText = "SELECT [desc] = NUMER + ' ('+ISNULL(NR_ZAMOWIENIA_KLIENTA,'')+')' FROM ZAMOWIENIE LEFT JOIN yfi_Orders ON ID_ZAMOWIENIA = or_DocumentId_Order WHERE ID_ZAMOWIENIA = " + orderId.ToString();
                cmdOrderDescription.CommandTimeout = ConnectionTimeOut;
                string orderDesc = cmdOrderDescription.ExecuteScalar().ToString();
 

                SqlCommand cmdGetOrderWarehouseId = conn.CreateCommand();
                cmdGetOrderWarehouseId.CommandType = System.Data.CommandType.Text;
                cmdGetOrderWarehouseId.CommandText = "SELECT ISNULL((SELECT TOP 1 ID_MAGAZYNU FROM ZAMOWIENIE WHERE ID_ZAMOWIENIA = " + orderId.ToString() + "),0)";
                cmdGetOrderWarehouseId.CommandTimeout = ConnectionTimeOut;
                // The warehouseId argument is replaced here by the order's own warehouse, or 0
                // when no order row matches, because ISNULL wraps the subquery.
                warehouseId = Convert.ToInt32(cmdGetOrderWarehouseId.ExecuteScalar());

                SqlCommand cmdGetOrderCompanyId = conn.CreateCommand();
                cmdGetOrderCompanyId.CommandType = System.Data.CommandType.Text;
                cmdGetOrderCompanyId.CommandText = "SELECT ISNULL((SELECT TOP 1 ID_KONTRAHENTA FROM ZAMOWIENIE WHERE ID_ZAMOWIENIA = " + orderId.ToString() + "),0)";
                cmdGetOrderCompanyId.CommandTimeout = ConnectionTimeOut;
                // Used as both issuer and recipient of every reservation document; 0 when the
                // order is not found.
                int orderCompanyId = Convert.ToInt32(cmdGetOrderCompanyId.ExecuteScalar());

                // Created on conn2 with an @itemId parameter that is reset for every item row, so
                // the command objects are reused across all warehouses.
                SqlCommand cmdGetPrice = conn2.CreateCommand();
                cmdGetPrice.CommandType = System.Data.CommandType.Text;
                cmdGetPrice.CommandText = "SELECT ISNULL((SELECT TOP 1 CENA_NETTO FROM dbo.POZYCJA_ZAMOWIENIA WHERE ID_POZYCJI_ZAMOWIENIA = @itemId),0)";
                cmdGetPrice.CommandTimeout = ConnectionTimeOut;
                cmdGetPrice.Parameters.Add("@itemId", System.Data.SqlDbType.Int);

                SqlCommand cmdGetDiscount = conn2.CreateCommand();
                cmdGetDiscount.CommandType = System.Data.CommandType.Text;
                cmdGetDiscount.CommandText = "SELECT ISNULL((SELECT TOP 1 NARZUT FROM dbo.POZYCJA_ZAMOWIENIA WHERE ID_POZYCJI_ZAMOWIENIA = @itemId),0)";
                cmdGetDiscount.CommandTimeout = ConnectionTimeOut;
                cmdGetDiscount.Parameters.Add("@itemId", System.Data.SqlDbType.Int);

                // obliczanie dostepnosci w co najmniej jednym magazynie na poczet magazynu flink

                SqlCommand cmdCheckFlink = conn.CreateCommand();
                cmdCheckFlink.CommandType = System.Data.CommandType.StoredProcedure;
                cmdCheckFlink.CommandText = "dbo.yfi_pStockManagerGetAvailabilityFromWarehouse";
                cmdCheckFlink.CommandTimeout = ConnectionTimeOut;
                cmdCheckFlink.Parameters.Add("@documentId", System.Data.SqlDbType.Int);
                cmdCheckFlink.Parameters.Add("@warehouseId", System.Data.SqlDbType.Int);
                cmdCheckFlink.Parameters["@documentId"].Value = orderId;

                int notEnoughCount = Convert.ToInt32(cmdCheckOrder.ExecuteScalar());

                // When the check reports no shortfall, no extra connections are opened, no
                // documents are made, and the method goes straight to the success return.
                if (notEnoughCount > 0)
                {
                    // Keyed by order item id and kept across all warehouses of this call, so later
                    // warehouses see what is still missing after earlier reservations.
                    Dictionary<int, decimal> summedProductQuantities = new Dictionary<int, decimal>();

                    connToOtherWhs = new SqlConnection(ConnectionString);
                    connToOtherWhs.Open();

                    conn2.Open();

                    SqlCommand cmdCheckAvailability = connToOtherWhs.CreateCommand();
                    cmdCheckAvailability.CommandType = System.Data.CommandType.StoredProcedure;
                    cmdCheckAvailability.CommandText = "dbo.yfi_pStockManagerCheckAvailability";
                    cmdCheckAvailability.CommandTimeout = ConnectionTimeOut;
                    cmdCheckAvailability.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                    cmdCheckAvailability.Parameters.Add("@documentId", System.Data.SqlDbType.Int);
                    cmdCheckAvailability.Parameters["@sourceId"].Value = SourceId;
                    cmdCheckAvailability.Parameters["@documentId"].Value = orderId;

                    reader = cmdCheckAvailability.ExecuteReader();
                    // Read runs before the count test, so the loop ends when the candidate
                    // warehouses run out or when the latest re-check reports zero shortfalls.
                    while (reader.Read() && (notEnoughCount > 0))
                    {
                        int warehouse = Convert.ToInt32(reader["warehouseId"]);
                        cmdCheckFlink.Parameters["@warehouseId"].Value = warehouse;

                        // Guards the reuse of conn across iterations; the commands below need it
                        // open.
                        if (conn.State != System.Data.ConnectionState.Open)
                        {
                            conn.Open();
                        }

                        // reader2 holds conn busy until it is closed after the document is
                        // handled, which is why the re-check on conn waits until then.
                        SqlDataReader reader2 = cmdCheckFlink.ExecuteReader();
                        if (reader2.HasRows)
                        {
                            // Errors while building or saving one warehouse's document are logged
                            // and the loop moves on to the next warehouse, unless the save itself
                            // reports failure.
                            try
                            { 
                                // magazyn ogolny ma!!!
                                FData_Document doc = new FData_Document(SourceId, CompanyId, 0, "INDEKS_KATALOGOWY");

                            

                                doc.Number = "Rezerwacja sklep int.";
                                doc.Type = FMesLinkClass.FDataTypes.Document.Types.FromWarehouse;
                                doc.SubType = (int)FMesLinkClass.FDataTypes.Document.FromWarehouseSubTypes.Reservation;
                                // The reservation is taken from the candidate warehouse returned
                                // by the availability reader, not from the order's own warehouse.
                                doc.WarehouseId = warehouse;
                                doc.IssuerId = orderCompanyId;
                                doc.RecipientId = orderCompanyId;
                                doc.UserId = ElneRio.Parameters.DocumentPersonId;
                                doc.Currency = "PLN";
                                doc.CurrencyRate = 1;
                                doc.CategoryId = ElneRio.Parameters.DocumentCategoryId;
                                doc.TaxType = FData_Document.TaxType_Default;
                                doc.ProductMatchField = "INDEKS_KATALOGOWY";
                                doc.PriceType = FData_Document.PriceType_Default;
                                doc.Notes = "Rezerwacja stanów magazynowych dla zamówienia internetowego: " + orderDesc;

                                // dodanie pozycji!
                                while (reader2.Read())
                                {
                                    decimal price2 = 0;
                                    decimal disc2 = 0;

                                    decimal needed = Convert.ToDecimal(reader2["needed"]);
                                    // needed is the missing quantity for the item and get is what
                                    // this warehouse can give, both read from the procedure's row.
                                    decimal get = Convert.ToDecimal(reader2["get"]);
                                    decimal quant = 0;
                                    int productId = Convert.ToInt32(reader2["productId"]);
                                    string productCode = reader2["productCode"].ToString();
                                    int itemId = Convert.ToInt32(reader2["itemId"]);

                                    // That item's "needed" value from the first row is stored and
                                    // reduced by each reservation, so later warehouses are capped
                                    // at what is still missing. For example, if needed is 10 and
                                    // the first warehouse gets 4, quant is 4. If a second
                                    // warehouse then gets 12, quant is 6.
                                    if (!summedProductQuantities.ContainsKey(itemId))
                                    {
                                        summedProductQuantities.Add(itemId,needed);
                                        quant = get;
                                    }
                                    else
                                    {
                                        needed = summedProductQuantities[itemId];
                                        if (get > needed)
                                        {
                                            quant = needed;
                                        }
                                        else
                                        {
                                            quant = get;
                                        }
                                    }
                                    // Saves what is still missing for the item. Example: with 6
                                    // still needed and get of 4, quant is 4 and 2 remains.
                                    summedProductQuantities[itemId] = needed - quant;

                                    cmdGetPrice.Parameters["@itemId"].Value = itemId;
                                    cmdGetDiscount.Parameters["@itemId"].Value = itemId;

                                    // Price and markup are taken from the order line itself and
                                    // become 0 when the line is not found.
                                    price2 = Convert.ToDecimal(cmdGetPrice.ExecuteScalar());
                                    disc2 = Convert.ToDecimal(cmdGetDiscount.ExecuteScalar());

                                    FData_DocumentItem docItem = new FData_DocumentItem();
                                    docItem.ProductMatchCode = doc.ProductMatchField;
                                    // The product is identified by its code together with the
                                    // match field rather than by id.
                                    docItem.ProductId = 0;
                                    docItem.ProductCode = productCode;
                                    docItem.Quantity = quant;
                                    docItem.TaxType = FData_DocumentItem.TaxType_FromDefault;
                                    docItem.PriceNet = price2;
                                    docItem.Discount = disc2;

                                    doc.DocumentItems.Add(docItem);
                                    
                                }

                                // A warehouse whose rows all produced no items gets no document
                                // saved.
                                if (doc.DocumentItems.Count > 0)
                                {
                                    // A failed save stops the whole run. The readers and all three
                                    // connections are closed, the document's errors are logged,
                                    // and false is returned without trying further warehouses.
                                    if (!doc.AddWithSQL(ConnectionString))
                                    {
                                        ErrorMessages += "Wystąpił błąd podczas zapisu dokumentu\r\n" + doc.GetErrors();
                                        reader2.Close();
                                        reader.Close();
                                        connToOtherWhs.Close();
                                        conn2.Close();
                                        conn.Close();
                                        return false;
                                    }
                                }

                            }
                            catch (Exception exInner)
                            {
                                // The message is logged with a line break, and the loop goes on to
                                // close reader2 and re-check the order.
                                ErrorMessages += exInner.Message + "\r\n";
                            }

                        }
                        // Closing reader2 frees conn so the re-check below can run on it.
                        reader2.Close();
                        reader2.Dispose();

                        if (conn.State != System.Data.ConnectionState.Open)
                        {
                            conn.Open();
                        }


                        // Re-checks after this warehouse's reservations were saved; once they
                        // cover every short line the count drops to 0 and the outer loop ends.
                        notEnoughCount = Convert.ToInt32(cmdCheckOrder.ExecuteScalar());
                    }
                    reader.Close();
                    reader.Dispose();

                    // Only the shortage path opened connToOtherWhs and conn2, so they are closed
                    // inside this branch.
                    if (conn.State != System.Data.ConnectionState.Closed) conn.Close();
                    if (connToOtherWhs.State != System.Data.ConnectionState.Closed) connToOtherWhs.Close();
                    if (conn2.State != System.Data.ConnectionState.Closed) conn2.Close();
                }

                // A fixed text is appended on success too, so GetErrors is not empty after a
                // successful run.
                ErrorMessages += "poszło całe";

                conn.Close();

                // Cleared on both the success and the exception path.
                isWorking = false;
                return true;
            }
            catch (Exception ex)
            {
                // Reached for any exception outside the inner per-warehouse try, for example an
                // order id with no matching row. The reader and connections are closed, the
                // message is logged, and false is returned.
                if (reader != null) reader.Close();
                conn.Close();
                conn2.Close();
                if (connToOtherWhs != null) connToOtherWhs.Close();
                ErrorMessages += ex.Message + "\r\n";

                isWorking = false;
                return false;
            }


            
        }

        /// <summary>
        /// Metoda zwracajaca bledy powstałe w wyniku wykonania metod na rzecz pluginu Menadzer Magazynu
        /// </summary>
        /// <returns>Błędy jako string. Jeśli nie było błedów string jest ""</returns>
        public static string GetErrors()
        {
            // Reading the log does not clear it; only Configure does, so text keeps accumulating
            // across calls.
            return ErrorMessages;
        }

        /// <summary>
        /// Returns true only when the check procedure reports a count above zero. A count of zero
        /// or less, or any exception, gives false, and the exception's message goes to the log.
        /// </summary>
        public static bool CheckOrderNeedStockReplenish(int documentId)
        {
            //weryfikacja czy na magazynie flink wszystkie towary znadują sie w wymagalnym stanie!!!

            SqlConnection conn = new SqlConnection(ConnectionString);
            try
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                SqlCommand cmdCheckOrder = conn.CreateCommand();
                cmdCheckOrder.CommandType = System.Data.CommandType.StoredProcedure;
                cmdCheckOrder.CommandText = "dbo.yfi_pStockManagerCheckOrder";
                // A timeout of 0 lets SqlCommand wait without limit, unlike the 30-second value
                // the reservation method uses.
                cmdCheckOrder.CommandTimeout = 0;
                cmdCheckOrder.Parameters.Add("@documentId", System.Data.SqlDbType.Int);
                cmdCheckOrder.Parameters["@documentId"].Value = documentId;

                int needed = Convert.ToInt32(cmdCheckOrder.ExecuteScalar());

                if (needed > 0)
                {
                    conn.Close();

                    return true;
                }

                conn.Close();
            }
            catch (Exception ex)
            {
                // Appended without a line break, so it runs straight into whatever the next method
                // appends.
                ErrorMessages += ex.Message;
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    conn.Close();
                }
            }

            // Covers the path where the catch ran, so the connection is not left open before false
            // is returned.
            if (conn.State == System.Data.ConnectionState.Open)
            {
                conn.Close();
            }

            return false;
        }
    }
}
