/*
 * Synchronizes data between a shop HTTP API and a local database through shared static state.
 * Configure must run first: it stores the connection string, API URL and key, language and
 * source/company ids that every later request and save uses. Synchronizuj then runs a fixed
 * sequence of import and export steps chosen by operationType and by flags in ElneRio.Parameters,
 * and stops at the first step that returns false. The shown import methods page through an API
 * list call with offset and limit, fetch and save each item, update the progress fields, and move
 * a last-synchronization date forward so the next run starts from there.
 */
using System;
using System.Xml;

using BraraTra;
using Taltanor.Http;

namespace Taltanor.PluginPrestaShop
{
    public static partial class PluginPrestaShop
    {
        /// <summary>
        /// Negative values select a single operation outside the main sequence; Synchronizuj runs
        /// its import/export block only when operationType is zero or greater.
        /// </summary>
        public const int OperationType_SynchronizeAll = 0;
        public const int OperationType_ProductLinksCheck = -1;
        public const int OperationType_CustomerAccountCreateManual = -2;
        public const int OperationType_GetCategories = -3;
        public const int OperationType_FillShopWithProducts = -4;
        public const int OperationType_ExportProducts = 1;
        public const int OperationType_ImportProducts = 2;
        public const int OperationType_UpdateProducts = 3;
        public const int OperationType_ExportProductImages = 4;
        public const int OperationType_ImportOrders = 5;
        public const int OperationType_UpdateOrderStatuses = 6;
        public const int OperationType_ExportB2B = 7;

        /// <summary>
        /// Severity codes for RaiseError; the shown import methods report their caught exceptions
        /// with ErrorLevel_Error.
        /// </summary>
        public const int ErrorLevel_Notice = 3;
        public const int ErrorLevel_Warning = 2;
        public const int ErrorLevel_Error = 1;

        public const int Version = 10003;
        
        public const string SourceName = "PrestaShop";

        /// <summary>
        /// Set only by Configure and read by every API request and SaveAndAdd call, so they must be
        /// set before Synchronizuj runs.
        /// </summary>
        static private String ConnectionString;
        static private String ApiURL;
        static private String ApiKey;

        /// <summary>
        /// Synchronizuj empties both strings at its start; Bledy then receives the text of some
        /// failures, but several failure paths return false without writing to it.
        /// </summary>
        public static string Bledy;
        public static string Komunikaty;
        public static int OdebranePakiety;
        
        /// <summary>
        /// Uses 1 for both SourceId and CompanyId. The language id is copied from
        /// ElneRio.Parameters now, so a later change to that parameter has no effect until
        /// Configure runs again.
        /// </summary>
        public static void Configure(String connectionString, String apiURL, String apiKey)
        {
            ConnectionString = connectionString;
            ApiKey = apiKey;
            ApiURL = apiURL;

            ShopLanguageId = ElneRio.Parameters.ShopLanguageId;
            ShopLanguageString = ElneRio.Parameters.ShopLanguageId.ToString();

            SourceId = 1;
            CompanyId = 1;
        }

        /// <summary>
        /// Same as the other overload but with explicit source and company ids, which are later
        /// passed to every GetData and data-object constructor.
        /// </summary>
        public static void Configure(String connectionString, String apiURL, String apiKey, int sourceId, int companyId)
        {
            ConnectionString = connectionString;
            ApiKey = apiKey;
            ApiURL = apiURL;

            ShopLanguageId = ElneRio.Parameters.ShopLanguageId;
            ShopLanguageString = ElneRio.Parameters.ShopLanguageId.ToString();

            SourceId = sourceId;
            CompanyId = companyId;
        }

        /// <summary>
        /// Returns true only when every step chosen for this operationType succeeds; each step
        /// reports its own errors before returning false. Negative values other than
        /// ProductLinksCheck and CustomerAccountCreateManual run only the connection check and then
        /// return true.
        /// </summary>
        public static bool Synchronizuj(int operationType = OperationType_SynchronizeAll)
        {
            Komunikaty = "";
            Bledy = "";

            // TotalTasks is assigned only when the B2B module is on; otherwise it keeps whatever
            // value it already held.
            if (ElneRio.Parameters.ModuleB2B == true)
            {
                TotalTasks = 8;

                if (ElneRio.Parameters.CustomerSynchronizationMethod > 0)
                    TotalTasks = 9;
            }
            

            // The connection is tested once and the result cached in ConnectionTested, so later
            // calls skip CheckConnection; any result other than 1 counts as failure.
            if (ConnectionTested == false)
            {
                if (CheckConnection(ApiURL, ApiKey) != 1)
                {
                    Bledy += "Program nie może połączyć się ze sklepem.";
                    return false;
                }
                
                ConnectionTested = true;
            }

            // Both single-operation branches fall through to the final return true, because their
            // negative operationType skips the block below.
            if (operationType == OperationType_ProductLinksCheck)
            {
                if (ProductLinksCheck() == false)
                    return false;
            }
            else if (operationType == OperationType_CustomerAccountCreateManual)
            {
                TotalTasks = 1;

                if (EksportujKontaKlientowRecznie() == false)
                    return false;
            }

            // Main order: prepare buffer, import or export products, import orders, prepare the
            // buffer again, send products and order statuses, then the optional B2B steps.
            if (operationType >= 0)
            {
                // PrepareSendBuffer runs here and again after the order import, so the send steps
                // use a buffer built after products and orders were saved.
                if (PrepareSendBuffer() == false)
                {
                    Bledy = "Błąd przygotowania danych do wysyłki.";
                    return false;
                }
            
                // Method 1 or 5 imports products from the shop, method 6 exports them; any other
                // value skips both and goes straight to orders.
                if (ElneRio.Parameters.ProductSynchronizationMethod == 1 | ElneRio.Parameters.ProductSynchronizationMethod == 5)
                    if (OdbierzProdukty() == false)
                        return false;

                if (ElneRio.Parameters.ProductSynchronizationMethod == 6)
                {
                    if (EksportujProdukty() == false)
                        return false;

                    // The image parameter list is loaded only when image sync is on, but
                    // EksportujZdjecia runs in every method-6 pass.
                    if (ElneRio.Parameters.ProductSynchronizeImages == true)
                        GetImageParamsList("products");

                    if (EksportujZdjecia() == false)
                        return false;
                }

                
                // Orders are imported in every run with operationType zero or greater, whatever
                // the product method.
                if (OdbierzZamowienia() == false)
                    return false;

                if (PrepareSendBuffer() == false)
                {
                    Bledy = "Błąd przygotowania danych do wysyłki.";
                    return false;
                }

                if (WyslijProdukty() == false)
                    return false;
                    
                if (WyslijStatusyZamowien() == false)
                    return false;

                // Runs only for SynchronizeAll or ExportB2B with both B2B flags on. The
                // non-short-circuit & and | evaluate every operand, but none of them have side
                // effects.
                if (ElneRio.Parameters.ModuleB2B == true & ElneRio.Parameters.B2BsendData == true & (operationType == OperationType_SynchronizeAll | operationType == OperationType_ExportB2B))
                {
                    if (ElneRio.Parameters.B2BCreateCustomerAccounts == true)
                        if (EksportujKontaKlientow() == false)
                            return false;

                    if (EksportujDokumenty() == false)
                        return false;

                    if (EksportujDokumentyDoUsuniecia() == false)
                        return false;

                    if (EksportujDaneKontrahentow() == false)
                        return false;

                    // Customer import happens inside the B2B block, so customer methods 1 and 2
                    // have no effect when B2B sending is off.
                    if (ElneRio.Parameters.CustomerSynchronizationMethod == 1 | ElneRio.Parameters.CustomerSynchronizationMethod == 2)
                        if (OdbierzKlientow() == false)
                            return false;

                    if (ElneRio.Parameters.B2BSendDocumentBinary == true)
                        if (EksportujWydrukiDokumentow() == false)
                            return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Imports orders added since OrderLastSynchronizationDate, one page at a time, saving each
        /// one and optionally creating stock reservations for it.
        /// </summary>
        static private bool OdbierzZamowienia()
        {
            CurrentTaskName = "Import zamówień";
            CurrentTask = 3;
            CurrentCount = 0;
            TotalCount = 0;

            try
            {
                // docDate starts at the stored date and rises to the newest saved order date; it
                // is written back only when the whole loop finishes.
                DateTime docDate = FConvert.ToDateTime(ElneRio.Parameters.OrderLastSynchronizationDate);

                int orderCount = 0;
                String parameters = "params[dateAdd]=" + ElneRio.Parameters.OrderLastSynchronizationDate;
                orderCount = GetOrderCount(parameters);

                TotalCount = orderCount;
                int offset = 0;
                int req = 0;
                // Caps the number of pages at twice the expected count, e.g. 250 orders with a
                // limit of 100 give ceiling(2.5) = 3, so maxReq = 6. An empty page ends the loop
                // earlier. A limit of 0 makes the decimal division throw, which the catch reports.
                int maxReq = Convert.ToInt32(Math.Ceiling((decimal)orderCount / ElneRio.Parameters.LimitOrderImport)) * 2;
                bool endList = false;

                while (orderCount > 0 && req < maxReq && endList == false)
                {
                    // Each request repeats the date filter and adds the current offset and the
                    // page size.
                    String requestParameters = parameters + "&params[offset]=" + offset.ToString();
                    requestParameters += "&params[limit]=" + ElneRio.Parameters.LimitOrderImport.ToString();


                    String responseXML = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getOrderList", requestParameters);
                    LastWebResponse = responseXML;
                    
                    XmlDocument respDoc = new XmlDocument();
                    respDoc.LoadXml(responseXML);

                    // A response without success = true returns false without RaiseError or Bledy,
                    // and leaves the stored date unchanged.
                    if (!respDoc.DocumentElement["success"].InnerText.Equals("true"))
                        return false;

                    XmlNodeList orderNodes = respDoc.DocumentElement["result"]["orderList"].ChildNodes;

                    // An empty page is the normal end of the list when the count was an
                    // overestimate.
                    if (orderNodes.Count == 0)
                        endList = true;

                    foreach (XmlNode orderNode in orderNodes)
                    {
                        int orderId = FConvert.ToInt32(orderNode["id"].InnerText);
                        String err = "";
                        PSData_Order doc = new PSData_Order(CompanyId);

                        // A fetch or save failure throws with the object's error text. The catch
                        // reports it, the stored date is not advanced, and the next run starts
                        // again from the old date.
                        if (doc.GetData(ApiURL, ApiKey, SourceId, ShopId, orderId) == true)
                        {
                            if (doc.SaveAndAdd(ConnectionString) == false)
                            {
                                err += doc.GetErrors();
                                throw new Exception("Wystąpił błąd podczas zapisu zamówienia ID: " +  doc.OrderId + ", " + doc.FullNumber + " " + doc.Date.ToString() + "\r\n" + err);
                            }

                            if (doc.Date > docDate)
                                docDate = doc.Date;

                            // Reservations are created only when both reservation flags are set
                            // and the order was not Skipped. The reservation component is
                            // reconfigured for each order before its check.
                            if (ElneRio.Parameters.UseStockManagerReservations == true & ElneRio.Parameters.ModuleStockManagerReservations == true & doc.Skipped == false)
                            {
                                PluginOrderAutoExecution.StockManagerReservations.Configure(ConnectionString, SourceId, CompanyId);

                                if (PluginOrderAutoExecution.StockManagerReservations.CheckOrderNeedStockReplenish(doc.DocumentId_Order) == true)
                                    if (PluginOrderAutoExecution.StockManagerReservations.DoStockReservations(doc.DocumentId_Order, 0) == false)
                                    {
                                        err += PluginOrderAutoExecution.StockManagerReservations.GetErrors();
                                        Bledy = "Wystąpił błąd podczas generowania rezerwacji magazynowych dla zamówienia ID: " + orderId.ToString() + ".\r\n" + err;
                                        return false;
                                    }
                            }
                        }
                        else
                        {
                            err += doc.GetErrors();
                            throw new Exception("Wystąpił błąd podczas pobierania zamówienia ID: " + doc.OrderId + ", " + doc.FullNumber + " " + doc.Date.ToString() + "\r\n" + err);
                        }

                        CurrentCount++;
                    }

                    req++;
                    offset += ElneRio.Parameters.LimitOrderImport;
                    // After each page the per-item count is overwritten with the offset, e.g. 100
                    // after the first page even if fewer orders came back; it is set to TotalCount
                    // at the end.
                    CurrentCount = offset;
                }

                // The "s" format gives yyyy-MM-ddTHH:mm:ss; replacing T with a space gives the
                // form sent back as the dateAdd filter on the next run.
                ElneRio.Parameters.OrderLastSynchronizationDate = docDate.ToString("s").Replace("T", " ");
                CurrentCount = TotalCount;

            }
            catch (Exception ex)
            {
                RaiseError(ErrorLevel_Error, "Import zamówień", ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Imports products modified since ProductLastSynchronizationDate; method 5 imports them
        /// without first pulling categories.
        /// </summary>
        static private bool OdbierzProdukty()
        {
            CurrentTask = 2;
            // err is declared outside the try so the catch can append the last product's error
            // text to the reported message.
            String err = "";
            if (ElneRio.Parameters.ProductSynchronizationMethod == 5)
                CurrentTaskName = "Import produktów do utworzenia powiązań";
            else
                CurrentTaskName = "Import produktów";
            CurrentCount = 0;
            TotalCount = 0;

            try
            {
                DateTime docDate = FConvert.ToDateTime(ElneRio.Parameters.ProductLastSynchronizationDate);

                int offset = 0;
                int req = 0;
                String parameters = "params[dateModify]=" + ElneRio.Parameters.ProductLastSynchronizationDate;

                int productCount = GetProductCount(parameters);

                if (productCount > 0 & ElneRio.Parameters.ProductSynchronizationMethod != 5)
                {
                    // Categories are imported first only when there are products to import and the
                    // shop has categories. The progress fields are then reset so that progress
                    // shows the product task again.
                    if (GetCategoryCount("") > 0)
                    {
                        GetCategories();

                        CurrentTask = 2;
                        CurrentTaskName = "Import produktów";
                        CurrentCount = 0;
                        TotalCount = 0;
                    }
                }
                   
                TotalCount = productCount; 
                CurrentCount = 0;

                // Same page cap as for orders, using the product page size; e.g. 30 products with
                // a limit of 50 give maxReq = 2.
                int maxReq = Convert.ToInt32(Math.Ceiling((decimal)productCount / ElneRio.Parameters.LimitProductImportExport)) * 2;
                bool endList = false;

                while (productCount > 0 && req < maxReq && endList == false)
                {
                    String requestParameters = parameters + "&params[offset]=" + offset.ToString();
                    requestParameters += "&params[limit]=" + ElneRio.Parameters.LimitProductImportExport.ToString();

                    String responseXML = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getProductList", requestParameters);
                    LastWebResponse = responseXML;

                    XmlDocument respDoc = new XmlDocument();
                    respDoc.LoadXml(responseXML);
                    
                    // Unlike the order and customer loops, the success check wraps the page
                    // handling, and a failed response returns false from the else branch.
                    if (respDoc.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        XmlNodeList productNodes = respDoc.DocumentElement["result"]["productList"].ChildNodes;

                        if (productNodes.Count == 0)
                            endList = true;

                        foreach (XmlNode productNode in productNodes)
                        {
                            int productId = FConvert.ToInt32(productNode["id"].InnerText);
                            err = "";
                            PSData_Product product = new PSData_Product(CompanyId, ElneRio.Parameters.UpdateProductCustomData);

                            if (product.GetData(ApiURL, ApiKey, SourceId, ShopId, productId) == true)
                            {
                                if (product.SaveAndAdd(ConnectionString) == false)
                                {
                                    err += product.GetErrors();
                                    throw new Exception("Wystąpił błąd podczas zapisu produktu ID: " + productId.ToString() + ", " + product.Name);
                                }

                                // The stored parameter is written with the previous docDate before
                                // docDate moves up. E.g. start 10:00, product at 11:00 stores
                                // 10:00; the next at 12:00 stores 11:00. After an exception the
                                // stored date therefore stays one step behind the newest saved
                                // product.
                                if (product.DateModify > docDate)
                                {
                                    ElneRio.Parameters.ProductLastSynchronizationDate = docDate.ToString("s").Replace("T", " ");
                                    docDate = product.DateModify;
                                }
                            }
                            else
                            {
                                err += product.GetErrors();
                                throw new Exception("Wystąpił błąd podczas pobierania produktu ID: " + productId.ToString() + ", " + product.Name);
                            }

                            CurrentCount++;
                        }

                        req++;
                        offset += ElneRio.Parameters.LimitProductImportExport;
                        CurrentCount = offset;
                    }
                    else
                    {
                        return false;
                    }
                }

                CurrentCount = TotalCount;
                // On full success the stored date becomes the newest modification date seen.
                ElneRio.Parameters.ProductLastSynchronizationDate = docDate.ToString("s").Replace("T", " ");
            }
            catch (Exception ex)
            {
                RaiseError(ErrorLevel_Error, "Import produktów", ex.Message + "\r\n" + err);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Imports customers added since CustomerLastSynchronizationDate, using the same paging,
        /// save and date-advance pattern as the order import.
        /// </summary>
        static private bool OdbierzKlientow()
        {
            CurrentTaskName = "Import klientow";
            CurrentTask = 9;
            CurrentCount = 0;
            TotalCount = 0;

            try
            {
                DateTime docDate = FConvert.ToDateTime(ElneRio.Parameters.CustomerLastSynchronizationDate);

                int customerCount = 0;
                String parameters = "params[dateAdd]=" + ElneRio.Parameters.CustomerLastSynchronizationDate;
                customerCount = GetCustomerCount(parameters);
                TotalCount = customerCount;
                int offset = 0;
                int req = 0;
                // Customer pages use LimitOrderImport as their page size, so changing that limit
                // affects both order and customer imports.
                int maxReq = Convert.ToInt32(Math.Ceiling((decimal)customerCount / ElneRio.Parameters.LimitOrderImport)) * 2;
                bool endList = false;

                while (customerCount > 0 && req < maxReq && endList == false)
                {
                    String requestParameters = parameters + "&params[offset]=" + offset.ToString();
                    requestParameters += "&params[limit]=" + ElneRio.Parameters.LimitOrderImport.ToString();

                    String responseXML = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getCustomerList", requestParameters);
                    LastWebResponse = responseXML;
                    XmlDocument respDoc = new XmlDocument();

                    respDoc.LoadXml(responseXML);

                    // A response without success = true returns false without reporting an error
                    // and without advancing the stored customer date.
                    if (!respDoc.DocumentElement["success"].InnerText.Equals("true"))
                        return false;

                    XmlNodeList customerNodes = respDoc.DocumentElement["result"]["customerList"].ChildNodes;

                    if (customerNodes.Count == 0)
                        endList = true;

                    foreach (XmlNode customerNode in customerNodes)
                    {
                        int customerId = FConvert.ToInt32(customerNode["id"].InnerText);
                        String err = "";
                        PSData_Customer doc = new PSData_Customer(CompanyId);

                        // A fetch or save failure throws with the customer's error text; the catch
                        // reports it and the stored date stays at its old value.
                        if (doc.GetData(ApiURL, ApiKey, SourceId, ShopId, customerId) == true)
                        {
                            if (doc.SaveAndAdd(ConnectionString) == false)
                            {
                                err += doc.GetErrors();
                                throw new Exception("Wystąpił błąd podczas zapisu klienta ID: " + doc.CustomerId + "\r\n" + err);
                            }

                            // Only a newer add date moves docDate forward, so items returned out
                            // of date order cannot move it back.
                            if (doc.DateAdd > docDate)
                                docDate = doc.DateAdd;
                        }
                        else
                        {
                            err += doc.GetErrors();
                            throw new Exception("Wystąpił błąd podczas pobierania klienta ID: " + customerId.ToString() + "\r\n" + err);
                        }

                        CurrentCount++;
                    }

                    req++;
                    offset += ElneRio.Parameters.LimitOrderImport;
                    CurrentCount = offset;
                }

                // Written only after the loop completes without an early return or exception, so a
                // partial run restarts from the previous date.
                ElneRio.Parameters.CustomerLastSynchronizationDate = docDate.ToString("s").Replace("T", " ");
                CurrentCount = TotalCount;

            }
            catch (Exception ex)
            {
                RaiseError(ErrorLevel_Error, "Import klientów", ex.Message);
                return false;
            }
            return true;
        }
    }
}
