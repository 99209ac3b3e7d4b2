/*
 * Pushes order statuses and product links from SQL Server to a shop API, checks the links between
 * the database and the shop, and offers small API probes. The batch senders share one pattern:
 * count rows of one object type in dbo.yfi_SendBuffer for SourceId, read a batch from a send
 * procedure, post it as data[i][field] form pairs, check the XML success flag, run the clear
 * procedure and recount until the count is zero. The sync steps report progress through
 * CurrentTaskName, CurrentTask, CurrentCount and TotalCount, and share the Bledy, Komunikaty and
 * LastWebResponse fields. ProductLinksCheck runs its five stages in order.
 */
#undef DEBUG

using System;
using System.Linq;
using System.Text;
using Taltanor.Http;
using System.Xml;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using ElneRio;

// ReSharper disable once CheckNamespace
namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// Moduł integracji TALTANOR.NET z oprogramowaniem sklepu internetowego PrestaShop
    /// Przygotowuje dane do wysyłki, wysyła je do sklepu
    /// Otrzymuje odpowiedzi
    /// Pobiera dane z sklepu, przygotowuje je do importu do systemu z poziomu aplikacji TALTANOR.NET
    /// </summary>
    public static partial class PluginPrestaShop
    {
        /// <summary>
        /// Wysyła do sklepu statusy zamówień
        /// </summary>
        /// <returns></returns>
        private static Boolean WyslijStatusyZamowien()
        {
            // Sends buffered order statuses (object type 305) in batches. Returns true when the
            // buffer count reaches zero or a batch comes back empty, and false on a rejected reply
            // or any exception. TotalCount takes the initial buffer count, and CurrentCount grows
            // by each batch's row count.
            CurrentTaskName = "Eksport statusów zamówień";
            CurrentTask = 5;
            CurrentCount = 0;
            TotalCount = 0;

            // Two connections are needed because the tracking-number procedure runs while the
            // status reader is still open on cnn. A SqlConnection allows only one open reader
            // unless multiple active result sets are enabled. cnn2 is opened lazily, and only when
            // tracking data is looked up.
            var cnn = new SqlConnection(ConnectionString);
            var cnn2 = new SqlConnection(ConnectionString);
            var apiErrors = "";
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.Text;
                // Counts the pending status rows for this source. The same command runs again
                // after each batch to decide whether another round is needed, and its first result
                // seeds TotalCount.
                cmd.CommandText = "SELECT COUNT(*) ile FROM dbo.yfi_SendBuffer WHERE sb_SourceId = " + SourceId.ToString() + " AND sb_ObjectType = 305";
                cmd.CommandTimeout = polecenieTimeout;
                // COUNT(*) never yields NULL, so an empty buffer gives 0, the loop below never
                // starts and the method returns true.
                var total = Convert.ToInt32(cmd.ExecuteScalar());
                TotalCount = total;

                SqlCommand cmd2 = cnn.CreateCommand();
                cmd2.CommandType = CommandType.StoredProcedure;
                // Each execution returns the next batch of status rows with shopId, orderId,
                // statusId, comments, date and id columns. The batch size is set by the procedure,
                // not here.
                cmd2.CommandText = "dbo.yfi_pOrderStatusesSyncSend";
                cmd2.CommandTimeout = polecenieTimeout;
                cmd2.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd2.Parameters["@sourceId"].Value = SourceId;

                SqlCommand cmd3 = cnn.CreateCommand();
                cmd3.CommandType = CommandType.StoredProcedure;
                // The loop ends only when the recount after this call reaches zero or the send
                // procedure yields no rows.
                cmd3.CommandText = "dbo.yfi_pOrderStatusesSyncClear";
                cmd3.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd3.Parameters["@sourceId"].Value = SourceId;

                var cmd4 = cnn2.CreateCommand();
                cmd4.CommandType = CommandType.StoredProcedure;
                // Runs once per status row to add an optional tracking number and sale document.
                // @shopId and @orderStatusHistoryId change per row, while @sourceId is set once.
                cmd4.CommandText = "dbo.yfi_pOrderTrackingNumber";
                cmd4.CommandTimeout = polecenieTimeout;
                cmd4.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd4.Parameters.Add("@orderStatusHistoryId", SqlDbType.Int);
                cmd4.Parameters.Add("@shopId", SqlDbType.Int);
                cmd4.Parameters["@sourceId"].Value = SourceId;

                // Each pass builds one form body, posts it, clears and recounts. With a count of 3
                // and a procedure returning all 3 rows, one pass sends data[0] to data[2], the
                // clear runs, and a recount of 0 ends the loop.
                while (total > 0)
                {
                    var buf = new StringBuilder();
                    int i = 0;
                    var paramPrefix = "0";
                    var reader = cmd2.ExecuteReader();
                    while (reader.Read())
                    {
                        // Rows are numbered from 0 within each batch. For shop 1, order 42 and
                        // status 3, the first row yields
                        // &data[0][shopId]=1&data[0][orderId]=42&data[0][statusId]=3. Numeric
                        // fields go in without encoding, and the body starts with an ampersand
                        // because every pair is prefixed with one.
                        paramPrefix = i.ToString();
                        buf.Append("&data[" + paramPrefix + "][shopId]=" + reader["shopId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][orderId]=" + reader["orderId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][statusId]=" + reader["statusId"].ToString());
                        // The description and date are URL-encoded, like the tracking number and
                        // document.
                        buf.Append("&data[" + paramPrefix + "][description]=" + HttpTools.ToUrlEncode(reader["comments"].ToString()));
                        buf.Append("&data[" + paramPrefix + "][date]=" + HttpTools.ToUrlEncode(reader["date"].ToString()));

                        // Tracking data is looked up only when the configured tracking column name
                        // differs from the literal "(brak)".
                        if (!ElneRio.Parameters.OrderTrackingNumberField.Equals("(brak)"))
                        {
                            cmd4.Parameters["@shopId"].Value = Convert.ToInt32(reader["shopId"]);
                            cmd4.Parameters["@orderStatusHistoryId"].Value = Convert.ToInt32(reader["id"]);
                            // Opened on first use and then kept open across rows and batches. It
                            // is closed only at the method's exits.
                            if (cnn2.State != ConnectionState.Open)
                            {
                                cnn2.Open();
                            }
                            // Every row this returns appends its own trackingNumber and
                            // saleDocument pairs under the same index, so two rows for one status
                            // give repeated keys.
                            var reader2 = cmd4.ExecuteReader();
                            while (reader2.Read())
                            {
                                var trackingNumber = "";
                                var saleDocument = "";
                                // The configured column may not exist in the procedure's result.
                                // The indexer then throws, the tracking number is treated as
                                // empty, and the row is still sent without it.
                                try
                                {
                                    trackingNumber = reader2[ElneRio.Parameters.OrderTrackingNumberField].ToString();
                                }
                                catch (Exception) { trackingNumber = ""; }
                                // A missing document column is not caught here, unlike the
                                // tracking column, so it fails the whole method through the outer
                                // catch.
                                saleDocument = reader2["document"].ToString();
                                // Empty values are left out of the body, so the shop receives no
                                // trackingNumber or saleDocument key for that row.
                                if (!trackingNumber.Equals(""))
                                {
                                    buf.Append("&data[" + paramPrefix + "][trackingNumber]=" + HttpTools.ToUrlEncode(trackingNumber));
                                }
                                if (!saleDocument.Equals(""))
                                {
                                    buf.Append("&data[" + paramPrefix + "][saleDocument]=" + HttpTools.ToUrlEncode(saleDocument));
                                }
                            }
                            // The reader must be closed before cmd4 runs again for the next status
                            // row on the same connection.
                            reader2.Close();
                            reader2.Dispose();
                        }

                        i++;
                    }
                    // Closing the batch reader frees cnn for the clear and count commands that
                    // follow on it.
                    reader.Close();
                    reader.Dispose();

                    if (cnn.State != ConnectionState.Open)
                    {
                        cnn.Open();
                    }
                    // An empty batch ends the method with success, even while the count is still
                    // positive. This also stops the loop from repeating when the count and the
                    // send procedure disagree.
                    if (i == 0)
                    {
                        cnn.Close();
                        if (cnn2.State == ConnectionState.Open)
                        {
                            cnn2.Close();
                        }
                        return true;
                    }

                    // Posts the batch to the updateOrderStatuses action. An empty body makes
                    // LoadXml throw, and the outer catch reports the exception together with
                    // LastWebResponse.
                    string responseBodyStatus = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "updateOrderStatuses", "", buf.ToString());
                    LastWebResponse = responseBodyStatus;
                    if (responseBodyStatus.Equals(""))
                    {
                        apiErrors = apiErrors + "\r\n" + FWebRequest.GetErrors();
                    }
                    bool bSuccess = false;
                    XmlDocument xmlDocumentSalesDocStatus = new XmlDocument { XmlResolver = null };
                    xmlDocumentSalesDocStatus.LoadXml(responseBodyStatus);
                    // The reply must be an XML document whose root has a success child with the
                    // text true. On any other value the method returns false after appending the
                    // shop's message to Bledy. A missing success or message element throws and
                    // goes to the outer catch instead.
                    if (!xmlDocumentSalesDocStatus.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        Bledy += "Update order statuses: Invalid response";
                        if (xmlDocumentSalesDocStatus.DocumentElement["message"].InnerText.Length > 0)
                        {
                            Bledy += "\r\n" + xmlDocumentSalesDocStatus.DocumentElement["message"].InnerText;
                        }
                        return false;
                    }
                    bSuccess = true;
                    XmlNode resultNode = xmlDocumentSalesDocStatus.DocumentElement["result"];
                    var totalItems = FXDR.ReadInt("totalItems", ref resultNode);
                    var totalUpdated = FXDR.ReadInt("totalUpdated", ref resultNode);
                    var totalMissed = FXDR.ReadInt("totalMissed", ref resultNode);
                    var totalErrors = FXDR.ReadInt("totalErrors", ref resultNode);
                    // Komunikaty keeps growing with the raw response body plus the totalItems and
                    // totalUpdated figures for each batch.
                    Komunikaty += responseBodyStatus + "\r\nTotal statuses:" + totalItems.ToString() + ", updated: " + totalUpdated.ToString() + "\r\n";
                    if (bSuccess)
                    {
                        // The clear procedure runs only for a batch the shop accepted, never for
                        // one it rejected or that failed to parse.
                        cmd3.ExecuteNonQuery();
                    }
                    else
                    {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }
                    // CurrentCount counts rows sent, not rows the shop reported as updated.
                    CurrentCount += i;
                    // The recount decides the next pass. TotalCount keeps its initial value even
                    // if the recount grows.
                    total = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cnn.Close();
                if (cnn2.State == ConnectionState.Open)
                {
                    cnn2.Close();
                }
            }
            catch (Exception e)
            {
                // LastWebResponse holds the last body received, which may come from an earlier
                // request if this one failed before a response arrived.
                RaiseError(ErrorLevel_Error, "Eksport statusów zamówień", e.Message + "\r\n" + LastWebResponse);
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }
                if (cnn2.State == ConnectionState.Open)
                {
                    cnn2.Close();
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the link check as five steps in order and stops at the first that returns false.
        /// Prepare runs the prepare procedure, and Step1 asks the shop to prepare. Step2 pushes
        /// buffered links to the shop, Step3 pulls the shop's links and prunes the local table, and
        /// Step4 prepares again and pushes the remaining buffered links.
        /// </summary>
        private static bool ProductLinksCheck()
        {
            // 1. Przygotowanie kontroli
            if (!ProductLinksCheck_Prepare()) { return false; }
            // 2. Pobranie powiązań ze sklepu
            if (!ProductLinksCheck_Step1()) { return false; }
            // 3. Sprawdzenie danych w sklepie
            if (!ProductLinksCheck_Step2()) { return false; }
            // 4. Rozdanie danych w systemie
            if (!ProductLinksCheck_Step3()) { return false; }
            // 5. Końcowe uzgadnianie danych
            if (!ProductLinksCheck_Step4()) { return false; }


            // Reached only when all five steps succeed.
            return true;
        }

        /// <summary>
        /// Runs dbo.yfi_pProductLinksSyncPrepare for SourceId. Any exception is reported through
        /// RaiseError and returns false, so the later steps are skipped.
        /// </summary>
        private static bool ProductLinksCheck_Prepare()
        {
            CurrentTaskName = "Kontrola powiązań produktów (przygotowanie)";
            CurrentTask = 1;
            CurrentCount = 0;
            TotalCount = 0;

            SqlConnection cnn = new SqlConnection(ConnectionString);
            try
            {
                cnn.Open();

                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "dbo.yfi_pProductLinksSyncPrepare";
                cmd.CommandTimeout = polecenieTimeout;
                cmd.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd.Parameters["@sourceId"].Value = SourceId;
                // Only completion matters here; any result sets and the affected-row count are
                // ignored.
                cmd.ExecuteNonQuery();

                cnn.Close();
            }
            catch (Exception e)
            {
                RaiseError(ErrorLevel_Error, "Kontrola powiązań produktów", e.Message);
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// Sends checkProductLinksStep1 with an empty body and checks only the success flag.
        /// Nothing from the result is read and the database is not touched.
        /// </summary>
        private static bool ProductLinksCheck_Step1()
        {
            CurrentTaskName = "Kontrola powiązań produktów (kontrola danych w sklepie)";
            CurrentTask = 1;
            CurrentCount = 0;
            TotalCount = 0;

            var apiErrors = "";
            try
            {
                // 1. Wywołanie na sklepie - żeby dane były przygotowane

                string responseBody = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "checkProductLinksStep1", "", "");
                LastWebResponse = responseBody;
                // An empty body makes LoadXml fail, which lands in the catch below.
                if (responseBody.Equals(""))
                {
                    apiErrors = apiErrors + "\r\n" + FWebRequest.GetErrors();
                }
                XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                xmlDocument.LoadXml(responseBody);
                // A reply without success true appends "Check product links: Invalid response",
                // plus the shop's message if any, to Bledy and stops the chain.
                if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    Bledy += "Check product links: Invalid response";
                    if (xmlDocument.DocumentElement["message"].InnerText.Length > 0)
                    {
                        Bledy += "\r\n" + xmlDocument.DocumentElement["message"].InnerText;
                    }
                    return false;
                }
                


            }
            catch (Exception e)
            {
                RaiseError(ErrorLevel_Error, "Kontrola powiązań produktów (step1)", e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same batch loop as the order-status export, applied to send-buffer rows of
        /// object type 999 and posted to checkProductLinksStep2. Each row carries shopId,
        /// productId, variationId, a URL-encoded variationCode and systemProductId.
        /// </summary>
        private static bool ProductLinksCheck_Step2()
        {
            CurrentTaskName = "Kontrola powiązań produktów (uzgadnianie danych w sklepie)";
            CurrentTask = 2;
            CurrentCount = 0;
            TotalCount = 0;
            var cnn = new SqlConnection(ConnectionString);
            var apiErrors = "";
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.Text;
                // The count of type-999 rows seeds TotalCount and is rerun after each clear to
                // decide whether another batch follows.
                cmd.CommandText = "SELECT COUNT(*) ile FROM dbo.yfi_SendBuffer WHERE sb_SourceId = " + SourceId.ToString() + " AND sb_ObjectType = 999";
                cmd.CommandTimeout = polecenieTimeout;
                var total = Convert.ToInt32(cmd.ExecuteScalar());
                TotalCount = total;

                SqlCommand cmd2 = cnn.CreateCommand();
                cmd2.CommandType = CommandType.StoredProcedure;
                cmd2.CommandText = "dbo.yfi_pProductLinksSyncSend";
                cmd2.CommandTimeout = polecenieTimeout;
                cmd2.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd2.Parameters["@sourceId"].Value = SourceId;

                SqlCommand cmd3 = cnn.CreateCommand();
                cmd3.CommandType = CommandType.StoredProcedure;
                cmd3.CommandText = "dbo.yfi_pProductLinksSyncClear";
                cmd3.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd3.Parameters["@sourceId"].Value = SourceId;

                while (total > 0)
                {
                    var buf = new StringBuilder();
                    int i = 0;
                    var paramPrefix = "0";
                    var reader = cmd2.ExecuteReader();
                    while (reader.Read())
                    {
                        paramPrefix = i.ToString();
                        // For a row at index 0 for shop 1, product 10, variation 0 and system
                        // product 7, this adds
                        // &data[0][shopId]=1&data[0][productId]=10&data[0][variationId]=0. The
                        // encoded variationCode and &data[0][systemProductId]=7 follow.
                        buf.Append("&data[" + paramPrefix + "][shopId]=" + reader["shopId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][productId]=" + reader["productId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][variationId]=" + reader["variationId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][variationCode]=" + HttpTools.ToUrlEncode(reader["variationCode"].ToString()));
                        buf.Append("&data[" + paramPrefix + "][systemProductId]=" + reader["systemProductId"].ToString());

                        i++;
                    }
                    reader.Close();
                    reader.Dispose();

                    if (cnn.State != ConnectionState.Open)
                    {
                        cnn.Open();
                    }
                    // An empty batch ends the step with success even if the count is still
                    // positive.
                    if (i == 0)
                    {
                        cnn.Close();
                        return true;
                    }

                    // Only the success flag decides the outcome. The totals are read just for the
                    // Komunikaty line.
                    string responseBody = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "checkProductLinksStep2", "", buf.ToString());
                    LastWebResponse = responseBody;
                    if (responseBody.Equals(""))
                    {
                        apiErrors = apiErrors + "\r\n" + FWebRequest.GetErrors();
                    }
                    bool bSuccess = false;
                    XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                    xmlDocument.LoadXml(responseBody);
                    if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        Bledy += "Check product links (2): Invalid response";
                        if (xmlDocument.DocumentElement["message"].InnerText.Length > 0)
                        {
                            Bledy += "\r\n" + xmlDocument.DocumentElement["message"].InnerText;
                        }
                        return false;
                    }
                    bSuccess = true;
                    XmlNode resultNode = xmlDocument.DocumentElement["result"];
                    var totalItems = FXDR.ReadInt("totalItems", ref resultNode);
                    var totalUpdated = FXDR.ReadInt("totalUpdated", ref resultNode);
                    var totalMissed = FXDR.ReadInt("totalMissed", ref resultNode);
                    var totalErrors = FXDR.ReadInt("totalErrors", ref resultNode);
                    Komunikaty += responseBody + "\r\nTotal links:" + totalItems.ToString() + ", updated: " + totalUpdated.ToString() + "\r\n";
                    if (bSuccess)
                    {
                        // The clear runs only after an accepted batch, and the recount that
                        // follows decides whether the loop continues.
                        cmd3.ExecuteNonQuery();
                    }
                    else
                    {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }
                    CurrentCount += i;
                    total = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cnn.Close();

            }
            catch (Exception e)
            {
                // Uses the same error label as Step4, so Bledy does not show which of the two
                // failed.
                RaiseError(ErrorLevel_Error, "Eksport powiązań produktów", e.Message + "\r\n" + LastWebResponse);
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }
                return false;
            }

            return true;
        }
        /// <summary>
        /// Pulls the shop's product links page by page and runs dbo.yfi_pProductLinkCheck for each
        /// one inside a single transaction. After the pass, rows of this source whose pl_Flag1 is
        /// still 0 are deleted, the flag is reset to 0 on the rest, and everything commits
        /// together. Any failure rolls back, so none of the method's changes are kept.
        /// </summary>
        private static bool ProductLinksCheck_Step3()
        {
            CurrentTaskName = "Kontrola powiązań produktów (uzgadnianie danych w systemie)";
            CurrentTask = 3;
            CurrentCount = 0;
            TotalCount = 0;

            // Sets the page size for the offset and limit requests, and also feeds the page cap
            // below.
            int partSize = 25;

            var cnn = new SqlConnection(ConnectionString);
            // The connection and transaction are created before the try, so a failure to open or
            // begin the transaction propagates to the caller instead of going through RaiseError.
            cnn.Open();
            SqlTransaction t = cnn.BeginTransaction();
            try
            {

                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "dbo.yfi_pProductLinkCheck";
                cmd.CommandTimeout = polecenieTimeout;
                // The command must carry the transaction, because SqlClient rejects commands on a
                // connection with a pending local transaction unless they are enlisted in it.
                cmd.Transaction = t;
                cmd.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd.Parameters.Add("@productId", SqlDbType.Int);
                cmd.Parameters.Add("@variationId", SqlDbType.Int);
                cmd.Parameters.Add("@variationCode", SqlDbType.VarChar, 64);
                cmd.Parameters.Add("@systemProductId", SqlDbType.Int);
                cmd.Parameters["@sourceId"].Value = SourceId;

                int partCount = 0;
                int offset = 0;
                string paramsRequest = "";

                int limit = 0;
                try
                {
                    // Asks the shop how many links it holds. The linkCount in the result becomes
                    // both the bound for paging and TotalCount.
                    string responseBody = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "checkProductLinksStep3Count", paramsRequest);
                    LastWebResponse = responseBody;
                    XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                    xmlDocument.LoadXml(responseBody);
                    // A failed response, a missing node or a parse error ends the method through
                    // the outer catch, which rolls back the transaction.
                    if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }

                    // A count of 0 skips the page loop entirely, after which every local row of
                    // this source with flag 0 is deleted.
                    limit = FConvert.ToInt32(xmlDocument.DocumentElement["result"]["linkCount"].InnerText);
                }
                catch (Exception)
                {
                    throw;
                }
                TotalCount = limit;
                CurrentCount = 0;

                // Caps the number of pages at twice the expected count. With limit 60 and partSize
                // 25, ceil(2.4) is 3, so at most 6 pages are requested.
                var maxPart = Convert.ToInt32(Math.Ceiling((decimal)limit / partSize)) * 2; // załatwiam sprawę kilkukrotnie zainstalowanych aplikacji FnE :)

                var onEnd = false;
                // Paging stops when the cap is reached or a page comes back empty; limit itself is
                // never decreased.
                while (limit > 0 && partCount < maxPart && !onEnd)
                {
                    // Each page appends offset and limit to the base parameters. The first request
                    // carries &params[offset]=0&params[limit]=25, the second uses offset 25, and
                    // so on.
                    string requestParams = paramsRequest;
                    requestParams += "&params[offset]=" + offset;
                    requestParams += "&params[limit]=" + partSize;
                    string responseBody = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "checkProductLinksStep3", requestParams);
                    LastWebResponse = responseBody;
                    XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                    xmlDocument.LoadXml(responseBody);
                    // A failed page rolls back the transaction and closes the connection.
                    // Nothing done in this method is committed.
                    if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        t.Rollback();
                        cnn.Close();
                        return false;
                    }

                    // Each child node must have productId, variationId, systemProductId and
                    // variationCode elements. A missing one throws, and the whole pass is rolled
                    // back.
                    var lista = xmlDocument.DocumentElement["result"]["productLinks"].ChildNodes;
                    // An empty page ends the loop after this pass, so a shop holding fewer links
                    // than it reported does not keep paging up to the cap.
                    if (lista.Count == 0) { onEnd = true; }
                    foreach (XmlNode node in lista)
                    {
                        var productId = FConvert.ToInt32(node["productId"].InnerText);
                        var variationId = FConvert.ToInt32(node["variationId"].InnerText);
                        var systemProductId = FConvert.ToInt32(node["systemProductId"].InnerText);
                        var variationCode = node["variationCode"].InnerText;
                        cmd.Parameters["@productId"].Value = productId;
                        cmd.Parameters["@variationId"].Value = variationId;
                        cmd.Parameters["@variationCode"].Value = variationCode;
                        cmd.Parameters["@systemProductId"].Value = systemProductId;
                        cmd.ExecuteNonQuery();
                        // CurrentCount rises per link but is reset to the offset at the end of
                        // each page. On the last page it can therefore run ahead of TotalCount,
                        // for example 75 against 60.
                        CurrentCount++;

                    }
                    partCount++;
                    offset += partSize;
                    CurrentCount = offset;

                }
                // Progress is set to the reported total once paging stops, whatever ended it.
                CurrentCount = TotalCount;

                SqlCommand cmd2 = cnn.CreateCommand();
                cmd2.Transaction = t;
                cmd2.CommandType = CommandType.Text;
                // The delete and the reset run in the same transaction as the checks, so they take
                // effect only with the commit.
                cmd2.CommandText = "DELETE FROM yfi_ProductLinks WHERE pl_SourceId = " + SourceId.ToString() + " AND pl_Flag1 = 0 ";
                cmd2.ExecuteNonQuery();
                // After this, every remaining row of the source has pl_Flag1 = 0 again.
                cmd2.CommandText = "UPDATE yfi_ProductLinks SET pl_Flag1 = 0 WHERE pl_SourceId = " + SourceId.ToString() + "";
                cmd2.ExecuteNonQuery();
                // The commit is the single point where the checks, the delete and the reset become
                // visible together.
                t.Commit();
                cnn.Close();

            }
            catch (Exception e)
            {
                RaiseError(ErrorLevel_Error, "Kontrola powiązań produktów (uzgadnianie danych w systemie)", e.Message);
                if (cnn.State == ConnectionState.Open)
                {
                    // Rollback is attempted only while the connection is still open.
                    t.Rollback();
                    cnn.Close();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reruns the prepare procedure and asks the shop to run checkProductLinksStep4. It then
        /// sends whatever type-999 rows are buffered through the same checkProductLinksStep2 batch
        /// loop that Step2 uses.
        /// </summary>
        private static bool ProductLinksCheck_Step4()
        {
            CurrentTaskName = "Kontrola powiązań produktów (uzgadnianie końcowe)";
            CurrentTask = 4;
            CurrentCount = 0;
            TotalCount = 0;
            var cnn = new SqlConnection(ConnectionString);
            var apiErrors = "";
            try
            {
                cnn.Open();

                SqlCommand cmdPrepare = cnn.CreateCommand();
                cmdPrepare.CommandType = CommandType.StoredProcedure;
                cmdPrepare.CommandText = "dbo.yfi_pProductLinksSyncPrepare";
                cmdPrepare.CommandTimeout = polecenieTimeout;
                cmdPrepare.Parameters.Add("@sourceId", SqlDbType.Int);
                cmdPrepare.Parameters["@sourceId"].Value = SourceId;
                // Runs before the shop is contacted, on the same connection that later reads the
                // buffer.
                cmdPrepare.ExecuteNonQuery();

                string responseBody = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "checkProductLinksStep4", "", "");
                LastWebResponse = responseBody;
                if (responseBody.Equals(""))
                {
                    apiErrors = apiErrors + "\r\n" + FWebRequest.GetErrors();
                }
                bool bSuccess = false;
                XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                xmlDocument.LoadXml(responseBody);
                // A rejected Step4 call returns false before any buffered link is read or sent.
                if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    Bledy += "Check product links (4): Invalid response";
                    if (xmlDocument.DocumentElement["message"].InnerText.Length > 0)
                    {
                        Bledy += "\r\n" + xmlDocument.DocumentElement["message"].InnerText;
                    }
                    return false;
                }
                bSuccess = true;

                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandType = CommandType.Text;
                // Counted only after the shop has accepted the Step4 call.
                cmd.CommandText = "SELECT COUNT(*) ile FROM dbo.yfi_SendBuffer WHERE sb_SourceId = " + SourceId.ToString() + " AND sb_ObjectType = 999";
                cmd.CommandTimeout = polecenieTimeout;
                var total = Convert.ToInt32(cmd.ExecuteScalar());
                TotalCount = total;

                SqlCommand cmd2 = cnn.CreateCommand();
                cmd2.CommandType = CommandType.StoredProcedure;
                cmd2.CommandText = "dbo.yfi_pProductLinksSyncSend";
                cmd2.CommandTimeout = polecenieTimeout;
                cmd2.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd2.Parameters["@sourceId"].Value = SourceId;

                SqlCommand cmd3 = cnn.CreateCommand();
                cmd3.CommandType = CommandType.StoredProcedure;
                cmd3.CommandText = "dbo.yfi_pProductLinksSyncClear";
                cmd3.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd3.Parameters["@sourceId"].Value = SourceId;

                while (total > 0)
                {
                    var buf = new StringBuilder();
                    int i = 0;
                    var paramPrefix = "0";
                    var reader = cmd2.ExecuteReader();
                    while (reader.Read())
                    {
                        paramPrefix = i.ToString();
                        buf.Append("&data[" + paramPrefix + "][shopId]=" + reader["shopId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][productId]=" + reader["productId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][variationId]=" + reader["variationId"].ToString());
                        buf.Append("&data[" + paramPrefix + "][variationCode]=" + HttpTools.ToUrlEncode(reader["variationCode"].ToString()));
                        buf.Append("&data[" + paramPrefix + "][systemProductId]=" + reader["systemProductId"].ToString());

                        i++;
                    }
                    reader.Close();
                    reader.Dispose();

                    if (cnn.State != ConnectionState.Open)
                    {
                        cnn.Open();
                    }
                    // As in Step2, an empty batch ends the step with success regardless of the
                    // count.
                    if (i == 0)
                    {
                        cnn.Close();
                        return true;
                    }

                    // Batches go to the checkProductLinksStep2 action, not a separate Step4
                    // action, with the same field layout as Step2.
                    string responseBodyStatus = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "checkProductLinksStep2", "", buf.ToString());
                    LastWebResponse = responseBodyStatus;
                    if (responseBodyStatus.Equals(""))
                    {
                        apiErrors = apiErrors + "\r\n" + FWebRequest.GetErrors();
                    }
                    bSuccess = false;
                    XmlDocument xmlDocumentSalesDocStatus = new XmlDocument { XmlResolver = null };
                    xmlDocumentSalesDocStatus.LoadXml(responseBodyStatus);
                    if (!xmlDocumentSalesDocStatus.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        // The Step4 call and each batch rejection use the same label, so Bledy
                        // does not tell them apart.
                        Bledy += "Check product links (4): Invalid response";
                        if (xmlDocumentSalesDocStatus.DocumentElement["message"].InnerText.Length > 0)
                        {
                            Bledy += "\r\n" + xmlDocumentSalesDocStatus.DocumentElement["message"].InnerText;
                        }
                        return false;
                    }
                    bSuccess = true;
                    XmlNode resultNode = xmlDocumentSalesDocStatus.DocumentElement["result"];
                    var totalItems = FXDR.ReadInt("totalItems", ref resultNode);
                    var totalUpdated = FXDR.ReadInt("totalUpdated", ref resultNode);
                    var totalMissed = FXDR.ReadInt("totalMissed", ref resultNode);
                    var totalErrors = FXDR.ReadInt("totalErrors", ref resultNode);
                    Komunikaty += responseBodyStatus + "\r\nTotal links:" + totalItems.ToString() + ", updated: " + totalUpdated.ToString() + "\r\n";
                    if (bSuccess)
                    {
                        cmd3.ExecuteNonQuery();
                    }
                    else
                    {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }
                    CurrentCount += i;
                    total = Convert.ToInt32(cmd.ExecuteScalar());
                }
                cnn.Close();

            }
            catch (Exception e)
            {
                RaiseError(ErrorLevel_Error, "Eksport powiązań produktów", e.Message + "\r\n" + LastWebResponse);
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Funkcja ręcznego usuwania powiązania w oparciu o zaznaczony produkt na gridzie produktów
        /// </summary>
        /// <param name="productId"></param>
        /// <param name="variationId"></param>
        /// <param name="systemProductId"></param>
        /// <returns></returns>
        public static bool RemoveProductLink(int productId, int variationId, int systemProductId)
        {
            // Bledy is reset, so after a false return it holds only this call's exception message,
            // or stays empty when the shop simply refused.
            Bledy = "";

            var cnn = new SqlConnection(ConnectionString);
            try
            {
                cnn.Open();

                // The three deletes are independent and may all apply. For (10, 0, 7), the first
                // removes links to system product 7 and the second removes product 10 variation 0.
                // The third needs variationId and systemProductId both -1, so (10, -1, -1) skips
                // the first two and removes every link of product 10.
                if (systemProductId > 0)
                {
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "DELETE FROM dbo.yfi_ProductLinks WHERE pl_SourceId = @sourceId AND pl_SystemProductId = @systemProductId";
                    cmd.CommandTimeout = polecenieTimeout;
                    cmd.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmd.Parameters.Add("@systemProductId", SqlDbType.Int);
                    cmd.Parameters["@sourceId"].Value = SourceId;
                    cmd.Parameters["@systemProductId"].Value = systemProductId;
                    cmd.ExecuteNonQuery();
                }

                // On two bools, & evaluates both sides without short-circuiting; the result is the
                // same as with &&.
                if ((productId > 0) & (variationId > -1))
                {
                    SqlCommand cmd2 = cnn.CreateCommand();
                    cmd2.CommandType = CommandType.Text;
                    cmd2.CommandText = "DELETE FROM dbo.yfi_ProductLinks WHERE pl_SourceId = @sourceId AND pl_ProductId = @productId AND pl_ProductVariationId = @productVariationId";
                    cmd2.CommandTimeout = polecenieTimeout;
                    cmd2.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmd2.Parameters.Add("@productId", SqlDbType.Int);
                    cmd2.Parameters.Add("@productVariationId", SqlDbType.Int);
                    cmd2.Parameters["@sourceId"].Value = SourceId;
                    cmd2.Parameters["@productId"].Value = productId;
                    cmd2.Parameters["@productVariationId"].Value = variationId;
                    cmd2.ExecuteNonQuery();
                }

                if ((productId > 0) & (variationId == -1) & (systemProductId == -1))
                {
                    SqlCommand cmd3 = cnn.CreateCommand();
                    cmd3.CommandType = CommandType.Text;
                    cmd3.CommandText = "DELETE FROM dbo.yfi_ProductLinks WHERE pl_SourceId = @sourceId AND pl_ProductId = @productId ";
                    cmd3.CommandTimeout = polecenieTimeout;
                    cmd3.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmd3.Parameters.Add("@productId", SqlDbType.Int);
                    cmd3.Parameters["@sourceId"].Value = SourceId;
                    cmd3.Parameters["@productId"].Value = productId;
                    cmd3.ExecuteNonQuery();
                }
                // The connection closes before the shop is called, so the local deletes stand even
                // if the shop call fails or returns false.
                cnn.Close();

                // The shop receives all three values as given, including -1 markers, as data[...]
                // parameters.
                string paramsRequest = "data[productId]=" + productId.ToString();
                paramsRequest += "&data[productVariationId]=" + variationId.ToString();
                paramsRequest += "&data[systemProductId]=" + systemProductId.ToString();
                string responseBody = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "removeProductLink", paramsRequest);
                LastWebResponse = responseBody;
                XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                xmlDocument.LoadXml(responseBody);
                if (xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }
                Bledy = e.Message;

            }
            // A false result means either an exception, whose message is in Bledy, or a shop reply
            // whose success was not true.
            return false;
        }


        /// <summary>
        /// Appends one block to Bledy. The block holds a line break and the current local time, a
        /// label chosen by errorLevel followed by the source, the message, and a --- separator.
        /// Levels other than the three known constants get the generic label. For ErrorLevel_Error
        /// and source X, the label line reads "Błąd krytyczny w: X".
        /// </summary>
        private static void RaiseError(int errorLevel, string source, string errorMessage)
        {
            Bledy += "\r\n" + DateTime.Now.ToString() + "\r\n";
            if (errorLevel == ErrorLevel_Error)
            {
                Bledy += "Błąd krytyczny w: " + source;
            }
            else if (errorLevel == ErrorLevel_Warning)
            {
                Bledy += "Ostrzeżenie w: " + source;
            }
            else if (errorLevel == ErrorLevel_Notice)
            {
                Bledy += "Powiadomienie w: " + source;
            }
            else
            {
                Bledy += "Nieokreślony błąd w: " + source;
            }
            Bledy += "\r\n";
            Bledy += errorMessage + "\r\n";
            Bledy += "---\r\n";
        }

        /// <summary>
        /// Sprawdza połączenie z API
        /// </summary>
        /// <param name="apiUrl"></param>
        /// <param name="apiKey"></param>
        /// <returns></returns>
        public static int CheckConnection(string apiUrl, string apiKey)
        {
            // Returns 1 when the shop replies with success true and engine prestashop. It returns
            // 0 for another engine or any exception, with the text in Bledy, and -1 when success
            // is not true. It uses the URL and key passed in, not ApiURL and ApiKey.
            Bledy = "";
            try
            {
                string responseBody = FWebRequest.TaltanorApiRequest(apiUrl, apiKey, "testConnection", "");
                LastWebResponse = responseBody;
                XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                xmlDocument.LoadXml(responseBody);
                if (xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    // A reply with success true but no engine element throws here, and the catch
                    // turns that into 0.
                    if (xmlDocument.DocumentElement["engine"].InnerText.Equals("prestashop"))
                    {
                        return 1;
                    }
                    else
                    {
                        Bledy += "API obsługuje inny silnik sklepu (" + xmlDocument.DocumentElement["engine"].InnerText + ") niż program.";
                        return 0;
                    }
                }
                return -1;
            }
            catch (Exception e)
            {
                Bledy = e.Message;

            }
            return 0;
        }

        /// <summary>
        /// Pobiera liczbę produktów
        /// </summary>
        /// <returns></returns>
        private static int GetProductCount(string paramsString)
        {
            // Returns the shop's productCount, or -1 when the reply is not success true or any
            // step throws. paramsString is passed through unchanged as the request's parameters.
            var result = 0;
            try
            {
                string responseBody = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getProductCount", paramsString);
                LastWebResponse = responseBody;
                XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                xmlDocument.LoadXml(responseBody);
                if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    return -1;
                }

                result = FConvert.ToInt32(xmlDocument.DocumentElement["result"]["productCount"].InnerText);
            }
            catch (Exception)
            {
                result = -1;
            }

            return result;
        }


        /// <summary>
        /// Pobiera liczbę zamówień
        /// </summary>
        /// <returns></returns>
        private static int GetOrderCount(string paramsString)
        {
            // Follows the same contract for orderCount: -1 marks failure, and any other value is
            // the count from result/orderCount.
            var result = 0;
            try
            {
                string responseBody = FWebRequest.TaltanorApiRequest(ApiURL,ApiKey, "getOrderCount", paramsString);
                LastWebResponse = responseBody;
                XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                xmlDocument.LoadXml(responseBody);
                if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    return -1;
                }

                result = FConvert.ToInt32(xmlDocument.DocumentElement["result"]["orderCount"].InnerText);
            }
            catch (Exception)
            {
                result = -1;
            }

            return result;
        }

        /// <summary>
        /// Pobiera liczbę klientów
        /// </summary>
        /// <returns></returns>
        private static int GetCustomerCount(string paramsString)
        {
            // Follows the same contract for customerCount. A caller cannot tell a refused reply
            // from a transport or parse error, because both give -1.
            var result = 0;
            try
            {
                string responseBody = FWebRequest.TaltanorApiRequest(ApiURL, ApiKey, "getCustomerCount", paramsString);
                LastWebResponse = responseBody;
                XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
                xmlDocument.LoadXml(responseBody);
                if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    return -1;
                }

                result = FConvert.ToInt32(xmlDocument.DocumentElement["result"]["customerCount"].InnerText);
            }
            catch (Exception)
            {
                result = -1;
            }

            return result;
        }
    }
}
