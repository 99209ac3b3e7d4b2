/*
 * Loads one customer from the shop API and writes it into SQL Server. GetData sends a getCustomer
 * request with the customer id, parses the XML reply at result/customer and copies each element
 * into private fields, which the read-only properties expose. Add, Save and SaveAndAdd open a
 * connection and transaction, write the fields through the yfi_pCustomersInsert procedure, and,
 * depending on the mode, call yfi_pPrestaCustomerAdd, which returns the system customer id.
 * GetData must run first, because the database steps only read the fields it fills. Caught
 * failures are appended to a message string that GetErrors returns.
 */
using System;
using Taltanor.Http;
using System.Xml;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

namespace Taltanor.PluginPrestaShop
{
    class PSData_Customer
    {
        /// <summary>
        /// Modes for ProcessToDatabase: 0 runs the save step then the add step, 1 runs only the
        /// save step, and 2 runs only the add step.
        /// </summary>
        private const int ProcessMode_SaveAndAdd = 0;
        private const int ProcessMode_Save = 1;
        private const int ProcessMode_Add = 2;

        /// <summary>
        /// Collects one line per caught error across every call on this instance. Nothing in the
        /// class clears it, so GetErrors returns the whole history.
        /// </summary>
        private string ErrorMessages = "";

        private string apiKey;
        private string apiUrl;
        private string connectionString = "";

        private int sourceId;
        private int companyId;
        private int customerId;
        private int systemCustomerId;

        private int shopId;
        private string guid = "";
        private bool isBlocked;
        private int customerType;
        private string firstName = "";
        private string lastName = "";
        private string name = "";
        private string fullName = "";
        private string street = "";
        private string house = "";
        private string appartment = "";
        private string city = "";
        private string postCode = "";
        private string postName = "";
        private int regionId;
        private String regionName = "";
        private int countryId;
        private string countryCode = "";
        private string countryName = "";
        private string taxNumber = "";
        private string note = "";
        private string phoneNumber = "";
        private string email = "";
        private int groupId;
        private string groupName = "";
        private int foreignKey1;
        private bool flag1;
        private string attribute1 = "";
        private DateTime dateAdd;
        private DateTime dateModify;

        public int SourceId { get { return sourceId; } }
        public int ShopId { get { return shopId; } }
        public String Guid { get { return guid; } }
        public bool IsBlocked { get { return isBlocked; } }
        public int SystemCustomerId { get { return systemCustomerId; } }
        public int CustomerId { get { return customerId; } }
        public int CustomerType { get { return customerType; } }
        public string FirstName { get { return firstName; } }
        public string LastName { get { return lastName; } }
        public string Name { get { return name; } }
        public string FullName { get { return fullName; } }
        public string Street { get { return street; } }
        public string House { get { return house; } }
        public string Appartment { get { return appartment; } }
        public string City { get { return city; } }
        public string PostCode { get { return postCode; } }
        public string PostName { get { return postName; } }
        public int RegionId { get { return regionId; } }
        public string RegionName { get { return regionName; } }
        public int CountryId { get { return countryId; } }
        public string CountryCode { get { return countryCode; } }
        public string CountryName { get { return countryName; } }
        public string TaxNumber { get { return taxNumber; } }
        public string Note { get { return note; } }
        public string PhoneNumber { get { return phoneNumber; } }
        public string Email { get { return email; } }
        public int GroupId { get { return groupId; } }
        public string GroupName { get { return groupName; } }
        public int ForeignKey1 { get { return foreignKey1; } }
        public bool Flag1 { get { return flag1; } }
        public string Attribute1 { get { return attribute1; } }
        public DateTime DateAdd { get { return dateAdd; } }
        public DateTime DateModify { get { return dateModify; } }

        /// <summary>
        /// Only the company id is set here. Every other field keeps its initial value (0, "", false
        /// or DateTime.MinValue) until GetData fills it.
        /// </summary>
        public PSData_Customer(int companyId)
        {
            this.companyId = companyId;
        }

        /// <summary>
        /// Procedura pobiera rekord o podanym ID
        /// </summary>
        public bool GetData(string apiUrl, string apiKey, int  _sourceId, int _shopId, int _customerId)
        {
            // The API address, key and source id are kept on the instance; the shop id is read
            // from the response further down.
            this.apiKey = apiKey;
            this.apiUrl = apiUrl;
            this.sourceId = _sourceId;

            try
            {
                // pobierz dane
                String Response = FWebRequest.TaltanorApiRequest(this.apiUrl, this.apiKey, "getCustomer", "params[id]=" + _customerId);
                // analiza danych
                XmlDocument xml = new XmlDocument();
                // LoadXml throws on a malformed or empty response. The catch below records the
                // message, and the method returns false.
                xml.LoadXml(Response);

                // If the result or customer element is missing, the indexer gives null and the
                // next line throws a NullReferenceException, which is caught like any other
                // failure.
                XmlNode Customer = xml.DocumentElement["result"]["customer"];

                // Unlike the fields below, customerId is read without FXDR, so a missing element
                // is recorded as an error rather than silently becoming 0.
                this.customerId = FConvert.ToInt32(Customer["customerId"].InnerText);
                // A zero or negative id counts as not found: the method returns false without
                // adding any error message.
                if (this.customerId > 0)
                {
                    // Each FXDR read falls back to a default on a missing or unparsable element: 0
                    // for ints, "" for strings, false for bits and 1 January 1901 for dates. A
                    // partial record therefore still loads.
                    this.shopId = FXDR.ReadInt("shopId", ref Customer);
                    this.guid = FXDR.ReadString("guid", ref Customer);
                    this.isBlocked = FXDR.ReadBit("isBlocked", ref Customer);
                    this.customerType = FXDR.ReadInt("customerType", ref Customer);
                    this.firstName = FXDR.ReadString("firstName", ref Customer);
                    this.lastName = FXDR.ReadString("lastName", ref Customer);
                    this.name = FXDR.ReadString("name", ref Customer);
                    this.fullName = FXDR.ReadString("fullName", ref Customer);
                    this.street = FXDR.ReadString("street", ref Customer);
                    this.house = FXDR.ReadString("house", ref Customer);
                    this.appartment = FXDR.ReadString("appartment", ref Customer);
                    this.city = FXDR.ReadString("city", ref Customer);
                    this.postCode = FXDR.ReadString("postCode", ref Customer);
                    this.postName = FXDR.ReadString("postName", ref Customer);
                    this.regionId = FXDR.ReadInt("regionId", ref Customer);
                    this.regionName = FXDR.ReadString("regionName", ref Customer);
                    this.countryId = FXDR.ReadInt("countryId", ref Customer);
                    this.countryCode = FXDR.ReadString("countryCode", ref Customer);
                    this.countryName = FXDR.ReadString("countryName", ref Customer);
                    this.taxNumber = FXDR.ReadString("taxNumber", ref Customer);
                    this.note = FXDR.ReadString("note", ref Customer);
                    this.phoneNumber = FXDR.ReadString("phoneNumber", ref Customer);
                    this.email = FXDR.ReadString("email", ref Customer);
                    this.groupId = FXDR.ReadInt("groupId", ref Customer);
                    this.groupName = FXDR.ReadString("groupName", ref Customer);
                    this.foreignKey1 = FXDR.ReadInt("foreignKey1", ref Customer);
                    this.flag1 = FXDR.ReadBit("flag1", ref Customer);
                    this.attribute1 = FXDR.ReadString("attribute1", ref Customer);
                    this.dateAdd = FXDR.ReadDateTime("dateAdd", ref Customer);
                    this.dateModify = FXDR.ReadDateTime("dateModify", ref Customer);

                    // An empty fullName takes the value of name. For example, fullName "" and name
                    // "North Store" gives fullName "North Store"; if name is also "", both stay
                    // empty.
                    if(this.fullName.Equals("")) this.fullName = this.name;


                    return true;
                }

            }
            catch (Exception e)
            {
                // Failures in the request, the parsing or the id conversion end up here. Fields
                // assigned before the failure keep their new values.
                this.ErrorMessages = this.ErrorMessages + e.Message + "\r\n";
            }
            return false;
        }

        /// <summary>
        /// Procedura porównuje i aktualizuje / dodaje wartość
        /// </summary>
        /// <param name="con"></param>
        /// <param name="trn"></param>
        /// <returns></returns>
        private bool ProcessToDatabase_Save(ref SqlConnection con, ref SqlTransaction trn)
        {
            // The stored procedure receives every field of the record plus the row GUID and a
            // timestamp. The command joins the caller's transaction, so it commits or rolls back
            // together with the add step.
            int CommandTimeout = 30;
            SqlCommand cmd = con.CreateCommand();
            cmd.Transaction = trn;
            cmd.CommandText = "yfi_pCustomersInsert";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = CommandTimeout;
            // Command creation and parameter declarations sit outside the try, so an exception
            // here reaches the catch in ProcessToDatabase rather than the one below.
            cmd.Parameters.Add("@cu_SourceId", SqlDbType.Int); //0
            cmd.Parameters.Add("@cu_ShopId", SqlDbType.Int); //1
            cmd.Parameters.Add("@cu_CustomerId", SqlDbType.Int); //2
            cmd.Parameters.Add("@cu_CustomerType", SqlDbType.Int); //3
            // For VarChar parameters the declared size limits what is sent. A 60-character first
            // name against size 50, for example, is cut to 50 characters.
            cmd.Parameters.Add("@cu_FirstName", SqlDbType.VarChar, 50);//4
            cmd.Parameters.Add("@cu_LastName", SqlDbType.VarChar, 50);//5
            cmd.Parameters.Add("@cu_Name", SqlDbType.VarChar, 50);//6
            cmd.Parameters.Add("@cu_FullName", SqlDbType.VarChar, 255);//7
            cmd.Parameters.Add("@cu_Street", SqlDbType.VarChar, 100);//8
            cmd.Parameters.Add("@cu_House", SqlDbType.VarChar, 10);//9
            cmd.Parameters.Add("@cu_Appartment", SqlDbType.VarChar, 10);//10
            cmd.Parameters.Add("@cu_City", SqlDbType.VarChar, 50);//11
            cmd.Parameters.Add("@cu_PostCode", SqlDbType.VarChar, 10);//12
            cmd.Parameters.Add("@cu_PostName", SqlDbType.VarChar, 50);//13
            cmd.Parameters.Add("@cu_RegionId", SqlDbType.Int); //14
            cmd.Parameters.Add("@cu_RegionName", SqlDbType.VarChar, 50); //15
            cmd.Parameters.Add("@cu_CountryId", SqlDbType.Int); //16
            cmd.Parameters.Add("@cu_CountryCode", SqlDbType.VarChar, 3); //17
            cmd.Parameters.Add("@cu_CountryName", SqlDbType.VarChar, 50); //18
            cmd.Parameters.Add("@cu_TaxNumber", SqlDbType.VarChar, 20);//19
            cmd.Parameters.Add("@cu_Note", SqlDbType.VarChar, 255); //20
            cmd.Parameters.Add("@cu_PhoneNumber", SqlDbType.VarChar, 50);//21
            cmd.Parameters.Add("@cu_Email", SqlDbType.VarChar, 255);//22
            cmd.Parameters.Add("@cu_GroupId", SqlDbType.Int); //23
            cmd.Parameters.Add("@cu_GroupName", SqlDbType.VarChar, 255); //24
            cmd.Parameters.Add("@cu_ForeignKey1", SqlDbType.Int); //25
            cmd.Parameters.Add("@cu_Flag1", SqlDbType.Bit); //26
            cmd.Parameters.Add("@cu_Attribute1", SqlDbType.VarChar, 255); //27
            cmd.Parameters.Add("@cu_DateAdd", SqlDbType.DateTime); //28
            cmd.Parameters.Add("@cu_DateModify", SqlDbType.DateTime); //29
            cmd.Parameters.Add("@cu_RowGUID", SqlDbType.VarChar, 50); //30
            cmd.Parameters.Add("@cu_TimeStamp", SqlDbType.DateTime);//31
            try
            {
                cmd.Parameters["@cu_SourceId"].Value = this.sourceId;//0
                cmd.Parameters["@cu_ShopId"].Value = this.shopId; //1
                cmd.Parameters["@cu_CustomerId"].Value = this.CustomerId; //2
                cmd.Parameters["@cu_CustomerType"].Value = this.CustomerType; //3
                cmd.Parameters["@cu_FirstName"].Value = this.FirstName;//4
                cmd.Parameters["@cu_LastName"].Value = this.LastName;//5
                cmd.Parameters["@cu_Name"].Value = this.Name;//6
                cmd.Parameters["@cu_FullName"].Value = this.FullName;//7
                cmd.Parameters["@cu_Street"].Value = this.Street;//8
                cmd.Parameters["@cu_House"].Value = this.House;//9
                cmd.Parameters["@cu_Appartment"].Value = this.Appartment;//10
                cmd.Parameters["@cu_City"].Value = this.City;//11
                cmd.Parameters["@cu_PostCode"].Value = this.PostCode;//12
                cmd.Parameters["@cu_PostName"].Value = this.PostName;//13
                cmd.Parameters["@cu_RegionId"].Value = this.RegionId; //14
                cmd.Parameters["@cu_RegionName"].Value = this.RegionName; //15
                cmd.Parameters["@cu_CountryId"].Value = this.CountryId; //16
                cmd.Parameters["@cu_CountryCode"].Value = this.CountryCode; //17
                cmd.Parameters["@cu_CountryName"].Value = this.CountryName; //18
                cmd.Parameters["@cu_TaxNumber"].Value = this.TaxNumber;//19
                cmd.Parameters["@cu_Note"].Value = this.Note; //20
                cmd.Parameters["@cu_PhoneNumber"].Value = this.PhoneNumber;//21
                cmd.Parameters["@cu_Email"].Value = this.Email;//22
                cmd.Parameters["@cu_GroupId"].Value = this.GroupId; //23
                cmd.Parameters["@cu_GroupName"].Value = this.GroupName; //24
                cmd.Parameters["@cu_ForeignKey1"].Value = this.ForeignKey1; //25
                cmd.Parameters["@cu_Flag1"].Value = this.Flag1; //26
                cmd.Parameters["@cu_Attribute1"].Value = this.Attribute1; //27
                // Dates that fell back to 1 January 1901 in GetData are inside the
                // SqlDbType.DateTime range, which begins in 1753. DateTime.MinValue, which an
                // instance holds before GetData, is outside it and makes ExecuteNonQuery throw,
                // landing in the catch below.
                cmd.Parameters["@cu_DateAdd"].Value = dateAdd; //28
                cmd.Parameters["@cu_DateModify"].Value = dateModify; //29
                cmd.Parameters["@cu_RowGUID"].Value = this.guid; //30
                // The timestamp is the local clock of this process at the moment of writing, not a
                // value from the shop.
                cmd.Parameters["@cu_TimeStamp"].Value = DateTime.Now;//31
                // Success means only that the procedure ran without an exception; its row count is
                // not checked.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                // The error is recorded and false is returned, so ProcessToDatabase skips the add
                // step and rolls the transaction back.
                this.ErrorMessages = this.ErrorMessages + e.Message + "\r\n";
                return false;
            }
        }

        /// <summary>
        /// Zwraca informacje o błędzie
        /// </summary>
        /// <returns></returns>
        public string GetErrors()
        {
            return this.ErrorMessages;
        }

        /// <summary>
        /// Procedura dodaje niewystępujący w tablicy rekord
        /// </summary>
        /// <param name="con"></param>
        /// <param name="trn"></param>
        /// <returns></returns>
        private bool ProcessToDatabase_Add(ref SqlConnection con, ref SqlTransaction trn)
        {
            // Registers the customer in the local system through yfi_pPrestaCustomerAdd. The
            // company id comes from PluginPrestaShop.CompanyId, and the user and synchronization
            // values come from ElneRio.Parameters rather than from instance fields.
            int CommandTimeout = 30; // w sekundach
            try
            {
                SqlCommand cmd = con.CreateCommand();
                cmd.Transaction = trn;
                cmd.CommandText = "yfi_pPrestaCustomerAdd";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandTimeout = CommandTimeout;

                cmd.Parameters.Add("@sourceId", SqlDbType.Int);
                cmd.Parameters.Add("@shopId", SqlDbType.Int);
                cmd.Parameters.Add("@companyId", SqlDbType.Int);
                cmd.Parameters.Add("@userId", SqlDbType.Int);
                cmd.Parameters.Add("@synchronizationMethod", SqlDbType.Int);
                cmd.Parameters.Add("@customerId", SqlDbType.Int);
                cmd.Parameters.Add("@khId", SqlDbType.Int);

                cmd.Parameters["@sourceId"].Value = this.sourceId;
                cmd.Parameters["@shopId"].Value = this.shopId;
                cmd.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;
                cmd.Parameters["@userId"].Value = ElneRio.Parameters.DocumentPersonId;
                cmd.Parameters["@synchronizationMethod"].Value = ElneRio.Parameters.CustomerSynchronizationMethod;
                cmd.Parameters["@customerId"].Value = this.customerId;

                // @khId is sent as 0 and marked InputOutput so the procedure can return the local
                // customer id in it.
                cmd.Parameters["@khId"].Value = 0;
                cmd.Parameters["@khId"].Direction = ParameterDirection.InputOutput;

                cmd.ExecuteNonQuery();

                // An output of 1234, for example, sets systemCustomerId to 1234. A DBNull output
                // makes Convert.ToInt32 throw, and the generic catch records that as a failure.
                this.systemCustomerId = Convert.ToInt32(cmd.Parameters["@khId"].Value);

                // With RodoMode 2, the yfi_Customers row matching this source, shop and customer
                // is deleted after the add. Because it runs on the same transaction, a rollback
                // undoes the delete.
                if (ElneRio.Parameters.RodoMode == 2)
                {
                    SqlCommand cmd2 = con.CreateCommand();
                    cmd2.Transaction = trn;
                    cmd2.CommandType = CommandType.Text;
                    cmd2.CommandText = "DELETE FROM yfi_Customers WHERE cu_SourceId = @sourceId AND cu_Shopid = @shopId AND cu_CustomerId = @customerId";

                    cmd2.Parameters.Add("@sourceId", SqlDbType.Int);
                    cmd2.Parameters.Add("@shopId", SqlDbType.Int);
                    cmd2.Parameters.Add("@customerId", SqlDbType.Int);

                    cmd2.Parameters["@sourceId"].Value = this.sourceId;
                    cmd2.Parameters["@shopId"].Value = this.shopId;
                    cmd2.Parameters["@customerId"].Value = this.customerId;
                    cmd2.ExecuteNonQuery();

                }
                return true;
            }
            catch (SqlException e)
            {
                // SQL errors also record the failing procedure name and the error source, joined
                // by "; ".
                this.ErrorMessages = this.ErrorMessages + e.Message + "\r\n" + e.Procedure + "; " + e.Source + "\r\n";
            }
            catch (Exception e)
            {
                this.ErrorMessages = this.ErrorMessages + e.Message + "\r\n";
            }
            return false;
        }

        /// <summary>
        /// Procedura służy do dodania nowego rekordu
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool Add(String connectionString)
        {
            // Add passes ProcessMode_SaveAndAdd, so it runs the save step before the add step,
            // exactly like SaveAndAdd.
            return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString);
        }

        /// <summary>
        /// Procedura służy do modyfikowania rekordu
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool Save(String connectionString)
        {
            // Save runs only the save step, so systemCustomerId is not updated.
            return ProcessToDatabase(ProcessMode_Save, connectionString);
        }

        /// <summary>
        /// Procedura służy do modyfikowania rekordu
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool SaveAndAdd(String connectionString)
        {
            return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString);
        }

        private bool ProcessToDatabase(int mode, String connectionString)
        {
            // The connection and transaction are opened outside the try. A failure to connect
            // therefore propagates to the caller and is not recorded in ErrorMessages.
            this.connectionString = connectionString;
            // otwórz połączenie i ustal parametry
            SqlConnection con = new SqlConnection(connectionString);
            con.Open();
            SqlTransaction trn = con.BeginTransaction();
            bool Result = true;
            try
            {
                // The bitwise | and & evaluate both operands but give the same result as || and &&
                // here. In mode 0 the save step runs, and if it fails, Result becomes false and
                // the add step is skipped. Mode 1 stops after the save step, and mode 2 goes
                // straight to the add step.
                if ((mode == ProcessMode_SaveAndAdd) | (mode == ProcessMode_Save))
                {
                    if (!ProcessToDatabase_Save(ref con, ref trn))
                    {
                        Result = false;
                    }
                }
                if (Result & ((mode == ProcessMode_SaveAndAdd) | (mode == ProcessMode_Add)))
                {
                    if (!ProcessToDatabase_Add(ref con, ref trn))
                    {
                        Result = false;
                    }
                }
            }
            catch (SqlException e)
            {
                this.ErrorMessages = this.ErrorMessages + e.Message + "\r\n";
                Result = false;
            }
            catch (Exception e)
            {
                this.ErrorMessages = this.ErrorMessages + e.Message + "\r\n";
                Result = false;
            }
            // The transaction commits only when every step that ran succeeded; otherwise the work
            // of both steps is rolled back. The connection is closed in both cases.
            if (Result == true)
            {
                trn.Commit();
                con.Close();
                return true;
            }
            trn.Rollback();
            con.Close();
            return false;
        }
    }
}
