/*
 * Creates customer accounts in the shop through the createCustomerAccount API call and records
 * each new account's shop ID against the local customer in yfi_ObjectLinks. EksportujKontaKlientow
 * gets pending customers from stored procedures, while EksportujKontaKlientowRecznie builds its
 * own send-buffer list from KONTRAHENT using settings stored earlier by KontaKlientowKonfiguracja.
 * Both follow the same loop: fetch one customer, post it, parse the XML reply, replace any link
 * already held by the returned shop ID, delete that customer's buffer row, and recount what is
 * left. Progress is reported through TotalCount and CurrentCount. Error text collects in Bledy and
 * per-customer notes in Komunikaty, and any exception ends the run with a false result.
 */
using System.Data.SqlClient;
using System.Text;
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Linq;
using Taltanor;
using Taltanor.Http;
using Taltanor.ImageTools;
using System.Data;
using Taltanor.Startup;

namespace Taltanor.PluginPrestaShop
{
    public static partial class PluginPrestaShop
    {
        #region Eksport danych klientów B2B

        /// <summary>
        /// Runs the stored-procedure-driven export and returns true when the loop finishes, or
        /// false when any step throws. In the false case, the reason is left in Bledy.
        /// </summary>
        private static bool EksportujKontaKlientow()
        {
            // Resets shared status and progress fields so messages and counts from an earlier run
            // do not carry over into this one.
            Bledy = "";
            Komunikaty = "";
            TotalTasks = 1;
            CurrentTaskName = "Tworzenie kont klientów";
            CurrentTask = 1;
            CurrentCount = 0;
            TotalCount = 0;

            // Two connections are needed because the per-customer reader stays open on the first
            // connection. Without multiple active result sets, the first connection cannot run
            // other commands while that reader is open, so the delete, insert and lookup commands
            // run on the second connection.
            SqlConnection sqlConn = new SqlConnection(ConnectionString);
            SqlConnection sqlConn2 = new SqlConnection(ConnectionString);
            try
            {
                sqlConn.Open();
                sqlConn2.Open();
                SqlCommand sqlCmd = sqlConn.CreateCommand();
                sqlCmd.CommandType = CommandType.StoredProcedure;
                // The prepare procedure runs once with the source and company IDs, and its scalar
                // result is ignored. The count and send procedures called after it receive the
                // same IDs.
                sqlCmd.CommandText = "dbo.yfi_pB2BCreateCustomerAccountPrepare";
                sqlCmd.CommandTimeout = polecenieTimeout;
                sqlCmd.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd.Parameters.Add("@companyId", SqlDbType.Int);
                sqlCmd.Parameters["@sourceId"].Value = SourceId;
                sqlCmd.Parameters["@companyId"].Value = CompanyId;
                sqlCmd.ExecuteScalar();

                // The same command object is turned into the count query, and the loop re-runs it
                // after every customer to measure how many remain.
                sqlCmd.CommandText = "dbo.yfi_pB2BCreateCustomerAccountCount";
                sqlCmd.Parameters["@sourceId"].Value = SourceId;
                sqlCmd.Parameters["@companyId"].Value = CompanyId;
                sqlCmd.Parameters.Add("@useFilter", SqlDbType.Bit);
                sqlCmd.Parameters.Add("@filterField", SqlDbType.VarChar, 50);
                sqlCmd.Parameters["@filterField"].Value = ElneRio.Parameters.B2BCreateCustomerAccountFilterField;
                // The exact string "(brak)" in the filter-field setting turns filtering off. Any
                // other value, including an empty string, is passed as the filter field with
                // @useFilter set to true.
                if (ElneRio.Parameters.B2BCreateCustomerAccountFilterField.Equals("(brak)"))
                    sqlCmd.Parameters["@useFilter"].Value = false;
                else
                    sqlCmd.Parameters["@useFilter"].Value = true;
                int count = Convert.ToInt32(sqlCmd.ExecuteScalar());
                TotalCount = count;

                // Both settings are sent unchanged in every request: the method value goes out as
                // params[sendEmail], and the boolean group flag goes out as params[withCategory]
                // as 1 or 0.
                int method = ElneRio.Parameters.B2BCreateCustomerAccountMethod;
                int withGroup = (ElneRio.Parameters.B2BCreateCustomerAccountWithGroup ? 1 : 0);
                            

                SqlCommand sqlCmd2 = sqlConn.CreateCommand();
                sqlCmd2.CommandType = CommandType.StoredProcedure;
                // The send procedure gets @limit = 1, and the loop reads at most one row from each
                // execution, so customers are processed one per pass.
                sqlCmd2.CommandText = "dbo.yfi_pB2BBCreateCustomerAccountSend";
                sqlCmd2.CommandTimeout = polecenieTimeout;
                sqlCmd2.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd2.Parameters.Add("@companyId", SqlDbType.Int);
                sqlCmd2.Parameters.Add("@limit", SqlDbType.Int);
                sqlCmd2.Parameters.Add("@useFilter", SqlDbType.Bit);
                sqlCmd2.Parameters.Add("@filterField", SqlDbType.VarChar, 50);
                sqlCmd2.Parameters["@sourceId"].Value = SourceId;
                sqlCmd2.Parameters["@companyId"].Value = CompanyId;
                sqlCmd2.Parameters["@limit"].Value = 1;
                sqlCmd2.Parameters["@filterField"].Value = ElneRio.Parameters.B2BCreateCustomerAccountFilterField;
                if (ElneRio.Parameters.B2BCreateCustomerAccountFilterField.Equals("(brak)"))
                    sqlCmd2.Parameters["@useFilter"].Value = false;
                else
                    sqlCmd2.Parameters["@useFilter"].Value = true;

                if (sqlConn2.State != ConnectionState.Open)
                    sqlConn2.Open();
                SqlCommand sqlCmd3 = sqlConn2.CreateCommand();
                sqlCmd3.CommandType = CommandType.Text;
                // Removes the processed customer's type 212 buffer row by its local customer ID.
                // SourceId is written into the SQL text, while the customer ID is bound as a
                // parameter each pass.
                sqlCmd3.CommandText = "DELETE FROM yfi_SendBuffer WHERE sb_SourceId = " + SourceId + " AND sb_ObjectType = 212 AND sb_ObjectId = @customerId ";
                sqlCmd3.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd3.CommandTimeout = polecenieTimeout;

                SqlCommand sqlCmd4 = sqlConn2.CreateCommand();
                sqlCmd4.CommandType = CommandType.Text;
                // Inserts the link row, pairing the shop account ID (ol_ObjectId) with the local
                // customer ID (ol_SystemObjectId), both of type 201, and storing the customer code
                // in ol_SystemCode. The edit-lock flag goes into ol_Flag1, and the timestamp is
                // the server time.
                sqlCmd4.CommandText = "INSERT INTO [dbo].[yfi_ObjectLinks] " +
                    "([ol_SourceId] " +
                    ",[ol_ShopId] " +
                    ",[ol_ObjectId] " +
                    ",[ol_ObjectType] " +
                    ",[ol_SystemObjectId] " +
                    ",[ol_SystemObjectType] " +
                    ",[ol_ObjectCode] " +
                    ",[ol_SystemCode] " +
                    ",[ol_ForeignKey1] " +
                    ",[ol_Flag1] " +
                    ",[ol_Attribute1] " +
                    ",[ol_TimeStamp]) " +
                        " VALUES " + "" +
                        "(@sourceId " +
                        ",0 " +
                        ",@customerId " +
                        ",201 " +
                        ",@systemCustomerId " +
                        ",201 " +
                        ",'' " +
                        ",@customerCode " +
                        ", 2 " + //Nie dodają zlecenia dla tego kontrahenta do listy zleceń dla PrestaShop. (klient założony tylko do identyfikacji po eksporcie do PrestaShop)
                        ",@editLock " +
                        ",'' " +
                        ",GETDATE()) ";
                sqlCmd4.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd4.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd4.Parameters.Add("@systemCustomerId", SqlDbType.Int);
                sqlCmd4.Parameters.Add("@customerCode", SqlDbType.VarChar, 20);
                sqlCmd4.Parameters.Add("@editLock", SqlDbType.Bit);
                // The edit-lock value comes from configuration and is the same for every customer,
                // so it is set once, before the loop starts.
                sqlCmd4.Parameters["@editLock"].Value = ElneRio.Parameters.OrderCustomersEditLockValue;

                SqlCommand sqlCmd5 = sqlConn2.CreateCommand();
                sqlCmd5.CommandType = CommandType.Text;
                // Counts existing type 201 links for this source that already point to the shop
                // account ID returned by the API.
                sqlCmd5.CommandText = "SELECT COUNT(*) FROM [dbo].[yfi_ObjectLinks] WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201 AND ol_ObjectId = @customerId";
                sqlCmd5.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd5.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd5.CommandTimeout = polecenieTimeout;
                sqlCmd5.Parameters["@sourceId"].Value = SourceId;

                SqlCommand sqlCmd6 = sqlConn2.CreateCommand();
                sqlCmd6.CommandType = CommandType.Text;
                // Deletes those links, so after a new insert each shop account ID has exactly one
                // link for this source.
                sqlCmd6.CommandText = "DELETE FROM [dbo].[yfi_ObjectLinks] WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201 AND ol_ObjectId = @customerId";
                sqlCmd6.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd6.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd6.CommandTimeout = polecenieTimeout;
                sqlCmd6.Parameters["@sourceId"].Value = SourceId;

                // Caps the loop at twice the starting count, so it ends even if rows never leave
                // the pending set. For example, with 5 customers pending, the loop stops after at
                // most 10 passes, or earlier once the recount reaches 0.
                int loop_count = count * 2;
                int i = 0;

                while (count > 0 && i < loop_count)
                {
                    StringBuilder parameters = new StringBuilder();
                    if (sqlConn.State != ConnectionState.Open)
                        sqlConn.Open();
                    // The reader holds the first connection busy until it is closed further down.
                    // Every other command used inside this block therefore runs on the second
                    // connection.
                    SqlDataReader dr = sqlCmd2.ExecuteReader();
                    // A pass with no returned row does nothing but still increments i and
                    // recounts, so empty results use up the loop budget.
                    if (dr.HasRows)
                    {
                        dr.Read();

                        // customerId and type are appended without URL encoding, while every text
                        // field goes through HttpTools.ToUrlEncode. Each pair starts with an
                        // ampersand.
                        parameters.Append("&data[customerId]=" + dr["customerId"].ToString());
                        parameters.Append("&data[type]=" + dr["type"].ToString());
                        parameters.Append("&data[firstname]=" + HttpTools.ToUrlEncode(dr["firstname"].ToString()));
                        parameters.Append("&data[lastname]=" + HttpTools.ToUrlEncode(dr["lastname"].ToString()));
                        parameters.Append("&data[name]=" + HttpTools.ToUrlEncode(dr["name"].ToString()));
                        parameters.Append("&data[email]=" + HttpTools.ToUrlEncode(dr["email"].ToString()));
                        parameters.Append("&data[address]=" + HttpTools.ToUrlEncode(dr["address"].ToString()));
                        parameters.Append("&data[postCode]=" + HttpTools.ToUrlEncode(dr["postCode"].ToString()));
                        parameters.Append("&data[city]=" + HttpTools.ToUrlEncode(dr["city"].ToString()));
                        parameters.Append("&data[taxNumber]=" + HttpTools.ToUrlEncode(dr["taxNumber"].ToString()));
                        // The shop category is filled from the priceGroup column of the
                        // procedure's result.
                        parameters.Append("&data[category]=" + HttpTools.ToUrlEncode(dr["priceGroup"].ToString()));
                        parameters.Append("&data[newsletter]=" + HttpTools.ToUrlEncode(dr["newsletter"].ToString()));
                        parameters.Append("&data[phone]=" + HttpTools.ToUrlEncode(dr["phone"].ToString()));
                        parameters.Append("&data[phone2]=" + HttpTools.ToUrlEncode(dr["phone2"].ToString()));
                        parameters.Append("&data[optIn]=" + HttpTools.ToUrlEncode(dr["optIn"].ToString()));
                        string requestParameters = "&params[sendEmail]=" + method + "&params[withCategory]=" + withGroup;

                        // Posts the customer data and the request options to the
                        // createCustomerAccount endpoint, and the XML response string is parsed
                        // below.
                        string responseString = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "createCustomerAccount", requestParameters, parameters.ToString());
                        // On an empty response, LastWebResponse keeps the request errors instead.
                        // The LoadXml call below then throws on the empty string, and the run
                        // aborts with the server-response message.
                        if (responseString.Equals(""))
                            LastWebResponse = FWebRequest.GetErrors();
                        else
                            LastWebResponse = responseString;
                        //dodaj sczytanie odpowiedzi dla tego klienta i powiązanie klientów
                        XmlDocument xmlDoc = new XmlDocument();
                        try
                        {
                            // A reply that is not well-formed XML is rethrown with the raw text
                            // included, which ends the whole run through the outer catch.
                            xmlDoc.LoadXml(responseString);
                        }
                        catch (Exception)
                        {
                            throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + responseString + "\r\n\r\n");
                        }
                        // Only the exact text "true" counts as success. Anything else adds the
                        // server message to Bledy and throws, so this customer's buffer row is not
                        // deleted and no later customers are processed.
                        if (!xmlDoc.DocumentElement["success"].InnerText.Equals("true"))
                        {
                            Bledy += "Create customer account: Invalid response";
                            if (xmlDoc.DocumentElement["message"].InnerText.Length > 0)
                            {
                                Bledy = Bledy + "\r\n" + xmlDoc.DocumentElement["message"].InnerText;
                            }
                            throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                        }
                        XmlNode result = xmlDoc.DocumentElement["result"];
                        // Status and account ID are read from the result element. Only a positive
                        // account ID creates a link, and only a status other than 1 adds a note.
                        int status = FXDR.ReadInt("status", ref result);
                        int accountId = FXDR.ReadInt("accountId", ref result);

                        //dodaj aktualizację powiązania klientów
                        if (accountId > 0)
                        {
                            //jeżeli istnieje powiązanie konta klienta po identyfikatorze sklepu, to je usuń
                            sqlCmd5.Parameters["@customerId"].Value = accountId;
                            // If the shop ID is already linked to some customer, a note naming the
                            // current customer is added and the old link is removed before the new
                            // one is written.
                            if (Convert.ToInt32(sqlCmd5.ExecuteScalar()) > 0)
                            {
                                Komunikaty = Komunikaty + "\r\nKontrahent " + dr["name"].ToString() + " (" + dr["code"].ToString() + ") otrzymał ID " + accountId.ToString() +" w sklepie, dla którego istniało powiązanie.";
                                sqlCmd6.Parameters["@customerId"].Value = accountId;
                                sqlCmd6.ExecuteNonQuery();
                            }


                            sqlCmd4.Parameters["@sourceId"].Value = SourceId;
                            sqlCmd4.Parameters["@customerId"].Value = accountId;
                            // The local customer ID and code are taken from the same reader row
                            // that was posted, so the new link ties that row to the returned shop
                            // account.
                            sqlCmd4.Parameters["@systemCustomerId"].Value = Convert.ToInt32(dr["customerId"]);
                            sqlCmd4.Parameters["@customerCode"].Value = dr["code"].ToString();
                            sqlCmd4.ExecuteNonQuery();
                        }


                        // A status other than 1 is recorded per customer and does not stop the
                        // run. The buffer row is still deleted below, so this customer is not
                        // retried.
                        if (status != 1)
                        {
                            Komunikaty = Komunikaty + "\r\nKontrahent " + dr["name"].ToString() + " (" + dr["code"].ToString() + "): " + xmlDoc.DocumentElement["message"].InnerText;
                        }


                        // The buffer row is deleted whether or not an account ID came back, which
                        // moves the loop on to the next customer.
                        sqlCmd3.Parameters["@customerId"].Value = Convert.ToInt32(dr["customerId"]);
                        sqlCmd3.ExecuteNonQuery();
                    }
                    // The reader must be closed before the count command runs on the same first
                    // connection.
                    dr.Close();
                    dr.Dispose();
                    i++;
                    if (sqlConn.State != ConnectionState.Open)
                        sqlConn.Open();
                    // Recounts the remaining customers and derives progress from it. For example,
                    // with TotalCount 5 and 3 remaining, CurrentCount becomes 2.
                    count = Convert.ToInt32(sqlCmd.ExecuteScalar());
                    CurrentCount = TotalCount - count;
                }  // while loop


                if (sqlConn.State == ConnectionState.Open)
                    sqlConn.Close();
                if (sqlConn2.State == ConnectionState.Open)
                    sqlConn2.Close();


            }
            catch (Exception ex)
            {
                // Any failure, from SQL, HTTP or XML, lands here. Its message is appended after
                // any server message already in Bledy, both connections are closed, and the method
                // returns false.
                Bledy = Bledy + "Błąd tworzenia konta klienta: " + ex.Message + "\r\n";
                if (sqlConn.State == ConnectionState.Open)
                    sqlConn.Close();
                if (sqlConn2.State == ConnectionState.Open)
                    sqlConn2.Close();
                return false;
            }
            return true;
        }

		/// <summary>
		/// Stores the customer class filter, attribute, send-email method and with-category flag in
		/// static fields. EksportujKontaKlientowRecznie reads these fields, so this method must be
		/// called first.
		/// </summary>
		public static void KontaKlientowKonfiguracja( int categoryId, int attributeId, int method, int withCategory)
		{
			CustomerAccountCategoryId = categoryId;
			CustomerAccountAttributeId = attributeId;
			CustomerAccountMethod = method;
			CustomerAccountWithCategory = withCategory;
		}


		/// <summary>
		/// Runs the export without the preparation procedures. It fills the type 211 send buffer
		/// itself from KONTRAHENT and then processes it with the same per-customer loop.
		/// </summary>
		private static bool EksportujKontaKlientowRecznie()
		{
            Bledy = "";
            Komunikaty = "";
            TotalTasks = 1;
            CurrentTaskName = "Eksport danych kontrahentów";
            CurrentTask = 1;
            CurrentCount = 0;
            TotalCount = 0;

			SqlConnection sqlConn = new SqlConnection( ConnectionString);
			SqlConnection sqlConn2 = new SqlConnection( ConnectionString);
			try
			{
				sqlConn.Open();
				sqlConn2.Open();

				SqlCommand sqlCmd = sqlConn.CreateCommand();
				sqlCmd.CommandType = CommandType.Text;
                // Clears every type 211 buffer row for this source, so each run rebuilds its list
                // from scratch.
                sqlCmd.CommandText = "DELETE FROM yfi_SendBuffer WHERE sb_SourceId = "+SourceId+" AND sb_ObjectType = 211 ";
				sqlCmd.CommandTimeout = polecenieTimeout;
				sqlCmd.ExecuteNonQuery();

                int category = CustomerAccountCategoryId;
                string categoryName = CustomerAccountCategory;
                int attributeId = CustomerAccountAttributeId;
                int method = CustomerAccountMethod;
                int withGroup = CustomerAccountWithCategory;

				sqlCmd.CommandType = CommandType.Text;
				// Buffers one row per customer, of object type 211. The left join with the
				// ol_ObjectId IS NULL test keeps only customers that have no type 201 link for
				// this source.
				sqlCmd.CommandText = "INSERT INTO dbo.yfi_SendBuffer ([sb_Type] ,[sb_SourceId] ,[sb_ShopId] ,[sb_ObjectType] ,[sb_ObjectId] ,[sb_ObjectId2] ,[sb_ObjectId3] ,[sb_ObjectCode] ,[sb_State]) "
                    + "SELECT 1, " + SourceId + ", 0, 211, ID_KONTRAHENTA, 0, 0, '', 0 FROM dbo.KONTRAHENT LEFT JOIN dbo.yfi_ObjectLinks ON ID_KONTRAHENTA = ol_SystemObjectId AND ol_SourceId = " + SourceId + " AND ol_SystemObjectType = 201";

				// Further limits the list to the current company, to customers whose ZABLOKOWANY
				// value is 0, and to e-mail addresses that contain an at sign.
				sqlCmd.CommandText = sqlCmd.CommandText + " WHERE ID_FIRMY = " + CompanyId.ToString() + " AND ZABLOKOWANY = 0 AND ADRES_EMAIL LIKE '%@%' AND ol_ObjectId IS NULL ";
				// A class ID of 0 or less applies no class filter. A positive ID adds one more
				// condition matching ID_KLASYFIKACJI.
				if (category > 0) //jeżeli podano id klasy klientów to ogranicza eksport do tych klientów
					sqlCmd.CommandText = sqlCmd.CommandText + " AND ID_KLASYFIKACJI = " + category.ToString()  +" ";
				sqlCmd.ExecuteNonQuery();

				// The command is reused as the remaining-row count. It gives TotalCount now and is
				// re-run after each customer inside the loop.
				sqlCmd.CommandText = "SELECT COUNT(*) FROM yfi_SendBuffer WHERE sb_SourceId = "+SourceId+" AND sb_ObjectType = 211 ";
				int count = Convert.ToInt32(sqlCmd.ExecuteScalar());
				TotalCount = count;
                SqlCommand sqlCmd2 = sqlConn.CreateCommand();
                sqlCmd2.CommandType = CommandType.Text;
                // Reads one buffered customer joined with its class name and default contact. Type
                // is fixed at 0, first and last names are empty, and newsletter and optIn are 0.
                // phone2 takes the company phone when it is longer than 3 characters and the
                // contact phone otherwise. With no ORDER BY, the server decides which buffered row
                // comes first.
                sqlCmd2.CommandText = "SELECT TOP 1 [customerId] = k.ID_KONTRAHENTA, [type] = 0, [firstName] = '', [lastName] = '', [name] = k.NAZWA, [code] = k.KOD_KONTRAHENTA, [email] = k.ADRES_EMAIL, [address] = k.ULICA_LOKAL, "
                                 + "[postCode] = k.KOD_POCZTOWY, [city] = k.MIEJSCOWOSC, [taxNumber] = k.NIP, [category] = kk.NAZWA, "
                                 + "[phone] = ISNULL(ko.TEL_KOM,''), [phone2] = ISNULL((CASE WHEN LEN(k.[TELEFON_FIRMOWY]) > 3 THEN k.[TELEFON_FIRMOWY] ELSE ko.TEL END),''), "
                                   + "[newsletter] = 0 , [optIn] = 0 "
                                 + " FROM yfi_SendBuffer INNER JOIN "
                                 + " dbo.KONTRAHENT k ON k.ID_KONTRAHENTA = sb_ObjectId "
                                 + "LEFT JOIN dbo.KLASYFIKACJA_KONTRAHENTA kk ON k.ID_KLASYFIKACJI = kk.ID_KLASYFIKACJI "
                                 + "LEFT JOIN dbo.KONTAKT ko ON k.ID_KONTRAHENTA = ko.ID_KONTRAHENTA AND ko.DOMYSLNY = 1 "
                                 + "WHERE sb_SourceId = "+SourceId+" AND sb_ObjectType = 211 ";


				if (sqlConn2.State != ConnectionState.Open)
					sqlConn2.Open();

                SqlCommand sqlCmd3 = sqlConn2.CreateCommand();
                sqlCmd3.CommandType = CommandType.Text;
                // Deletes the processed customer's type 211 buffer row, which removes it from the
                // next TOP 1 selection and from the recount.
                sqlCmd3.CommandText = "DELETE FROM yfi_SendBuffer WHERE sb_SourceId = " + SourceId + " AND sb_ObjectType = 211 AND sb_ObjectId = @customerId ";
                sqlCmd3.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd3.CommandTimeout = polecenieTimeout;

                SqlCommand sqlCmd4 = sqlConn2.CreateCommand();
                sqlCmd4.CommandType = CommandType.Text;
                // Builds the same link insert as the stored-procedure export, with the same fixed
                // types, code field and edit-lock flag.
                sqlCmd4.CommandText = "INSERT INTO [dbo].[yfi_ObjectLinks] " +
                    "([ol_SourceId] " +
                    ",[ol_ShopId] " +
                    ",[ol_ObjectId] " +
                    ",[ol_ObjectType] " +
                    ",[ol_SystemObjectId] " +
                    ",[ol_SystemObjectType] " +
                    ",[ol_ObjectCode] " +
                    ",[ol_SystemCode] " +
                    ",[ol_ForeignKey1] " +
                    ",[ol_Flag1] " +
                    ",[ol_Attribute1] " +
                    ",[ol_TimeStamp]) " +
                        " VALUES " + "" +
                        "(@sourceId " +
                        ",0 " +
                        ",@customerId " +
                        ",201 " +
                        ",@systemCustomerId " +
                        ",201 " +
                        ",'' " +
                        ",@customerCode " +
                        ", 2 " + //Nie dodają zlecenia dla tego kontrahenta do listy zleceń dla PrestaShop. (klient założony tylko do identyfikacji po eksporcie do PrestaShop)
                        ",@editLock " +
                        ",'' " +
                        ",GETDATE()) ";
                sqlCmd4.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd4.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd4.Parameters.Add("@systemCustomerId", SqlDbType.Int);
                sqlCmd4.Parameters.Add("@customerCode", SqlDbType.VarChar, 20);
                sqlCmd4.Parameters.Add("@editLock", SqlDbType.Bit);
                sqlCmd4.Parameters["@editLock"].Value = ElneRio.Parameters.OrderCustomersEditLockValue;

                // As in the other export, a shop account ID that is already linked for this source
                // is detected first and its old link removed before the new insert.
                SqlCommand sqlCmd5 = sqlConn2.CreateCommand();
                sqlCmd5.CommandType = CommandType.Text;
                sqlCmd5.CommandText = "SELECT COUNT(*) FROM [dbo].[yfi_ObjectLinks] WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201 AND ol_ObjectId = @customerId";
                sqlCmd5.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd5.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd5.CommandTimeout = polecenieTimeout;
                sqlCmd5.Parameters["@sourceId"].Value = SourceId;

                SqlCommand sqlCmd6 = sqlConn2.CreateCommand();
                sqlCmd6.CommandType = CommandType.Text;
                sqlCmd6.CommandText = "DELETE FROM [dbo].[yfi_ObjectLinks] WHERE ol_SourceId = @sourceId AND ol_ObjectType = 201 AND ol_ObjectId = @customerId";
                sqlCmd6.Parameters.Add("@sourceId", SqlDbType.Int);
                sqlCmd6.Parameters.Add("@customerId", SqlDbType.Int);
                sqlCmd6.CommandTimeout = polecenieTimeout;
                sqlCmd6.Parameters["@sourceId"].Value = SourceId;

                // Allows at most twice the buffered count of passes. For example, 4 buffered
                // customers allow up to 8 passes.
                int loop_count = count * 2;
				int i = 0;

				while( count > 0 && i < loop_count)
				{
					StringBuilder parameters = new StringBuilder();
					if (sqlConn.State != ConnectionState.Open)
						sqlConn.Open();
					// The reader runs on the first connection, while the deletes, lookups and
					// inserts inside this block run on the second.
					SqlDataReader dr = sqlCmd2.ExecuteReader();
					if( dr.HasRows)
					{
						dr.Read();

						parameters.Append("&data[customerId]=" + dr["customerId"].ToString());
						parameters.Append("&data[type]=" + dr["type"].ToString());
						// The query aliases are firstName and lastName, but these reads still find
						// them because the reader's column lookup falls back to a case-insensitive
						// match.
						parameters.Append("&data[firstname]=" + HttpTools.ToUrlEncode(dr["firstname"].ToString()));
						parameters.Append("&data[lastname]=" + HttpTools.ToUrlEncode(dr["lastname"].ToString()));
						parameters.Append("&data[name]=" + HttpTools.ToUrlEncode(dr["name"].ToString()));
						parameters.Append("&data[email]=" + HttpTools.ToUrlEncode(dr["email"].ToString()));
						parameters.Append("&data[address]=" + HttpTools.ToUrlEncode(dr["address"].ToString()));
						parameters.Append("&data[postCode]=" + HttpTools.ToUrlEncode(dr["postCode"].ToString()));
						parameters.Append("&data[city]=" + HttpTools.ToUrlEncode(dr["city"].ToString()));
						parameters.Append("&data[taxNumber]=" + HttpTools.ToUrlEncode(dr["taxNumber"].ToString()));
						// The category sent is the customer class name from
						// KLASYFIKACJA_KONTRAHENTA, which is empty text when the customer has no
						// class.
						parameters.Append("&data[category]=" + HttpTools.ToUrlEncode(dr["category"].ToString()));
						parameters.Append("&data[phone]=" + HttpTools.ToUrlEncode(dr["phone"].ToString()));
						parameters.Append("&data[phone2]=" + HttpTools.ToUrlEncode(dr["phone2"].ToString()));
						parameters.Append("&data[newsletter]=" + HttpTools.ToUrlEncode(dr["newsletter"].ToString()));
						parameters.Append("&data[optIn]=" + HttpTools.ToUrlEncode(dr["optIn"].ToString()));
                        string requestParameters = "&params[sendEmail]=" + method + "&params[withCategory]=" + withGroup;

						// Posts the customer with the send-email method and with-category values
						// that KontaKlientowKonfiguracja stored earlier.
						string responseString = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "createCustomerAccount", requestParameters, parameters.ToString());
                        if (responseString.Equals(""))
                            LastWebResponse = FWebRequest.GetErrors();
                        else
                            LastWebResponse = responseString;
						
						//dodaj sczytanie odpowiedzi dla tego klienta i powiązanie klientów
						XmlDocument xmlDoc = new XmlDocument();
                        try
                        {
						    xmlDoc.LoadXml(responseString);
                        }
                        catch (Exception)
                        {
                            throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + responseString + "\r\n\r\n");
                        }
                        // A reply other than success "true" stops the whole export. Bledy gets the
                        // server message, and the current customer's buffer row stays in place.
                        if (!xmlDoc.DocumentElement["success"].InnerText.Equals("true"))
                        {
                            Bledy += "Create customer account: Invalid response";
                            if (xmlDoc.DocumentElement["message"].InnerText.Length > 0)
                            {
                                Bledy = Bledy + "\r\n" + xmlDoc.DocumentElement["message"].InnerText;
                            }
                            throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                        }
                        XmlNode result = xmlDoc.DocumentElement["result"];
                        int status = FXDR.ReadInt("status", ref result);
                        int accountId = FXDR.ReadInt("accountId", ref result);

                        // With a positive account ID, the link is written for the local customer
                        // ID and code taken from the current reader row.
                        if (accountId > 0)
                        {
                            //jeżeli istnieje powiązanie konta klienta po identyfikatorze sklepu, to je usuń
                            sqlCmd5.Parameters["@customerId"].Value = accountId;
                            if (Convert.ToInt32(sqlCmd5.ExecuteScalar()) > 0)
                            {
                                Komunikaty = Komunikaty + "\r\nKontrahent " + dr["name"].ToString() + " (" + dr["code"].ToString() + ") otrzymał ID " + accountId.ToString() + " w sklepie, dla którego istniało powiązanie.";
                                sqlCmd6.Parameters["@customerId"].Value = accountId;
                                sqlCmd6.ExecuteNonQuery();
                            }


                            sqlCmd4.Parameters["@sourceId"].Value = SourceId;
                            sqlCmd4.Parameters["@customerId"].Value = accountId;
                            sqlCmd4.Parameters["@systemCustomerId"].Value = Convert.ToInt32(dr["customerId"]);
                            sqlCmd4.Parameters["@customerCode"].Value = dr["code"].ToString();
                            sqlCmd4.ExecuteNonQuery();
                        }


                        // A status other than 1 only adds a note to Komunikaty, and the loop
                        // continues with the next customer.
                        if (status != 1)
                        {
                            Komunikaty = Komunikaty + "\r\nKontrahent " + dr["name"].ToString() + " (" + dr["code"].ToString() + "): " + xmlDoc.DocumentElement["message"].InnerText;
                        }


                        // Deletes this customer's buffer row even when no account ID came back, so
                        // the loop never picks the same customer twice.
                        sqlCmd3.Parameters["@customerId"].Value = Convert.ToInt32(dr["customerId"]);
                        sqlCmd3.ExecuteNonQuery();
					}
					// The reader must be closed here, because the recount below uses its
					// connection.
					dr.Close();
					dr.Dispose();
					i++;
                    if (sqlConn.State != ConnectionState.Open)
						sqlConn.Open();
					// The recount drives both the loop's end condition and the progress value
					// shown through CurrentCount.
					count = Convert.ToInt32(sqlCmd.ExecuteScalar());
					CurrentCount = TotalCount - count;
				}  // while loop


				if( sqlConn.State == ConnectionState.Open)
					sqlConn.Close();
				if( sqlConn2.State == ConnectionState.Open)
					sqlConn2.Close();


			}
			catch (Exception ex)
			{
                // Appends the exception message to Bledy, closes whichever connections are open,
                // and reports failure by returning false. Rows still in the buffer are cleared at
                // the start of the next run.
                Bledy = Bledy + "Błąd tworzenia konta klienta: " + ex.Message + "\r\n";
				if( sqlConn.State == ConnectionState.Open)
					sqlConn.Close();
				if( sqlConn2.State == ConnectionState.Open)
					sqlConn2.Close();
				return false;
			}
			return true;
		}
        #endregion

    }
}
