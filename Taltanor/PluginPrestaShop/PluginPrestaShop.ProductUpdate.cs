/*
 * Sends product updates from the local database's send buffer to the shop web API in batches, and
 * reports progress and errors through the class's shared static fields. WyslijProdukty counts the
 * buffered product rows and prepares every SQL command once. It then loops: it reads a batch from
 * dbo.yfi_pProductsSyncSend on one connection, runs the per-product stock, price, category,
 * special-price, feature, translation and custom-data queries on a second connection, and appends
 * everything as bracketed form fields. Each batch is posted to the updateProducts call. Only a
 * response whose success element is true lets the buffer be cleared and recounted; anything else
 * throws into the catch block, which closes the connections and returns false. Settings in
 * ElneRio.Parameters decide which fields are sent and how values are converted.
 */
using System;
using System.Data.SqlTypes;
using System.Data;
using Microsoft.SqlServer.Server;
using System.Data.SqlClient;
using System.Xml;
using System.Text;
using Taltanor.Http;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.Web;

namespace Taltanor.PluginPrestaShop
{
    public static partial class PluginPrestaShop
    {
        /// <summary>
        /// Wysełka produktów
        /// </summary>
        /// <returns>Wynik wysyłania</returns>
        private static bool WyslijProdukty()
        {
            // CurrentTaskName, CurrentTask, CurrentCount and TotalCount are shared progress fields
            // of the class. They are reset here so that anything watching them sees this step
            // start from zero. TotalCount is filled in once the buffer has been counted.
            CurrentTaskName = "Aktualizacja danych produktów";
            CurrentTask = 4;
            CurrentCount = 0;
            TotalCount = 0;

            // The unit mode is read once. Mode 1 leaves prices, stock and weight as stored, mode 3
            // looks up a ratio for the product's reference unit, and any other value takes the
            // sellUnitRatio column from the batch row.
            int productUpdateUnitMethod = ElneRio.Parameters.ProductUnitOfMeasureType;
            // Sent as categoryActive for every product in a full update (method 6), whether or not
            // the categories themselves are updated.
            string updateCategoryAsActive = "0";
            if (ElneRio.Parameters.ExportProductCategoriesAsActive) updateCategoryAsActive = "1";

            // Two connections are needed because productReader keeps sourceConnection busy while
            // its rows are read. Without MultipleActiveResultSets in the connection string,
            // SqlClient refuses a second command on that connection, so all per-product queries go
            // through productConnection.
            SqlConnection sourceConnection = new SqlConnection(ConnectionString);
            SqlConnection productConnection = new SqlConnection(ConnectionString);

            // Any exception in the whole run, including a rejected API response, lands in the
            // catch block at the end, which reports it and returns false.
            try
            {
                sourceConnection.Open();

                SqlCommand selectBufferCommand = sourceConnection.CreateCommand();
                selectBufferCommand.CommandType = System.Data.CommandType.Text;
                // Counts buffered rows of object type 101 for this source. The same command is run
                // again after every successful batch, so it drives both TotalCount and the loop
                // condition.
                selectBufferCommand.CommandText = "SELECT COUNT(*) ile FROM dbo.yfi_SendBuffer WHERE sb_SourceId = " + SourceId.ToString() + " AND sb_ObjectType = 101";
                selectBufferCommand.CommandTimeout = polecenieTimeout;
                int allBufferItemBuffer = Convert.ToInt32(selectBufferCommand.ExecuteScalar());
                TotalCount = allBufferItemBuffer;

                // Supplies each batch. The reader loop below expects columns such as
                // systemProductId, productId, shopId, stock, priceNet, priceGros, taxRate,
                // weightUnit and dimUnit, plus any column named in the export field settings.
                SqlCommand productToSyncCommand = sourceConnection.CreateCommand();
                productToSyncCommand.CommandType = System.Data.CommandType.StoredProcedure;
                productToSyncCommand.CommandText = "dbo.yfi_pProductsSyncSend";
                productToSyncCommand.CommandTimeout = polecenieTimeout;
                
                // Parameters are declared and given their values once here, so every pass of the
                // loop calls the procedure with the same source, company and limit.
                productToSyncCommand.Parameters.Add("@companyId", System.Data.SqlDbType.Int);
                productToSyncCommand.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                productToSyncCommand.Parameters.Add("@limit", System.Data.SqlDbType.Int);

                productToSyncCommand.Parameters["@sourceId"].Value = SourceId;
                productToSyncCommand.Parameters["@companyId"].Value = CompanyId;
                // LimitProductUpdate is the value passed as @limit on every pass.
                productToSyncCommand.Parameters["@limit"].Value = ElneRio.Parameters.LimitProductUpdate;
                
                // Executed only after the API reports success for a batch, and only after
                // productReader has been closed, so sourceConnection is free again. No
                // CommandTimeout is set on it, so the SqlClient default applies.
                SqlCommand clearProductCommand = sourceConnection.CreateCommand();
                clearProductCommand.CommandType = System.Data.CommandType.StoredProcedure;
                clearProductCommand.CommandText = "dbo.yfi_pProductsSyncClear";
                clearProductCommand.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                clearProductCommand.Parameters["@sourceId"].Value = SourceId;

                /////////////nowe polecenia dla produktow
                if (productUpdateUnitMethod == 2 || productUpdateUnitMethod == 3) productConnection.Open();

                // Unit modes 2 and 3 open productConnection before the loop. In the other modes,
                // the state checks inside the loop open it on first use, so every per-product
                // command below runs on an open connection.
                SqlCommand productunit2Command = productConnection.CreateCommand();
                productunit2Command.CommandType = System.Data.CommandType.Text;
                // Looks up a ratio by unit abbreviation. The inner ISNULL turns a NULL PRZELICZNIK
                // into 0, and the outer ISNULL returns 1 when no unit row matches. Because the
                // match uses LIKE, @unit may carry a pattern.
                productunit2Command.CommandText = "SELECT ISNULL((SELECT TOP 1 ISNULL(PRZELICZNIK,0) FROM dbo.JEDNOSTKA WHERE ID_ARTYKULU = @productId AND SKROT LIKE @unit ORDER BY ID_JEDNOSTKI),1)";
                productunit2Command.CommandTimeout = polecenieTimeout;
                productunit2Command.Parameters.Add("@productId", System.Data.SqlDbType.Int);
                productunit2Command.Parameters.Add("@unit", System.Data.SqlDbType.VarChar, 10);

                SqlCommand productunit3Command = productConnection.CreateCommand();
                productunit3Command.CommandType = System.Data.CommandType.Text;
                // Looks up the ratio for one unit id, used by unit mode 3 with the row's
                // referenceUnitId. As above, a missing row yields 1 and a NULL ratio yields 0,
                // which the loop later replaces with 1.
                productunit3Command.CommandText = "SELECT ISNULL((SELECT TOP 1 ISNULL(PRZELICZNIK,0) FROM dbo.JEDNOSTKA WHERE ID_ARTYKULU = @productId AND ID_JEDNOSTKI = @unitId ORDER BY ID_JEDNOSTKI),1)";
                productunit3Command.CommandTimeout = polecenieTimeout;
                productunit3Command.Parameters.Add("@productId", System.Data.SqlDbType.Int);
                productunit3Command.Parameters.Add("@unitId", System.Data.SqlDbType.Int);

                // Per-warehouse stock lookup. Only @systemProductId and @productCode are set
                // inside the loop; the other parameters are fixed here for the whole run.
                SqlCommand productStockCommand = productConnection.CreateCommand();
                productStockCommand.CommandType = System.Data.CommandType.StoredProcedure;
                productStockCommand.CommandText = "dbo.yfi_pProductStockDetails";
                productStockCommand.CommandTimeout = polecenieTimeout;
                productStockCommand.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                productStockCommand.Parameters.Add("@companyId", System.Data.SqlDbType.Int);
                productStockCommand.Parameters.Add("@systemProductId", System.Data.SqlDbType.Int);
                productStockCommand.Parameters.Add("@productCode", System.Data.SqlDbType.VarChar, 50);
                // @stockWarehouseOnlySelected repeats the setting that decides whether this
                // command runs at all, so the procedure always receives true when it is called.
                productStockCommand.Parameters.Add("@stockWarehouseOnlySelected", System.Data.SqlDbType.Bit);
                productStockCommand.Parameters.Add("@stockCalculationMethod", System.Data.SqlDbType.Int);
                productStockCommand.Parameters["@sourceId"].Value = SourceId;
                productStockCommand.Parameters["@companyId"].Value = CompanyId;
                productStockCommand.Parameters["@stockCalculationMethod"].Value = ElneRio.Parameters.StockCalculationMethod;
                productStockCommand.Parameters["@stockWarehouseOnlySelected"].Value = ElneRio.Parameters.StockWarehouseOnlySelected;

                // Reads the additional price levels of a product, used only when additional prices
                // are synchronized in price mode 2. @showAllPrices is fixed at false.
                SqlCommand productPriceCommand = productConnection.CreateCommand();
                productPriceCommand.CommandType = System.Data.CommandType.StoredProcedure;
                productPriceCommand.CommandText = "dbo.yfi_pProductPriceDetails";
                productPriceCommand.CommandTimeout = polecenieTimeout;
                productPriceCommand.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                productPriceCommand.Parameters.Add("@systemProductId", System.Data.SqlDbType.Int);
                productPriceCommand.Parameters.Add("@showAllPrices", System.Data.SqlDbType.Bit);
                productPriceCommand.Parameters["@sourceId"].Value = SourceId;
                productPriceCommand.Parameters["@showAllPrices"].Value = false;

                // Customer- and group-specific prices for the B2B block. @type is fixed at 0, and
                // only @systemProductId changes from product to product.
                SqlCommand productPriceSpecialSendCommand = productConnection.CreateCommand();
                productPriceSpecialSendCommand.CommandType = System.Data.CommandType.StoredProcedure;
                productPriceSpecialSendCommand.CommandText = "dbo.yfi_pProductPriceSpecials";
                productPriceSpecialSendCommand.CommandTimeout = polecenieTimeout;
                productPriceSpecialSendCommand.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                productPriceSpecialSendCommand.Parameters.Add("@companyId", System.Data.SqlDbType.Int);
                productPriceSpecialSendCommand.Parameters.Add("@systemProductId", System.Data.SqlDbType.Int);
                productPriceSpecialSendCommand.Parameters.Add("@type", System.Data.SqlDbType.Int);
                productPriceSpecialSendCommand.Parameters["@sourceId"].Value = SourceId;
                productPriceSpecialSendCommand.Parameters["@companyId"].Value = CompanyId;
                productPriceSpecialSendCommand.Parameters["@type"].Value = 0;

                // The special-price command takes one of two forms, chosen once here. A positive
                // SpecialPriceLevelId reads that single price level directly; any other value uses
                // dbo.yfi_pProductPriceGetSpecial. Both forms take only @systemProductId, and the
                // loop reads priceNet, priceGros, discount, priceCurrency, dateFrom and dateTo
                // from the result.
                SqlCommand productPriceSpecialCommand = productConnection.CreateCommand();
                if (ElneRio.Parameters.SpecialPriceLevelId > 0)
                {
                    productPriceSpecialCommand.CommandType = System.Data.CommandType.Text;
                    // Returns at most one row for the configured level. Net and gross default to
                    // 0, and the currency falls back to PLN when SYM_WAL is NULL or empty.
                    // Discount is always 0 and the dates are constants, so such a row qualifies
                    // later only when its net price is positive and lower than the product's
                    // regular net price.
                    productPriceSpecialCommand.CommandText = "SELECT [priceNumber] = [ID_CENY] ,[priceNet]= ISNULL(CENA_NETTO,0) ,[priceGros]=ISNULL(CENA_BRUTTO,0) ,[priceCurrency] = CASE WHEN ISNULL(SYM_WAL,'') NOT LIKE '' THEN SYM_WAL ELSE 'PLN' END ,[discount] = 0 ,[dateFrom] = '2001-01-01' ,[dateTo] = '2099-01-01' FROM dbo.CENA_ARTYKULU WHERE ID_ARTYKULU = @systemProductId AND ID_CENY = " + ElneRio.Parameters.SpecialPriceLevelId.ToString();
                }
                else
                {
                    productPriceSpecialCommand.CommandType = System.Data.CommandType.StoredProcedure;
                    productPriceSpecialCommand.CommandText = "dbo.yfi_pProductPriceGetSpecial";
                }
                productPriceSpecialCommand.CommandTimeout = polecenieTimeout;
                productPriceSpecialCommand.Parameters.Add("@systemProductId", System.Data.SqlDbType.Int);

                // Lists the product's categories with categoryId, parentId, categoryName and
                // showProduct. It is read only in full updates with UpdateProductCategories
                // enabled.
                SqlCommand productExportCategoriesCommand = productConnection.CreateCommand();
                productExportCategoriesCommand.CommandType = System.Data.CommandType.StoredProcedure;
                productExportCategoriesCommand.CommandText = "dbo.yfi_pProductExportCategories";
                productExportCategoriesCommand.CommandTimeout = polecenieTimeout;
                productExportCategoriesCommand.Parameters.Add("@productId", System.Data.SqlDbType.Int);

                SqlCommand getProductAssistantText = productConnection.CreateCommand();
                getProductAssistantText.CommandType = System.Data.CommandType.Text;
                // Reads the per-language name and descriptions from the assistant table, with
                // NULLs turned into empty strings and rows ordered by language code. Each row
                // becomes a lang group in the post.
                getProductAssistantText.CommandText = "SELECT [lang]=ISNULL(apd_Lang,''), [name]=ISNULL(apd_Name,''), [short] = ISNULL(apd_DescriptionShort,''), [long]=ISNULL(apd_DescriptionLong,'') FROM dbo.[yfi_AssistantProductDescriptions] WHERE apd_SourceId = @sourceId AND apd_ProductId = @systemProductId ORDER BY apd_Lang";
                getProductAssistantText.CommandTimeout = polecenieTimeout;
                getProductAssistantText.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                getProductAssistantText.Parameters.Add("@systemProductId", System.Data.SqlDbType.Int);
                getProductAssistantText.Parameters["@sourceId"].Value = SourceId;

                // Returns id, type, name and value rows, which are packed into a Base64 JSON array
                // for each product.
                SqlCommand productCustomCommand = productConnection.CreateCommand();
                productCustomCommand.CommandType = System.Data.CommandType.StoredProcedure;
                productCustomCommand.CommandText = "dbo.yfi_pProductCustomData";
                productCustomCommand.CommandTimeout = polecenieTimeout;
                productCustomCommand.Parameters.Add("@systemProductId", System.Data.SqlDbType.Int);

                // Each row it returns is turned into the extraProductFields dictionary. That
                // dictionary feeds both the stock adjustment and the exported features.
                SqlCommand productExtraFieldsCmd = productConnection.CreateCommand();
                productExtraFieldsCmd.CommandType = CommandType.StoredProcedure;
                productExtraFieldsCmd.CommandText = "dbo.yfi_pProductExtraFields";
                productExtraFieldsCmd.CommandTimeout = polecenieTimeout;
                productExtraFieldsCmd.Parameters.Add("@productId", SqlDbType.Int);
                // InitializeExtraFields runs here only while ExtraFieldsInitialized is false,
                // before any product is processed. The features block later reads
                // ExtraFieldsNames.
                if (!ExtraFieldsInitialized) InitializeExtraFields();

                // The batch loop reads a batch, posts it, clears the buffer on success and
                // recounts. It ends when the recount reaches zero, when a pass reads no rows, or
                // when an exception is thrown.
                while (allBufferItemBuffer > 0)
                {
                    // The whole batch becomes one form body. Every field is keyed data[n][...],
                    // where n is the row's position in this batch, starting at 0 on each pass.
                    StringBuilder postingString = new StringBuilder();
                    // li counts the rows in the current batch, and lis is its text form used in
                    // every key. After the reader loop, li is also the number of products sent in
                    // this batch.
                    int li = 0;
                    string lis = "0";

                    SqlDataReader productReader = productToSyncCommand.ExecuteReader();
                    while (productReader.Read()) // pobieranie danych produktow
                    {
                        // lis is refreshed at the start of each row so that every key below uses
                        // this row's index.
                        lis = li.ToString();
                        // systemProductId keys every per-product lookup below, while productId,
                        // shopId and productVariationId are only passed through into the post.
                        int systemProductId = Convert.ToInt32(productReader["systemProductId"]);
                        string productCode = productReader["INDEKS_KATALOGOWY"].ToString();

                        //pobieranie danych dodatkowych
                        productExtraFieldsCmd.Parameters["@productId"].Value = systemProductId;
                        // This is the first per-product use of productConnection, so it is opened
                        // here if the unit-mode check before the loop did not open it.
                        if (productConnection.State != ConnectionState.Open) productConnection.Open();

                        // Maps column names to value text for this product. Dictionary.Add throws
                        // on a repeated key, so a second row from the procedure ends the run in
                        // the catch block. With no row, the dictionary stays empty and the
                        // features and stock adjustment find nothing.
                        Dictionary<string, string> extraProductFields = new Dictionary<string, string>();
                        SqlDataReader productExtraFieldsRead = productExtraFieldsCmd.ExecuteReader();
                        while (productExtraFieldsRead.Read())
                        {
                            // Every column is stored under its column name as text; a DBNull
                            // becomes an empty string through ToString.
                            for (int i = 0; i < productExtraFieldsRead.FieldCount; i++)
                            {
                                string name = productExtraFieldsRead.GetName(i);
                                extraProductFields.Add(name, productExtraFieldsRead[i].ToString());
                            }
                        }
                        // The reader is closed before the next command runs on productConnection,
                        // because SqlClient allows only one open reader per connection unless
                        // MultipleActiveResultSets is on.
                        productExtraFieldsRead.Close();
                        productExtraFieldsRead.Dispose();

                        // Reopens the connection if needed so the later blocks find it open. The
                        // same check is repeated before each block that queries.
                        if (productConnection.State != ConnectionState.Open) productConnection.Open();

                        #region wiadomosc podstawowa

                        // Identification fields sent for every product in every mode: the product
                        // id, shop id, variation id and the URL-encoded synchronization code.
                        postingString.Append("&data[" + lis + "][productId]=" + productReader["productId"].ToString());
                        postingString.Append("&data[" + lis + "][shopId]=" + productReader["shopId"].ToString());
                        postingString.Append("&data[" + lis + "][variationId]=" + productReader["productVariationId"].ToString());
                        postingString.Append("&data[" + lis + "][synchronizationCode]=" + HttpTools.ToUrlEncode(productReader["synchronizationCode"].ToString()));

                        // The single & evaluates both boolean settings. The active flag is sent
                        // only when the product synchronization method is not 0 and status updates
                        // are enabled.
                        if ( (ElneRio.Parameters.ProductSynchronizationMethod != 0) & (ElneRio.Parameters.UpdateProductStatus) )
                        {
                            postingString.Append("&data[" + lis + "][active]=" + productReader["active"].ToString());
                        }
                        // Stock, prices and weight start from the batch row and are adjusted step
                        // by step below: net from gross, unit conversion, unit ratio, and finally
                        // the -1 markers for disabled sections.
                        decimal p_stock = Convert.ToDecimal(productReader["stock"]);
                        decimal sellRatio = 1;

                        decimal p_priceNet = Convert.ToDecimal(productReader["priceNet"]);
                        decimal p_priceGros = Convert.ToDecimal(productReader["priceGros"]);

                        // gdy cena ma byc przeliczona z ceny brutto
                        if (ElneRio.Parameters.PriceCalculateFromGros && p_priceGros > 0)
                        {
                            // Derives net from gross and the tax rate: a gross of 123 with taxRate
                            // 23 gives 123 / 1.23 = 100. A gross of 0 or less keeps the stored
                            // net.
                            p_priceNet = p_priceGros / (1 + (Convert.ToDecimal(productReader["taxRate"].ToString()) / 100));
                        }
                        decimal p_weight = Convert.ToDecimal(productReader["weight"]);
                        decimal p_weightMultiply = 1;
                        decimal p_dimMultiply = 1;
                        // Sets the weight multiplier to kilograms: g 0.001, dkg 0.01, t 1000. Any
                        // other unit, including kg or an empty value, keeps the multiplier at 1,
                        // so 250 g becomes 0.25.
                        switch (productReader["weightUnit"].ToString())
                        {
                            case "g":
                                p_weightMultiply = 0.001M;
                                break;
                            case "dkg":
                                p_weightMultiply = 0.01M;
                                break;
                            case "t":
                                p_weightMultiply = 1000;
                                break;
                        }
                        p_weight = p_weight * p_weightMultiply;
                        // Scales dimensions to centimetres: mm 0.1, dm 10, m 100, anything else 1.
                        // The multiplier is applied only when width, height and depth are appended
                        // in a full update.
                        switch (productReader["dimUnit"].ToString())
                        {
                            case "mm":
                                p_dimMultiply = 0.1M;
                                break;
                            case "dm":
                                p_dimMultiply = 10;
                                break;
                            case "m":
                                p_dimMultiply = 100;
                                break;
                        }
                        // For unit modes other than 1, the values are restated per sales unit:
                        // prices and weight are multiplied by the ratio, and stock is divided by
                        // it. With a ratio of 12, a net price of 2.50 becomes 30, a stock of 240
                        // becomes 20, and a weight of 0.1 becomes 1.2.
                        if (productUpdateUnitMethod != 1)
                        {
                            // bierz wybrana jednostke
                            if (productUpdateUnitMethod == 3)
                            {
                                productunit3Command.Parameters["@productId"].Value = Convert.ToInt32(productReader["systemProductId"]);
                                productunit3Command.Parameters["@unitId"].Value = Convert.ToInt32(productReader["referenceUnitId"]);
                                // ExecuteScalar returns 1 when the product has no such unit row,
                                // so the ratio here is never null.
                                sellRatio = Convert.ToDecimal(productunit3Command.ExecuteScalar());
                            }
                            else // wg sprzedazowej
                            {
                                // Every unit mode other than 1 and 3 reads the ratio already
                                // delivered with the batch row.
                                sellRatio = Convert.ToDecimal(productReader["sellUnitRatio"]);
                            }
                            // A zero ratio would make the stock division throw
                            // DivideByZeroException, so it is treated as 1.
                            if (sellRatio == 0) sellRatio = 1;
                            p_priceNet = p_priceNet * sellRatio;
                            p_priceGros = p_priceGros * sellRatio;
                            p_stock = p_stock / sellRatio;
                            p_weight = p_weight * sellRatio;
                        }
                        //jak aktualizacja cen ma byc wylaczona
                        if (ElneRio.Parameters.PriceSynchronizationMethod != 2)
                        {
                            // -1 is sent instead of real prices whenever price synchronization is
                            // not mode 2, and the values computed above are discarded.
                            p_priceGros = -1;
                            p_priceNet = -1;
                        }
                        postingString.Append("&data[" + lis + "][priceNet]=" + p_priceNet.ToString());
                        postingString.Append("&data[" + lis + "][priceGros]=" + p_priceGros.ToString());

                        // The tax rate is sent only when prices are synchronized (mode 2) and
                        // tax-rate updates are enabled.
                        if ( (ElneRio.Parameters.PriceSynchronizationMethod == 2) && (ElneRio.Parameters.UpdateProductTaxRate) )
                        {
                            postingString.Append("&data[" + lis + "][taxRate]=" + productReader["taxRate"].ToString());
                        }

                        // Buy prices are sent as stored, without the net-from-gross step or the
                        // unit ratio that sale prices get. -1 marks them as not synchronized.
                        if (ElneRio.Parameters.PriceSynchronizeBuyPrice)
                        {
                            postingString.Append("&data[" + lis + "][buyPriceNet]=" + productReader["buyPriceNet"].ToString());
                            postingString.Append("&data[" + lis + "][buyPriceGros]=" + productReader["buyPriceGros"].ToString());
                        }
                        else
                        {
                            postingString.Append("&data[" + lis + "][buyPriceNet]=-1");
                            postingString.Append("&data[" + lis + "][buyPriceGros]=-1");
                        }
                        #endregion

                        // Everything inside this block applies only to method 6. Other methods
                        // send only the identification, price and stock fields, plus whichever of
                        // the later blocks do not require method 6.
                        if (ElneRio.Parameters.ProductSynchronizationMethod == 6) // jezeli wykonujemy pelna aktualizacje
                        {
                            // p_productCode is reused as a scratch string for the code, producer
                            // code, name and both descriptions, so each block resets it before
                            // use.
                            string p_productCode = "";
                            if (ElneRio.Parameters.UpdateProductCode)                                // jezeli aktualizujemy kod produktu na podstawie kodu kreskowego lub pola kodu produktu
                            {
                                p_productCode = "";  // zawsze wysylamy podstawowe pole do synchronizacji '07.01.2015'
                                // "(brak)" in a field setting means no column is mapped. Any other
                                // value is used as a column name of the batch row, and a name the
                                // reader lacks throws and ends the run.
                                if (!ElneRio.Parameters.ExportProductCodeField.Equals("(brak)"))
                                {
                                    p_productCode = productReader[ElneRio.Parameters.ExportProductCodeField].ToString();
                                }
                                // productCode is appended whenever product codes are updated, as
                                // an empty value if no column is mapped.
                                postingString.Append("&data[" + lis + "][productCode]=" + HttpTools.ToUrlEncode(p_productCode));
                                p_productCode = "";
                                if (!ElneRio.Parameters.ExportProductProducerCodeField.Equals("(brak)"))
                                {
                                    // Here a missing column is caught, and the producer code is
                                    // simply left out of the post. Otherwise the value is trimmed
                                    // before it is appended.
                                    try
                                    {
                                        p_productCode = productReader[ElneRio.Parameters.ExportProductProducerCodeField].ToString();
                                        postingString.Append("&data[" + lis + "][productProducerCode]=" + p_productCode.Trim());
                                    }
                                    catch { }
                                }
                            }
                            // The supplier code and barcode come from fixed column names of the
                            // batch row.
                            if (ElneRio.Parameters.UpdateProductSupplierCode)
                            {
                                postingString.Append("&data[" + lis + "][productSupplierCode]=" + HttpTools.ToUrlEncode(productReader["productSupplierCode"].ToString()));
                            }
                            if (ElneRio.Parameters.UpdateProductBarcode)
                            {
                                postingString.Append("&data[" + lis + "][productBarcode]=" + productReader["productBarcode"].ToString());
                            }
                            if (ElneRio.Parameters.UpdateProductName)
                            {
                                // The name comes from the configured column. If that column is
                                // missing (the exception is swallowed) or holds an empty string,
                                // the fixed name column is used instead; the result is then
                                // trimmed and URL-encoded.
                                p_productCode = "";
                                try
                                {
                                    p_productCode = productReader[ElneRio.Parameters.ExportProductNameField].ToString();
                                }
                                catch (Exception) { }
                                if (p_productCode.Equals("")) p_productCode = productReader["name"].ToString();
                                
                                postingString.Append("&data[" + lis + "][name]=" + HttpTools.ToUrlEncode(p_productCode.Trim()));
                            }
                            if (ElneRio.Parameters.UpdateProductShortDescription)
                            {
                                p_productCode = "";
                                if (!ElneRio.Parameters.ExportProductShortDescriptionField.Equals("(brak)"))
                                {
                                    p_productCode = productReader[ElneRio.Parameters.ExportProductShortDescriptionField].ToString();
                                }
                                // Line-break conversion: carriage returns are dropped first so
                                // Windows and Unix breaks end up the same, then each newline
                                // becomes <br/> followed by CR LF. "a" CR LF "b" turns into
                                // "a<br/>" CR LF "b".
                                if (ElneRio.Parameters.ProductDescriptionNl2Br)
                                {
                                    p_productCode = p_productCode.Replace("\r", "");
                                    p_productCode = p_productCode.Replace("\n", "<br/>\r\n");
                                }
                                postingString.Append("&data[" + lis + "][descriptionShort]=" + HttpTools.ToUrlEncode(p_productCode.Trim()));
                            }
                            if (ElneRio.Parameters.UpdateProductLongDescription)
                            {
                                // The long description follows the same steps as the short one,
                                // using its own mapped column.
                                p_productCode = "";
                                if (!ElneRio.Parameters.ExportProductDescriptionField.Equals("(brak)"))
                                {
                                    p_productCode = productReader[ElneRio.Parameters.ExportProductDescriptionField].ToString();
                                }
                                if (ElneRio.Parameters.ProductDescriptionNl2Br)
                                {
                                    p_productCode = p_productCode.Replace("\r", "");
                                    p_productCode = p_productCode.Replace("\n", "<br/>\r\n");
                                }
                                postingString.Append("&data[" + lis + "][descriptionLong]=" + HttpUtility.UrlEncode(p_productCode.Trim()));
                            }

                            // The weight already carries the kilogram conversion and, for unit
                            // modes other than 1, the unit ratio. Width, height and depth get only
                            // the centimetre multiplier.
                            if (ElneRio.Parameters.UpdateProductWeight)
                            {
                                postingString.Append("&data[" + lis + "][weight]=" + p_weight.ToString());
                                postingString.Append("&data[" + lis + "][width]=" + ((Convert.ToDecimal(productReader["width"])) * p_dimMultiply).ToString());
                                postingString.Append("&data[" + lis + "][height]=" + ((Convert.ToDecimal(productReader["height"])) * p_dimMultiply).ToString());
                                postingString.Append("&data[" + lis + "][depth]=" + ((Convert.ToDecimal(productReader["depth"])) * p_dimMultiply).ToString());
                            }

                            if (ElneRio.Parameters.UpdateProductProducerName)
                            {
                                postingString.Append("&data[" + lis + "][producerName]=" + HttpTools.ToUrlEncode(productReader["producerName"].ToString().Trim()));
                            }

                            if (productConnection.State != ConnectionState.Open) productConnection.Open();

                            // cidx numbers this product's category list from 0, giving keys such
                            // as data[n][categories][0][categoryId].
                            int cidx = 0;
                            postingString.Append("&data[" + lis + "][categoryActive]=" + updateCategoryAsActive);
                            // The main category from the batch row is sent alongside the full list
                            // from dbo.yfi_pProductExportCategories.
                            if (ElneRio.Parameters.UpdateProductCategories)
                            {
                                postingString.Append("&data[" + lis + "][categoryId]=" + productReader["categoryId"].ToString());
                                postingString.Append("&data[" + lis + "][categoryName]=" + HttpTools.ToUrlEncode(productReader["categoryName"].ToString().Trim()));

                                productExportCategoriesCommand.Parameters["@productId"].Value = Convert.ToInt32(productReader["systemProductId"]);
                                SqlDataReader productCategoryReader = productExportCategoriesCommand.ExecuteReader();
                                while (productCategoryReader.Read())
                                {
                                    string pcShowProduct = productCategoryReader["showProduct"].ToString();
                                    // With ExportProductCategoriesOnEveryLevel set, every listed
                                    // category is sent with showProduct 1, overriding the value
                                    // the procedure returned.
                                    if (ElneRio.Parameters.ExportProductCategoriesOnEveryLevel) pcShowProduct = "1";
                                    postingString.Append("&data[" + lis + "][categories][" + cidx.ToString() + "][categoryId]=" + productCategoryReader["categoryId"].ToString());
                                    postingString.Append("&data[" + lis + "][categories][" + cidx.ToString() + "][parentId]=" + productCategoryReader["parentId"].ToString());
                                    postingString.Append("&data[" + lis + "][categories][" + cidx.ToString() + "][categoryName]=" + HttpTools.ToUrlEncode(productCategoryReader["categoryName"].ToString().Trim()));
                                    postingString.Append("&data[" + lis + "][categories][" + cidx.ToString() + "][showProduct]=" + pcShowProduct);
                                    cidx++;
                                }
                                productCategoryReader.Close();
                                productCategoryReader.Dispose();
                            }
                        }

                        #region stany magazynowe
                        //jezeli wykluczenie produktu ze stanow
                        if (ElneRio.Parameters.StockSynchronizeStock)
                        {
                            // jezeli stany wg magazynow
                            if (ElneRio.Parameters.StockWarehouseOnlySelected)
                            {
                                // In selected-warehouse mode, the stock from the batch row is
                                // discarded and rebuilt from the per-warehouse rows.
                                p_stock = 0;
                                if (productConnection.State != ConnectionState.Open) productConnection.Open();

                                int sdIdx = 0;
                                string sdIdxs = "0";
                                productStockCommand.Parameters["@systemProductId"].Value = 0; // systemProductId = 0 oznacza, ze maja byc uwzg. wszystkie produkty wyderowane z value productCode
                                productStockCommand.Parameters["@productCode"].Value = productCode; // to jest uzyte przy warunkach grupujacych produkty, bo nie wiemy czy wszystkie produkty wariacja maja taki sam systemProductId
                                SqlDataReader productStockReader = productStockCommand.ExecuteReader();
                                while (productStockReader.Read())
                                {
                                    sdIdxs = sdIdx.ToString();
                                    // Each warehouse sum is divided by the same unit ratio as the
                                    // main stock. With a ratio of 12, warehouse rows of 24 and 12
                                    // add up to 2 + 1 = 3.
                                    decimal pstockSum = Convert.ToDecimal(productStockReader["stockSum"]);
                                    if (productUpdateUnitMethod != 1) // przeliczanie ilosci
                                    {
                                        pstockSum = pstockSum / sellRatio;
                                    }

                                    p_stock += pstockSum;
                                    if (ElneRio.Parameters.StockSynchronizeStockDetails)
                                    {
                                        // The stockDetails entries carry the raw stockSum from the
                                        // procedure, not the ratio-divided value that is added to
                                        // the total.
                                        postingString.Append("&data[" + lis + "][stockDetails][" + sdIdxs + "][warehouseId]=" + productStockReader["warehouseId"].ToString());
                                        postingString.Append("&data[" + lis + "][stockDetails][" + sdIdxs + "][warehouseName]=" + HttpTools.ToUrlEncode(productStockReader["warehouseName"].ToString()));
                                        postingString.Append("&data[" + lis + "][stockDetails][" + sdIdxs + "][stock]=" + productStockReader["stockSum"].ToString());
                                    }
                                    sdIdx++;
                                }

                                productStockReader.Close();
                                productStockReader.Dispose();
                            }
                            // Adjustments apply to both stock sources: first the fixed
                            // StockAdjustmentValue, then the sum GetStockAdjustmentFieldsSum
                            // returns for this product's extra fields.
                            p_stock += (decimal)ElneRio.Parameters.StockAdjustmentValue; // aktualizacja na podstawie opcji na zakladce Stany
                            // aktualizacja na podstawie pol podawanych w konfiguracji
                            p_stock += GetStockAdjustmentFieldsSum(ref StockAdjuctmentFieldList, ref extraProductFields);
                            // Negative totals are sent as 0: a stock of 3 with an adjustment of -5
                            // gives -2, which becomes 0.
                            if (p_stock < 0) p_stock = 0;
                        }
                        else
                        {
                            // -1 is sent when stock synchronization is off, so that value never
                            // reaches the clamp above.
                            p_stock = -1;
                        }
                        // The stock total is appended after any stockDetails entries, under the
                        // same data[n] prefix.
                        postingString.Append("&data[" + lis + "][stock]=" + p_stock.ToString());
                        #endregion

                        // spi and spis are shared counters for the additional-price, B2B and
                        // standard special-price blocks. Each block resets or overwrites them
                        // before its own numbering.
                        int spi = 0;
                        string spis = "0";

                        #region ceny dodatkowe
                        // Additional price levels are sent only in price mode 2. Unlike the main
                        // price, they get the net-from-gross step but not the unit ratio.
                        if ( (ElneRio.Parameters.PriceSynchronizeAdditionalPrices) && (ElneRio.Parameters.PriceSynchronizationMethod == 2) )
                        {
                            if (productConnection.State != ConnectionState.Open) productConnection.Open();

                            decimal priceNet;
                            decimal priceGros;

                            productPriceCommand.Parameters["@systemProductId"].Value = Convert.ToInt32(productReader["systemProductId"]);
                            SqlDataReader priceReader = productPriceCommand.ExecuteReader();
                            while (priceReader.Read())
                            {
                                spis = spi.ToString();
                                priceNet = Convert.ToDecimal(priceReader["priceNet"]);
                                priceGros = Convert.ToDecimal(priceReader["priceGros"]);

                                // gdy cena ma byc przeliczona z ceny brutto
                                if (ElneRio.Parameters.PriceCalculateFromGros && priceGros > 0)
                                {
                                    // Every price level uses the tax rate of the batch row.
                                    priceNet = priceGros / (1 + (Convert.ToDecimal(productReader["taxRate"].ToString()) / 100));
                                }

                                 // Each level becomes data[n][prices][k][...], with k counting
                                 // from 0 for each product.
                                 postingString.Append("&data[" + lis + "][prices][" + spis + "][externalPriceNumber]=" + priceReader["externalPriceNumber"].ToString());
                                 postingString.Append("&data[" + lis + "][prices][" + spis + "][priceNumber]=" + priceReader["priceNumber"].ToString());
                                 postingString.Append("&data[" + lis + "][prices][" + spis + "][priceNet]=" + priceNet.ToString());
                                 postingString.Append("&data[" + lis + "][prices][" + spis + "][priceGros]=" + priceGros.ToString());
                                 postingString.Append("&data[" + lis + "][prices][" + spis + "][priceCurrency]=" + priceReader["priceCurrency"].ToString());
                                 spi++;
                            }

                            priceReader.Close();
                            priceReader.Dispose();
                        }
                        #endregion

                        if (productConnection.State != ConnectionState.Open) productConnection.Open();

                        #region b2br
                        // B2B special prices need the price-rules module, the send option and
                        // price mode 2. The result is one JSON array sent as a single field.
                        if ( (ElneRio.Parameters.ModuleB2BPriceRules) && (ElneRio.Parameters.B2BsendPriceRules) && (ElneRio.Parameters.PriceSynchronizationMethod == 2) )
                        {
                            // wyczyść json
                            string specialsJSON = "";
                            if (productConnection.State != ConnectionState.Open) productConnection.Open();

                            spi = 0;
                            
                            // These lists track the customer ids and group ids already emitted for
                            // this product, so that only the first row per customer, or per group
                            // for rows without a customer, ends up in the JSON.
                            List<int> listShopCustomersId = new List<int>();
                            List<int> listCustomerGroupId = new List<int>();

                            // When WYLACZ_CENY_IND is non-zero, the procedure is not called and an
                            // empty array is still sent. The column must hold an integer as text;
                            // anything else throws FormatException and ends the run.
                            if (Convert.ToInt32(productReader["WYLACZ_CENY_IND"].ToString().Trim()) == 0)
                            {
                                spis = "0";
                                productPriceSpecialSendCommand.Parameters["@systemProductId"].Value = Convert.ToInt32(productReader["systemProductId"]);
                                SqlDataReader specialReader = productPriceSpecialSendCommand.ExecuteReader();
                                while (specialReader.Read())
                                {
                                    spis = spi.ToString();
                                    int iShopCustomerId = Convert.ToInt32(specialReader["shopCustomerId"]);
                                    int iCustomerGroupId = Convert.ToInt32(specialReader["customerGroupId"]);

                                    // A row is kept when its customer id is positive and new, or
                                    // its group id is positive and new; rows with both ids at 0
                                    // are skipped. Rows (customer 5, group 0) and then (customer
                                    // 0, group 2) are both kept. A repeated customer 5 is dropped
                                    // unless its group id is positive and new.
                                    if ((iShopCustomerId > 0 || iCustomerGroupId > 0) && ((iShopCustomerId > 0 && !listShopCustomersId.Contains(iShopCustomerId)) || (iCustomerGroupId > 0 && !listCustomerGroupId.Contains(iCustomerGroupId))))
                                    {
                                        // Only one id is recorded per kept row: the customer id
                                        // when it is positive, otherwise the group id.
                                        if (iShopCustomerId > 0)
                                        {
                                            listShopCustomersId.Add(iShopCustomerId);
                                        }
                                        else
                                        {
                                            listCustomerGroupId.Add(iCustomerGroupId);
                                        }

                                        decimal priceNet = Convert.ToDecimal(specialReader["priceNet"]);
                                        decimal priceGros = Convert.ToDecimal(specialReader["priceGros"]);
                                        string curr = specialReader["currency"].ToString();
                                        if (curr.Equals("")) curr = "PLN";

                                        // Each entry is built by hand as a JSON object whose
                                        // values are all strings. customerGroupName goes through
                                        // HttpTools.ToJsonString, and the currency falls back to
                                        // PLN when empty.
                                        specialsJSON += "{\"" + "type" + "\":\"" + specialReader["type"].ToString() + "\"";
                                        specialsJSON += ",\"" + "priceNumber" + "\":\"" + specialReader["priceNumber"].ToString() + "\"";
                                        specialsJSON += ",\"" + "priceNet" + "\":\"" + specialReader["priceNet"].ToString() + "\"";
                                        specialsJSON += ",\"" + "priceGros" + "\":\"" + specialReader["priceGros"].ToString() + "\"";
                                        specialsJSON += ",\"" + "priceCurrency" + "\":\"" + curr + "\"";
                                        specialsJSON += ",\"" + "discount" + "\":\"" + specialReader["discount"].ToString() + "\"";
                                        specialsJSON += ",\"" + "dateFrom" + "\":\"" + specialReader["dateFrom"].ToString() + "\"";
                                        specialsJSON += ",\"" + "dateTo" + "\":\"" + specialReader["dateTo"].ToString() + "\"";
                                        specialsJSON += ",\"" + "customerGroupId" + "\":\"" + specialReader["customerGroupId"].ToString() + "\"";
                                        specialsJSON += ",\"" + "customerGroupName" + "\":\"" + HttpTools.ToJsonString(specialReader["customerGroupName"].ToString()) + "\"";
                                        specialsJSON += ",\"" + "customerId" + "\":\"" + specialReader["shopCustomerId"].ToString() + "\"";
                                        specialsJSON += "},";
                                    }
                                    spi = spi + 1;
                                }
                                specialReader.Close();
                                specialReader.Dispose();
                            }
                            // Every object ends with a comma, so the last comma is cut off before
                            // the text is wrapped in brackets. With no kept rows, the array is
                            // "[]".
                            if (specialsJSON.Length > 0)
                            {
                                specialsJSON = "[" + specialsJSON.Substring(0, specialsJSON.Length - 1) + "]";
                            }
                            else
                            {
                                specialsJSON = "[]";
                            }

                            // The JSON is Base64-encoded first, and the Base64 text is then
                            // URL-encoded, because Base64 may contain +, / and =, which carry
                            // meaning in a form body.
                            postingString.Append("&data[" + lis + "][specialsJSON]=" + HttpTools.ToUrlEncode(HttpTools.ToBase64(specialsJSON)));
                        }
                        #endregion

                        #region standardowe specjalne
                        // Standard specials restart their own numbering at data[n][specials][0].
                        spi = 0;
                        spis = "0";
                        // useSpecials=1 is sent under the same condition as the special-price
                        // lookup below, even when no special row qualifies.
                        if ((ElneRio.Parameters.SpecialPriceLevelId != 0) && (ElneRio.Parameters.PriceSynchronizationMethod == 2))
                        {
                            postingString.Append("&data[" + lis + "][specials][useSpecials]=1");
                        }

                        if ((ElneRio.Parameters.SpecialPriceLevelId != 0) && (ElneRio.Parameters.PriceSynchronizationMethod == 2))
                        {
                            if (productConnection.State != ConnectionState.Open) productConnection.Open();

                            productPriceSpecialCommand.Parameters["@systemProductId"].Value = Convert.ToInt32(productReader["systemProductId"]);
                            SqlDataReader specPriceReader = productPriceSpecialCommand.ExecuteReader();
                            while (specPriceReader.Read())
                            {
                                spis = spi.ToString();
                                decimal priceNet = Convert.ToDecimal(specPriceReader["priceNet"]);
                                decimal priceGros = Convert.ToDecimal(specPriceReader["priceGros"]);
                                // discount is read as a decimal; a non-zero value makes the row
                                // qualify on its own, whatever its price.
                                decimal specDiscount = Convert.ToDecimal(specPriceReader["discount"]);

                                // gdy cena ma byc przeliczona z ceny brutto
                                if (ElneRio.Parameters.PriceCalculateFromGros && priceGros > 0)
                                {
                                    // Here the derived net is rounded to six decimals before the
                                    // unit ratio is applied; a gross of 123 at 23 percent tax
                                    // gives exactly 100.
                                    priceNet = priceGros / (1 + (Convert.ToDecimal(productReader["taxRate"]) / 100));
                                    priceNet = Math.Round(priceNet, 6);
                                }
                                // sellRatio is 1 for method 1, so this changes nothing there.
                                priceNet = priceNet * sellRatio;

                                // A row qualifies when its net is positive and below the product's
                                // regular net, or when it carries its own discount. With a regular
                                // net of 100, a special net of 80 qualifies, while 120 or 0 do not
                                // unless a discount is set.
                                if ((priceNet < p_priceNet && priceNet > 0) || (specDiscount != 0))
                                {
                                    // The discount percentage is derived from the two nets only
                                    // when the row has none and the regular net is positive: (100
                                    // - 80) / 100 * 100 = 20. A row with its own discount keeps it
                                    // as given.
                                    if ((p_priceNet > 0) && (specDiscount == 0))
                                    {
                                        specDiscount = (((p_priceNet - priceNet) / p_priceNet) * 100);
                                    }
                                    // The special is sent as the regular price plus a discount.
                                    // priceNumber is the configured document price level, priceNet
                                    // and priceGros are the product's own prices, and the special
                                    // row contributes only the currency, discount and dates.
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][externalPriceNumber]=0");
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][priceNumber]=" + ElneRio.Parameters.DocumentPriceLevelId.ToString());
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][priceNet]=" + p_priceNet.ToString());
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][priceGros]=" + p_priceGros.ToString());
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][priceCurrency]=" + specPriceReader["priceCurrency"].ToString());
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][discount]=" + specDiscount.ToString());
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][dateFrom]=" + specPriceReader["dateFrom"].ToString());
                                    postingString.Append("&data[" + lis + "][specials][" + spis + "][dateTo]=" + specPriceReader["dateTo"].ToString());
                                    spi++;
                                }
                            }
                            specPriceReader.Close();
                            specPriceReader.Dispose();
                        }
                        #endregion
                        
                        #region features
                        // productAtributeIndex numbers the exported features of each product. It
                        // stays 0 when features are not exported or none has a value.
                        int productAtributeIndex = 0; //licznik akrybutow
                        if (ElneRio.Parameters.ProductSynchronizationMethod == 6 && ElneRio.Parameters.ExportProductFeatures && ElneRio.Parameters.UpdateProductFeatures)
                        {
                            // With the filter off, featureFilter stays empty. EndsWith("") is then
                            // true and Substring removes zero characters, so names pass through
                            // unchanged.
                            string featureFilter = "";
                            // With the filter on, only field titles ending in "!" are exported,
                            // and that trailing "!" is removed from the name. With the filter off,
                            // every extra field is exported.
                            if (ElneRio.Parameters.ExportProductFeaturesFilter) featureFilter = "!";
                            // ExtraFieldsNames maps a column name of the extra-fields result to
                            // the title used as the feature name. The key selects the value from
                            // this product's extraProductFields.
                            foreach (KeyValuePair<string, string> ep in ExtraFieldsNames)
                            {
                                if ((ElneRio.Parameters.ExportProductFeaturesFilter && ep.Value.EndsWith(featureFilter)) || (!ElneRio.Parameters.ExportProductFeaturesFilter))
                                {
                                    string eKey = ep.Value;
                                    // ustaw parametry
                                    if (eKey.EndsWith(featureFilter)) eKey = eKey.Substring(0, eKey.Length - featureFilter.Length);
                                    string eVal = "";
                                    // A title without a matching column, or whose value is empty,
                                    // produces no feature.
                                    if (extraProductFields.ContainsKey(ep.Key))
                                    {
                                        eVal = extraProductFields[ep.Key];
                                    }
                                    if (!eVal.Equals(""))
                                    {
                                        // In features method 1, a value such as "Color: red"
                                        // carries its own name: the text before the first colon
                                        // becomes the name and the rest becomes the value, giving
                                        // Color and red. A colon at position 0, or no colon at
                                        // all, leaves the title and value as they were.
                                        if (ElneRio.Parameters.ExportProductFeaturesMethod == 1 && eVal.IndexOf(":") > 0)
                                        {
                                            // zmien eKey i eVal
                                            eKey = eVal.Substring(0, eVal.IndexOf(":")).Trim();
                                            eVal = eVal.Substring(eVal.IndexOf(":") + 1).Trim();
                                        }
                                        // Feature names and values are trimmed and URL-encoded
                                        // through HttpTools.UrlEncode. The index advances only for
                                        // features that are actually appended.
                                        postingString.Append("&data[" + lis + "][features][" + productAtributeIndex.ToString() + "][name]=" + HttpTools.UrlEncode(eKey.Trim()));
                                        postingString.Append("&data[" + lis + "][features][" + productAtributeIndex.ToString() + "][value]=" + HttpTools.UrlEncode(eVal.Trim()));
                                        productAtributeIndex++;
                                    }
                                }
                            }
                            if (productAtributeIndex == 0)
                            {
                                // puste przeslanie daty, aby WS wiedzial, ze ma przeliczyc ceny wyliczane
                                postingString.Append("&data[" + lis + "][features][" + productAtributeIndex.ToString() + "][empty]=1");
                            }
                        }
                        #endregion

                        #region Assistant teksty wielokanalowe
                        // Assistant texts are sent only in full updates with the assistant module
                        // and its description export enabled. Each language row adds up to three
                        // keys, each gated by the same switches as the main name and descriptions.
                        if (ElneRio.Parameters.ProductSynchronizationMethod == 6 && ElneRio.Parameters.ModuleAsystent && ElneRio.Parameters.AssistantExportProductDescriptions)
                        {
                            if (productConnection.State != ConnectionState.Open) productConnection.Open();
                            getProductAssistantText.Parameters["@systemProductId"].Value = Convert.ToInt32(productReader["systemProductId"]);
                            SqlDataReader assistantTextsReader = getProductAssistantText.ExecuteReader();
                            while (assistantTextsReader.Read())
                            {
                                // The row's language code becomes part of the key, as in
                                // data[0][lang][en][name].
                                if (ElneRio.Parameters.UpdateProductName) postingString.Append("&data[" + lis + "][lang][" + assistantTextsReader["lang"].ToString() + "][name]=" + HttpTools.ToUrlEncode(assistantTextsReader["name"].ToString()));
                                if (ElneRio.Parameters.UpdateProductShortDescription) postingString.Append("&data[" + lis + "][lang][" + assistantTextsReader["lang"].ToString() + "][short]=" + HttpTools.ToUrlEncode(assistantTextsReader["short"].ToString()));
                                if (ElneRio.Parameters.UpdateProductLongDescription) postingString.Append("&data[" + lis + "][lang][" + assistantTextsReader["lang"].ToString() + "][long]=" + HttpTools.ToUrlEncode(assistantTextsReader["long"].ToString()));
                            }
                            assistantTextsReader.Close();
                            assistantTextsReader.Dispose();
                        }
                        #endregion
                        
                        #region custom data
                        // Custom data are sent only in full updates with UpdateProductCustomData
                        // enabled.
                        if (ElneRio.Parameters.ProductSynchronizationMethod == 6 && ElneRio.Parameters.UpdateProductCustomData)
                        {
                            if (productConnection.State != ConnectionState.Open) productConnection.Open();
                            productCustomCommand.Parameters["@systemProductId"].Value = Convert.ToInt32(productReader["systemProductId"]);
                            // Built like the B2B JSON: string-valued objects, each followed by a
                            // comma, trimmed at the end and wrapped in brackets. Only value passes
                            // through ToJsonString.
                            string customJSON = "";
                            SqlDataReader customReader = productCustomCommand.ExecuteReader();
                            while (customReader.Read())
                            {
                                customJSON += "{\"id\":\"" + customReader["id"].ToString() + "\"";
                                customJSON += ",\"type\":\"" + customReader["type"].ToString() + "\"";
                                customJSON += ",\"name\":\"" + customReader["name"].ToString() + "\"";
                                customJSON += ",\"value\":\"" + HttpTools.ToJsonString(customReader["value"].ToString()) + "\"";
                                customJSON += "},";
                            }
                            // With no rows, the custom field is omitted entirely, whereas the B2B
                            // block still sends an empty array.
                            if (customJSON.Length > 0)
                            {
                                customJSON = "[" + customJSON.Substring(0, customJSON.Length - 1) + "]";
                                postingString.Append("&data[" + lis + "][custom]=" + HttpTools.ToUrlEncode(HttpTools.ToBase64(customJSON)));
                            }
                            customReader.Close();
                            customReader.Dispose();
                        }
                        #endregion
                        
                        // li advances once per product row, after all of its fields are appended,
                        // so the next row writes under the next index.
                        li++;
                    } // produkty pobrane
                    // Closing productReader frees sourceConnection for the clear command and the
                    // recount after the post.
                    productReader.Close();
                    productReader.Dispose();

                    //pobrano wszystkie produkty
                    
                    if ( sourceConnection.State != ConnectionState.Open ) sourceConnection.Open();

                    #region weryfikacja pobranych produktow
                    // A pass that reads no rows ends the run with success, even if the count query
                    // still reported items. Nothing is posted or cleared in that case.
                    if (li == 0)
                    {
                        // brak produktow w buforze
                        sourceConnection.Close();
                        return true; 
                    }
                    #endregion

                    postingString.Append("&eop=1"); // rekord konca paczki - musi istniec

                    // Run-level settings travel in a separate params string: the product
                    // synchronization method always, plus the source field name for methods 0 and
                    // 5.
                    string thisParams = "&params[productSynchronizationMethod]=" + ElneRio.Parameters.ProductSynchronizationMethod.ToString();
                    //parametry synchronizacji dla kodow produktow
                    if ((ElneRio.Parameters.ProductSynchronizationMethod == 0) || (ElneRio.Parameters.ProductSynchronizationMethod == 5))
                    {
                        thisParams = thisParams + "&params[productSynchronizationField]=" + ElneRio.Parameters.ProductSynchronizationSourceField;
                    }

                    // Posts the batch to the updateProducts call with the URL, key, params and
                    // form body; the response text is parsed as XML below.
                    String aktualizujTowaryResponse = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "updateProducts", thisParams, postingString.ToString());
                    LastWebResponse = aktualizujTowaryResponse;
                    // An empty response is recorded in LastWebResponse as RE: followed by
                    // FWebRequest.GetErrors. LoadXml then throws on the empty text, so the catch
                    // block reports this recorded text along with the exception message.
                    if (LastWebResponse.Equals("")) LastWebResponse = LastWebResponse + "RE:" + FWebRequest.GetErrors();

                    bool poprawneDaneXMLProdukty = false;
                    XmlDocument aktualizujTowaryOdpowiedzXMLDocument = new XmlDocument();
                    aktualizujTowaryOdpowiedzXMLDocument.LoadXml(aktualizujTowaryResponse); // ladowanie danych

                    // sprawdzanie poprawnosci
                    if (!aktualizujTowaryOdpowiedzXMLDocument.DocumentElement["success"].InnerText.Equals("true"))
                    {
                        // A rejected batch appends an error line to Bledy, plus the server message
                        // when it is not empty, before the exception below is thrown.
                        Bledy = Bledy + "Update products: Invalid response";
                        if ( aktualizujTowaryOdpowiedzXMLDocument.DocumentElement["message"].InnerText.Length > 0)
                        {
                            Bledy = Bledy + "\r\n" + aktualizujTowaryOdpowiedzXMLDocument.DocumentElement["message"].InnerText;
                        }
                    }
                    else
                    {
                        poprawneDaneXMLProdukty = true;
                    }
                    // wyswietlanie info o wynikach aktualizacji
                    XmlNode resultInfoNode = aktualizujTowaryOdpowiedzXMLDocument.DocumentElement["result"];
                    // Totals are read from the result element. For each batch, the raw response
                    // and the item and updated counts are appended to Komunikaty.
                    int ilePrzeslanychXml = FXDR.ReadInt("totalItems", ref resultInfoNode);
                    int ileAktualizowanych = FXDR.ReadInt("totalUpdated", ref resultInfoNode);
                    int ileNieZaktualizowanych = FXDR.ReadInt("totalMissed", ref resultInfoNode);
                    int ileBledow = FXDR.ReadInt("totalErrors", ref resultInfoNode);
                    Komunikaty = Komunikaty + aktualizujTowaryResponse + "\r\nTotal products:" + ilePrzeslanychXml.ToString() + ", updated: " + ileAktualizowanych.ToString() + "\r\n";

                    // The buffer is cleared only after a response whose success is true. Otherwise
                    // the exception sends control to the catch block, so nothing is cleared and
                    // the loop never recounts after a rejected batch.
                    if (poprawneDaneXMLProdukty)
                    {
                        // czyszczenie przeslanych rekordow produktow
                        clearProductCommand.ExecuteNonQuery();
                    }
                    else
                    {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }
                    // Progress grows by the batch size, and the recount then decides whether
                    // another pass runs.
                    CurrentCount += li;
                    allBufferItemBuffer = Convert.ToInt32(selectBufferCommand.ExecuteScalar());
                } // koniec while
                // At the normal end of the loop, both connections are closed here.
                sourceConnection.Close();
                productConnection.Close();
            }
            catch (Exception ex)
            {
                // Every failure, whether from SQL, a conversion, XML parsing or a rejected batch,
                // is reported here once with the last web response appended. Any connection still
                // open is then closed.
                RaiseError(ErrorLevel_Error, "Aktualizacja danych produktów", ex.Message + "\r\n" + LastWebResponse);
                
                if (sourceConnection.State == ConnectionState.Open)
                {
                    sourceConnection.Close();
                }
                if (productConnection.State == ConnectionState.Open)
                {
                    productConnection.Close();
                }
                // false tells the caller the product update did not finish; batches cleared before
                // the failure stay cleared.
                return false;
            }
            // Reached when the buffer count drops to zero after a successful batch, or when the
            // first count already finds nothing.
            return true;
        }
    }
}
