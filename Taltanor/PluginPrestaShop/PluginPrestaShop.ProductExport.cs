/*
 * Exports products queued in a send buffer to a remote shop API in batches, then stores the shop's
 * identifiers for each exported product. EksportujProdukty counts the pending products and pulls
 * one batch through a stored procedure on one connection. For each row it runs lookups on a second
 * connection for units, categories, stock, prices, specials, attributes, features, translations
 * and custom data, and writes all of it into one URL-encoded form body indexed by row. The body is
 * posted as an addProducts call, the XML reply is checked, and each returned link is stored
 * through a stored procedure. Settings come from ElneRio.Parameters, and progress, messages and
 * errors are written to shared static fields of the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Serialization;
using System.Text;

using Taltanor.Http;
using Taltanor.ImageTools;
using Taltanor.PluginOrderAutoExecution;
using Taltanor.Startup;
using ElneRio;
#pragma warning disable CS1591

namespace Taltanor.PluginPrestaShop {
    public static partial class PluginPrestaShop {

        /// <summary>
        /// Returns false without contacting the shop when the synchronization method does not
        /// select export or a method-1 mask lacks a Model field. It also returns false when an
        /// exception is raised inside the try block. It returns true when a batch comes back empty
        /// or the pending count reaches zero. Callers polling the progress fields see TotalCount
        /// set once from the first count and CurrentCount grow by each batch size.
        /// </summary>
        private static bool EksportujProdukty() {
            // Only method 6 enables export. Any other value appends a message to Bledy and stops
            // before a connection is opened.
            if (ElneRio.Parameters.ProductSynchronizationMethod != 6) {
                PluginPrestaShop.Bledy = PluginPrestaShop.Bledy + "Nie można eksportować produktów, jeśli nie ustawiono eksportu w parametrach synchronizacji.\r\n";
                return false;
            }

            // The progress fields are reset so a caller sees this task start from zero. TotalCount
            // is filled in once the first count query runs.
            CurrentTaskName = "Eksport produktów do sklepu";
            CurrentTask = 1;
            CurrentCount = 0;
            TotalCount = 0;
            int jednostkaMiaryTyp = ElneRio.Parameters.ProductUnitOfMeasureType;
            bool exportCategoriesOnEveryLevel = ElneRio.Parameters.ExportProductCategoriesOnEveryLevel;

            // Two connections are needed because the batch reader opened on cn1 stays open while
            // the per-product lookups run. A SqlConnection without multiple active result sets
            // allows only one open reader at a time. cn1 carries the count, batch and link
            // commands, and cn2 carries every per-product lookup.
            SqlConnection cn1 = new SqlConnection(PluginPrestaShop.ConnectionString);
            SqlConnection cn2 = new SqlConnection(PluginPrestaShop.ConnectionString);
            // Both active flags become the literal "1" or "0" once here, because the same text is
            // appended unchanged to every product.
            string exportAsActive = "0";

            if (ElneRio.Parameters.ExportProductAsActive) {
                exportAsActive = "1";
            }
            string exportCategoriesAsActive = "0";
            if (ElneRio.Parameters.ExportProductCategoriesAsActive) {
                exportCategoriesAsActive = "1";
            }

            // Names the batch column that holds the variation value. It is read per row in the
            // variation step.
            string variationSourceField = ElneRio.Parameters.ExportProductVariationSourceField;
            bool productWithVariations = false;
            // These stay empty and -1 unless method 1 is set. They are read per row when the
            // variation value is split.
            Dictionary<int, string> variationMaskFieldsList = new Dictionary<int, string>();
            int variationModelFieldPosition = -1;

            // Variations are produced only when the setting is on and a source field is chosen,
            // meaning the field is neither "(brak)" nor empty.
            if (ElneRio.Parameters.ExportProductWithVariations &
                    !ElneRio.Parameters.ExportProductVariationSourceField.Equals("(brak)") &
                    !ElneRio.Parameters.ExportProductVariationSourceField.Equals("")) {
                productWithVariations = true;
            }

            

            // For method 1 the mask is a "|"-separated list of field names whose positions match
            // the value segments in the variation column. The mask "Kolor|Model|Rozmiar" gives
            // 0→Kolor, 1→Model, 2→Rozmiar, with the Model position at 1. Names are trimmed, so
            // spaces around "|" are allowed. The mask is parsed whenever method 1 is set, even
            // when variations are switched off.
            if (ElneRio.Parameters.ExportProductVariationsMethod == 1) {
                string[] listaPol = ElneRio.Parameters.ExportProductVariationsFieldMask.Split('|');
                variationMaskFieldsList = new Dictionary<int, string>();
                int lp = 0;
                foreach (string nazPola in listaPol) {
                    string nzp = nazPola.Trim();
                    // Only an exact, case-sensitive "Model" marks the code position. If it appears
                    // twice, the later position wins.
                    if (nzp.Equals("Model")) {
                        variationModelFieldPosition = lp;
                    }
                    variationMaskFieldsList.Add(lp++, nzp);
                }
                // Without a Model entry no segment could become the variation code, so the export
                // ends before any query is run, with the message left in Bledy.
                if (variationModelFieldPosition == -1) {
                    productWithVariations = false;
                    PluginPrestaShop.Bledy = "Nie można ustalić pola Model w strukturze maski dla generowania wariantów";
                    return false;
                }
            }

            try {
                cn1.Open();
                SqlCommand ex1 = cn1.CreateCommand();
                ex1.CommandType = CommandType.Text;
                // Counts products queued for this source with object type 101 that belong to the
                // company and the document warehouse and have no yfi_productLinks row for this
                // source. The same command is re-run after every batch, so the loop runs until no
                // queued product lacks a link row. The ids are integers concatenated into the
                // text.
                ex1.CommandText = "SELECT COUNT(*) ile FROM dbo.yfi_SendBuffer INNER JOIN dbo.ARTYKUL ON sb_ObjectId = ID_ARTYKULU INNER JOIN MAGAZYN ON ARTYKUL.ID_MAGAZYNU = MAGAZYN.ID_MAGAZYNU LEFT JOIN dbo.yfi_productLinks ON pl_SystemProductId = sb_ObjectId AND pl_SourceId = " + PluginPrestaShop.SourceId.ToString()
                        + " WHERE sb_SourceId =  " + PluginPrestaShop.SourceId.ToString() + " AND sb_ObjectType = 101 AND ID_FIRMY = " + PluginPrestaShop.CompanyId.ToString() + " AND ARTYKUL.ID_MAGAZYNU = " + ElneRio.Parameters.DocumentWarehouseId.ToString() + " AND pl_ProductId IS NULL ";
                // Two filter values select availability codes: the "_2" value accepts 1 or 2, and
                // the "_3" value accepts 1 or 3. Any other value is taken as a column name, which
                // may be qualified.
                if (ElneRio.Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_2")) {
                    ex1.CommandText = ex1.CommandText + " AND DOSTEPNY_W_SKLEPIE_INTER IN (1,2) ";
                } else if (ElneRio.Parameters.ExportProductFilterField.Equals("DOSTEPNY_W_SKLEPIE_INTER_3")) {
                    ex1.CommandText = ex1.CommandText + " AND DOSTEPNY_W_SKLEPIE_INTER IN (1,3) ";
                } else {
                    // The column name is split on dots and each part is bracketed, with any "]"
                    // doubled inside a part. For example "X.Y" becomes "[X].[Y] = 1", and a part
                    // "a]b" becomes "[a]]b]".
                    ex1.CommandText = ex1.CommandText + " AND [" + string.Join("].[", ElneRio.Parameters.ExportProductFilterField.Replace("]", "]]").Split('.')) + "] = 1 ";
                }
                ex1.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                // ExecuteScalar returns the count as an object, which is converted once for the
                // loop condition and for TotalCount. Later re-counts update only pozostalo.
                int pozostalo = Convert.ToInt32(ex1.ExecuteScalar());
                TotalCount = pozostalo;


                // ex2 returns one batch of queued products, at most LimitProductImportExport rows.
                // The rows must carry the columns read by name below, such as productId,
                // INDEKS_KATALOGOWY, priceNet, unit, weight and categoryId, or the indexer throws.
                SqlCommand ex2 = cn1.CreateCommand();
                ex2.CommandType = CommandType.StoredProcedure;
                ex2.CommandText = "dbo.yfi_pProductsExportSend";
                ex2.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex2.Parameters.Add("@sourceId", SqlDbType.Int);
                ex2.Parameters.Add("@limit", SqlDbType.Int);
                ex2.Parameters.Add("@companyId", SqlDbType.Int);
                ex2.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                ex2.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;
                ex2.Parameters["@limit"].Value = ElneRio.Parameters.LimitProductImportExport;

                // ex3 stores one link for each productLinks node in the shop's reply. Only the
                // per-link parameters change between executions. It sets no CommandTimeout, so the
                // SqlCommand default of 30 seconds applies.
                SqlCommand ex3 = cn1.CreateCommand();
                ex3.CommandType = CommandType.StoredProcedure;
                ex3.CommandText = "dbo.yfi_pProductsExportLinkAdd";
                ex3.Parameters.Add("@sourceId", SqlDbType.Int);
                ex3.Parameters.Add("@productId", SqlDbType.Int);
                ex3.Parameters.Add("@linkProductId", SqlDbType.Int);
                ex3.Parameters.Add("@linkProductVariationId", SqlDbType.Int);
                ex3.Parameters.Add("@exportImages", SqlDbType.Bit);
                ex3.Parameters.Add("@variationCode", SqlDbType.VarChar, 50);
                ex3.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                ex3.Parameters["@exportImages"].Value = ElneRio.Parameters.ProductSynchronizeImages;




                // cn2 is opened before the lookup commands are prepared. Their parameter values
                // are set per product inside the loop.
                cn2.Open();
                SqlCommand ex4 = cn2.CreateCommand();
                ex4.CommandType = CommandType.Text;
                ex4.CommandText = "SELECT ISNULL((SELECT TOP 1 ISNULL(PRZELICZNIK,0) FROM dbo.JEDNOSTKA WHERE ID_ARTYKULU = @productId AND SKROT LIKE @unit ORDER BY ID_JEDNOSTKI),1)";
                ex4.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex4.Parameters.Add("@productId", SqlDbType.Int);
                ex4.Parameters.Add("@unit", SqlDbType.VarChar, 10);

                SqlCommand ex5 = cn2.CreateCommand();
                ex5.CommandType = CommandType.Text;
                // ex5 returns the ratio of one unit of the product. A NULL ratio comes back as 0,
                // and a missing unit row comes back as 1. A result of 0 is later turned into 1 as
                // well, so prices are never multiplied by zero.
                ex5.CommandText = "SELECT ISNULL((SELECT TOP 1 ISNULL(PRZELICZNIK,0) FROM dbo.JEDNOSTKA WHERE ID_ARTYKULU = @productId AND ID_JEDNOSTKI = @unitId ORDER BY ID_JEDNOSTKI),1)";
                ex5.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex5.Parameters.Add("@productId", SqlDbType.Int);
                ex5.Parameters.Add("@unitId", SqlDbType.Int);

                SqlCommand ex6 = cn2.CreateCommand();
                ex6.CommandType = CommandType.Text;
                // ex6 returns the abbreviation of the same unit, or "szt." when the product has no
                // such unit row.
                ex6.CommandText = "SELECT ISNULL((SELECT TOP 1 skrot FROM dbo.JEDNOSTKA WHERE ID_ARTYKULU = @productId AND ID_JEDNOSTKI = @unitId ORDER BY ID_JEDNOSTKI),'szt.')";
                ex6.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex6.Parameters.Add("@productId", SqlDbType.Int);
                ex6.Parameters.Add("@unitId", SqlDbType.Int);

                SqlCommand ex7 = cn2.CreateCommand();
                ex7.CommandType = CommandType.StoredProcedure;
                ex7.CommandText = "dbo.yfi_pProductExportCategories";
                ex7.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex7.Parameters.Add("@productId", SqlDbType.Int);

                SqlCommand ex8 = cn2.CreateCommand();
                ex8.CommandType = CommandType.StoredProcedure;
                ex8.CommandText = "dbo.yfi_pProductExportAttributes";
                ex8.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex8.Parameters.Add("@productId", SqlDbType.Int);
                ex8.Parameters.Add("@type", SqlDbType.Int);

                SqlCommand ex9 = cn2.CreateCommand();
                ex9.CommandType = CommandType.StoredProcedure;
                // ex9 lists stock per warehouse with warehouseId, warehouseName and stockSum
                // columns. Its source, company, calculation method and warehouse-scope parameters
                // stay fixed for the whole run.
                ex9.CommandText = "dbo.yfi_pProductStockDetails";
                ex9.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex9.Parameters.Add("@sourceId", SqlDbType.Int);
                ex9.Parameters.Add("@companyId", SqlDbType.Int);
                ex9.Parameters.Add("@systemProductId", SqlDbType.Int);
                ex9.Parameters.Add("@productCode", SqlDbType.VarChar, 50);
                ex9.Parameters.Add("@stockWarehouseOnlySelected", SqlDbType.Bit);
                ex9.Parameters.Add("@stockCalculationMethod", SqlDbType.Int);
                ex9.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                ex9.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;
                ex9.Parameters["@stockCalculationMethod"].Value = ElneRio.Parameters.StockCalculationMethod;
                ex9.Parameters["@stockWarehouseOnlySelected"].Value = ElneRio.Parameters.StockWarehouseOnlySelected;

                SqlCommand ex10 = cn2.CreateCommand();
                ex10.CommandType = CommandType.StoredProcedure;
                // ex10 reads the additional prices of a product. @showAllPrices stays false for
                // export.
                ex10.CommandText = "dbo.yfi_pProductPriceDetails";
                ex10.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex10.Parameters.Add("@sourceId", SqlDbType.Int);
                ex10.Parameters.Add("@systemProductId", SqlDbType.Int);
                ex10.Parameters.Add("@showAllPrices", SqlDbType.Bit);
                ex10.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                ex10.Parameters["@showAllPrices"].Value = false;

                SqlCommand ex11 = cn2.CreateCommand();
                ex11.CommandType = CommandType.StoredProcedure;
                // ex11 reads the customer and group price rules that feed the specials JSON. Its
                // @type is fixed at 0.
                ex11.CommandText = "dbo.yfi_pProductPriceSpecials";
                ex11.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex11.Parameters.Add("@sourceId", SqlDbType.Int);
                ex11.Parameters.Add("@companyId", SqlDbType.Int);
                ex11.Parameters.Add("@systemProductId", SqlDbType.Int);
                ex11.Parameters.Add("@type", SqlDbType.Int);
                ex11.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;
                ex11.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;
                ex11.Parameters["@type"].Value = 0;

                SqlCommand ex12 = cn2.CreateCommand();
                // A positive SpecialPriceLevelId reads that price level straight from
                // CENA_ARTYKULU with a zero discount and a fixed wide date range. Otherwise the
                // stored procedure supplies the special rows. Either form must return priceNet,
                // priceGros, priceCurrency, discount, dateFrom and dateTo. A negative id takes the
                // procedure branch, and the specials step below runs for any nonzero id.
                if (ElneRio.Parameters.SpecialPriceLevelId > 0) {
                    ex12.CommandType = CommandType.Text;
                    ex12.CommandText = "SELECT [priceNumber] = [ID_CENY] ,[priceNet]= ISNULL(CENA_NETTO,0) ,[priceGros]=ISNULL(CENA_BRUTTO,0) ,[priceCurrency] = CASE WHEN ISNULL(SYM_WAL,'') NOT LIKE '' THEN SYM_WAL ELSE 'PLN' END ,[discount] = 0 ,[dateFrom] = '2001-01-01' ,[dateTo] = '2099-01-01' FROM dbo.CENA_ARTYKULU WHERE ID_ARTYKULU = @systemProductId AND ID_CENY = " + ElneRio.Parameters.SpecialPriceLevelId.ToString();
                }
                else {
                    ex12.CommandType = CommandType.StoredProcedure; ex12.CommandText = "dbo.yfi_pProductPriceGetSpecial";
                }
                
                ex12.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex12.Parameters.Add("@systemProductId", SqlDbType.Int);

                SqlCommand ex13 = cn2.CreateCommand();
                ex13.CommandType = CommandType.Text;
                // Returns one row per language, ordered by language code, with NULLs already
                // turned into empty strings.
                ex13.CommandText = "SELECT [lang]=ISNULL(apd_Lang,''), [name]=ISNULL(apd_Name,''), [short] = ISNULL(apd_DescriptionShort,''), [long]=ISNULL(apd_DescriptionLong,'') FROM dbo.[yfi_AssistantProductDescriptions] WHERE apd_SourceId = @sourceId AND apd_ProductId = @systemProductId ORDER BY apd_Lang";
                ex13.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex13.Parameters.Add("@sourceId", SqlDbType.Int);
                ex13.Parameters.Add("@systemProductId", SqlDbType.Int);
                ex13.Parameters["@sourceId"].Value = PluginPrestaShop.SourceId;

                SqlCommand ex14 = cn2.CreateCommand();
                ex14.CommandType = CommandType.StoredProcedure;
                ex14.CommandText = "dbo.yfi_pProductCustomData";
                ex14.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex14.Parameters.Add("@systemProductId", SqlDbType.Int);


                SqlCommand ex15 = cn2.CreateCommand();
                ex15.CommandType = CommandType.StoredProcedure;
                ex15.CommandText = "dbo.yfi_pProductExtraFields";
                ex15.CommandTimeout = PluginPrestaShop.polecenieTimeout;
                ex15.Parameters.Add("@productId", SqlDbType.Int);

                // Extra field names are set up once, before the first product reads
                // ExtraFieldsNames in the features step.
                if (!ExtraFieldsInitialized) {
                    InitializeExtraFields();
                }
                // Each pass sends one batch. The loop exits with true when a batch reads no rows,
                // and otherwise after a re-count reaches zero.
                while (pozostalo > 0) {
                    //Wysłanie danych do serwera
                    StringBuilder paramSb = new StringBuilder();
                    // i counts the rows in this batch and is the index in every data[i] key. iStr
                    // is its text form.
                    int i = 0;
                    string iStr = "0";

                    // dr1 keeps cn1 busy until it is closed after the batch, so no other command
                    // runs on cn1 inside the row loop.
                    SqlDataReader dr1 = ex2.ExecuteReader();
                    while (dr1.Read()) {
                        // This check, like the others before each lookup group, reopens cn2 only
                        // when its state is not Open. An open connection passes through unchanged.
                        if (cn2.State != ConnectionState.Open) {
                            cn2.Open();
                        }
                        iStr = i.ToString();
                        string variationCode = "";
                        Dictionary<string, string> variationList = new Dictionary<string, string>();
                        int isVariation = 0;

                        // productCode holds the catalog index. It is used only by the stock-detail
                        // lookup, which searches by code.
                        int productId = Convert.ToInt32(dr1["productId"]);
                        string productCode = dr1["INDEKS_KATALOGOWY"].ToString();
                        ex15.Parameters["@productId"].Value = productId;
                        if (cn2.State != ConnectionState.Open) {
                            cn2.Open();
                        }
                        // drList maps each column name of the extra-field procedure to its value
                        // as text, for the features step and the stock adjustment. Add throws on a
                        // repeated key, so the procedure is expected to return at most one row
                        // with distinct column names. A second row would end the export through
                        // the outer catch.
                        Dictionary<string, string> drList = new Dictionary<string, string>();
                        SqlDataReader drEF = ex15.ExecuteReader();
                        while (drEF.Read()) {
                            for (int c = 0; c < drEF.FieldCount; c++) {
                                string fieldName = drEF.GetName(c);
                                drList.Add(fieldName, drEF[c].ToString());
                            }
                        }
                        drEF.Close();
                        drEF.Dispose();


                        if (productWithVariations) {
                            try {
                                // A missing variation column makes the indexer throw. The
                                // exception is caught here, so the product goes out as a plain
                                // product.
                                variationCode = dr1[variationSourceField].ToString().Trim();
                            } catch (Exception) {
                                variationCode = "";
                            }
                            // For method 1 the variation value is split the same way as the mask.
                            // With mask "Kolor|Model|Rozmiar" and value "Red|A1|XL", the Model
                            // segment "A1" becomes variationCode, and the other segments become
                            // Kolor=Red and Rozmiar=XL. Empty segments and segments past the end
                            // of the mask add no attribute. A mask that names the same field twice
                            // would make Add throw.
                            if (ElneRio.Parameters.ExportProductVariationsMethod == 1) {
                                variationList = new Dictionary<string, string>();
                                string[] rs = variationCode.Split('|');
                                int rsIndex = 0;
                                foreach (string rsValue in rs) {
                                    string vl = rsValue.Trim();
                                    if (rsIndex == variationModelFieldPosition) {
                                        variationCode = vl;
                                    } else if (variationMaskFieldsList.ContainsKey(rsIndex) & !rsValue.Equals("")) {
                                        variationList.Add(variationMaskFieldsList[rsIndex], vl);
                                    }
                                    rsIndex++;
                                }
                            }
                            // A product counts as a variation only when a non-empty code remains,
                            // so a blank Model segment sends it as a plain product.
                            if (!variationCode.Equals("")) {
                                isVariation = 1;
                            }

                        }

                        // Every field is appended as "&data[i][key]=value", so the body grows as
                        // one flat form string with one index per product. productId and
                        // systemProductId both carry the system id.
                        paramSb.Append("&data[" + iStr + "][productId]=" + dr1["productId"].ToString());
                        paramSb.Append("&data[" + iStr + "][productExternalId]=" + dr1["productExternalId"].ToString());
                        paramSb.Append("&data[" + iStr + "][systemProductId]=" + dr1["productId"].ToString());
                        paramSb.Append("&data[" + iStr + "][isVariation]=" + isVariation.ToString());
                        // Text fields go through HttpTools.ToUrlEncode. Numeric fields and fields
                        // such as the barcode and tax rate are appended as read.
                        paramSb.Append("&data[" + iStr + "][variationCode]=" + HttpTools.ToUrlEncode(variationCode.Trim()));
                        paramSb.Append("&data[" + iStr + "][active]=" + exportAsActive);

                        paramSb.Append("&data[" + iStr + "][productSupplierCode]=" + HttpTools.ToUrlEncode(dr1["productSupplierCode"].ToString().Trim()));
                        paramSb.Append("&data[" + iStr + "][productBarcode]=" + dr1["productBarcode"].ToString());
                        paramSb.Append("&data[" + iStr + "][supplierName]=" + HttpTools.ToUrlEncode(dr1["supplierName"].ToString().Trim()));
                        paramSb.Append("&data[" + iStr + "][producerName]=" + HttpTools.ToUrlEncode(dr1["producerName"].ToString().Trim()));
                        paramSb.Append("&data[" + iStr + "][taxRate]=" + dr1["taxRate"].ToString());
                        paramSb.Append("&data[" + iStr + "][priceCurrency]=" + dr1["priceCurrency"].ToString());

                        // The name comes from the configured column. A missing column or an empty
                        // value falls back to the batch's name column.
                        string name = "";
                        try {
                            name = dr1[ElneRio.Parameters.ExportProductNameField].ToString();
                        } catch (Exception) {
                        }
                        if (name.Equals("")) {
                            name = dr1["name"].ToString();
                        }
                        paramSb.Append("&data[" + iStr + "][name]=" + HttpTools.ToUrlEncode(name.Trim()));
                        name = "";
                        // The code field is read without a guard, so a configured column that the
                        // batch lacks throws and fails the whole export. With "(brak)", an empty
                        // productCode is sent.
                        if (!ElneRio.Parameters.ExportProductCodeField.Equals("(brak)")) {
                            name = dr1[ElneRio.Parameters.ExportProductCodeField].ToString();
                        }
                        paramSb.Append("&data[" + iStr + "][productCode]=" + name.Trim());
                        name = "";
                        // The producer code key is added only when the configured column can be
                        // read. Any read error just leaves the key out.
                        if (!ElneRio.Parameters.ExportProductProducerCodeField.Equals("(brak)")) {
                            try {
                                name = dr1[ElneRio.Parameters.ExportProductProducerCodeField].ToString();
                                paramSb.Append("&data[" + iStr + "][productProducerCode]=" + name.Trim());
                            } catch {

                            }
                        }

                        name = "";
                        // The short and long descriptions are sent empty when their field is set
                        // to "(brak)".
                        if (!ElneRio.Parameters.ExportProductShortDescriptionField.Equals("(brak)")) {
                            name = dr1[ElneRio.Parameters.ExportProductShortDescriptionField].ToString();
                        }
                        // Nl2Br drops every carriage return and then turns each line feed into a
                        // break tag followed by CRLF, so "a\r\nb" becomes "a<br/>\r\nb".
                        if (ElneRio.Parameters.ProductDescriptionNl2Br) {
                            name = name.Replace("\r", "");
                            name = name.Replace("\n", "<br/>\r\n");
                        }
                        paramSb.Append("&data[" + iStr + "][descriptionShort]=" + HttpTools.ToUrlEncode(name));

                        name = "";
                        if (!ElneRio.Parameters.ExportProductDescriptionField.Equals("(brak)")) {
                            name = dr1[ElneRio.Parameters.ExportProductDescriptionField].ToString();
                        }
                        if (ElneRio.Parameters.ProductDescriptionNl2Br) {
                            name = name.Replace("\r", "");
                            name = name.Replace("\n", "<br/>\r\n");
                        }
                        // The long description is trimmed and encoded with
                        // System.Web.HttpUtility.UrlEncode. The short description is encoded
                        // untrimmed through HttpTools.
                        paramSb.Append("&data[" + iStr + "][descriptionLong]=" + System.Web.HttpUtility.UrlEncode(name.Trim()));




                        // Prices come from the batch row in the base unit. They are adjusted below
                        // for gross pricing and then for the sale unit.
                        decimal priceNet = Convert.ToDecimal(dr1["priceNet"]);
                        decimal priceGros = Convert.ToDecimal(dr1["priceGros"]);

                        // With gross pricing, net is derived from gross and the tax rate: a gross
                        // of 123.00 at rate 23 gives 123 / 1.23 = 100. A zero gross keeps the net
                        // from the row. The result is not rounded here.
                        if (ElneRio.Parameters.PriceCalculateFromGros & priceGros > 0) {
                            priceNet = priceGros / (1 + (Convert.ToDecimal(dr1["taxRate"].ToString()) / 100));
                        }


                        decimal buyPriceNet = Convert.ToDecimal(dr1["buyPriceNet"]);
                        decimal buyPriceGros = Convert.ToDecimal(dr1["buyPriceGros"]);
                        decimal stock = Convert.ToDecimal(dr1["stock"]);

                        decimal unitRatio = 1;

                        decimal weight = Convert.ToDecimal(dr1["weight"]);
                        decimal weightRatio = 1;
                        decimal dimRatio = 1;
                        // Weight is brought to kilograms: 500 g gives 0.5, 20 dkg gives 0.2 and 2
                        // t gives 2000. Any other unit, kg included, keeps a ratio of 1.
                        switch (dr1["weightUnit"].ToString()) {
                            case "g":
                                weightRatio = 0.001M;
                                break;
                            case "dkg":
                                weightRatio = 0.01M;
                                break;
                            case "t":
                                weightRatio = 1000;
                                break;
                        }
                        weight = weight * weightRatio;

                        // Dimensions are brought to centimetres the same way: 250 mm gives 25, 3
                        // dm gives 30 and 1.2 m gives 120. Other units keep a ratio of 1, and the
                        // ratio is applied when width, height and depth are appended.
                        switch (dr1["dimUnit"].ToString()) {
                            case "mm":
                                dimRatio = 0.1M;
                                break;
                            case "dm":
                                dimRatio = 10;
                                break;
                            case "m":
                                dimRatio = 100;
                                break;
                        }

                        // For unit types other than 1, prices and stock are restated per sale
                        // unit. Type 3 takes the ratio from the reference unit, and other types
                        // take the sell unit ratio. With a ratio of 10, a price of 2 becomes 20
                        // and a stock of 50 becomes 5. The unit sent is the one the prices are
                        // stated in.
                        string unit = dr1["unit"].ToString();
                        if (jednostkaMiaryTyp != 1) {//nie sztuki
                            if (jednostkaMiaryTyp == 3) {//przelicznik dla jednostkatowego
                                // The reference unit's ratio and abbreviation come from ex5 and
                                // ex6. They fall back to 1 and "szt." when the product has no unit
                                // row with that id.
                                ex5.Parameters["@productId"].Value = Convert.ToInt32(dr1["systemProductId"]);
                                ex5.Parameters["@unitId"].Value = Convert.ToInt32(dr1["referenceUnitId"]);
                                unitRatio = Convert.ToDecimal(ex5.ExecuteScalar());

                                ex6.Parameters["@productId"].Value = Convert.ToInt32(dr1["systemProductId"]);
                                ex6.Parameters["@unitId"].Value = Convert.ToInt32(dr1["referenceUnitId"]);
                                unit = ex6.ExecuteScalar().ToString();
                            } else {
                                // Other types use the sell unit ratio and name delivered with the
                                // batch row.
                                unitRatio = Convert.ToDecimal(dr1["sellUnitRatio"]);
                                unit = dr1["sellUnit"].ToString();
                            }
                            // A zero ratio, whether stored or produced by a NULL in ex5, is
                            // treated as 1. This keeps prices non-zero and keeps the stock
                            // division from failing.
                            if (unitRatio == 0) {
                                unitRatio = 1;
                            }

                            // Weight also scales by the ratio, so a 0.5 kg item sold in packs of
                            // 10 is sent as 5 kg. unitRatio stays 1 for type 1 and is reused by
                            // the stock-detail and special-price steps.
                            priceNet = priceNet * unitRatio;
                            priceGros = priceGros * unitRatio;
                            buyPriceNet = buyPriceNet * unitRatio;
                            buyPriceGros = buyPriceGros * unitRatio;
                            stock = stock / unitRatio;
                            weight = weight * unitRatio;
                        }


                        // decimal.ToString uses the current culture, so the decimal separator in
                        // every numeric value depends on the machine's regional settings.
                        paramSb.Append("&data[" + iStr + "][priceNet]=" + priceNet.ToString());

                        paramSb.Append("&data[" + iStr + "][priceGros]=" + priceGros.ToString());
                        paramSb.Append("&data[" + iStr + "][unit]=" + unit);
                        paramSb.Append("&data[" + iStr + "][weight]=" + weight.ToString());
                        paramSb.Append("&data[" + iStr + "][width]=" + (Convert.ToDecimal(dr1["width"]) * dimRatio).ToString());
                        paramSb.Append("&data[" + iStr + "][height]=" + (Convert.ToDecimal(dr1["height"]) * dimRatio).ToString());
                        paramSb.Append("&data[" + iStr + "][depth]=" + (Convert.ToDecimal(dr1["depth"]) * dimRatio).ToString());

                        // When buy prices are not synchronized, both buy prices are sent as -1 in
                        // place of a price.
                        if (ElneRio.Parameters.PriceSynchronizeBuyPrice) {
                            paramSb.Append("&data[" + iStr + "][buyPriceNet]=" + buyPriceNet.ToString());
                            paramSb.Append("&data[" + iStr + "][buyPriceGros]=" + buyPriceGros.ToString());
                        } else {
                            paramSb.Append("&data[" + iStr + "][buyPriceNet]=-1");
                            paramSb.Append("&data[" + iStr + "][buyPriceGros]=-1");
                        }

                        if (cn2.State != ConnectionState.Open) {
                            cn2.Open();
                        }
                        int catCount = 0;
                        // categoryActive is always sent. Which category keys follow depends on
                        // ExportProductCategories.
                        paramSb.Append("&data[" + iStr + "][categoryActive]=" + exportCategoriesAsActive);
                        if (ElneRio.Parameters.ExportProductCategories) {

                            // The main category goes out as categoryId and categoryName. Every row
                            // from ex7 follows as data[i][categories][n] with its parent id,
                            // numbered from 0.
                            paramSb.Append("&data[" + iStr + "][categoryId]=" + dr1["categoryId"].ToString());
                            paramSb.Append("&data[" + iStr + "][categoryName]=" + HttpTools.ToUrlEncode(dr1["categoryName"].ToString().Trim()));

                            ex7.Parameters["@productId"].Value = Convert.ToInt32(dr1["productId"]);
                            SqlDataReader dr = ex7.ExecuteReader();

                            while (dr.Read()) {
                                string showProduct = dr["showProduct"].ToString();
                                // With export on every level, each category is marked to show the
                                // product, overriding the row's showProduct.
                                if (exportCategoriesOnEveryLevel) {
                                    showProduct = "1";
                                }
                                paramSb.Append("&data[" + iStr + "][categories][" + catCount.ToString() + "][categoryId]=" + dr["categoryId"].ToString());
                                paramSb.Append("&data[" + iStr + "][categories][" + catCount.ToString() + "][parentId]=" + dr["parentId"].ToString() ?? "");
                                paramSb.Append("&data[" + iStr + "][categories][" + catCount.ToString() + "][categoryName]=" + HttpTools.ToUrlEncode(dr["categoryName"].ToString().Trim()));
                                paramSb.Append("&data[" + iStr + "][categories][" + catCount.ToString() + "][showProduct]=" + showProduct);
                                catCount++;
                            }
                            dr.Close();
                            dr.Dispose();
                        } else {
                            // With category export off, categoryId -1 and an empty category name
                            // are sent.
                            paramSb.Append("&data[" + iStr + "][categoryId]=-1");
                            paramSb.Append("&data[" + iStr + "][categoryName]=");
                        }

                        //Pobieranie danych dotyczących stanu magazynowego na innych magazynach
                        if (ElneRio.Parameters.StockSynchronizeStock) {
                            // When only the selected warehouse is counted, the batch stock is
                            // discarded and rebuilt from the per-warehouse rows, each divided by
                            // unitRatio. Rows of 30 and 20 with a ratio of 10 give a stock of 5.
                            // With StockSynchronizeStockDetails the rows are also listed as
                            // stockDetails, each carrying stockSum as read.
                            if (ElneRio.Parameters.StockWarehouseOnlySelected) {
                                stock = 0;
                                //Pobranie wszystkich stanów magazynowych skladowych kompletu
                                if (cn2.State != ConnectionState.Open) {
                                    cn2.Open();
                                }
                                int detailsCount = 0;
                                string detailsiStr = "0";
                                // The lookup is made by product code, with a system id of 0.
                                ex9.Parameters["@systemProductId"].Value = 0;
                                ex9.Parameters["@productCode"].Value = productCode;
                                SqlDataReader dr = ex9.ExecuteReader();
                                while (dr.Read()) {
                                    detailsiStr = detailsCount.ToString();
                                    decimal tmpStock = Convert.ToDecimal(dr["stockSum"]);
                                    tmpStock = tmpStock / unitRatio;
                                    stock = stock + tmpStock;
                                    if (ElneRio.Parameters.StockSynchronizeStockDetails) {
                                        paramSb.Append("&data[" + iStr + "][stockDetails][" + detailsiStr + "][warehouseId]=" + dr["warehouseId"].ToString());
                                        paramSb.Append("&data[" + iStr + "][stockDetails][" + detailsiStr + "][warehouseName]=" + HttpTools.ToUrlEncode(dr["warehouseName"].ToString()));
                                        paramSb.Append("&data[" + iStr + "][stockDetails][" + detailsiStr + "][stock]=" + dr["stockSum"].ToString());
                                    }
                                    detailsCount++;
                                }
                                dr.Close();
                                dr.Dispose();
                            }
                            // A fixed adjustment and the sum of the configured extra-field
                            // adjustments are added after the warehouse total, and a negative
                            // result is clamped to 0. A stock of 3 with an adjustment of -5 is
                            // sent as 0.
                            stock = stock + (decimal)ElneRio.Parameters.StockAdjustmentValue;
                            stock = stock + GetStockAdjustmentFieldsSum(ref StockAdjuctmentFieldList, ref drList);
                            if (stock < 0) {
                                stock = 0;
                            }
                        } else {
                            // With stock synchronization off, stock is sent as 0.
                            stock = 0;
                        }

                        paramSb.Append("&data[" + iStr + "][stock]=" + stock.ToString());

                        #region cenyDodatkowe
                        int pricesCount = 0;
                        string pricesStr = "0";
                        // Additional prices are numbered data[i][prices][n] from 0, each with its
                        // external price number, its own price number and its currency. They are
                        // not multiplied by unitRatio. Net is derived from gross as for the main
                        // price, using the batch row's tax rate.
                        if (ElneRio.Parameters.PriceSynchronizeAdditionalPrices) {
                            if (cn2.State != ConnectionState.Open) {
                                cn2.Open();
                            }
                            ex10.Parameters["@systemProductId"].Value = Convert.ToInt32(dr1["productId"]);
                            SqlDataReader dr = ex10.ExecuteReader();
                            while (dr.Read()) {
                                pricesStr = pricesCount.ToString();
                                decimal priceNet2 = Convert.ToDecimal(dr["priceNet"]);
                                decimal priceGros2 = Convert.ToDecimal(dr["priceGros"]);

                                if (ElneRio.Parameters.PriceCalculateFromGros & priceGros2 > 0) {
                                    priceNet2 = priceGros2 / (1 + (Convert.ToDecimal(dr1["taxRate"].ToString()) / 100));
                                }

                                paramSb.Append("&data[" + iStr + "][prices][" + pricesStr + "][externalPriceNumber]=" + dr["externalPriceNumber"].ToString());
                                paramSb.Append("&data[" + iStr + "][prices][" + pricesStr + "][priceNumber]=" + dr["priceNumber"].ToString());
                                paramSb.Append("&data[" + iStr + "][prices][" + pricesStr + "][priceNet]=" + priceNet2.ToString());
                                paramSb.Append("&data[" + iStr + "][prices][" + pricesStr + "][priceGros]=" + priceGros2.ToString());
                                paramSb.Append("&data[" + iStr + "][prices][" + pricesStr + "][priceCurrency]=" + dr["priceCurrency"].ToString());
                                pricesCount++;
                            }
                            dr.Close();
                            dr.Dispose();

                        }
                        #endregion


                        if (cn2.State != ConnectionState.Open) {
                            cn2.Open();

                        }


                        //ciagi cenowe
                        if (ElneRio.Parameters.ModuleB2BPriceRules & ElneRio.Parameters.B2BsendPriceRules) {
                            // Price rules go out as a Base64 JSON array under specialsJSON
                            // whenever both B2B flags are set. The array is "[]" when no rule
                            // qualifies.
                            string specialsJSON = "";
                            if (cn2.State != ConnectionState.Open) {
                                cn2.Open();

                            }

                            pricesCount = 0;

                            List<int> listShopCustomersId = new List<int>();
                            List<int> listCustomerGroupId = new List<int>();

                            // Rules are read only when the row's WYLACZ_CENY_IND column is 0. The
                            // value is parsed from trimmed text, so a non-numeric value throws and
                            // fails the export.
                            if (Convert.ToInt32(dr1["WYLACZ_CENY_IND"].ToString().Trim()) == 0) {
                                pricesStr = "0";
                                ex11.Parameters["@systemProductId"].Value = Convert.ToInt32(dr1["productId"]);
                                SqlDataReader dr = ex11.ExecuteReader();
                                while (dr.Read()) {
                                    pricesStr = pricesCount.ToString();
                                    int shopCustomerId = Convert.ToInt32(dr["shopCustomerId"]);
                                    int customerGroupId = Convert.ToInt32(dr["customerGroupId"]);
                                    // A rule row is taken when it names a customer or a group not
                                    // yet seen for this product. So the first row per customer or
                                    // group wins, and rows with neither id are skipped. A row that
                                    // names a customer is recorded in the customer list only, even
                                    // when it also names a group.
                                    if ((shopCustomerId > 0 | customerGroupId > 0) & ((shopCustomerId > 0 & !listShopCustomersId.Contains(shopCustomerId)) | (customerGroupId > 0 & !listCustomerGroupId.Contains(customerGroupId)))) {
                                        if (shopCustomerId > 0) {
                                            listShopCustomersId.Add(shopCustomerId);
                                        } else {
                                            listCustomerGroupId.Add(customerGroupId);
                                        }
                                        decimal priceNet2 = Convert.ToDecimal(dr["priceNet"]);
                                        decimal priceGros2 = Convert.ToDecimal(dr["priceGros"]);
                                        string priceCurrency = dr["currency"].ToString();
                                        // An empty currency is sent as PLN.
                                        if (priceCurrency.Equals("")) {
                                            priceCurrency = "PLN";
                                        }
                                        // Values are written as JSON strings from the reader's
                                        // text. Only the group name passes through ToJsonString.
                                        specialsJSON = specialsJSON + "{\"type\":\"" + dr["type"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"priceNumber\":\"" + dr["priceNumber"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"priceNet\":\"" + dr["priceNet"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"priceGros\":\"" + dr["priceGros"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"priceCurrency\":\"" + priceCurrency + "\"";
                                        specialsJSON = specialsJSON + ",\"discount\":\"" + dr["discount"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"dateFrom\":\"" + dr["dateFrom"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"dateTo\":\"" + dr["dateTo"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"customerGroupId\":\"" + dr["customerGroupId"].ToString() + "\"";
                                        specialsJSON = specialsJSON + ",\"customerGroupName\":\"" + HttpTools.ToJsonString(dr["customerGroupName"].ToString()) + "\"";
                                        specialsJSON = specialsJSON + ",\"customerId\":\"" + dr["shopCustomerId"].ToString() + "\"";
                                        specialsJSON += "},";
                                    }
                                    pricesCount++;
                                }
                                dr.Close();
                                dr.Dispose();
                            }
                            // Each object ends with a comma, so the last comma is cut before the
                            // brackets are added: two rules give "[{...},{...}]".
                            if (specialsJSON.Length > 0) {
                                specialsJSON = "[" + specialsJSON.Substring(0, specialsJSON.Length - 1) + "]";
                            } else {
                                specialsJSON = "[]";
                            }
                            // The JSON is Base64-encoded first and the result is then URL-encoded,
                            // because Base64 can contain "+", "/" and "=", which have special
                            // meaning in form data.
                            paramSb.Append("&data[" + iStr + "][specialsJSON]=" + HttpTools.ToUrlEncode(HttpTools.ToBase64(specialsJSON)) ?? "");
                        }

                        pricesCount = 0;
                        pricesStr = "0";
                        // useSpecials=1 is sent for any nonzero level, even when no special row
                        // below qualifies.
                        if (ElneRio.Parameters.SpecialPriceLevelId != 0) {
                            paramSb.Append("&data[" + iStr + "][specials][useSpecials]=1");
                        }

                        if (ElneRio.Parameters.SpecialPriceLevelId != 0) {
                            if (cn2.State != ConnectionState.Open) {
                                cn2.Open();
                            }
                            ex12.Parameters["@systemProductId"].Value = Convert.ToInt32(dr1["productId"]);
                            SqlDataReader dr = ex12.ExecuteReader();
                            while (dr.Read()) {
                                pricesStr = pricesCount.ToString();
                                decimal priceNet2 = Convert.ToDecimal(dr["priceNet"]);
                                decimal priceGros2 = Convert.ToDecimal(dr["priceGros"]);
                                decimal discount = Convert.ToDecimal(dr["discount"]);

                                // Net is derived from gross as for the main price and rounded to
                                // six decimal places before the unit step.
                                if (ElneRio.Parameters.PriceCalculateFromGros & priceGros2 > 0) {
                                    priceNet2 = priceGros2 / (1 + (Convert.ToDecimal(dr1["taxRate"]) / 100));
                                    priceNet2 = Math.Round(priceNet2, 6);
                                }
                                // The special is stated in the same unit as the regular net.
                                priceNet2 = priceNet2 * unitRatio;
                                // A row becomes a special when its net is positive and below the
                                // regular net, or when it carries its own discount. With a regular
                                // net of 100 and a special net of 80, the discount is (100 - 80) /
                                // 100 * 100 = 20. A row discount other than 0 is sent as given,
                                // and a regular net of 0 leaves the discount at 0.
                                if ((priceNet2 < priceNet & priceNet2 > 0) | discount != 0) {
                                    if (priceNet > 0 & discount == 0) {
                                        discount = (((priceNet - priceNet2) / priceNet) * 100);
                                    }
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][externalPriceNumber]=0");
                                    // Each special is sent with the document price level, the
                                    // regular net and gross, and the discount. The special price
                                    // itself is carried only through the discount.
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][priceNumber]=" + ElneRio.Parameters.DocumentPriceLevelId);
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][priceNet]=" + priceNet.ToString());
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][priceGros]=" + priceGros.ToString());
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][priceCurrency]=" + dr["priceCurrency"].ToString());
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][discount]=" + discount.ToString());
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][dateFrom]=" + dr["dateFrom"].ToString());
                                    paramSb.Append("&data[" + iStr + "][specials][" + pricesStr + "][dateTo]=" + dr["dateTo"].ToString());
                                    pricesCount++;
                                }
                            }
                            dr.Close();
                            dr.Dispose();
                        }
                        if (cn2.State != ConnectionState.Open) {
                            cn2.Open();
                        }

                        //Pobieranie danych o atrybutach
                        int attrCount = 0;
                        // Attribute keys are written only when variation export is on, numbered
                        // data[i][attributes][n] from 0.
                        if (ElneRio.Parameters.ExportProductWithVariations) {
                            if (ElneRio.Parameters.ExportProductVariationsMethod == 1) {
                                // Method 1 sends the attributes that the mask split off the
                                // variation value.
                                foreach (KeyValuePair<string, string> pair in variationList) {
                                    paramSb.Append("&data[" + iStr + "][attributes][" + attrCount.ToString() + "][attributeName]=" + HttpTools.ToUrlEncode(pair.Key.Trim()));
                                    paramSb.Append("&data[" + iStr + "][attributes][" + attrCount.ToString() + "][attributeValue]=" + HttpTools.ToUrlEncode(pair.Value.Trim()));
                                    attrCount++;
                                }
                            } else {
                                ex8.Parameters["@productId"].Value = Convert.ToInt32(dr1["productId"]);
                                ex8.Parameters["@type"].Value = 1;
                                SqlDataReader dr = ex8.ExecuteReader();

                                while (dr.Read()) {
                                    string attrName = dr["name"].ToString();
                                    // A trailing "@" on an attribute name is removed. With
                                    // attribute method 1, a value such as "Color: Red" is split at
                                    // its first colon into the name "Color" and the value "Red". A
                                    // value that starts with a colon or has no colon stays whole.
                                    if (attrName.EndsWith("@")) {
                                        attrName = attrName.Substring(0, attrName.Length - 1);
                                    }
                                    string attrValue = dr["value"].ToString();
                                    if (ElneRio.Parameters.ExportProductAttributesMethod == 1 && attrValue.IndexOf(":") > 0) {
                                        attrName = attrValue.Substring(0, attrValue.IndexOf(":")).Trim();
                                        attrValue = attrValue.Substring(attrValue.IndexOf(":") + 1).Trim();
                                    }
                                    paramSb.Append("&data[" + iStr + "][attributes][" + attrCount.ToString() + "][attributeName]=" + HttpTools.ToUrlEncode(attrName.Trim()));
                                    paramSb.Append("&data[" + iStr + "][attributes][" + attrCount.ToString() + "][attributeValue]=" + HttpTools.ToUrlEncode(attrValue.Trim()));
                                    attrCount++;
                                }
                                dr.Close();
                                dr.Dispose();
                            }
                        }


                        //Pobieranie dodatkowych pól produktu
                        int featureCount = 0;
                        // Features come from the extra-field names and this product's values in
                        // drList. A name with no entry or with an empty value is skipped.
                        if (ElneRio.Parameters.ExportProductFeatures) {
                            string filter = "";
                            if (ElneRio.Parameters.ExportProductFeaturesFilter) {
                                filter = "!";
                            }
                            foreach (KeyValuePair<string, string> pair in ExtraFieldsNames) {
                                // With the filter on, only names ending in "!" are exported, and
                                // that trailing "!" is removed. With the filter off, the filter is
                                // empty, so every name passes and nothing is removed.
                                if ((ElneRio.Parameters.ExportProductFeaturesFilter && pair.Value.EndsWith(filter)) || !ElneRio.Parameters.ExportProductFeaturesFilter) {
                                    string attrName = pair.Value;
                                    if (attrName.EndsWith(filter)) {
                                        attrName = attrName.Substring(0, attrName.Length - filter.Length);
                                    }
                                    string attrValue = "";
                                    if (drList.ContainsKey(pair.Key)) {
                                        attrValue = drList[pair.Key];
                                    }
                                    if (!attrValue.Equals("")) {
                                        // Feature method 1 splits "name: value" text the same way
                                        // attributes do. Features are encoded with
                                        // HttpTools.UrlEncode.
                                        if (ElneRio.Parameters.ExportProductFeaturesMethod == 1 && attrValue.IndexOf(":") > 0) {
                                            attrName = attrValue.Substring(0, attrValue.IndexOf(":")).Trim();
                                            attrValue = attrValue.Substring(attrValue.IndexOf(":") + 1).Trim();
                                        }
                                        paramSb.Append("&data[" + iStr + "][features][" + featureCount.ToString() + "][name]=" + HttpTools.UrlEncode(attrName.Trim()));
                                        paramSb.Append("&data[" + iStr + "][features][" + featureCount.ToString() + "][value]=" + HttpTools.UrlEncode(attrValue.Trim()));
                                        featureCount++;
                                    }
                                }
                            }
                            // When no feature qualified, a single empty=1 entry is sent at index 0
                            // in place of a feature list.
                            if (featureCount == 0) {
                                paramSb.Append("&data[" + iStr + "][features][" + featureCount.ToString() + "][empty]=1");
                            }
                        }

                        //Pobieranie tłumaczeń
                        if (ElneRio.Parameters.ModuleAsystent & ElneRio.Parameters.AssistantExportProductDescriptions) {
                            // Translations are keyed by the language code from the row, so each
                            // language fills data[i][lang][code] with its name and both
                            // descriptions.
                            if (cn2.State != ConnectionState.Open) {
                                cn2.Open();
                            }
                            ex13.Parameters["@systemProductId"].Value = Convert.ToInt32(dr1["productId"]);
                            SqlDataReader dr = ex13.ExecuteReader();
                            while (dr.Read()) {

                                paramSb.Append("&data[" + iStr + "][lang][" + dr["lang"].ToString() + "][name]=" + HttpTools.ToUrlEncode(dr["name"].ToString()));
                                paramSb.Append("&data[" + iStr + "][lang][" + dr["lang"].ToString() + "][short]=" + HttpTools.ToUrlEncode(dr["short"].ToString()));
                                paramSb.Append("&data[" + iStr + "][lang][" + dr["lang"].ToString() + "][long]=" + HttpTools.ToUrlEncode(dr["long"].ToString()));
                            }
                            dr.Close();
                            dr.Dispose();
                        }

                        //Pobieranie customowych danych
                        if (ElneRio.Parameters.UpdateProductCustomData) {
                            // Custom rows are joined into a JSON array the same way as the price
                            // rules, then Base64- and URL-encoded. The custom key is sent only
                            // when at least one row exists. Only the value passes through
                            // ToJsonString.
                            if (cn2.State != ConnectionState.Open) {
                                cn2.Open();
                            }
                            ex14.Parameters["@systemProductId"].Value = Convert.ToInt32(dr1["productId"]);
                            string customJSON = "";
                            SqlDataReader dr = ex14.ExecuteReader();
                            while (dr.Read()) {

                                customJSON = customJSON + "{\"id\":\"" + dr["id"].ToString() + "\"";
                                customJSON = customJSON + ",\"type\":\"" + dr["type"].ToString() + "\"";
                                customJSON = customJSON + ",\"name\":\"" + dr["name"].ToString() + "\"";
                                customJSON = customJSON + ",\"value\":\"" + HttpTools.ToJsonString(dr["value"].ToString()) + "\"";
                                customJSON += "},";
                            }
                            if (customJSON.Length > 0) {
                                customJSON = "[" + customJSON.Substring(0, customJSON.Length - 1) + "]";
                                paramSb.Append("&data[" + iStr + "][custom]=" + HttpTools.ToUrlEncode(HttpTools.ToBase64(customJSON)) ?? "");
                            }

                            dr.Close();
                            dr.Dispose();
                        }

                        if (cn2.State != ConnectionState.Open) {
                            cn2.Open();
                        }


                        // i advances only after all of a product's keys are written, so the next
                        // product's keys use the next index.
                        i++;
                    }
                    // Closing dr1 frees cn1 for the link inserts and the re-count below.
                    dr1.Close();
                    dr1.Dispose();

                    if (cn1.State != ConnectionState.Open) {
                        cn1.Open();
                    }
                    // An empty batch means nothing more can be read, so the run ends successfully
                    // even if the last count was still positive.
                    if (i == 0) {
                        cn1.Close();
                        return true;
                    }
                    // eop=1 is appended after the last product key. PARAMS passes an empty first
                    // parameter to the addProducts call.
                    paramSb.Append("&eop=1");
                    string PARAMS = "&params[0]=";
                    // The raw reply is kept in LastWebResponse so the catch blocks can include it
                    // in their error reports.
                    string res = FWebRequest.TaltanorApiPostRequest(ApiURL, ApiKey, "addProducts", PARAMS, paramSb.ToString());
                    PluginPrestaShop.LastWebResponse = res;

                    XmlDocument resXML = new XmlDocument();
                    try {
                        // A reply that is not XML becomes an exception carrying the whole reply.
                        // The outer catch reports it and returns false.
                        resXML.LoadXml(res);
                    } catch (Exception) {
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera:\r\n" + res + "\r\n\r\n");
                    }
                    // The reply must have a success element whose text is "true". Otherwise the
                    // message, if any, is appended to Bledy and the batch fails. A reply with no
                    // success or message element throws a NullReferenceException instead, which
                    // the outer catch also handles.
                    if (!resXML.DocumentElement["success"].InnerText.Equals("true")) {
                        PluginPrestaShop.Bledy = PluginPrestaShop.Bledy + "Add products: Invalid response";
                        if (resXML.DocumentElement["message"].InnerText.Length > 0) {
                            PluginPrestaShop.Bledy = PluginPrestaShop.Bledy + "\r\n" + resXML.DocumentElement["message"].InnerText;
                        }
                        throw new Exception("Błąd synchronizacji. Nieprawidłowa odpowiedź serwera.");
                    }

                    XmlNode resultNode = resXML.DocumentElement["result"];

                    // The result element holds the counters and the productLinks list, which are
                    // read through FXDR.
                    int totalItems = FXDR.ReadInt("totalItems", ref resultNode);
                    int totalUpdated = FXDR.ReadInt("totalUpdated", ref resultNode);
                    int totalMissed = FXDR.ReadInt("totalMissed", ref resultNode);
                    int totalErrors = FXDR.ReadInt("totalErrors", ref resultNode);
                    XmlNodeList productLinks = FXDR.ReadXmlNodeList("productLinks", ref resultNode);

                    // Each batch appends the raw reply and the item and update totals to
                    // Komunikaty.
                    PluginPrestaShop.Komunikaty = PluginPrestaShop.Komunikaty + res + "\r\nTotal products:" + totalItems.ToString() +
                        ", updated: " + totalUpdated.ToString() + "\r\n";

                    // Each link node supplies the system id, the shop product id, the shop
                    // variation id and the variation code. ex3 stores them through
                    // yfi_pProductsExportLinkAdd, one execution per node.
                    foreach (XmlNode node in productLinks) {
                        ex3.Parameters["@productId"].Value = FConvert.ToInt32(node["id"].InnerText);
                        ex3.Parameters["@linkProductId"].Value = FConvert.ToInt32(node["linkId"].InnerText);
                        ex3.Parameters["@linkProductVariationId"].Value = FConvert.ToInt32(node["linkVariationId"].InnerText);
                        ex3.Parameters["@variationCode"].Value = node["variationCode"].InnerText;
                        ex3.ExecuteNonQuery();
                    }


                    // CurrentCount grows by the number of rows sent, not by the number of links
                    // returned. The count query is then re-run for the loop condition.
                    CurrentCount = CurrentCount + i;
                    pozostalo = Convert.ToInt32(ex1.ExecuteScalar());



                }
                // After the last batch both connections are closed before true is returned.
                cn1.Close();
                cn2.Close();
            } catch (SqlException sEx) {
                // SQL errors are reported with the message, procedure and source, plus the last
                // shop reply, and the run then returns false.
                RaiseError(ErrorLevel_Error, "Eksport produktów", sEx.Message + "\r\n" + sEx.Procedure + "; " + sEx.Source + "\r\n" + PluginPrestaShop.LastWebResponse);
                if (cn1.State == ConnectionState.Open) {
                    cn1.Close();
                }
                return false;
            } catch (Exception ex) {
                // Any other error, including the reply checks above, is reported the same way
                // without the SQL details.
                RaiseError(ErrorLevel_Error, "Eksport produktów", ex.Message + "\r\n" + PluginPrestaShop.LastWebResponse);
                if (cn1.State == ConnectionState.Open) {
                    cn1.Close();
                }
                return false;
            }
            // This is reached only after the loop ends because the re-count reached zero. An empty
            // batch returns earlier.
            return true;

        }
    }
}
#pragma warning restore CS1591
