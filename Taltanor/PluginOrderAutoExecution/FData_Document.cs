/*
 * Collects the header data of one stock document and its item list in memory, then writes them to
 * SQL Server in a single transaction through three stored procedures. The first procedure adds the
 * header and returns its id through an output parameter, the second is called once per item with
 * that id, and the third commits the document. A caller constructs the object with source, company
 * and match settings, sets the header properties, fills DocumentItems and then calls AddWithSQL.
 * When that returns false, GetErrors gives the collected exception messages; a failure inside the
 * transaction rolls back the header and any items already added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Taltanor.PluginOrderAutoExecution
{
    /// <summary>
    /// Properties only store values and nothing is validated in this class; the values reach the
    /// database only when AddWithSQL runs.
    /// </summary>
    class FData_Document
    {
        /// <summary>
        /// SourceId and CompanyId are sent to all three procedures, so changing them affects the
        /// header, every item and the commit call alike.
        /// </summary>
        public int SourceId
        {
            get { return sourceId; }
            set { sourceId = value; }
        }
        public int CompanyId
        {
            get { return companyId; }
            set { companyId = value; }
        }
        public int ProductSynchronizationMethod
        {
            get { return productMatchMethod; }
            set { productMatchMethod = value; }
        }
        public string ProductMatchField
        {
            get { return productMatchField; }
            set { productMatchField = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public int SubType
        {
            get { return subType; }
            set { subType = value; }
        }
        /// <summary>
        /// Date and ExecutionDate both default to midnight of the day the object was constructed,
        /// not of the day AddWithSQL runs, so an object built before midnight and saved after it
        /// keeps the earlier date.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public DateTime ExecutionDate
        {
            get { return executionDate; }
            set { executionDate = value; }
        }
        public string Number
        {
            get { return number; }
            set { number = value; }
        }
        public int IssuerId
        {
            get { return issuerId; }
            set { issuerId = value; }
        }
        public int RecipientId
        {
            get { return recipientId; }
            set { recipientId = value; }
        }
        /// <summary>
        /// WarehouseId goes to the header and to every item; items have no warehouse of their own.
        /// </summary>
        public int WarehouseId
        {
            get { return warehouseId; }
            set { warehouseId = value; }
        }
        public int CategoryId
        {
            get { return categoryId; }
            set { categoryId = value; }
        }
        public int UserId
        {
            get { return userId; }
            set { userId = value; }
        }
        public int Status
        {
            get { return status; }
            set { status = value; }
        }
        public int TaxType
        {
            get { return taxType; }
            set { taxType = value; }
        }
        public int PriceType
        {
            get { return priceType; }
            set { priceType = value; }
        }
        public string Currency
        {
            get { return currency; }
            set { currency = value; }
        }
        /// <summary>
        /// CurrencyRate reaches only the header and commit procedures; items are always sent a rate
        /// and ratio of 1 whatever this value is.
        /// </summary>
        public decimal CurrencyRate
        {
            get { return currencyRate; }
            set { currencyRate = value; }
        }
        public DateTime CurrencyRateDate
        {
            get { return currencyRateDate; }
            set { currencyRateDate = value; }
        }
        public int CurrencyRateType
        {
            get { return currencyRateType; }
            set { currencyRateType = value; }
        }
        public int CurrencyRateBankId
        {
            get { return currencyRateBankId; }
            set { currencyRateBankId = value; }
        }
        /// <summary>
        /// Title and Subtitle map to 50-character parameters, Notes to a 1024-character one.
        /// </summary>
        public string Title
        {
            get { return title; }
            set { title = value; }
        }
        public string Subtitle
        {
            get { return subtitle; }
            set { subtitle = value; }
        }
        public string Notes
        {
            get { return notes; }
            set { notes = value; }
        }
        //Zmienne prywatne
        private string ErrorMessages = "";//Wszelkie informacje błędów generowany w momencie tworzenia dokumentu
        //Dane
        private int systemId;
        private int sourceId;
        private int companyId;
        private int productMatchMethod;
        private string productMatchField = FData_Document.ProductMatchField_ProductCode;
        
        private int type;
        private int subType;
        private DateTime date = DateTime.Today;
        private DateTime executionDate = DateTime.Today;
        private string number = "";
        private int issuerId;
        private int recipientId;
        private int warehouseId;
        private int categoryId;
        private int userId;
        private int status;
        private int taxType;
        private int priceType;
        /// <summary>
        /// Header currency defaults are PLN at rate 1.00, rate type 1 and bank id 1; they stay in
        /// effect unless the caller sets the currency properties.
        /// </summary>
        private string currency = "PLN";
        private decimal currencyRate = 1.00M;
        /// <summary>
        /// Computed once at construction: an object built on day D gets D minus one day at 00:00 as
        /// its rate date.
        /// </summary>
        private DateTime currencyRateDate = DateTime.Today.Subtract(new TimeSpan(1, 0, 0, 0));//Poprzedni dzień
        private int currencyRateType = 1;
        private int currencyRateBankId = 1;
        //Komentarze słowne do dokumentu
        private string title = "";
        private string subtitle = "";
        private string notes = "";

        /// <summary>
        /// Filled by the caller; AddWithSQL sends the items in list order. An empty list still
        /// produces a header and runs the commit call for a document with no items.
        /// </summary>
        public List<FData_DocumentItem> DocumentItems = new List<FData_DocumentItem>();

        /// <summary>
        /// The only constructor takes the match settings; every other header value keeps its
        /// default until set through a property.
        /// </summary>
        public FData_Document(int _sourceId, int _companyId, int _productMatchMethod, string _productMatchField)
        {
            sourceId = _sourceId;
            companyId = _companyId;

            productMatchMethod = _productMatchMethod;
            productMatchField = _productMatchField;
        }

        /// <summary>
        /// Runs add-header, add-items and commit on one connection inside one transaction, and
        /// returns true only when all of them finished and the transaction committed. It returns
        /// false with a rollback when the header procedure yields a document id of zero or less, or
        /// when any step inside the try throws; in the throwing case the exception message is
        /// appended to ErrorMessages.
        /// </summary>
        public bool AddWithSQL(string connectionString)
        {
            bool returnValue = false;

            // The using block disposes the connection on every path, including an exception that
            // escapes the catch.
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                // Open and BeginTransaction sit outside the try, so an unreachable server or bad
                // connection string throws to the caller instead of returning false, and nothing
                // is added to ErrorMessages.
                conn.Open();
                SqlTransaction transaction = conn.BeginTransaction();

                try
                {
                    // All three commands and their parameter lists are built before anything
                    // executes; a failure while building them is handled by the same catch as a
                    // failed execution.
                    SqlCommand documentAddCommand = conn.CreateCommand();
                    documentAddCommand.CommandType = CommandType.StoredProcedure;
                    documentAddCommand.CommandText = "dbo.yfi_pStockManagerDocumentAdd";
                    // 60-second limit per execution; a timeout raises an exception that the catch
                    // turns into a rollback and a false result.
                    documentAddCommand.CommandTimeout = 60;
                    // Each command must be bound to the transaction, because SqlClient refuses to
                    // execute a command without it while its connection has a pending local
                    // transaction.
                    documentAddCommand.Transaction = transaction;

                    //Parametry
                    documentAddCommand.Parameters.Add("@sourceId", SqlDbType.Int);
                    // Parameters are declared once by name and type and given values further down;
                    // the names must match those the procedure declares.
                    documentAddCommand.Parameters.Add("@companyId", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@documentType", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@documentSubtype", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@date", SqlDbType.DateTime);
                    documentAddCommand.Parameters.Add("@executionDate", SqlDbType.DateTime);
                    // Number is sent as @fullNumber, declared with 50 characters.
                    documentAddCommand.Parameters.Add("@fullNumber", SqlDbType.VarChar, 50);
                    documentAddCommand.Parameters.Add("@payerId", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@payerType", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@recipientId", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@recipientType", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@warehouseId", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@categoryId", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@status", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@userId", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@taxType", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@priceType", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@priceLevel", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@currency", SqlDbType.VarChar, 3);
                    documentAddCommand.Parameters.Add("@currencyRate", SqlDbType.Decimal);
                    documentAddCommand.Parameters.Add("@currencyRateType", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@currencyRateBankId", SqlDbType.Int);
                    documentAddCommand.Parameters.Add("@currencyRateDate", SqlDbType.DateTime);
                    documentAddCommand.Parameters.Add("@title", SqlDbType.VarChar, 50);
                    documentAddCommand.Parameters.Add("@subtitle", SqlDbType.VarChar, 50);
                    documentAddCommand.Parameters.Add("@notes", SqlDbType.VarChar, 1024);
                    documentAddCommand.Parameters.Add("@documentId", SqlDbType.Int);
                    // Output parameter through which the header procedure reports the new
                    // document's id, read back after execution.
                    documentAddCommand.Parameters["@documentId"].Direction = ParameterDirection.Output;

                    // The item command is created once and reused for every item, so each pass of
                    // the loop must assign every parameter or the previous item's value would be
                    // sent again.
                    SqlCommand documentItemAddCommand = conn.CreateCommand();
                    documentItemAddCommand.CommandType = CommandType.StoredProcedure;
                    documentItemAddCommand.CommandText = "dbo.yfi_pStockManagerDocumentItemAdd";
                    documentItemAddCommand.CommandTimeout = 60;
                    documentItemAddCommand.Transaction = transaction;

                    //Parametry
                    documentItemAddCommand.Parameters.Add("@sourceId", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@companyId", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@documentId", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@warehouseId", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@productType", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@productId", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@productMatchCode", SqlDbType.VarChar, 64);
                    documentItemAddCommand.Parameters.Add("@productCode", SqlDbType.VarChar, 64);
                    documentItemAddCommand.Parameters.Add("@productBarcode", SqlDbType.VarChar, 64);
                    documentItemAddCommand.Parameters.Add("@productSupplierCode", SqlDbType.VarChar, 64);
                    documentItemAddCommand.Parameters.Add("@productName", SqlDbType.VarChar, 50);
                    documentItemAddCommand.Parameters.Add("@description", SqlDbType.VarChar, 1024);
                    documentItemAddCommand.Parameters.Add("@unit", SqlDbType.VarChar, 10);
                    // Quantity, prices, rates, discount and totals travel as SQL money, which
                    // holds four decimal places.
                    documentItemAddCommand.Parameters.Add("@quantity", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@priceType", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@priceNet", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@priceGros", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@taxType", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@taxCode", SqlDbType.VarChar, 20);
                    documentItemAddCommand.Parameters.Add("@taxRate", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@taxRateId", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@discount", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@totalNet", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@totalGros", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@priceCurrency", SqlDbType.VarChar, 3);
                    documentItemAddCommand.Parameters.Add("@priceCurrencyRate", SqlDbType.Money);
                    documentItemAddCommand.Parameters.Add("@priceCurrencyRatio", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@stockReservation", SqlDbType.Bit);
                    documentItemAddCommand.Parameters.Add("@sortOrder", SqlDbType.Int);
                    documentItemAddCommand.Parameters.Add("@outputId", SqlDbType.Int);
                    // Item id output, reset to 0 before each call.
                    documentItemAddCommand.Parameters["@outputId"].Direction = ParameterDirection.Output;

                    // The commit command carries the same header fields as the add command plus
                    // the document id, and reports its outcome in @result.
                    SqlCommand documentCommitCommand = conn.CreateCommand();
                    documentCommitCommand.CommandType = CommandType.StoredProcedure;
                    documentCommitCommand.CommandText = "dbo.yfi_pStockManagerDocumentCommit";
                    documentCommitCommand.CommandTimeout = 60;
                    documentCommitCommand.Transaction = transaction;

                    //Parametry
                    documentCommitCommand.Parameters.Add("@sourceId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@companyId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@documentId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@documentType", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@documentSubtype", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@date", SqlDbType.DateTime);
                    documentCommitCommand.Parameters.Add("@executionDate", SqlDbType.DateTime);
                    documentCommitCommand.Parameters.Add("@fullNumber", SqlDbType.VarChar, 50);
                    documentCommitCommand.Parameters.Add("@payerId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@payerType", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@recipientId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@recipientType", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@warehouseId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@categoryId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@status", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@userId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@taxType", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@priceType", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@priceLevel", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@currency", SqlDbType.VarChar, 3);
                    documentCommitCommand.Parameters.Add("@currencyRate", SqlDbType.Decimal);
                    documentCommitCommand.Parameters.Add("@currencyRateType", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@currencyRateBankId", SqlDbType.Int);
                    documentCommitCommand.Parameters.Add("@currencyRateDate", SqlDbType.DateTime);
                    documentCommitCommand.Parameters.Add("@title", SqlDbType.VarChar, 50);
                    documentCommitCommand.Parameters.Add("@subtitle", SqlDbType.VarChar, 50);
                    documentCommitCommand.Parameters.Add("@notes", SqlDbType.VarChar, 1024);
                    documentCommitCommand.Parameters.Add("@result", SqlDbType.Int);
                    documentCommitCommand.Parameters["@result"].Direction = ParameterDirection.Output;

                    //Dokument
                    documentAddCommand.Parameters["@companyId"].Value = this.companyId;
                    // Header values come straight from the fields; every declared parameter is
                    // given a value before execution.
                    documentAddCommand.Parameters["@sourceId"].Value = this.sourceId;
                    documentAddCommand.Parameters["@documentType"].Value = this.type;
                    documentAddCommand.Parameters["@documentSubtype"].Value = this.subType;
                    documentAddCommand.Parameters["@date"].Value = this.date;
                    documentAddCommand.Parameters["@executionDate"].Value = this.executionDate;
                    documentAddCommand.Parameters["@fullNumber"].Value = this.number;
                    documentAddCommand.Parameters["@payerId"].Value = this.issuerId;
                    // Payer type, recipient type and price level are fixed at 0 and cannot be set
                    // through this class.
                    documentAddCommand.Parameters["@payerType"].Value = 0;
                    documentAddCommand.Parameters["@recipientId"].Value = this.recipientId;
                    documentAddCommand.Parameters["@recipientType"].Value = 0;
                    documentAddCommand.Parameters["@warehouseId"].Value = this.warehouseId;
                    documentAddCommand.Parameters["@categoryId"].Value = this.categoryId;
                    documentAddCommand.Parameters["@status"].Value = this.status;
                    documentAddCommand.Parameters["@userId"].Value = this.userId;
                    documentAddCommand.Parameters["@taxType"].Value = this.taxType;
                    documentAddCommand.Parameters["@priceType"].Value = this.priceType;
                    documentAddCommand.Parameters["@priceLevel"].Value = 0;
                    documentAddCommand.Parameters["@currency"].Value = this.currency;
                    documentAddCommand.Parameters["@currencyRate"].Value = this.currencyRate;
                    documentAddCommand.Parameters["@currencyRateType"].Value = this.currencyRateType;
                    documentAddCommand.Parameters["@currencyRateBankId"].Value = this.currencyRateBankId;
                    documentAddCommand.Parameters["@currencyRateDate"].Value = this.currencyRateDate;
                    documentAddCommand.Parameters["@title"].Value = this.title;
                    documentAddCommand.Parameters["@subtitle"].Value = this.subtitle;
                    documentAddCommand.Parameters["@notes"].Value = this.notes;

                    documentAddCommand.Parameters["@documentId"].Value = 0;

                    Convert.ToInt32(documentAddCommand.ExecuteScalar());

                    // The new id is read from the output parameter after ExecuteScalar returns; a
                    // DBNull there makes Convert.ToInt32 throw InvalidCastException, which ends in
                    // the catch branch.
                    systemId = Convert.ToInt32(documentAddCommand.Parameters["@documentId"].Value);

                    // A positive id is the only signal that the header was inserted; zero or a
                    // negative value skips items and commit and rolls back.
                    if (systemId > 0)
                    {
                        // Items are numbered from 1 in list order: with three items they get sort
                        // orders 1, 2 and 3.
                        int sortOrder = 1;

                        foreach (FData_DocumentItem documentItem in this.DocumentItems)
                        {
                            //Produkt
                            documentItemAddCommand.Parameters["@sourceId"].Value = this.sourceId;
                            documentItemAddCommand.Parameters["@companyId"].Value = this.companyId;
                            // Every item is tied to the id just returned and takes warehouse,
                            // price type and currency from the header rather than from the item.
                            documentItemAddCommand.Parameters["@documentId"].Value = this.systemId;
                            documentItemAddCommand.Parameters["@warehouseId"].Value = this.warehouseId;
                            documentItemAddCommand.Parameters["@productType"].Value = documentItem.ProductType;
                            documentItemAddCommand.Parameters["@productId"].Value = documentItem.ProductId;
                            // The match field is a document-level setting, the same string for
                            // every item.
                            documentItemAddCommand.Parameters["@productMatchCode"].Value = this.productMatchField;
                            documentItemAddCommand.Parameters["@productCode"].Value = documentItem.ProductCode;
                            documentItemAddCommand.Parameters["@productBarcode"].Value = documentItem.ProductBarcode;
                            documentItemAddCommand.Parameters["@productSupplierCode"].Value = documentItem.ProductSupplierCode;
                            documentItemAddCommand.Parameters["@productName"].Value = documentItem.ProductName;
                            documentItemAddCommand.Parameters["@description"].Value = documentItem.Description;
                            documentItemAddCommand.Parameters["@unit"].Value = documentItem.Unit;
                            documentItemAddCommand.Parameters["@quantity"].Value = documentItem.Quantity;
                            documentItemAddCommand.Parameters["@priceType"].Value = this.priceType;
                            documentItemAddCommand.Parameters["@priceNet"].Value = documentItem.PriceNet;
                            documentItemAddCommand.Parameters["@priceGros"].Value = documentItem.PriceGros;
                            documentItemAddCommand.Parameters["@taxType"].Value = documentItem.TaxType;
                            documentItemAddCommand.Parameters["@taxCode"].Value = documentItem.TaxCode;
                            documentItemAddCommand.Parameters["@taxRate"].Value = documentItem.TaxRate;
                            documentItemAddCommand.Parameters["@taxRateId"].Value = documentItem.TaxRateId;
                            documentItemAddCommand.Parameters["@discount"].Value = documentItem.Discount;
                            documentItemAddCommand.Parameters["@totalNet"].Value = documentItem.TotalNet;
                            documentItemAddCommand.Parameters["@totalGros"].Value = documentItem.TotalGros;
                            documentItemAddCommand.Parameters["@priceCurrency"].Value = this.currency;
                            // Item currency rate and ratio are fixed at 1 and stock reservation at
                            // true, regardless of the header's rate.
                            documentItemAddCommand.Parameters["@priceCurrencyRate"].Value = 1;
                            documentItemAddCommand.Parameters["@priceCurrencyRatio"].Value = 1;
                            documentItemAddCommand.Parameters["@stockReservation"].Value = true;
                            // Post-increment: this item gets the current number and the next item
                            // one more.
                            documentItemAddCommand.Parameters["@sortOrder"].Value = sortOrder++;

                            documentItemAddCommand.Parameters["@outputId"].Value = 0;

                            Convert.ToInt32(documentItemAddCommand.ExecuteScalar());

                            Convert.ToInt32(documentItemAddCommand.Parameters["@outputId"].Value);
                        }

                        //Zatwierdzenie dokumentu
                        documentCommitCommand.Parameters["@companyId"].Value = this.companyId;
                        documentCommitCommand.Parameters["@sourceId"].Value = this.sourceId;
                        // The commit call repeats the header values of the add call plus the
                        // returned id, so a new or changed header field has to be assigned in both
                        // blocks.
                        documentCommitCommand.Parameters["@documentId"].Value = this.systemId;
                        documentCommitCommand.Parameters["@documentType"].Value = this.type;
                        documentCommitCommand.Parameters["@documentSubtype"].Value = this.subType;
                        documentCommitCommand.Parameters["@date"].Value = this.date;
                        documentCommitCommand.Parameters["@executionDate"].Value = this.executionDate;
                        documentCommitCommand.Parameters["@fullNumber"].Value = this.number;
                        documentCommitCommand.Parameters["@payerId"].Value = this.issuerId;
                        documentCommitCommand.Parameters["@payerType"].Value = 0;
                        documentCommitCommand.Parameters["@recipientId"].Value = this.recipientId;
                        documentCommitCommand.Parameters["@recipientType"].Value = 0;
                        documentCommitCommand.Parameters["@warehouseId"].Value = this.warehouseId;
                        documentCommitCommand.Parameters["@categoryId"].Value = this.categoryId;
                        documentCommitCommand.Parameters["@status"].Value = this.status;
                        documentCommitCommand.Parameters["@userId"].Value = this.userId;
                        documentCommitCommand.Parameters["@taxType"].Value = this.taxType;
                        documentCommitCommand.Parameters["@priceType"].Value = this.priceType;
                        documentCommitCommand.Parameters["@priceLevel"].Value = 0;
                        documentCommitCommand.Parameters["@currency"].Value = this.currency;
                        documentCommitCommand.Parameters["@currencyRate"].Value = this.currencyRate;
                        documentCommitCommand.Parameters["@currencyRateType"].Value = this.currencyRateType;
                        documentCommitCommand.Parameters["@currencyRateBankId"].Value = this.currencyRateBankId;
                        documentCommitCommand.Parameters["@currencyRateDate"].Value = this.currencyRateDate;
                        documentCommitCommand.Parameters["@title"].Value = this.title;
                        documentCommitCommand.Parameters["@subtitle"].Value = this.subtitle;
                        documentCommitCommand.Parameters["@notes"].Value = this.notes;

                        //Wynik operacji (0=Niezatwierdzony, 1=Zatwierdzony)
                        documentCommitCommand.Parameters["@result"].Value = 0;

                        // The commit procedure runs inside the same transaction, so if it throws,
                        // the header and items are rolled back with it.
                        Convert.ToInt32(documentCommitCommand.ExecuteScalar());

                        /*
                        Dokument jaki zostanie wygenerowany w aplikacji Subiekt GT
                        będzie miał status Wersja robocza, a dokument na magazynie
                        nie będzie zatwierdzony ale będzie widoczny w programie
                        a dalszy proces przyjęcia zostanie obsłużony w procedurach,
                        tak aby został zatwierdzony
                        */

                        transaction.Commit();//Zatwierdzenie transakcji

                        // Closing here and disposal by the using block both end the connection;
                        // calling both is allowed.
                        conn.Close();

                        returnValue = true;
                    }
                    else//Bład podczas dodawania dokumentu
                    {
                        //Rollback
                        transaction.Rollback();
                        
                        conn.Close();

                        returnValue = false;
                    }
                }
                catch (Exception exc)
                {
                    //Rollback
                    transaction.Rollback();

                    conn.Close();

                    // Messages accumulate across calls, each ended by CRLF, and are never cleared,
                    // so a reused object also reports earlier failures.
                    ErrorMessages += exc.Message + "\r\n";

                    returnValue = false;
                }
            }

            // True only when transaction.Commit ran without throwing.
            return returnValue;
        }

        /// <summary>
        /// Returns every message collected so far, or an empty string if no call has failed with an
        /// exception; a false result caused by a non-positive document id adds nothing here.
        /// </summary>
        public string GetErrors()
        {
            return ErrorMessages;
        }

        public const int DocumentType_FZ = 1;
        public const int DocumentType_FS = 2;
        public const int DocumentType_ZK = 16;
        public const int DocumentType_ZD = 15;

        public const string ProductMatchField_ProductCode = "INDEKS_KATALOGOWY";
        public const string ProductMatchField_BarCode = "KOD_KREDKOWY";
        public const string ProductMatchField_SupplierCode = "INDEKS_HANDLOWY";

        public const int TaxType_Default = 0;//Wszystko oprócz wyjątku
        public const int TaxType_ImportExport = 1;//Import i export towarów
        public const int TaxType_EU = 2;//Dostawa i nabycie wewnątrzwspólnotowe
        public const int TaxType_EU3Sides = 3;//Eksport i import usług w ramach transakcji trójstronnych
        public const int TaxType_ImportExportServices = 4;//Eksport i import usług niebędących usługami w ramach transakcji trójstronnych
        public const int TaxType_OutsideTerritory = 12;//Import, świadczenie usług i dostawa towarów poza terytorium kraju

        /// <summary>
        /// Values meant for PriceType; the chosen one is sent with the header, the commit call and
        /// every item.
        /// </summary>
        public const int PriceType_Default = 0;//Ustalana na bazie kontrahenta
        public const int PriceType_Net = 1;//Ceny netto
        public const int PriceType_Gros = 2;//Ceny brutto
    }
}
