/*
 * Part of the static plugin class that moves data between a local SQL Server database and a remote
 * shop API. The document-print export reads a pending list through stored procedures and handles
 * each row in one of two ways: it posts the file's bytes as a URL-encoded form, or it sends a
 * removal request. After each request it checks the XML reply, and after each pass it clears the
 * send buffer and recounts, until nothing is pending or a pass budget runs out.
 * InitializeExtraFields loads product extra-field definitions, their dictionary values and the
 * stock-adjustment field list into shared static dictionaries. GetStockAdjustmentFieldsDetails
 * reads ExtraFieldsNames, so InitializeExtraFields must run first. Progress is reported through
 * the public static counters, and errors through RaiseError and Bledy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Xml;
using System.Resources;
using System.Security.Cryptography;
using System.Web;
using Taltanor.Startup;
using Taltanor.ImageTools;
using Taltanor.Http;

namespace Taltanor.PluginPrestaShop
{
    public static partial class PluginPrestaShop
    {

        
        /// <summary>
        /// These ids scope the stored-procedure calls that take them: the count, list and
        /// stock-list calls take SourceId, and the count, list and details calls take CompanyId.
        /// </summary>
        public static int SourceId = 1;
        public static int CompanyId = 1;
        public static int TotalTasks = 5;
        /// <summary>
        /// Progress state shared across tasks. The document export sets the task name and number,
        /// resets both counts, and raises CurrentCount once per handled object.
        /// </summary>
        public static int CurrentTask = 0;
        public static string CurrentTaskName = "";
        public static int TotalCount = 0;
        public static int CurrentCount = 0;

        //Parametry dostosowujące do systemu
        private static int OrdersLimit = 3;
        private static int StatusesLimit = 10;
        private static int ProductsLimit = 10;
        private static int ProductsUpdateLimit = 10;
        private static int ProductsExportLimit = 10;
        private static int ProductsWithImagesExportLimit = 10;
        /// <summary>
        /// Used as SqlCommand.CommandTimeout, which is in seconds, so 900 allows fifteen minutes
        /// per command.
        /// </summary>
        private static int polecenieTimeout = 900;

        /// <summary>
        /// Holds the last raw API reply, or FWebRequest.GetErrors() text when the reply was empty,
        /// so the error report can include it.
        /// </summary>
        private static string LastWebResponse = "";
        private static int ShopId = 0;
        private static int ShopLanguageId = 6;
        /// <summary>
        /// Computed once when the type initializes, so changing ShopLanguageId afterwards does not
        /// update this string.
        /// </summary>
        private static string ShopLanguageString = ShopLanguageId.ToString();

        /// <summary>
        /// Lookups created empty when the type initializes and shared by every member of the
        /// partial class.
        /// </summary>
        public static Dictionary<int, string> DictionaryCategories = new Dictionary<int,string>();
        public static Dictionary<int, string> DictionaryManufacturers = new Dictionary<int, string>();
        public static Dictionary<int, string> DictionaryProductAttributes = new Dictionary<int, string>();
        public static Dictionary<int, string> DictionaryAttributeValues = new Dictionary<int, string>();
        public static Dictionary<int, string> DictionaryOrderStates = new Dictionary<int, string>();
        public static Dictionary<int, string> DictionaryCurrencies = new Dictionary<int, string>();
        public static Dictionary<int, string> DictionaryCarriers = new Dictionary<int, string>();

        public static Dictionary<int, int> DictionaryCategoriesToParent = new Dictionary<int, int>();
        public static Dictionary<int, int> DictionaryValuesToAttributes = new Dictionary<int, int>();

        public static List<PSData_ImageParams> ProductImageParamsList = new List<PSData_ImageParams>();

        private static string CustomerAccountCategory = "";
        private static int CustomerAccountCategoryId = 0;
        private static int CustomerAccountAttributeId = 0;
        private static int CustomerAccountMethod = 0;
        private static int CustomerAccountWithCategory = 0;

        /// <summary>
        /// Extra-field metadata keyed by the field column name read in InitializeExtraFields. Each
        /// call to that method replaces these with new instances rather than clearing them.
        /// </summary>
        private static Dictionary<string, string> ExtraFieldsNames = new Dictionary<string, string>();
        private static Dictionary<string, int> ExtraFieldsTypes = new Dictionary<string, int>();
        private static Dictionary<string, int> ExtraFieldsIds = new Dictionary<string, int>();
        private static Dictionary<string, int> ExtraFieldsDictionaryId = new Dictionary<string, int>();
        /// <summary>
        /// Maps a dictionary id to its value-id-to-text pairs, filled only for fields of type 5.
        /// </summary>
        private static Dictionary<int, Dictionary<int, string>> ExtraFieldsDictionariesValues = new Dictionary<int, Dictionary<int, string>>();
        /// <summary>
        /// Maps a field name to the itemId of a stock-adjustment parameter row with valueId 1. The
        /// itemId is negated when a warehouse id is built from it.
        /// </summary>
        private static Dictionary<string, int> StockAdjuctmentFieldList = new Dictionary<string, int>();

        /// <summary>
        /// Set to true only at the end of InitializeExtraFields, so it stays false if that method
        /// throws part way.
        /// </summary>
        private static Boolean ExtraFieldsInitialized = false;

        private static Boolean ConnectionTested = false;
                
        
        //Eksport wydruków dokumentów        
        private static bool EksportujWydrukiDokumentow()
        {
            // Exports pending document prints. It returns true when the loop ends without error
            // and false after any exception, which goes to RaiseError. lastObjectId tracks the row
            // being handled so that report can name it.
            string lastObjectId = "";

            // Rows requested per list call; also the divisor for the pass budget below.
            int LimitCount = 10; //ilość pobieranych wydruków raportów/zamowien/dokumentow
            // Maximum Base64 characters per POST, 131072. Longer payloads are split into parts of
            // this size.
            int PartSize = 262144 / 2; //rozmiar części przesyłki wydruku


            CurrentTaskName = "Eksport wydruków dokumentów";
            CurrentTask = 9;
            CurrentCount = 0;
            TotalCount = 0;

            //inicjalizacja połączeń z bazą danych
            SqlConnection conn = new SqlConnection(PluginPrestaShop.ConnectionString);
            // A second connection is needed because the list reader on conn stays open while the
            // binary details are read. A SqlConnection allows only one open reader unless multiple
            // active result sets are enabled.
            SqlConnection conn2 = new SqlConnection(PluginPrestaShop.ConnectionString);

            try
            {
                //łączymy z bazą
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }

                //Przygotowanie komend
                SqlCommand cmdCount = conn.CreateCommand();
                cmdCount.CommandType = CommandType.StoredProcedure;
                cmdCount.CommandText = @"yfi_pB2BDocumentBinarySendCount";
                cmdCount.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                cmdCount.Parameters.Add("@sourceId", SqlDbType.Int);
                cmdCount.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                cmdCount.Parameters.Add("@companyId", SqlDbType.Int);
                cmdCount.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;

                // The pending count drives both the loop exit and the reported TotalCount.
                Int32 totalCount = Convert.ToInt32(cmdCount.ExecuteScalar());

                // Pass budget: integer division plus one, then doubled. For example, 25 pending
                // rows give 25/10 = 2, then 3, then at most 6 passes, so the loop ends even if the
                // count never reaches zero.
                int loopCounter = totalCount / LimitCount;

                //ograniczamy proces do niezbędnych cykli, nie blokujemy pracy programu na słabszych maszynach
                loopCounter = loopCounter + 1;

                loopCounter = loopCounter * 2; // podwójny przebieg pętli bezpieczny dla zmniejszania partii wysyłek przy większych załącznikach

                //pobieramy listę dokumentów do wysłania
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = @"dbo.yfi_pB2BDocumentBinarySendList";
                cmd.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                cmd.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd.Parameters.Add("@limit", SqlDbType.Int);
                cmd.Parameters["@limit"].Value = LimitCount;
                cmd.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                cmd.Parameters.Add("@companyId", SqlDbType.Int);
                cmd.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;

                // Runs after each pass and before the recount, so rows handled in that pass can
                // drop out of the next count.
                SqlCommand cmdClearBuffer = conn.CreateCommand();
                cmdClearBuffer.CommandType = CommandType.StoredProcedure;
                cmdClearBuffer.CommandText = @"yfi_pSendBufferClear";
                cmdClearBuffer.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                cmdClearBuffer.Parameters.Add("@sourceId", SqlDbType.Int);
                cmdClearBuffer.Parameters.Add("@objectType", SqlDbType.Int);
                cmdClearBuffer.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                cmdClearBuffer.Parameters["@objectType"].Value = 603;


                //pobieranie danych wydruku z bazy
                SqlCommand cmdBinary = conn2.CreateCommand();
                cmdBinary.CommandType = CommandType.StoredProcedure;
                cmdBinary.CommandText = @"dbo.yfi_pB2BDocumentBinaryDetails";
                cmdBinary.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                cmdBinary.Parameters.Add("@objectId", SqlDbType.Int);
                cmdBinary.Parameters.Add("@companyId", SqlDbType.Int);
                cmdBinary.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;



                TotalCount = totalCount;


                //pętla pracy
                while ((totalCount > 0) & (loopCounter > 0))
                {
                    loopCounter--;
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }

                    SqlDataReader dr = cmd.ExecuteReader();
                    //iterujemy liste wydruków/zamowien/dokumentów 
                    while (dr.Read())
                    {

                        // Recorded before any conversion, so a row that fails to convert still
                        // appears in the error report.
                        lastObjectId = "Obiekt ID " + dr["objectId"].ToString();

                        int objectId = Convert.ToInt32(dr["objectId"]);                        

                        int isRemoved = Convert.ToInt32(dr["isRemoved"]);
                        int documentId = Convert.ToInt32(dr["documentId"]);
                        
                        StringBuilder sbPost = new StringBuilder();

                        // isRemoved 0 uploads the file and 1 asks the API to remove it. Any other
                        // value sends nothing for the row and does not count it.
                        if (isRemoved == 0)
                        {

                            cmdBinary.Parameters["@objectId"].Value = objectId;

                            if (conn2.State != ConnectionState.Open)
                            {
                                conn2.Open();
                            }

                            SqlDataReader drBinary = cmdBinary.ExecuteReader();

                            // With no details row nothing is posted, yet the object is still
                            // counted below.
                            if (drBinary.HasRows)
                            {
                                drBinary.Read();



                                // Header fields shared by every part of this file; type is always
                                // 0 here.
                                sbPost.Append("data[sourceId]="+PluginPrestaShop.SourceId.ToString());

                                sbPost.Append("&data[binaryId]="+objectId.ToString());
                                sbPost.Append("&data[documentId]=" + documentId.ToString());
                                sbPost.Append("&data[type]=0");
                        
                                sbPost.Append("&data[name]=" + HttpUtility.UrlEncode(drBinary["name"].ToString()));
                                sbPost.Append("&data[description]=" + HttpUtility.UrlEncode(drBinary["description"].ToString()));

                                //praca z nośnikiem 
                                //pobieramy tablicę bajtów nośnika
                                Byte[] byteArray = null;

                                // A cast failure, such as a database null in the binary column,
                                // leaves byteArray null, so no upload request is sent.
                                try
                                {
                                    byteArray = (byte[])drBinary["binary"];
                                }
                                catch { }

                                // Stays 1 for a single-part send. For split sends it is 0 until
                                // the final part.
                                int isLast = 1;
                                if (byteArray != null)                                
                                {
                                    //Zamieniamy tablicę na string
                                    string binaryString = Convert.ToBase64String(byteArray);


                                    //gdy nośnik musi być podzielony
                                    if (binaryString.Length > PartSize)
                                    {
                                        isLast = 0;

                                        // Ceiling division: 300000 characters give (300000 +
                                        // 131071) / 131072 = 3 parts of 131072, 131072 and 37856
                                        // characters.
                                        int totalParts = (binaryString.Length + PartSize - 1) / PartSize;
                                        string header = sbPost.ToString();

                                        int position = 0;

                                        for (int x = 1; x <= totalParts; x++)
                                        {

                                            if (x == totalParts)
                                            {
                                                isLast = 1;
                                            }
                                            // Part x starts at (x - 1) * PartSize, and the last
                                            // part takes only the remainder.
                                            position = (x - 1) * PartSize;

                                            string binaryStringToSend = "";
                                            if (position < binaryString.Length)
                                            {
                                                int count = 0;
                                                if (position + PartSize < binaryString.Length)
                                                {
                                                    count = PartSize;
                                                }
                                                else
                                                {
                                                    count = binaryString.Length - position;
                                                }

                                                binaryStringToSend = binaryString.Substring(position, count);
                                            }

                                            // Each part restarts from the shared header, so binary
                                            // data from earlier parts is not carried over.
                                            sbPost = new StringBuilder(header);
                                            sbPost.Append("&data[binary]=");
                                            sbPost.Append(HttpUtility.UrlEncode(binaryStringToSend));
                                            sbPost.Append("&data[part]=" + x.ToString());
                                            sbPost.Append("&data[isLastPart]=" + isLast.ToString());
                                            sbPost.Append("&data[md5]=");
                                            // The Md5.Hash value is taken over the whole byte
                                            // array, not the part, so every part carries the same
                                            // value.
                                            sbPost.Append(Md5.Hash(byteArray));

                                            // The email flag goes only on the final part, and only
                                            // when both ElneRio.Parameters switches are on. Using
                                            // & on bools evaluates every operand.
                                            if (ElneRio.Parameters.ModuleB2BDocumentDelivery & ElneRio.Parameters.B2BSendDocumentsByEmail & isLast == 1)
                                            {
                                                sbPost.Append("&data[sendEmail]=1");
                                            }

                                            //przygotowujemy i wysyłamy zadanie
                                            string response = FWebRequest.TaltanorApiPostRequest(PluginPrestaShop.ApiURL, PluginPrestaShop.ApiKey, "addDocumentBinary", "", sbPost.ToString());

                                            // An empty reply records FWebRequest.GetErrors()
                                            // instead. Parsing the empty reply then fails below
                                            // and throws.
                                            if (response.Equals(""))
                                            {
                                                PluginPrestaShop.LastWebResponse = FWebRequest.GetErrors();
                                            }
                                            else
                                            {
                                                PluginPrestaShop.LastWebResponse = response;
                                            }



                                            //interpretujemy zwracane dane

                                            XmlDocument responseXML = new XmlDocument();

                                            try
                                            {
                                                responseXML.LoadXml(response);
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + response + "\r\n\r\n");
                                            }

                                            // Any success text other than "true" appends the
                                            // server message to Bledy and throws. That aborts the
                                            // whole export, so no later parts or documents in this
                                            // run are sent. A reply with no success element also
                                            // throws, and both cases reach the outer catch.
                                            if (!(responseXML.DocumentElement["success"].InnerText.Equals("true")))
                                            {
                                                PluginPrestaShop.Bledy += "Add binary: Invalid response";

                                                if (responseXML.DocumentElement["message"].InnerText.Length > 0)
                                                {
                                                    PluginPrestaShop.Bledy += "\r\n" + responseXML.DocumentElement["message"].InnerText;
                                                }

                                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                                            }
                                        }


                                    
                                    
                                    }
                                    else
                                    {
                                        // Single-part send: part 0 marks a file that was not
                                        // split, and isLastPart stays 1.
                                        sbPost.Append("&data[binary]=");
                                        sbPost.Append(HttpUtility.UrlEncode(binaryString));
                                        sbPost.Append("&data[part]=0");
                                        sbPost.Append("&data[isLastPart]=" + isLast.ToString());
                                        sbPost.Append("&data[md5]=");
                                        sbPost.Append(Md5.Hash(byteArray));



                                       // Same email rule as for split sends; here isLast is always
                                       // 1.
                                       if (ElneRio.Parameters.ModuleB2BDocumentDelivery & ElneRio.Parameters.B2BSendDocumentsByEmail & isLast == 1)
                                        {
                                            sbPost.Append("&data[sendEmail]=1");
                                        }

                                        //przygotowujemy i wysyłamy zadanie
                                        string response = FWebRequest.TaltanorApiPostRequest(PluginPrestaShop.ApiURL, PluginPrestaShop.ApiKey, "addDocumentBinary", "", sbPost.ToString());

                                        if (response.Equals(""))
                                        {
                                            PluginPrestaShop.LastWebResponse = FWebRequest.GetErrors();
                                        }
                                        else
                                        {
                                            PluginPrestaShop.LastWebResponse = response;
                                        }

                                       

                                          //interpretujemy zwracane dane

                                            XmlDocument responseXML = new XmlDocument();

                                            try
                                            {
                                                responseXML.LoadXml(response);
                                            }
                                            catch (Exception)
                                            {
                                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + response + "\r\n\r\n");
                                            }

                                            if (!(responseXML.DocumentElement["success"].InnerText.Equals("true")))
                                            {
                                                PluginPrestaShop.Bledy += "Add binary: Invalid response";

                                                if (responseXML.DocumentElement["message"].InnerText.Length > 0)
                                                {
                                                    PluginPrestaShop.Bledy += "\r\n" + responseXML.DocumentElement["message"].InnerText;
                                                }

                                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                                            }

                                            
                                    }



                                }



                            }

                            // The details reader is closed before the next row so conn2 can run
                            // cmdBinary again.
                            drBinary.Close();
                            drBinary.Dispose();

                            CurrentCount++;
                            // TotalCount is raised when more objects are handled than first
                            // counted, as can happen over later passes, so CurrentCount never
                            // exceeds it.
                            if (CurrentCount > TotalCount) { TotalCount = CurrentCount; }

                        }


                        //Usunięcie wydruku
                        if (isRemoved == 1)
                        {

                            if (conn2.State != ConnectionState.Open)
                            {
                                conn2.Open();
                            }

                            // A removal posts only sourceId and binaryId with the
                            // removeDocumentBinary action. Its reply is checked the same way as
                            // for uploads.
                            sbPost = new StringBuilder();

                       
                            sbPost.Append("data[sourceId]=" + PluginPrestaShop.SourceId.ToString());

                            sbPost.Append("&data[binaryId]=" + objectId.ToString());




                            //przygotowujemy i wysyłamy zadanie
                            string response = FWebRequest.TaltanorApiPostRequest(PluginPrestaShop.ApiURL, PluginPrestaShop.ApiKey, "removeDocumentBinary", "", sbPost.ToString());

                            if (response.Equals(""))
                            {
                                PluginPrestaShop.LastWebResponse = FWebRequest.GetErrors();
                            }
                            else
                            {
                                PluginPrestaShop.LastWebResponse = response;
                            }



                            //interpretujemy zwracane dane

                            XmlDocument responseXML = new XmlDocument();

                            try
                            {
                                responseXML.LoadXml(response);
                            }
                            catch (Exception)
                            {
                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + response + "\r\n\r\n");
                            }

                            if (!(responseXML.DocumentElement["success"].InnerText.Equals("true")))
                            {
                                PluginPrestaShop.Bledy += "Add binary: Invalid response";

                                if (responseXML.DocumentElement["message"].InnerText.Length > 0)
                                {
                                    PluginPrestaShop.Bledy += "\r\n" + responseXML.DocumentElement["message"].InnerText;
                                }

                                throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                            }


                            CurrentCount++;
                            if (CurrentCount > TotalCount) { TotalCount = CurrentCount; }
                            
                        }
                        


                    }
                    
                    
                    // The list reader must be closed before conn runs the buffer clear and the
                    // recount.
                    dr.Close();
                    dr.Dispose();

                    //czyścimy bufor
                    if (conn.State != ConnectionState.Open)
                    {
                        conn.Open();
                    }

                    cmdClearBuffer.ExecuteNonQuery();

                    // Recount for the loop condition. TotalCount is not reset, so the progress
                    // total only grows across passes.
                    totalCount = Convert.ToInt32(cmdCount.ExecuteScalar());


                }


            }
            catch (Exception e)
            {
                // Any failure, including a rejected API reply, lands here. The report combines the
                // exception message, the last object id and the last reply.
                RaiseError(ErrorLevel_Error, "Eksport biblioteki dokumentów", e.Message + "\r\n" + e.Data.ToString() + "\r\n" + lastObjectId + "\r\n" + PluginPrestaShop.LastWebResponse);
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                return false;
            }
            // Also returned when the pass budget runs out with rows still pending.
            return true;
        }



        /// <summary>
        /// Adds the numeric values of every listed stock-adjustment field found in
        /// ExtraFieldsValues. Missing keys are skipped, and values Convert.ToDecimal cannot parse
        /// under the current culture count as zero. For example, keys f1 and f2 with values "4" and
        /// "abc" give 4, and an empty list returns 0. The parameter of the same name hides the
        /// static field, so the caller's list is used.
        /// </summary>
        private static decimal GetStockAdjustmentFieldsSum(ref Dictionary<string, int> StockAdjuctmentFieldList, ref Dictionary<string, string> ExtraFieldsValues)
        {
            decimal retVal = 0;


            if (StockAdjuctmentFieldList.Count > 0)
            {
                foreach (KeyValuePair<string, int> item in StockAdjuctmentFieldList)
                {
                    if (ExtraFieldsValues.ContainsKey(item.Key))
                    {
                        decimal val = 0;

                        try
                        {
                            val = Convert.ToDecimal(ExtraFieldsValues[item.Key]);
                        }
                        catch (Exception) { }

                        retVal += val;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds a URL-encoded fragment with one stockDetails entry per listed field under
        /// data[cs], indexed from scnt upward; scnt 2 with two fields gives indexes 2 and 3. Unlike
        /// the sum, a field missing from ExtraFieldsValues still gets an entry, with stock 0. scnt
        /// is passed by value, so the caller's counter does not advance. The name lookup in the
        /// static ExtraFieldsNames throws KeyNotFoundException for a field InitializeExtraFields
        /// did not load.
        /// </summary>
        private static string GetStockAdjustmentFieldsDetails(string cs, int scnt, ref Dictionary<string, int> StockAdjuctmentFieldList, ref Dictionary<string, string> ExtraFieldsValues)
        {

            string retVal = "";

            if (StockAdjuctmentFieldList.Count > 0)
            {
                foreach (KeyValuePair<string, int> item in StockAdjuctmentFieldList)
                {
                    string sidx = scnt.ToString();

                    Decimal deltaStock;
                    deltaStock = 0m;

                    if (ExtraFieldsValues.ContainsKey(item.Key))
                    {

                        try
                        {
                            deltaStock = Convert.ToDecimal(ExtraFieldsValues[item.Key]);
                        }
                        catch (Exception) { }

                    }

                    // The stored itemId is negated, so itemId 3 gives warehouseId -3.
                    int warehouseId = item.Value * -1;

                    retVal += "&data[" + cs + "][stockDetails][" + sidx + "][warehouseId]=" + warehouseId.ToString();
                    retVal += "&data[" + cs + "][stockDetails][" + sidx + "][warehouseName]=" + HttpTools.ToUrlEncode(ExtraFieldsNames[item.Key]);
                    // decimal.ToString uses the current culture, so the decimal separator follows
                    // the machine settings.
                    retVal += "&data[" + cs + "][stockDetails][" + sidx + "][stock]=" + deltaStock.ToString();

                    scnt++;
                }

            }

            return retVal;
        }



        /// <summary>
        /// Rebuilds all extra-field lookups from the database, then the stock-adjustment list, and
        /// sets the initialized flag. It returns true whenever it finishes and throws otherwise. A
        /// duplicate field name makes Dictionary.Add throw, and this method does not catch it.
        /// </summary>
        private static bool InitializeExtraFields()
        {
            ExtraFieldsNames = new Dictionary<string, string>();
            ExtraFieldsTypes = new Dictionary<string, int>();
            ExtraFieldsIds = new Dictionary<string, int>();
            ExtraFieldsDictionaryId = new Dictionary<string, int>();

            ExtraFieldsDictionariesValues = new Dictionary<int, Dictionary<int,string>>();



            SqlConnection conn = new SqlConnection(PluginPrestaShop.ConnectionString);
            SqlConnection conn2 = new SqlConnection(PluginPrestaShop.ConnectionString);

            SqlCommand cmd1 = conn.CreateCommand();
            cmd1.CommandType = CommandType.StoredProcedure;
            cmd1.CommandText = @"dbo.yfi_pProductExtraFieldsList";
            cmd1.CommandTimeout = PluginPrestaShop.polecenieTimeout;

            // cmd2 uses a second connection because dr1 stays open on conn while each dictionary
            // query runs.
            SqlCommand cmd2 = conn2.CreateCommand();
            cmd2.CommandType = CommandType.Text;
            // Placeholder text. Each type 5 field's own sqlCmd replaces it before any execution.
            cmd2.CommandText = @"SELECT 0, ''";
            cmd2.CommandTimeout = PluginPrestaShop.polecenieTimeout;



            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            SqlDataReader dr1 = cmd1.ExecuteReader();


            while (dr1.Read())
            {
                int t = Convert.ToInt32(dr1["type"]);
                int id = Convert.ToInt32(dr1["id"]);

                ExtraFieldsTypes.Add(dr1["field"].ToString(), t);
                ExtraFieldsIds.Add(dr1["field"].ToString(), id);
                ExtraFieldsNames.Add(dr1["field"].ToString(), dr1["name"].ToString());

                // Type 5 fields carry a dictionary id and a query whose first column is read as
                // the value id and whose second column is read as the text.
                if (t == 5)
                {
                    int dicId = Convert.ToInt32(dr1["dictionaryId"]);
                    ExtraFieldsDictionaryId.Add(dr1["field"].ToString(), dicId);

                    if (conn2.State != ConnectionState.Open)
                    {
                        conn2.Open();
                    }

                    // Removing first means a later field with the same dictionary id replaces the
                    // earlier values instead of failing on Add.
                    if (ExtraFieldsDictionariesValues.ContainsKey(dicId))
                    {
                        ExtraFieldsDictionariesValues.Remove(dicId);
                    }

                    cmd2.CommandText = dr1["sqlCmd"].ToString();

                    Dictionary<int, string> Slownik = new Dictionary<int, string>();
                    // A failing query or row is swallowed, and that dictionary id is then left out
                    // of ExtraFieldsDictionariesValues.
                    try
                    {

                        SqlDataReader dr2 = cmd2.ExecuteReader();
                        //iterujemy parametry
                        while (dr2.Read())
                        {
                            int valueIdx = Convert.ToInt32(dr2[0]);
                            string value = dr2[1].ToString();

                            Slownik.Add(valueIdx, value);
                        }

                        dr2.Close();
                        dr2.Dispose();

                        ExtraFieldsDictionariesValues.Add(dicId, Slownik);

                    }
                    catch
                    {
                    }
                }
                


            }

            dr1.Close();
            dr1.Dispose();
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
            }



            if (conn2.State == ConnectionState.Open)
            {
                conn2.Close();
            }

            // Loaded after the field lookups, so both are in place before the flag is set.
            StockAdjuctmentFieldList = GetStockAdjustmentFieldList();


            ExtraFieldsInitialized = true;

            return true;
        }


        /// <summary>
        /// Returns a map from each row's value text to its itemId, for rows with valueId 1. The
        /// procedure is called with shopId 0, and other rows are ignored. A duplicate value makes
        /// Add throw. No CommandTimeout is set here, so the SqlCommand default of 30 seconds
        /// applies.
        /// </summary>
        private static Dictionary<string, int> GetStockAdjustmentFieldList()
        {
            Dictionary<string, int> retVal = new Dictionary<string, int>();


            SqlConnection conn = new SqlConnection(PluginPrestaShop.ConnectionString);
            SqlCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = @"dbo.yfi_pParametersStockAdjustmentFieldList";
            cmd.Parameters.Add("@sourceId", SqlDbType.Int);
            cmd.Parameters.Add("@shopId", SqlDbType.Int);
            cmd.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
            cmd.Parameters["@shopId"].Value = 0;


            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }

            SqlDataReader dr = cmd.ExecuteReader();

            while (dr.Read())
            {
                if (Convert.ToInt32(dr["valueId"]) == 1)
                {
                    retVal.Add(dr["value"].ToString(), Convert.ToInt32(dr["itemId"]));
                }
            }

            dr.Close();
            conn.Close();

            return retVal;
        }



    }
}
