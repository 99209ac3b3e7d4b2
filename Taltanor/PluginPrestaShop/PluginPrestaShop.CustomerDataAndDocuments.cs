/*
 * Pushes data queued in SQL Server to a remote API as form-encoded POST bodies: customer credit
 * and contact details, documents with their line items, and ids of removed documents, plus an
 * on-demand request to remove a customer's documents. Each export repeats one cycle: count the
 * queued rows, read up to 10, build a data[...] body, post it, require an XML reply whose success
 * element is true, then call the matching clear procedure and count again. Shared static state
 * (CurrentTaskName, CurrentTask, CurrentCount, TotalCount, LastWebResponse, Bledy) carries
 * progress and error text to the rest of the class. The three exports report failures through
 * RaiseError and return false, while Removedocuments just returns false.
 */
namespace Taltanor.PluginPrestaShop
{
    using System;
    using System.Xml;
    using System.Text;
    using System.Linq;
    using System.Data;
    using System.Data.SqlClient;
    using Taltanor.Http;
    using Taltanor.ImageTools;

    public static partial class PluginPrestaShop
    {
        /// <summary>
        /// Sends queued customers in batches of up to 10 per addCustomersInfo call, adding to each
        /// a balance from AP_ObliczSaldoKontrahenta and a list of custom data. Returns true when
        /// the recount reaches zero or the pass cap runs out, and false after any exception, which
        /// has already been passed to RaiseError.
        /// </summary>
        private static bool EksportujDaneKontrahentow()
        {
            // Holds the customer being processed so the error report in the catch block can name
            // it; it stays empty if the failure comes before the first row is read.
            string currentIdentifier = "";
            CurrentTaskName = "Eksport danych kontrahentów";
            // Task number 8 and the name above are what progress readers see; both counters are
            // reset so this export's progress starts from zero.
            CurrentTask = 8;
            CurrentCount = 0;
            TotalCount = 0;

            // The first connection keeps the customer list reader open while the second runs the
            // balance and custom-data procedures for each row, because a SqlConnection without
            // MARS allows only one open reader at a time.
            SqlConnection SqlConnectionMethod1 = new SqlConnection(ConnectionString);
            SqlConnection SqlConnectionMethod2 = new SqlConnection(ConnectionString);

            try
            {
                // otwarcie połączenia
                if (SqlConnectionMethod1.State != ConnectionState.Open)
                {
                    SqlConnectionMethod1.Open();
                }

                //zliczenie kontrahentów do wysłania
                SqlCommand SqlCommandCount = SqlConnectionMethod1.CreateCommand();
                SqlCommandCount.CommandType = CommandType.StoredProcedure;
                SqlCommandCount.CommandText = "yfi_pB2BCustomerInfoSendCount";
                SqlCommandCount.CommandTimeout = polecenieTimeout;
                SqlCommandCount.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandCount.Parameters["@sourceId"].Value = SourceId;
                SqlCommandCount.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandCount.Parameters["@companyId"].Value = CompanyId;


                // The initial queue size also sets the pass cap computed next: for 25 queued
                // customers, (25 / 10 + 1) * 2 = 6 passes, twice the 3 batches of 10 needed, so
                // the loop ends even if the recount never drops to zero.
                int ileBylo = Convert.ToInt32(SqlCommandCount.ExecuteScalar());

                // wyliczenie iteracji (iteracja = 10, okresl (bylo/10+1)*2 )
                int iteracja = (ileBylo / 10 + 1) * 2;

                //definicja commandu do odczytania kontrahentow do wysłania
                SqlCommand SqlCommandSelect = SqlConnectionMethod1.CreateCommand();
                SqlCommandSelect.CommandType = CommandType.StoredProcedure;
                SqlCommandSelect.CommandText = "dbo.yfi_pB2BCustomerInfoSend";
                SqlCommandSelect.CommandTimeout = polecenieTimeout;
                SqlCommandSelect.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandSelect.Parameters.Add("@limit", SqlDbType.Int);
                // A @limit of 10 means each pass reads at most 10 customers, matching the divisor
                // used in the pass cap.
                SqlCommandSelect.Parameters["@limit"].Value = 10;
                SqlCommandSelect.Parameters["@sourceId"].Value = SourceId;
                SqlCommandSelect.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandSelect.Parameters["@companyId"].Value = CompanyId;

                //definicja commandu do czyszczenie listy kontrahentow do wysłania
                SqlCommand SqlCommandClear = SqlConnectionMethod1.CreateCommand();
                SqlCommandClear.CommandType = CommandType.StoredProcedure;
                // Prepared here but run only after the server has confirmed a batch.
                SqlCommandClear.CommandText = "yfi_pB2BCustomerInfoSendClear";
                SqlCommandClear.CommandTimeout = polecenieTimeout;
                SqlCommandClear.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandClear.Parameters["@sourceId"].Value = SourceId;
                SqlCommandClear.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandClear.Parameters["@companyId"].Value = CompanyId;

                // The balance and custom-data commands are bound to the second connection; their
                // parameter values are filled for each customer inside the row loop.
                SqlCommand SqlCommandBalance = SqlConnectionMethod2.CreateCommand();
                SqlCommandBalance.CommandType = CommandType.StoredProcedure;
                SqlCommandBalance.CommandText = "AP_ObliczSaldoKontrahenta";
                SqlCommandBalance.CommandTimeout = polecenieTimeout;
                // All four parameters take values from the current list row: @id_kontr the
                // customerId, @data the wfmagTimestamp column, @blokowanie the BLOKOWANIE column,
                // and @id_dok_han a fixed 0.
                SqlCommandBalance.Parameters.Add("@id_kontr", SqlDbType.Int);
                SqlCommandBalance.Parameters.Add("@id_dok_han", SqlDbType.Int);
                SqlCommandBalance.Parameters.Add("@data", SqlDbType.Int);
                SqlCommandBalance.Parameters.Add("@blokowanie", SqlDbType.TinyInt);

                SqlCommand SqlCommandCustomData = SqlConnectionMethod2.CreateCommand();
                SqlCommandCustomData.CommandType = CommandType.StoredProcedure;
                SqlCommandCustomData.CommandText = "dbo.yfi_pCustomerCustomData";
                SqlCommandCustomData.CommandTimeout = polecenieTimeout;
                SqlCommandCustomData.Parameters.Add("@systemCustomerId", SqlDbType.Int);


                TotalCount = ileBylo;

                // Runs while the last count was positive and passes remain; with 0 queued
                // customers no request is sent at all.
                for (; ileBylo > 0 & iteracja > 0; iteracja--)
                {
                    // Checked at the top of every pass so the list read always has an open
                    // connection; Open is skipped when it is already open.
                    if (SqlConnectionMethod1.State != ConnectionState.Open)
                    {
                        SqlConnectionMethod1.Open();
                    }

                    // przygotowanie konstrukcji stringa http
                    StringBuilder strData = new StringBuilder();
                    // The body starts with data[sourceId]; every customer field after it begins
                    // with &.
                    strData.Append("data[sourceId]=" + SourceId.ToString());

                    // odczyt rekordu kontrahenta
                    int itera = 0;

                    // Reads the next batch of up to 10 queued customers; this reader stays open on
                    // the first connection until the whole batch is appended.
                    SqlDataReader SqlDataReaderB2B = SqlCommandSelect.ExecuteReader();

                    while (SqlDataReaderB2B.Read())
                    {
                        #region Odczyt danych
                        // itStr numbers the customers within this batch, so the server gets
                        // data[customer][0][...], data[customer][1][...] and so on; itera restarts
                        // at 0 on each pass.
                        string itStr = itera.ToString();

                        // Zapisz aktualnego kontrahenta, w przypadku bledu
                        currentIdentifier = "Kontrahent ID " + SqlDataReaderB2B["customerId"].ToString() ?? "";

                        // Odczyt systemowego id kontrahenta (do zapytania custom data)
                        int systemCustomerId = Convert.ToInt32(SqlDataReaderB2B["customerId"]);

                        // Przygotuj SQL Command Manager (tam bedzie odczyt balansu)
                        if (SqlConnectionMethod2.State != ConnectionState.Open)
                        {
                            // Opened on the first customer and then reused for every later row and
                            // pass.
                            SqlConnectionMethod2.Open();
                        }

                        strData.Append("&data[customer][" + itStr + "][customerId]=" + SqlDataReaderB2B["customerId"].ToString());
                        strData.Append("&data[customer][" + itStr + "][shopCustomerId]=" + SqlDataReaderB2B["shopCustomerId"].ToString());
                        // Text columns such as the group and the consultant fields go through
                        // HttpTools.ToUrlEncode; ids and numbers are appended with plain ToString.
                        strData.Append("&data[customer][" + itStr + "][customerGroup]=" + HttpTools.ToUrlEncode(SqlDataReaderB2B["customerGroup"].ToString()));
                        strData.Append("&data[customer][" + itStr + "][discount]=" + SqlDataReaderB2B["discount"].ToString());
                        strData.Append("&data[customer][" + itStr + "][documentCreditLimit]=" + SqlDataReaderB2B["documentCreditLimit"].ToString());

                        strData.Append("&data[customer][" + itStr + "][tradeCredit]=" + SqlDataReaderB2B["tradeCredit"].ToString());
                        strData.Append("&data[customer][" + itStr + "][creditLimit]=" + SqlDataReaderB2B["creditLimit"].ToString());
                        strData.Append("&data[customer][" + itStr + "][creditPeriod]=" + SqlDataReaderB2B["creditPeriod"].ToString());

                        // balans dla kontrahenta
                        SqlCommandBalance.Parameters["@id_kontr"].Value = Convert.ToInt32(SqlDataReaderB2B["customerId"]);
                        SqlCommandBalance.Parameters["@id_dok_han"].Value = 0;
                        SqlCommandBalance.Parameters["@data"].Value = Convert.ToInt32(SqlDataReaderB2B["wfmagTimestamp"]);
                        // The Int16 from Convert.ToInt16 is stored into a parameter declared as
                        // TinyInt.
                        SqlCommandBalance.Parameters["@blokowanie"].Value = Convert.ToInt16(SqlDataReaderB2B["BLOKOWANIE"]);

                        // The balance reply is read by position: column 3 becomes creditUsed and
                        // column 0 becomes creditOverdue, and only the first row is used.
                        SqlDataReader SqlBalance = SqlCommandBalance.ExecuteReader();
                        if (SqlBalance.HasRows)
                        {
                            SqlBalance.Read();
                            strData.Append("&data[customer][" + itStr + "][creditUsed]=" + SqlBalance[3].ToString());
                            strData.Append("&data[customer][" + itStr + "][creditOverdue]=" + SqlBalance[0].ToString());
                        }
                        else
                        {
                            // With no balance rows, creditUsed and creditOverdue fall back to the
                            // values the list procedure already returned, so both keys are present
                            // for every customer.
                            strData.Append("&data[customer][" + itStr + "][creditUsed]=" + SqlDataReaderB2B["creditUsed"].ToString());
                            strData.Append("&data[customer][" + itStr + "][creditOverdue]=" + SqlDataReaderB2B["creditOverdue"].ToString());
                        }

                        // The balance reader must be closed before the custom-data command runs on
                        // the same second connection.
                        SqlBalance.Close();
                        SqlBalance.Dispose();

                        strData.Append("&data[customer][" + itStr + "][consultantId]=" + SqlDataReaderB2B["consultantId"].ToString());
                        strData.Append("&data[customer][" + itStr + "][consultant]=" + HttpTools.ToUrlEncode(SqlDataReaderB2B["consultant"].ToString()));
                        strData.Append("&data[customer][" + itStr + "][consultantEmail]=" + HttpTools.ToUrlEncode(SqlDataReaderB2B["consultantEmail"].ToString()));
                        strData.Append("&data[customer][" + itStr + "][consultantPhone]=" + HttpTools.ToUrlEncode(SqlDataReaderB2B["consultantPhone"].ToString()));

                        //custom data
                        SqlCommandCustomData.Parameters["@systemCustomerId"].Value = systemCustomerId;

                        // Collects one JSON object per custom-data row, each followed by a comma;
                        // name and value are escaped with HttpTools.ToJsonString, while id and
                        // type are inserted as read.
                        string customJson = "";

                        SqlDataReader SqlCustomData = SqlCommandCustomData.ExecuteReader();
                        while (SqlCustomData.Read())
                        {
                            customJson = customJson + "{\"id\":\"" + SqlCustomData["id"].ToString() + "\"";
                            customJson = customJson + ",\"type\":\"" + SqlCustomData["type"].ToString() + "\"";
                            customJson = customJson + ",\"name\":\"" + HttpTools.ToJsonString(SqlCustomData["name"].ToString()) + "\"";
                            customJson = customJson + ",\"value\":\"" + HttpTools.ToJsonString(SqlCustomData["value"].ToString()) + "\"";
                            customJson = customJson + "},";
                        }

                        SqlCustomData.Close();
                        SqlCustomData.Dispose();

                        // Example: two rows give {...},{...}, and the Substring drops the final
                        // comma, so the brackets make [{...},{...}], which is then Base64-encoded
                        // and URL-encoded. With no rows, custom is sent with an empty value so the
                        // key is still present.
                        if (customJson.Length > 0)
                        {
                            customJson = "[" + customJson.Substring(0, customJson.Length - 1) + "]";
                            strData.Append("&data[customer][" + itStr + "][custom]=" + HttpTools.ToUrlEncode(HttpTools.ToBase64(customJson)) ?? "");
                        }
                        else
                        {
                            strData.Append("&data[customer][" + itStr + "][custom]=");
                        }


                        strData.Append("&data[customer][" + itStr + "][timestamp]=" + SqlDataReaderB2B["timestamp"].ToString());
                        #endregion

                        // Progress counts customers as they are appended, before the server
                        // confirms the batch; TotalCount is raised whenever the count passes it,
                        // so progress never shows more done than the total.
                        CurrentCount++;
                        if (CurrentCount > TotalCount)
                            TotalCount = CurrentCount;

                        itera++;
                    }

                    // Closing the list reader frees the first connection for the clear and count
                    // commands later in this pass.
                    SqlDataReaderB2B.Close();
                    SqlDataReaderB2B.Dispose();

                    string strUpdateCustomerGroup = "";
                    // When the B2BupdateCustomerGroup setting is on, params[updateCustomerGroup]=1
                    // goes in the request parameters; otherwise they are an empty string.
                    if (ElneRio.Parameters.B2BupdateCustomerGroup)
                        strUpdateCustomerGroup += "&params[updateCustomerGroup]=1";

                        // A batch is posted even when the list read returned no rows, and then the
                        // body carries only data[sourceId].
                        string xmlResult = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "addCustomersInfo", strUpdateCustomerGroup, strData.ToString());
                    // An empty reply is treated as a failed request, so the collected request
                    // errors are stored in LastWebResponse instead and the catch block can report
                    // them.
                    if (xmlResult.Equals(""))
                        LastWebResponse = FWebRequest.GetErrors();
                    else
                        LastWebResponse = xmlResult;

                    XmlDocument xmlw = new XmlDocument();
                    try
                    {
                        // LoadXml throws on an empty or malformed reply, and that failure is
                        // rethrown with the raw reply text in the message.
                        xmlw.LoadXml(xmlResult);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + xmlResult + "\r\n\r\n");
                    }

                    // The root element must contain a success element whose text is exactly true;
                    // otherwise any server message is appended to Bledy and the pass aborts before
                    // the clear procedure is called for this batch.
                    if (!xmlw.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        Bledy += "Add customer info: Invalid response";
                        if (xmlw.DocumentElement["message"].InnerText.Length > 0)
                            Bledy = Bledy + "\r\n" + xmlw.DocumentElement["message"].InnerText;

                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }

                    if (SqlConnectionMethod1.State != ConnectionState.Open)
                    {
                        SqlConnectionMethod1.Open();
                    }

                    // Reached only after a confirmed reply; the count that follows refreshes
                    // ileBylo so the loop condition sees what is still queued.
                    SqlCommandClear.ExecuteNonQuery();

                    ileBylo = Convert.ToInt32(SqlCommandCount.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                // Every SQL, HTTP or reply failure lands here; the report joins the exception
                // message, ex.Data, the last customer identifier and the last server reply or
                // request errors.
                RaiseError(ErrorLevel_Error, "Eksport danych kontrahentów", ex.Message + "\r\n" + ex.Data.ToString() + "\r\n" + currentIdentifier + "\r\n" + LastWebResponse);

                if (SqlConnectionMethod1.State == ConnectionState.Open)
                    SqlConnectionMethod1.Close();

                return false;
            }
            finally
            {
                // Both connections are disposed whether the export succeeded or failed.
                SqlConnectionMethod1.Dispose();
                SqlConnectionMethod2.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Sends one removeDocuments request for a single customer, with removeAll and the
        /// dateFiler/dateFrom pair as options. Returns false on an empty or malformed reply, a
        /// reply whose success is not true, or any other exception; RaiseError is never called, so
        /// details remain only in LastWebResponse and, for a rejected reply, in Bledy.
        /// </summary>
        public static bool Removedocuments(int customerId, bool removeAll, bool dateFiler, string dateFrom)
        {
            StringBuilder strData = new StringBuilder();
            strData.Append("data[sourceId]=" + SourceId.ToString());
            // customerId is sent as given, with no database lookup.
            strData.Append("&data[customerId]=" + customerId.ToString());

            if (removeAll)
                strData.Append("&data[removeAll]=1");
            else
                strData.Append("&data[removeAll]=0");

            // Both flags are always sent as 1 or 0; when dateFiler is false, dateFrom is sent
            // empty, otherwise the given string is appended as is.
            if (dateFiler)
            {
                strData.Append("&data[dateFiler]=1");
                strData.Append("&data[dateFrom]=" + dateFrom);
            }
            else
            {
                strData.Append("&data[dateFiler]=0");
                strData.Append("&data[dateFrom]=");
            }


            try
            {
                // This call sends no extra request parameters.
                string strParams = "";

                string xmlResult = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "removeDocuments", strParams, strData.ToString());
                if (xmlResult.Equals(""))
                    LastWebResponse = FWebRequest.GetErrors();
                else
                    LastWebResponse = xmlResult;

                XmlDocument xmlw = new XmlDocument();
                try
                {
                    xmlw.LoadXml(xmlResult);
                }
                catch (Exception)
                {
                    throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + xmlResult + "\r\n\r\n");
                }

                // Same success check as the exports; the exception thrown here is caught just
                // below and turned into false.
                if (!xmlw.DocumentElement["success"].InnerText.Equals("true"))
                {
                    Bledy += "Add documents remove: Invalid response";
                    if (xmlw.DocumentElement["message"].InnerText.Length > 0)
                        Bledy = Bledy + "\r\n" + xmlw.DocumentElement["message"].InnerText;

                    throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                }
            }
            catch (Exception)
            {
                // The exception is swallowed, so callers see only the boolean.
                return false;
            }

            return true;
        }


        /// <summary>
        /// Sends queued documents one per addDocument request, each with its header and all of its
        /// items. A document whose header query returns no row is skipped and no request is sent
        /// for it. Returns false after reporting any exception through RaiseError.
        /// </summary>
        private static bool EksportujDokumenty()
        {
            // Set per document as documentId/systemType so an error report can name the document
            // being processed.
            string currentIdentifier = "";
            CurrentTaskName = "Eksport dokumentów";
            CurrentTask = 6;
            CurrentCount = 0;
            TotalCount = 0;

            SqlConnection SqlConnectionMethod1 = new SqlConnection(ConnectionString);
            SqlConnection SqlConnectionMethod2 = new SqlConnection(ConnectionString);

            try
            {
                // otwarcie połączenia
                if (SqlConnectionMethod1.State != ConnectionState.Open)
                {
                    SqlConnectionMethod1.Open();
                }

                //zliczenie dokumentów do wysłania
                SqlCommand SqlCommandCount = SqlConnectionMethod1.CreateCommand();
                SqlCommandCount.CommandType = CommandType.StoredProcedure;
                SqlCommandCount.CommandText = "yfi_pB2BDocumentSendCount";
                SqlCommandCount.CommandTimeout = polecenieTimeout;
                SqlCommandCount.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandCount.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandCount.Parameters["@sourceId"].Value = SourceId;
                SqlCommandCount.Parameters["@companyId"].Value = CompanyId;

                // Same pass cap as the customer export: 5 queued documents give (5 / 10 + 1) * 2 =
                // 2 passes of up to 10 each.
                int ileBylo = Convert.ToInt32(SqlCommandCount.ExecuteScalar());

                // wyliczenie iteracji (iteracja = 10, okresl (bylo/10+1)*2 )
                int iteracja = (ileBylo / 10 + 1) * 2;

                //definicja commandu do odczytania dokumentow do wysłania
                SqlCommand SqlCommandSelect = SqlConnectionMethod1.CreateCommand();
                SqlCommandSelect.CommandType = CommandType.StoredProcedure;
                SqlCommandSelect.CommandText = "dbo.yfi_pB2BDocumentSendList";
                SqlCommandSelect.CommandTimeout = polecenieTimeout;
                SqlCommandSelect.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandSelect.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandSelect.Parameters["@companyId"].Value = CompanyId;
                SqlCommandSelect.Parameters.Add("@limit", SqlDbType.Int);
                // Each list read returns at most 10 documents, but unlike the customer and removal
                // exports every document is posted separately.
                SqlCommandSelect.Parameters["@limit"].Value = 10;
                SqlCommandSelect.Parameters["@sourceId"].Value = SourceId;

                //definicja commandu do czyszczenie listy dokumentow do wysłania
                SqlCommand SqlCommandClear = SqlConnectionMethod1.CreateCommand();
                SqlCommandClear.CommandType = CommandType.StoredProcedure;
                SqlCommandClear.CommandText = "yfi_pB2BDocumentSendClear";
                SqlCommandClear.CommandTimeout = polecenieTimeout;
                SqlCommandClear.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandClear.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandClear.Parameters["@sourceId"].Value = SourceId;
                SqlCommandClear.Parameters["@companyId"].Value = CompanyId;

                // The header and item commands run on the second connection while the list reader
                // holds the first; companyId is set once, and documentId with systemType is set
                // for each document.
                SqlCommand SqlCommandHeader = SqlConnectionMethod2.CreateCommand();
                SqlCommandHeader.CommandType = CommandType.StoredProcedure;
                SqlCommandHeader.CommandText = "dbo.yfi_pB2BDocumentDetails";
                SqlCommandHeader.CommandTimeout = polecenieTimeout;
                SqlCommandHeader.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandHeader.Parameters.Add("@systemType", SqlDbType.Int);
                SqlCommandHeader.Parameters.Add("@documentId", SqlDbType.Int);
                SqlCommandHeader.Parameters["@companyId"].Value = CompanyId;

                SqlCommand SqlCommandItems = SqlConnectionMethod2.CreateCommand();
                SqlCommandItems.CommandType = CommandType.StoredProcedure;
                SqlCommandItems.CommandText = "dbo.yfi_pB2BDocumentItems";
                SqlCommandItems.CommandTimeout = polecenieTimeout;
                SqlCommandItems.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandItems.Parameters.Add("@systemType", SqlDbType.Int);
                SqlCommandItems.Parameters.Add("@documentId", SqlDbType.Int);
                SqlCommandItems.Parameters["@companyId"].Value = CompanyId;

                TotalCount = ileBylo;

                // Same loop condition as the other exports: stop when the queue count is zero or
                // the pass cap is used up.
                for (; ileBylo > 0 & iteracja > 0; iteracja--)
                {
                    if (SqlConnectionMethod1.State != ConnectionState.Open)
                    {
                        SqlConnectionMethod1.Open();
                    }

                    // odczyt listy dokumentow do wysłania
                    SqlDataReader SqlDataReaderB2B = SqlCommandSelect.ExecuteReader();

                    // petla po liscie dokumentow do wysłania
                    while (SqlDataReaderB2B.Read())
                    {
                        // Zapisz aktualny dokument, w przypadku bledu
                        currentIdentifier = "Dokument ID " + SqlDataReaderB2B["documentId"].ToString() + "/" + SqlDataReaderB2B["systemType"].ToString();

                        // documentId and systemType pick the document for the header and item
                        // queries, while linkId is the value the server receives as
                        // data[documentId].
                        int docId = Convert.ToInt32(SqlDataReaderB2B["documentId"]);
                        int docType = Convert.ToInt32(SqlDataReaderB2B["systemType"]);
                        int linkId = Convert.ToInt32(SqlDataReaderB2B["linkId"]);

                        // Items are read and the request is sent only when a header row set this
                        // to true.
                        bool dohead = false;

                        // przygotowanie konstrukcji stringa http
                        StringBuilder strData = new StringBuilder();

                        // odczyt danych dokumentu
                        SqlCommandHeader.Parameters["@documentId"].Value = docId;
                        SqlCommandHeader.Parameters["@systemType"].Value = docType;
                        SqlCommandItems.Parameters["@documentId"].Value = docId;
                        SqlCommandItems.Parameters["@systemType"].Value = docType;

                        if (SqlConnectionMethod2.State != ConnectionState.Open)
                        {
                            SqlConnectionMethod2.Open();
                        }

                        //dokument - header
                        SqlDataReader SqlDataReaderDoc = SqlCommandHeader.ExecuteReader();
                        // Only the first header row is used. Without a header row the body stays
                        // empty and the document is skipped, but the clear procedure still runs
                        // after this pass.
                        if (SqlDataReaderDoc.HasRows)
                        {
                            SqlDataReaderDoc.Read();

                            int payerId = Convert.ToInt32(SqlDataReaderDoc["payerCustomerId"]);

                            strData.Append("data[sourceId]=" + SourceId.ToString());
                            // The id sent to the server is linkId, not the local documentId.
                            strData.Append("&data[documentId]=" + linkId.ToString());
                            strData.Append("&data[type]=" + SqlDataReaderDoc["type"].ToString());
                            strData.Append("&data[status]=" + SqlDataReaderDoc["status"].ToString());
                            strData.Append("&data[number]=" + SqlDataReaderDoc["number"].ToString());
                            strData.Append("&data[fullNumber]=" + SqlDataReaderDoc["fullNumber"].ToString());
                            // In the header only foreignNumber, title and notes are URL-encoded;
                            // the other columns are appended with plain ToString.
                            strData.Append("&data[foreignNumber]=" + HttpTools.ToUrlEncode(SqlDataReaderDoc["foreignNumber"].ToString()));
                            strData.Append("&data[title]=" + HttpTools.ToUrlEncode(SqlDataReaderDoc["title"].ToString()));
                            strData.Append("&data[date]=" + SqlDataReaderDoc["date"].ToString());
                            strData.Append("&data[executionDate]=" + SqlDataReaderDoc["executionDate"].ToString());
                            strData.Append("&data[payerCustomerId]=" + SqlDataReaderDoc["payerCustomerId"].ToString());
                            strData.Append("&data[recipientCustomerId]=" + SqlDataReaderDoc["recipientCustomerId"].ToString());
                            strData.Append("&data[priceCalculationMethod]=" + SqlDataReaderDoc["priceCalculationMethod"].ToString());
                            strData.Append("&data[currency]=" + SqlDataReaderDoc["currency"].ToString());
                            strData.Append("&data[totalNet]=" + SqlDataReaderDoc["totalNet"].ToString());
                            strData.Append("&data[totalGros]=" + SqlDataReaderDoc["totalGros"].ToString());
                            strData.Append("&data[totalTax]=" + SqlDataReaderDoc["totalTax"].ToString());
                            strData.Append("&data[totalPayment]=" + SqlDataReaderDoc["totalPayment"].ToString());
                            strData.Append("&data[notes]=" + HttpTools.ToUrlEncode(SqlDataReaderDoc["notes"].ToString()));
                            strData.Append("&data[paymentStatus]=" + SqlDataReaderDoc["paymentStatus"].ToString());
                            strData.Append("&data[paymentAmount]=" + SqlDataReaderDoc["paymentAmount"].ToString());
                            strData.Append("&data[paymentDate]=" + SqlDataReaderDoc["paymentDate"].ToString());
                            strData.Append("&data[timestamp]=" + SqlDataReaderDoc["timestamp"].ToString());

                            dohead = true;
                        }
                        // Closed before the items query because both commands share the second
                        // connection.
                        SqlDataReaderDoc.Close();
                        SqlDataReaderDoc.Dispose();

                        // jesli naglowek OK idzie pozycja
                        if (dohead)
                        {
                            if (SqlConnectionMethod2.State != ConnectionState.Open)
                            {
                                SqlConnectionMethod2.Open();
                            }


                            //dokument - items
                            int itera = 0;
                            // Items are numbered from 0 within this document as
                            // data[items][n][...]; a header with no items is still posted, just
                            // without item keys.
                            SqlDataReader SqlDataReaderDocItem = SqlCommandItems.ExecuteReader();
                            while (SqlDataReaderDocItem.Read())
                            {
                                #region Odczyt dokumentu
                                string itStr = itera.ToString();

                                strData.Append("&data[items][" + itStr + "][documentItemId]=" + SqlDataReaderDocItem["documentItemId"].ToString());
                                strData.Append("&data[items][" + itStr + "][type]=" + SqlDataReaderDocItem["type"].ToString());
                                strData.Append("&data[items][" + itStr + "][sortOrder]=" + SqlDataReaderDocItem["sortOrder"].ToString());
                                strData.Append("&data[items][" + itStr + "][productId]=" + SqlDataReaderDocItem["productId"].ToString());
                                strData.Append("&data[items][" + itStr + "][productCode]=" + HttpTools.ToUrlEncode(SqlDataReaderDocItem["productCode"].ToString()));
                                strData.Append("&data[items][" + itStr + "][productName]=" + HttpTools.ToUrlEncode(SqlDataReaderDocItem["productName"].ToString()));
                                strData.Append("&data[items][" + itStr + "][description]=" + HttpTools.ToUrlEncode(SqlDataReaderDocItem["description"].ToString()));
                                strData.Append("&data[items][" + itStr + "][unitOfMeasure]=" + HttpTools.ToUrlEncode(SqlDataReaderDocItem["unitOfMeasure"].ToString()));
                                strData.Append("&data[items][" + itStr + "][quantity]=" + SqlDataReaderDocItem["quantity"].ToString());
                                strData.Append("&data[items][" + itStr + "][taxRate]=" + SqlDataReaderDocItem["taxRate"].ToString());
                                strData.Append("&data[items][" + itStr + "][priceNet]=" + SqlDataReaderDocItem["priceNet"].ToString());
                                strData.Append("&data[items][" + itStr + "][priceGros]=" + SqlDataReaderDocItem["priceGros"].ToString());
                                strData.Append("&data[items][" + itStr + "][discountType]=" + SqlDataReaderDocItem["discountType"].ToString());
                                strData.Append("&data[items][" + itStr + "][discount]=" + SqlDataReaderDocItem["discount"].ToString());
                                strData.Append("&data[items][" + itStr + "][totalNet]=" + SqlDataReaderDocItem["totalNet"].ToString());
                                strData.Append("&data[items][" + itStr + "][totalGros]=" + SqlDataReaderDocItem["totalGros"].ToString());
                                #endregion

                                itera++;
                            }
                            SqlDataReaderDocItem.Close();
                            SqlDataReaderDocItem.Dispose();

                            string strParams = "";

                            // One request per document; any failure here aborts the whole export,
                            // and the documents already posted in this pass stay sent while the
                            // clear procedure is not called.
                            string xmlResult = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "addDocument", strParams, strData.ToString());
                            if (xmlResult.Equals(""))
                                LastWebResponse = FWebRequest.GetErrors();
                            else
                                LastWebResponse = xmlResult;

                            XmlDocument xmlw = new XmlDocument();
                            try
                            {
                                xmlw.LoadXml(xmlResult);
                            }
                            catch (Exception)
                            {
                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + xmlResult + "\r\n\r\n");
                            }

                            // Same success check as the other requests; a rejection adds the
                            // server message to Bledy and ends the export through the catch block.
                            if (!xmlw.DocumentElement["success"].InnerText.Equals("true"))
                            {
                                Bledy += "Add document: Invalid response";
                                if (xmlw.DocumentElement["message"].InnerText.Length > 0)
                                    Bledy = Bledy + "\r\n" + xmlw.DocumentElement["message"].InnerText;

                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                            }

                            // Progress counts only documents the server accepted, unlike the
                            // customer export, which counts rows as they are read.
                            CurrentCount++;
                            if (CurrentCount > TotalCount)
                                TotalCount = CurrentCount;
                        }
                    }
                    // Closing the list reader frees the first connection for the clear and count
                    // commands.
                    SqlDataReaderB2B.Close();
                    SqlDataReaderB2B.Dispose();

                    if (SqlConnectionMethod1.State != ConnectionState.Open)
                    {
                        SqlConnectionMethod1.Open();
                    }

                    // Runs once every document in the batch has been handled, including any
                    // skipped for lack of a header; the recount then drives the loop condition.
                    SqlCommandClear.ExecuteNonQuery();

                    ileBylo = Convert.ToInt32(SqlCommandCount.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with the last document identifier and the last reply or
                // request errors, then returns false.
                RaiseError(ErrorLevel_Error, "Eksport dokumentów", ex.Message + "\r\n" + ex.Data.ToString() + "\r\n" + currentIdentifier + "\r\n" + LastWebResponse);

                if (SqlConnectionMethod1.State == ConnectionState.Open)
                    SqlConnectionMethod1.Close();

                return false;
            }
            finally
            {
                SqlConnectionMethod1.Dispose();
                SqlConnectionMethod2.Dispose();
            }

            return true;
        }

        /// <summary>
        /// Sends the ids of documents queued for removal in batches of up to 10 per
        /// addDocumentsRemove call, using the same count, read, post, clear and recount cycle as
        /// the other exports. Returns false after reporting any exception through RaiseError.
        /// </summary>
        private static bool EksportujDokumentyDoUsuniecia()
        {
            string currentIdentifier = "";
            CurrentTaskName = "Uzgadnianie usuniętych dokumentów";
            // Task number 7 for progress; the counters restart from zero as in the other exports.
            CurrentTask = 7;
            CurrentCount = 0;
            TotalCount = 0;

            // All work in this method runs on this one connection: no queries are made per row, so
            // the list reader is closed before the clear and count commands run.
            SqlConnection SqlConnectionMethod1 = new SqlConnection(ConnectionString);
            new SqlConnection(ConnectionString);

            try
            {
                // otwarcie połączenia
                if (SqlConnectionMethod1.State != ConnectionState.Open)
                {
                    SqlConnectionMethod1.Open();
                }

                //zliczenie dokumentów do wysłania
                SqlCommand SqlCommandCount = SqlConnectionMethod1.CreateCommand();
                SqlCommandCount.CommandType = CommandType.StoredProcedure;
                SqlCommandCount.CommandText = "yfi_pB2BDocumentRemoveSendCount";
                SqlCommandCount.CommandTimeout = polecenieTimeout;
                SqlCommandCount.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandCount.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandCount.Parameters["@sourceId"].Value = SourceId;
                SqlCommandCount.Parameters["@companyId"].Value = CompanyId;

                // Same cap as the other exports: 12 queued removals give (12 / 10 + 1) * 2 = 4
                // passes of up to 10.
                int ileBylo = Convert.ToInt32(SqlCommandCount.ExecuteScalar());

                // wyliczenie iteracji (iteracja = 10, okresl (bylo/10+1)*2 )
                int iteracja = (ileBylo / 10 + 1) * 2;

                //definicja commandu do odczytania dokumentow do wysłania
                SqlCommand SqlCommandSelect = SqlConnectionMethod1.CreateCommand();
                SqlCommandSelect.CommandType = CommandType.StoredProcedure;
                SqlCommandSelect.CommandText = "dbo.yfi_pB2BDocumentRemoveSendList";
                SqlCommandSelect.CommandTimeout = polecenieTimeout;
                SqlCommandSelect.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandSelect.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandSelect.Parameters.Add("@limit", SqlDbType.Int);
                SqlCommandSelect.Parameters["@limit"].Value = 10;
                SqlCommandSelect.Parameters["@sourceId"].Value = SourceId;
                SqlCommandSelect.Parameters["@companyId"].Value = CompanyId;

                //definicja commandu do czyszczenie listy dokumentow do wysłania
                SqlCommand SqlCommandClear = SqlConnectionMethod1.CreateCommand();
                SqlCommandClear.CommandType = CommandType.StoredProcedure;
                SqlCommandClear.CommandText = "yfi_pB2BDocumentRemoveSendClear";
                SqlCommandClear.CommandTimeout = polecenieTimeout;
                SqlCommandClear.Parameters.Add("@sourceId", SqlDbType.Int);
                SqlCommandClear.Parameters.Add("@companyId", SqlDbType.Int);
                SqlCommandClear.Parameters["@sourceId"].Value = SourceId;
                SqlCommandClear.Parameters["@companyId"].Value = CompanyId;


                TotalCount = ileBylo;

                for (; ileBylo > 0 & iteracja > 0; iteracja--)
                {
                    if (SqlConnectionMethod1.State != ConnectionState.Open)
                    {
                        SqlConnectionMethod1.Open();
                    }

                    // przygotowanie konstrukcji stringa http
                    StringBuilder strData = new StringBuilder();
                    // The body starts with sourceId, and each queued document adds one
                    // data[items][n][documentId] key.
                    strData.Append("data[sourceId]=" + SourceId.ToString());

                    // odczyt listy dokumentow do usuniecia
                    int itera = 0;
                    SqlDataReader SqlDataReaderB2B = SqlCommandSelect.ExecuteReader();

                    // petla po liscie dokumentow do usuniecia
                    while (SqlDataReaderB2B.Read())
                    {
                        // n runs from 0 to at most 9 within a batch and restarts on the next pass.
                        string itStr = itera.ToString();

                        // Zapisz aktualny dokument, w przypadku bledu
                        currentIdentifier = "Dokument ID " + SqlDataReaderB2B["linkId"].ToString() ?? "";

                        int docId = Convert.ToInt32(SqlDataReaderB2B["linkId"]);

                        // The linkId column is the only value sent for each document.
                        strData.Append("&data[items][" + itStr + "][documentId]=" + SqlDataReaderB2B["linkId"].ToString());

                        // Progress counts rows as they are read, before the server confirms the
                        // batch.
                        CurrentCount++;
                        if (CurrentCount > TotalCount)
                            TotalCount = CurrentCount;

                        itera++;
                    }
                    SqlDataReaderB2B.Close();
                    SqlDataReaderB2B.Dispose();

                    string strParams = "";

                    // If the list read returned no rows, the request carries only data[sourceId].
                    string xmlResult = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "addDocumentsRemove", strParams, strData.ToString());
                    if (xmlResult.Equals(""))
                        LastWebResponse = FWebRequest.GetErrors();
                    else
                        LastWebResponse = xmlResult;

                    XmlDocument xmlw = new XmlDocument();
                    try
                    {
                        xmlw.LoadXml(xmlResult);
                    }
                    catch (Exception)
                    {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + xmlResult + "\r\n\r\n");
                    }

                    // A reply without success set to true adds any server message to Bledy and
                    // aborts before the clear procedure is called.
                    if (!xmlw.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        Bledy += "Add documents remove: Invalid response";
                        if (xmlw.DocumentElement["message"].InnerText.Length > 0)
                            Bledy = Bledy + "\r\n" + xmlw.DocumentElement["message"].InnerText;

                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }

                    if (SqlConnectionMethod1.State != ConnectionState.Open)
                    {
                        SqlConnectionMethod1.Open();
                    }

                    // Runs only after the server confirmed the batch; the recount then drives the
                    // loop condition.
                    SqlCommandClear.ExecuteNonQuery();

                    ileBylo = Convert.ToInt32(SqlCommandCount.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                // Reports the failure with the last document identifier and the last reply or
                // request errors.
                RaiseError(ErrorLevel_Error, "Uzgadnianie usuniętych dokumentów", ex.Message + "\r\n" + ex.Data.ToString() + "\r\n" + currentIdentifier + "\r\n" + LastWebResponse);

                if (SqlConnectionMethod1.State == ConnectionState.Open)
                    SqlConnectionMethod1.Close();

                return false;
            }
            finally
            {
                // Only SqlConnectionMethod1 is disposed here.
                SqlConnectionMethod1.Dispose();
            }

            return true;
        }
    }
}
