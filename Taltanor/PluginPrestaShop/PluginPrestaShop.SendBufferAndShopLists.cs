/*
 * Moves data between a SQL Server database and a remote shop API that answers in XML, using static
 * state shared across the partial class: ConnectionString, ApiURL, ApiKey, SourceId, CompanyId,
 * the progress fields, LastWebResponse and the error text in Bledy. PrepareSendBuffer fills the
 * outgoing buffer by calling stored procedures in a fixed order of stages. The list getters and
 * GetImageParamsList fetch lookup data and turn each XML item into a dictionary entry or list
 * object. GetCategories stores the whole category tree and links it inside one transaction, and
 * GetOrderById imports a single order with optional stock reservations.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml;

using Taltanor.Http;
using Taltanor.ImageTools;
using BraraTra;

namespace Taltanor.PluginPrestaShop
{
    public static partial class PluginPrestaShop
    {
        /// <summary>
        /// Runs dbo.yfi_pSendBufferPrepare in stages: operation 0 must return 0, operation 1 must
        /// return 1 for each configured source, and operation 3 must return 3. Any other result
        /// stops the method with false. Afterwards it may run the warehouse stock loop and a custom
        /// procedure. It returns true only when every stage passes.
        /// </summary>
        public static bool PrepareSendBuffer()
        {
            // Publishes task number 1 and its label through the shared progress fields.
            CurrentTask = 1;
            CurrentTaskName = "Przygotowanie danych do wysyłki.";
            CurrentTaskName = "Przygotowanie danych do wysyłki.";

            // Two connections are needed because connTime keeps a data reader open while connDps
            // runs the procedure; without MARS, a SqlConnection with an open reader cannot run
            // another command.
            SqlConnection connDps = new SqlConnection(ConnectionString);
            SqlConnection connTime = new SqlConnection(ConnectionString);

            connDps.Open();
            connTime.Open();

            SqlCommand cmdType = connTime.CreateCommand();
            cmdType.CommandType = System.Data.CommandType.Text;
            // LIKE with no wildcard matches only that parameter name, and GROUP BY gives one row
            // per source id, so each source is prepared once.
            cmdType.CommandText = "SELECT pa_SourceId, pa_Name FROM dbo.yfi_Parameters WHERE pa_Name LIKE 'paPrepareSendBuffer' GROUP BY pa_SourceId, pa_Name";

            SqlCommand cmdDps = connDps.CreateCommand();
            cmdDps.CommandType = System.Data.CommandType.StoredProcedure;
            cmdDps.CommandText = "dbo.yfi_pSendBufferPrepare";
            cmdDps.Parameters.Add("@operation", System.Data.SqlDbType.Int);
            cmdDps.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
            // The first call uses operation 0 with source 0 and must return 0, or nothing else
            // runs.
            cmdDps.Parameters["@operation"].Value = 0;
            cmdDps.Parameters["@sourceId"].Value = 0;

            // When the procedure returns no row, ExecuteScalar gives null and Convert.ToInt32
            // turns it into 0, so this check passes.
            int count = Convert.ToInt32(cmdDps.ExecuteScalar());
            if (count != 0)
            {
                connDps.Close();
                connTime.Close();
                return false;
            }

            // Only the per-source loop sits in this try; an exception from the operation 0 or
            // operation 3 call goes to the caller.
            try
            {
                SqlDataReader readerTime = cmdType.ExecuteReader();

                while (readerTime.Read())
                {
                    // Operation 1 runs once per source row and must return exactly 1. For example,
                    // with rows for sources 2, 5 and 7, a result of 0 for source 5 returns false
                    // and source 7 is never prepared.
                    cmdDps.Parameters["@operation"].Value = 1;
                    cmdDps.Parameters["@sourceId"].Value = Convert.ToInt32(readerTime["pa_SourceId"]);
                    int count2 = Convert.ToInt32(cmdDps.ExecuteScalar());
                    if (count2 != 1)
                    {
                        connDps.Close();
                        connTime.Close();
                        return false;
                    }
                }
                readerTime.Close();
                readerTime.Dispose();

            }
            catch (Exception e)
            {
                if (connDps.State == System.Data.ConnectionState.Open) connDps.Close();
                if (connTime.State == System.Data.ConnectionState.Open) connTime.Close();
                return false;
            }

            // Operation 3 runs once with source 0 after all sources are done, and must return 3.
            cmdDps.Parameters["@operation"].Value = 3;
            cmdDps.Parameters["@sourceId"].Value = 0;
            int count3 = Convert.ToInt32(cmdDps.ExecuteScalar());
            if (count3 != 3)
            {
                connDps.Close();
                connTime.Close();
                return false;
            }

            // When only the selected warehouse's stock is sent, the count procedure and the
            // prepare procedure alternate. Prepare runs while the count stays positive, and at
            // most 100 times. If the count never reaches 0, the loop simply ends after 100 calls
            // and the method carries on without reporting it.
            if (ElneRio.Parameters.StockWarehouseOnlySelected)
            {
                // The connection is reopened if it is not open.
                if (connDps.State != System.Data.ConnectionState.Open) connDps.Open();
                SqlCommand cmd = connDps.CreateCommand();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "dbo.yfi_pSendBufferStockPrepareCount";
                cmd.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                cmd.Parameters.Add("@companyId", System.Data.SqlDbType.Int);
                cmd.Parameters.Add("@warehouseId", System.Data.SqlDbType.Int);
                cmd.Parameters["@sourceId"].Value = SourceId;
                cmd.Parameters["@companyId"].Value = CompanyId;
                cmd.Parameters["@warehouseId"].Value = ElneRio.Parameters.DocumentWarehouseId;

                SqlCommand cmd2 = connDps.CreateCommand();
                cmd2.CommandType = System.Data.CommandType.StoredProcedure;
                cmd2.CommandText = "dbo.yfi_pSendBufferStockPrepare";
                cmd2.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                cmd2.Parameters.Add("@companyId", System.Data.SqlDbType.Int);
                cmd2.Parameters.Add("@warehouseId", System.Data.SqlDbType.Int);
                cmd2.Parameters["@sourceId"].Value = SourceId;
                cmd2.Parameters["@companyId"].Value = CompanyId;
                cmd2.Parameters["@warehouseId"].Value = ElneRio.Parameters.DocumentWarehouseId;

                int count4 = Convert.ToInt32(cmd.ExecuteScalar());
                int maxCount = 0;

                // For example, with a count of 250 and 100 rows prepared per call, three calls
                // bring the count to 0 and the loop ends with maxCount at 3.
                while (count4 > 0 && maxCount < 100)
                {
                    cmd2.ExecuteNonQuery();
                    count4 = Convert.ToInt32(cmd.ExecuteScalar());
                    maxCount++;
                }
            }

            // Makes sure connDps is open before the procedure-existence check.
            if (connDps.State != System.Data.ConnectionState.Open) connDps.Open();
            SqlCommand cmdIsProcedure = connDps.CreateCommand();
            cmdIsProcedure.CommandType = System.Data.CommandType.Text;
            // Returns 1 only when dbo.yfi_pPrestaCustomSendBufferPrepare exists as a stored
            // procedure, so the database-specific step runs only where it is defined.
            cmdIsProcedure.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[yfi_pPrestaCustomSendBufferPrepare]') AND OBJECTPROPERTY(id,N'IsProcedure') = 1) BEGIN SELECT 1 END ELSE BEGIN SELECT 0 END;";
            int custom = Convert.ToInt32(cmdIsProcedure.ExecuteScalar());

            try
            {
                if (custom == 1)
                {
                    SqlCommand cmdCustom = connDps.CreateCommand();
                    cmdCustom.CommandType = System.Data.CommandType.StoredProcedure;
                    // A CommandTimeout of 0 means ADO.NET waits for the custom procedure with no
                    // time limit.
                    cmdCustom.CommandTimeout = 0;
                    cmdCustom.CommandText = "dbo.yfi_pPrestaCustomSendBufferPrepare";
                    cmdCustom.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                    cmdCustom.Parameters["@sourceId"].Value = SourceId;
                    cmdCustom.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // Only this failure adds a message to Bledy; the earlier false returns leave it
                // unchanged.
                Bledy += "Błąd przygotowania indywidualnego bufora wysyłki.";
                if (connDps.State == System.Data.ConnectionState.Open) connDps.Close();
                if (connTime.State == System.Data.ConnectionState.Open) connTime.Close();
                return false;
            }

            // Both connections are closed before the success result is returned.
            if (connDps.State == System.Data.ConnectionState.Open) connDps.Close();
            if (connTime.State == System.Data.ConnectionState.Open) connTime.Close();

            return true;
        }

        /// <summary>
        /// Fetches price groups, with currencies included, as id-to-name pairs. Any exception is
        /// swallowed, so the caller gets whatever was added before the failure. For example, a
        /// duplicate id makes Add throw, and only the earlier entries are kept.
        /// </summary>
        public static Dictionary<int, string> GetPriceGroupList()
        {
            Dictionary<int, string> PriceGroupList = new Dictionary<int, string>();

            try
            {
                string response = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getPriceGroupList", "params[withCurrencies]=1");
                // The raw response is stored before parsing, so it can still be read if LoadXml or
                // a later step throws.
                LastWebResponse = response;

                XmlDocument xml = new XmlDocument();
                xml.LoadXml(response);

                // Only a success element whose text is exactly "true" leads to reading results;
                // any other value returns an empty dictionary.
                if (xml.DocumentElement["success"].InnerText.Equals("true"))
                {
                    XmlNode n = xml.DocumentElement["result"];
                    XmlNodeList priceGroups = FXDR.ReadXmlNodeList("priceGroupList", ref n);

                    if (priceGroups != null)
                    {
                        foreach (XmlNode priceGroup in priceGroups)
                        {
                            int id = FConvert.ToInt32(priceGroup["id"].InnerText);
                            string name = priceGroup["name"].InnerText;

                            // Negative ids get a fixed text prefix on their names, which sets them
                            // apart from the regular price groups in the same list.
                            if (id < 0)
                            {
                                name = "Cena w walucie: " + name;
                            }

                            PriceGroupList.Add(id, name);
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }

            return PriceGroupList;
        }

        /// <summary>
        /// Fetches payment forms as id-to-name pairs. Before parsing, it checks that the response
        /// starts with an XML declaration, so an empty or non-XML reply gives an empty dictionary
        /// without raising and catching an exception.
        /// </summary>
        public static Dictionary<int, string> GetPaymentFormList()
        {
            Dictionary<int, string> PaymentFormList = new Dictionary<int, string>();

            try
            {
                string response = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getPaymentFormList", "");
                LastWebResponse = response;

                if (response.StartsWith("<?xml"))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(response);

                    if (xml.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        XmlNode n = xml.DocumentElement["result"];
                        // A null node list, meaning no paymentFormList under result, leaves the
                        // dictionary empty.
                        XmlNodeList paymentFormList = FXDR.ReadXmlNodeList("paymentFormList", ref n);

                        if (paymentFormList != null)
                        {
                            foreach (XmlNode paymentForm in paymentFormList)
                            {
                                int id = FConvert.ToInt32(paymentForm["id"].InnerText);
                                string name = paymentForm["name"].InnerText;

                                PaymentFormList.Add(id, name);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }

            return PaymentFormList;
        }

        /// <summary>
        /// Fetches delivery forms in the same way as GetPaymentFormList, including the
        /// XML-declaration check and the empty result on any failure.
        /// </summary>
        public static Dictionary<int, string> GetDeliveryFormList()
        {
            Dictionary<int, string> DeliveryFormList = new Dictionary<int, string>();

            try
            {
                string response = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getDeliveryFormList", "");
                LastWebResponse = response;

                if (response.StartsWith("<?xml"))
                {
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(response);

                    if (xml.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        XmlNode n = xml.DocumentElement["result"];
                        XmlNodeList deliveryFormList = FXDR.ReadXmlNodeList("deliveryFormList", ref n);

                        if (deliveryFormList != null)
                        {
                            foreach (XmlNode deliveryForm in deliveryFormList)
                            {
                                int id = FConvert.ToInt32(deliveryForm["id"].InnerText);
                                string name = deliveryForm["name"].InnerText;

                                DeliveryFormList.Add(id, name);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }

            return DeliveryFormList;
        }

        /// <summary>
        /// Fetches order statuses as id-to-name pairs. There is no XML-declaration check here, so a
        /// non-XML reply makes LoadXml throw, the catch swallows it, and the result is empty.
        /// </summary>
        public static Dictionary<int, string> GetOrderStatusList()
        {
            Dictionary<int, string> OrderStatusList = new Dictionary<int, string>();

            try
            {
                string response = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getOrderStatusList", "");
                LastWebResponse = response;

                XmlDocument xml = new XmlDocument();
                xml.LoadXml(response);

                if (xml.DocumentElement["success"].InnerText.Equals("true"))
                {
                    XmlNode n = xml.DocumentElement["result"];
                    XmlNodeList statusList = FXDR.ReadXmlNodeList("statusList", ref n);

                    if (statusList != null)
                    {
                        foreach (XmlNode status in statusList)
                        {
                            int id = FConvert.ToInt32(status["id"].InnerText);
                            string name = status["name"].InnerText;

                            OrderStatusList.Add(id, name);
                        }
                    }
                }
            }
            catch (Exception e)
            {

            }

            return OrderStatusList;
        }

        /// <summary>
        /// Refills the shared ProductImageParamsList. It is cleared first, so a failed call leaves
        /// it empty or partly filled. The method returns false only when an exception occurs; an
        /// unsuccessful response still returns true, with an empty list.
        /// </summary>
        public static bool GetImageParamsList(string imageType = "products")
        {
            ProductImageParamsList.Clear();

            try
            {
                string paramsString = "params[imageType]=" + imageType;
                string response = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getImageParamsList", paramsString);
                LastWebResponse = response;

                XmlDocument xml = new XmlDocument();
                xml.LoadXml(response);

                if (xml.DocumentElement["success"].InnerText.Equals("true"))
                {
                    XmlNode n = xml.DocumentElement["result"];
                    XmlNodeList imageParamsList = FXDR.ReadXmlNodeList("imageParamsList", ref n);

                    // The image type is taken from the response, not from the argument. Only
                    // "products" maps to ImageTypeProducts; any other value gives every entry
                    // ImageTypeUnknown.
                    string imageTypeLocal = FXDR.ReadString("imageType", ref n);

                    int localImageType = PSData_ImageParams.ImageTypeUnknown;

                    if (imageTypeLocal.Equals("products"))
                    {
                        localImageType = PSData_ImageParams.ImageTypeProducts;
                    }

                    if (imageParamsList != null)
                    {
                        foreach (XmlNode imageParams in imageParamsList)
                        {
                            int id = FConvert.ToInt32(imageParams["id"].InnerText);
                            int shopId = FConvert.ToInt32(imageParams["shopId"].InnerText);
                            string name = imageParams["name"].InnerText;
                            int width = FConvert.ToInt32(imageParams["width"].InnerText);
                            int height = FConvert.ToInt32(imageParams["height"].InnerText);

                            // Each XML item becomes one PSData_ImageParams object; id, shopId,
                            // width and height are parsed with FConvert.ToInt32.
                            PSData_ImageParams imageParam = new PSData_ImageParams(id, shopId, localImageType, name, width, height);
                            ProductImageParamsList.Add(imageParam);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks the API how many categories exist. With no argument, it sends the stored last
        /// synchronization date as dateModify. It returns -1 when success is not "true" or when any
        /// exception occurs, so callers must treat negative values as failure rather than as a
        /// count.
        /// </summary>
        private static int GetCategoryCount(string paramsString = "")
        {

            if (paramsString.Equals(""))
            {
                paramsString = "params[dateModify]=" + ElneRio.Parameters.CategoryLastSynchronizationDate;
            }
            int category_count = 0;

            try
            {
                string response = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getCategoryCount", paramsString);

                XmlDocument xml = new XmlDocument();
                xml.LoadXml(response);

                if (!xml.DocumentElement["success"].InnerText.Equals("true"))
                {
                    return -1;
                }

                category_count = FConvert.ToInt32(xml.DocumentElement["result"]["categoryCount"].InnerText);

            }
            catch (Exception e)
            {
                category_count = -1;
            }

            return category_count;
        }

        /// <summary>
        /// Downloads the full category list and inserts each item with yfi_pCategoriesInsert. It
        /// then repeatedly runs yfi_pCategoriesProcess while categories without links remain, and
        /// records the response timestamp as the new synchronization date. All database work shares
        /// one transaction, so a failure rolls back every insert. An empty list returns true
        /// without touching the database or the date.
        /// </summary>
        public static bool GetCategories()
        {
            string last_response = ""; //Tu można sprawdzić ostatnią odpowiedź, w przypadku błędu

            CurrentTask = 2;
            CurrentTaskName = "Import drzewa kategorii produktów";
            CurrentCount = 0;
            TotalCount = 1;

            // This request is outside any try, so a transport exception goes to the caller.
            string response = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getCategoryList", "");

            last_response = response;

            XmlDocument xmlDoc = new XmlDocument();
            XmlNodeList nodes;

            try
            {
                xmlDoc.LoadXml(response);
                if (!xmlDoc.DocumentElement["success"].InnerText.Equals("true"))
                {
                    Bledy += "Invalid response: getCategoryList\r\n" + last_response;
                    return false;
                }
            }
            catch (Exception ex)
            {
                Bledy += "Invalid response: getCategoryList\r\n" + ex.Message + "\r\n" + last_response;
                return false;
            }

            // This line is outside the try; a response without result or categoryList throws a
            // NullReferenceException to the caller.
            nodes = xmlDoc.DocumentElement["result"]["categoryList"].ChildNodes;

            if (nodes.Count > 0)
            {
                //Lista składa się z co najmniej jednej pozycji, można rozpocząć synchronizację.
                TotalCount = nodes.Count;
                SqlConnection conn = new SqlConnection(ConnectionString);
                conn.Open();
                // SqlClient requires every command on a connection with a pending local
                // transaction to have that transaction set, which is why each command below
                // assigns trn.
                SqlTransaction trn = conn.BeginTransaction();

                try
                {
                    SqlCommand insCategoryCommand = conn.CreateCommand();
                    insCategoryCommand.CommandText = "yfi_pCategoriesInsert";
                    insCategoryCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    insCategoryCommand.CommandTimeout = polecenieTimeout;
                    insCategoryCommand.Transaction = trn;
                    insCategoryCommand.Parameters.Add("@ca_SourceId", System.Data.SqlDbType.Int);
                    insCategoryCommand.Parameters.Add("@ca_ShopId", System.Data.SqlDbType.Int);
                    insCategoryCommand.Parameters.Add("@ca_CategoryId", System.Data.SqlDbType.Int);
                    insCategoryCommand.Parameters.Add("@ca_ParentId", System.Data.SqlDbType.Int);
                    insCategoryCommand.Parameters.Add("@ca_Name", System.Data.SqlDbType.VarChar, 255);
                    insCategoryCommand.Parameters.Add("@ca_Description", System.Data.SqlDbType.VarChar, 8000);
                    insCategoryCommand.Parameters.Add("@ca_ImageId", System.Data.SqlDbType.Int);
                    insCategoryCommand.Parameters.Add("@ca_ImagePath", System.Data.SqlDbType.VarChar, 255);
                    insCategoryCommand.Parameters.Add("@ca_SortOrder", System.Data.SqlDbType.Int);
                    insCategoryCommand.Parameters.Add("@ca_ForeignKey1", System.Data.SqlDbType.Int);
                    insCategoryCommand.Parameters.Add("@ca_Flag1", System.Data.SqlDbType.VarChar, 255);
                    insCategoryCommand.Parameters.Add("@ca_Attribute1", System.Data.SqlDbType.VarChar, 255);

                    // The same command and parameter objects are reused for each category; only
                    // the values change, and each row is sent with one ExecuteNonQuery.
                    foreach (XmlNode categoryItem in nodes)
                    {
                        XmlNode category = categoryItem;

                        insCategoryCommand.Parameters["@ca_SourceId"].Value = SourceId;
                        insCategoryCommand.Parameters["@ca_ShopId"].Value = FXDR.ReadInt("shopId", ref category);
                        insCategoryCommand.Parameters["@ca_CategoryId"].Value = FXDR.ReadInt("id", ref category);
                        insCategoryCommand.Parameters["@ca_ParentId"].Value = FXDR.ReadInt("parentId", ref category);
                        insCategoryCommand.Parameters["@ca_Name"].Value = FXDR.ReadString("name", ref category);
                        insCategoryCommand.Parameters["@ca_Description"].Value = FXDR.ReadString("description", ref category);
                        insCategoryCommand.Parameters["@ca_ImageId"].Value = FXDR.ReadInt("imageId", ref category);
                        insCategoryCommand.Parameters["@ca_ImagePath"].Value = FXDR.ReadString("imagePath", ref category);
                        insCategoryCommand.Parameters["@ca_SortOrder"].Value = FXDR.ReadInt("sortOrder", ref category);
                        insCategoryCommand.Parameters["@ca_ForeignKey1"].Value = FXDR.ReadInt("foreignKey1", ref category);
                        insCategoryCommand.Parameters["@ca_Flag1"].Value = FXDR.ReadBit("flag1", ref category);
                        insCategoryCommand.Parameters["@ca_Attribute1"].Value = FXDR.ReadString("attribute1", ref category);

                        insCategoryCommand.ExecuteNonQuery();
                    }


                    SqlCommand cmdProcessCount = conn.CreateCommand();
                    cmdProcessCount.CommandType = System.Data.CommandType.Text;
                    // Counts this source's categories that have no link row for the warehouse, or
                    // whose linked tree entry is missing for that warehouse. This is the number
                    // still waiting for processing.
                    cmdProcessCount.CommandText = "SELECT [count] = COUNT(ca_CategoryId) FROM yfi_Categories LEFT JOIN yfi_ObjectLinks ON ca_CategoryId = ol_ObjectId AND ol_SourceId = @sourceId AND ol_ShopId = @warehouseId LEFT JOIN dbo.KATEGORIA_ARTYKULU_TREE ON ID_KATEGORII_TREE = ol_SystemObjectId AND ID_MAGAZYNU = @warehouseId WHERE ca_SourceId = @sourceId AND (ol_ObjectId IS NULL OR ID_KATEGORII_TREE IS NULL)";
                    cmdProcessCount.CommandTimeout = polecenieTimeout;
                    cmdProcessCount.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                    cmdProcessCount.Parameters.Add("@warehouseId", System.Data.SqlDbType.Int);
                    cmdProcessCount.Transaction = trn;

                    SqlCommand cmdProcess = conn.CreateCommand();
                    cmdProcess.CommandText = "yfi_pCategoriesProcess";
                    cmdProcess.CommandType = System.Data.CommandType.StoredProcedure;
                    cmdProcess.CommandTimeout = polecenieTimeout;
                    cmdProcess.Transaction = trn;
                    cmdProcess.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                    cmdProcess.Parameters.Add("@companyId", System.Data.SqlDbType.Int);

                    cmdProcessCount.Parameters["@sourceId"].Value = SourceId;
                    cmdProcessCount.Parameters["@warehouseId"].Value = ElneRio.Parameters.DocumentWarehouseId;
                    int count = Convert.ToInt32(cmdProcessCount.ExecuteScalar());

                    // The attempt limit is twice the number of 100-item batches. For example, 250
                    // pending categories give ceiling(2.5) = 3, doubled to 6 attempts; 0 pending
                    // gives 0, and the loop does not run.
                    int maxTry = Convert.ToInt32(Math.Ceiling((decimal)count / 100));
                    maxTry *= 2;

                    // The loop stops when nothing is pending or the attempts are used up.
                    // Categories still pending at that point do not cause an error.
                    while (count > 0 & maxTry > 0)
                    {
                        cmdProcess.Parameters["@sourceId"].Value = SourceId;
                        cmdProcess.Parameters["@companyId"].Value = CompanyId;
                        cmdProcess.ExecuteNonQuery();
                        maxTry--;
                        count = Convert.ToInt32(cmdProcessCount.ExecuteScalar());
                        // Progress is shown as the number of downloaded items minus those still
                        // pending. For example, 40 items with 15 pending show 25.
                        CurrentCount = TotalCount - count;
                    }

                    // The response timestamp becomes the stored last synchronization date, which
                    // GetCategoryCount later sends as dateModify.
                    ElneRio.Parameters.CategoryLastSynchronizationDate = xmlDoc.DocumentElement["timestamp"].InnerText;

                    trn.Commit();

                    conn.Close();
                }
                catch (Exception ex)
                {
                    // The error text includes the exception message and the raw response. The
                    // rollback undoes all inserts and processing from this call.
                    Bledy += ex.Message + "\r\n" + last_response + " \r\n";
                    trn.Rollback();
                    conn.Close();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Imports one order by its API id. It clears Bledy, downloads the order, saves it, and
        /// then creates stock reservations when configured to. On any failure it returns false and
        /// leaves a message in Bledy.
        /// </summary>
        public static bool GetOrderById(int orderId)
        {
            Bledy = "";

            try
            {
                string errors = "";

                PSData_Order order = new PSData_Order(CompanyId);
                // GetData and SaveAndAdd report problems through their return values and
                // GetErrors, which are copied into the message.
                if (order.GetData(ApiURL, ApiKey, SourceId, ShopId, orderId))
                {


                    if (!order.SaveAndAdd(ConnectionString))
                    {
                        errors += order.GetErrors();
                        Bledy = "Wystąpił błąd podczas zapisu zamówienia ID: " + order.OrderId.ToString() + ", " + order.FullNumber + " " + order.Date.ToString() + "\r\n" + errors;
                        return false;
                    }

                    // The non-short-circuit & evaluates all three flags, which gives the same
                    // result as && here. Reservations run only when both settings are on and the
                    // order was not skipped.
                    if (ElneRio.Parameters.UseStockManagerReservations & 
                        ElneRio.Parameters.ModuleStockManagerReservations & 
                        !order.Skipped)
                    {
                        // Configure is called before each check, so the static reservation helper
                        // uses this plugin's connection, source and company.
                        PluginOrderAutoExecution.StockManagerReservations.Configure(ConnectionString, SourceId, CompanyId);

                        if (PluginOrderAutoExecution.StockManagerReservations.CheckOrderNeedStockReplenish(order.DocumentId_Order))
                        {
                            // Reservations are made only when the check reports that the saved
                            // order document needs stock replenishment.
                            if (!PluginOrderAutoExecution.StockManagerReservations.DoStockReservations(order.DocumentId_Order, 0))
                            {
                                errors += PluginOrderAutoExecution.StockManagerReservations.GetErrors();
                                Bledy = "Wystąpił błąd podczas generowania rezerwacji magazynowych dla zamówienia ID: " + orderId.ToString() + ".\r\n" + errors;
                                return false;
                            }
                        }
                    }

                    return true;
                }
                else
                {
                    // Covers a failed download: GetErrors from the order object is appended after
                    // a fixed message naming the order id.
                    errors += order.GetErrors();
                    Bledy = "Wystąpił błąd podczas pobierania zamówienia ID: " + orderId.ToString() + ".\r\n" + errors;
                    return false;
                }
            }
            catch (Exception e)
            {
                // An exception from any step replaces Bledy with a general message and the
                // exception text.
                Bledy = "Wystąpił błąd podczas importu zamówienia.\r\n" + e.Message;
                return false;
            }
        }
    }
}
