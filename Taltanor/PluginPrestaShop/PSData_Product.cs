
/*
 * Fetches one product from a remote shop API, parses the XML reply into scalar fields and four
 * child lists, and copies the result into staging tables in SQL Server. Depending on the method
 * called, it then runs a processing procedure and copies custom fields onto article columns. A
 * caller first runs GetData, which goes through _GetData and the children's own GetData methods,
 * and then calls one of Add, Save or SaveAndAdd. Each of those goes through ProcessToDatabase,
 * which opens a connection and one transaction and hands them by ref to ProcessToDatabase_Save and
 * ProcessToDatabase_Add. Add in turn hands them to ProcessCustomData, so every write made by one
 * call commits or rolls back together. Each stage reports failure by returning false and appending
 * to one shared error string, which GetErrors exposes.
 */
using Taltanor.Http;

using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Xml;
using System.IO;
using System.Collections.Generic;


namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// Holds one shop product with its images, categories, variations and custom fields. It is
    /// filled once by GetData and then written to the staging database by Save, Add or SaveAndAdd.
    /// The four child lists are only ever appended to, so a second GetData on the same instance
    /// adds a second copy of every child row. Use one instance per product fetch.
    /// </summary>
    class PSData_Product
    {
        /// <summary>
        /// Selects which steps ProcessToDatabase runs. SaveAndAdd writes the staging rows and then
        /// runs the processing procedure inside the same transaction.
        /// </summary>
        private const int ProcessMode_SaveAndAdd = 0;
        /// <summary>
        /// Save mode runs ProcessToDatabase_Save alone. The staging rows are written and committed,
        /// but the processing procedure is not called and CompanyId is never sent. No custom field
        /// reaches an article row, even when the instance was built with custom data enabled.
        /// </summary>
        private const int ProcessMode_Save = 1;
        /// <summary>
        /// Add mode skips the staging writes and runs ProcessToDatabase_Add alone. The procedure
        /// and ProcessCustomData then work against whatever staging and link rows are already
        /// stored. The ids it sends still come from this instance's fields, so shopId and productId
        /// stay 0 unless an earlier GetData succeeded.
        /// </summary>
        private const int ProcessMode_Add = 2;

        /// <summary>
        /// Each GetData overload sets these just before the request and passes them unchanged to
        /// FWebRequest.TaltanorApiRequest. No database step reads them, so an instance filled once
        /// can be saved with nothing more than a connection string.
        /// </summary>
        private string ApiKey;
        private string ApiUrl;

        private int _ProductId;
        private int _ShopId;
        private int _LanguageId;

        /// <summary>
        /// The lists are created with the instance and never replaced or cleared. Items are
        /// appended in the order of the response nodes, and the save step inserts them in that same
        /// list order.
        /// </summary>
        private List<PSData_ProductCategory> productCategories = new List<PSData_ProductCategory>();
        private List<PSData_ProductVariation> productVariations = new List<PSData_ProductVariation>();
        private List<PSData_ProductImage> productImages = new List<PSData_ProductImage>();
        private List<PSData_ProductCustomData> productCustomData = new List<PSData_ProductCustomData>();

        /// <summary>
        /// These return the live lists, not copies. The save loop and the Count check in
        /// ProcessToDatabase_Add read the custom data through ProductCustomData, so a change made
        /// through any of these properties alters what gets written.
        /// </summary>
        public List<PSData_ProductCategory> ProductCategories { get { return productCategories; } }
        public List<PSData_ProductVariation> ProductVariations { get { return productVariations; } }
        public List<PSData_ProductImage> ProductImages { get { return productImages; } }
        public List<PSData_ProductCustomData> ProductCustomData { get { return productCustomData; } }

        /// <summary>
        /// Collects messages from every failing step, each followed by CRLF. It is never cleared,
        /// so GetErrors returns everything gathered over the lifetime of the instance.
        /// </summary>
        private string ErrorMessages = "";

        private int CompanyId;
        private bool WithCustomData;

        /// <summary>
        /// Scalar product fields start as 0, empty strings or DateTime.MinValue, and _GetData fills
        /// them only after the reply carries a positive productId. sourceId is the exception: both
        /// GetData overloads set it from the caller's argument before the request, so it is set
        /// even when the fetch fails.
        /// </summary>
        private int sourceId;
        private int shopId;
        private int productId;
        private int source;
        private int type;
        /// <summary>
        /// String fields start as empty strings rather than null. A product row saved before any
        /// successful fetch therefore sends empty text for them instead of leaving the parameter
        /// without a value.
        /// </summary>
        private string productCode = "";
        private int producerId;
        private string producerName = "";
        private string producerCode = "";
        private int supplierId;
        private string supplierName = "";
        private string supplierCode = "";
        private string barcode = "";
        /// <summary>
        /// Decimal fields are later sent through Money parameters. These keep four decimal places
        /// and reach only about plus or minus 922 trillion, so a larger value makes the insert
        /// throw and the whole save fail.
        /// </summary>
        private decimal weight;
        private decimal width;
        private decimal height;
        private decimal depth;
        private string unit = "";
        private decimal minimalQuantity;
        private int categoryId;
        private string categoryName = "";
        private decimal taxRate;
        private int taxRateId;
        private decimal priceNet;
        private decimal priceGros;
        private string priceCurrency = "";
        private decimal buyPriceNet;
        private decimal buyPriceGros;
        private string buyPriceCurrency = "";
        private decimal individualShippingCost;
        private int status;
        /// <summary>
        /// DateTime.MinValue, the starting value of both dates, lies before the earliest value the
        /// SQL DateTime type accepts, which is in 1753. Saving an instance whose dates were never
        /// filled therefore throws when the product row is sent, and the save returns false.
        /// </summary>
        private DateTime dateAdd;
        private DateTime dateModify;
        private string url = "";
        private string name = "";
        private string descriptionShort = "";
        private string descriptionLong = "";
        private string mainImagePath = "";
        private int mainImageId;
        private int foreignKey1;
        private int foreignKey2;
        private bool flag1;
        private bool flag2;
        private string attribute1 = "";
        private string attribute2 = "";

        /// <summary>
        /// The properties only read the fields. Nothing outside _GetData changes the product
        /// values, so they stay as the last successful fetch left them.
        /// </summary>
        public int SourceId { get { return sourceId; } }
        public int ShopId { get { return shopId; } }
        public int ProductId { get { return productId; } }
        public int Source { get { return source; } }
        public int Type { get { return type; } }
        public string ProductCode { get { return productCode; } }
        public int ProducerId { get { return producerId; } }
        public string ProducerName { get { return producerName; } }
        public string ProducerCode { get { return producerCode; } }
        public int SupplierId { get { return supplierId; } }
        public string SupplierName { get { return supplierName; } }
        public string SupplierCode { get { return supplierCode; } }
        public string Barcode { get { return barcode; } }
        public decimal Weight { get { return weight; } }
        public decimal Width { get { return width; } }
        public decimal Height { get { return height; } }
        public decimal Depth { get { return depth; } }
        public string Unit { get { return unit; } }
        public decimal MinimalQuantity { get { return minimalQuantity; } }
        public int CategoryId { get { return categoryId; } }
        public string CategoryName { get { return categoryName; } }
        public decimal TaxRate { get { return taxRate; } }
        public int TaxRateId { get { return taxRateId; } }
        public decimal PriceNet { get { return priceNet; } }
        public decimal PriceGros { get { return priceGros; } }
        public string PriceCurrency { get { return priceCurrency; } }
        public decimal BuyPriceNet { get { return buyPriceNet; } }
        public decimal BuyPriceGros { get { return buyPriceGros; } }
        public string BuyPriceCurrency { get { return buyPriceCurrency; } }
        public decimal IndividualShippingCost { get { return individualShippingCost; } }
        public int Status { get { return status; } }
        public DateTime DateAdd { get { return dateAdd; } }
        public DateTime DateModify { get { return dateModify; } }
        public string Url { get { return url; } }
        public string Name { get { return name; } }
        public string DescriptionShort { get { return descriptionShort; } }
        public string DescriptionLong { get { return descriptionLong; } }
        public string MainImagePath { get { return mainImagePath; } }
        public int MainImageId { get { return mainImageId; } }
        public int ForeignKey1 { get { return foreignKey1; } }
        public int ForeignKey2 { get { return foreignKey2; } }
        public bool Flag1 { get { return flag1; } }
        public bool Flag2 { get { return flag2; } }
        public string Attribute1 { get { return attribute1; } }
        public string Attribute2 { get { return attribute2; } }


        /// <summary>
        /// With withCustomData false, GetData never reads the customData node and Add skips
        /// ProcessCustomData. Save still deletes the product-level custom data rows, because that
        /// delete does not depend on this flag.
        /// </summary>
        public PSData_Product(int companyId, bool withCustomData = false)
        {
            // The company id is fixed for the life of the instance, and every later Add or
            // SaveAndAdd call sends it.
            CompanyId = companyId;
            WithCustomData = withCustomData;
        }

        

        /// <summary>
        /// Only the API settings and sourceId are stored here. The shop and product ids written
        /// later come from the response, not from these arguments.
        /// </summary>
        public bool GetData(string apiUrl, string apiKey, int _sourceId, int _shopId, int _productId, int _variationId)
        {
            // The API settings are replaced on every call, and sourceId is stored before the
            // request runs. After a failed call, the instance therefore holds the new sourceId
            // together with whatever product values an earlier call had read.
            ApiUrl = apiUrl;
            ApiKey = apiKey;
            sourceId = _sourceId;
            return _GetData(sourceId, _shopId, _productId, _variationId);
        }

        /// <summary>
        /// Same as the overload above, with variation id 0, so no variationId parameter is sent.
        /// </summary>
        public bool GetData(string apiUrl, string apiKey, int _sourceId, int _shopId, int _productId)
        {
            ApiUrl = apiUrl;
            ApiKey = apiKey;
            sourceId = _sourceId;
            return _GetData(sourceId, _shopId, _productId, 0);
        }

        /// <summary>
        /// Returns true only when the response has success "true" and a productId above 0. A
        /// productId of 0 or below returns false without adding any error text. Any exception,
        /// including a missing success, result or product element, is recorded in ErrorMessages and
        /// gives false.
        /// </summary>
        private bool _GetData(int _sourceId, int _shopId, int _productId, int _variationId)
        {
            // Everything from building the request to reading the children sits in this one try
            // block. Any exception from the request, the XML parser, a field read or a child's
            // GetData ends the method with false after its message is recorded.
            try
            {
                // Builds a form-style parameter string. Example: product 15 with variation 3 gives
                // "params[id]=15&params[variationId]=3".
                string parameters = "params[id]=" + _productId.ToString();
                // Only positive ids add the second parameter, so 0 and negative ids both send the
                // product id alone. Example: product 15 with variation -1 gives "params[id]=15".
                if (_variationId > 0)
                {
                    parameters += "&params[variationId]=" + _variationId.ToString();
                }

                // The action name getProduct and the parameter string go out together with the
                // stored URL and key. The text that comes back is parsed as one XML document, and
                // any exception the request throws is caught below and turns into a false result.
                string response = FWebRequest.TaltanorApiRequest(ApiUrl, ApiKey, "getProduct", parameters);

                XmlDocument xmlDocument = new XmlDocument();
                // LoadXml throws an XmlException for empty or malformed text. A reply that is not
                // XML ends here, and the catch records it.
                xmlDocument.LoadXml(response);

                // The comparison is exact and case-sensitive, so "True" or " true" counts as a
                // failure.
                if (!xmlDocument.DocumentElement["success"].InnerText.Equals("true"))
                {
                    // This message has no CRLF after it, unlike the ones the catch handlers add.
                    // Text appended later therefore starts on the same line.
                    ErrorMessages += "Invalid response";
                    return false;
                }

                // The string indexer on an element returns null when that child is absent, so a
                // reply without result fails with a NullReferenceException on the second indexer.
                // A reply that has result but no product leaves xmlNode null, and that null is
                // then passed to FXDR.ReadInt.
                XmlNode xmlNode = xmlDocument.DocumentElement["result"]["product"];

                // productId is read first because it gates everything else. When it is not
                // positive, none of the other fields or lists are touched.
                productId = FXDR.ReadInt("productId", ref xmlNode);
                if (productId > 0)
                {
                    // The remaining reads run in this fixed order. If one of them throws, the
                    // fields read before it already hold the new values and the later ones keep
                    // their old values, while the method returns false.
                    shopId = FXDR.ReadInt("shopId", ref xmlNode);
                    type = FXDR.ReadInt("type", ref xmlNode);
                    productCode = FXDR.ReadString("productCode", ref xmlNode);
                    producerId = FXDR.ReadInt("producerId", ref xmlNode);
                    producerName = FXDR.ReadString("producerName", ref xmlNode);
                    producerCode = FXDR.ReadString("producerCode", ref xmlNode);
                    supplierId = FXDR.ReadInt("supplierId", ref xmlNode);
                    supplierName = FXDR.ReadString("supplierName", ref xmlNode);
                    supplierCode = FXDR.ReadString("supplierCode", ref xmlNode);
                    barcode = FXDR.ReadString("barcode", ref xmlNode);
                    weight = FXDR.ReadDecimal("weight", ref xmlNode);
                    width = FXDR.ReadDecimal("width", ref xmlNode);
                    height = FXDR.ReadDecimal("height", ref xmlNode);
                    depth = FXDR.ReadDecimal("depth", ref xmlNode);
                    unit = FXDR.ReadString("unit", ref xmlNode);
                    minimalQuantity = FXDR.ReadDecimal("minimalQuantity", ref xmlNode);
                    categoryId = FXDR.ReadInt("categoryId", ref xmlNode);
                    categoryName = FXDR.ReadString("categoryName", ref xmlNode);
                    taxRate = FXDR.ReadDecimal("taxRate", ref xmlNode);
                    taxRateId = FXDR.ReadInt("taxRateId", ref xmlNode);
                    priceNet = FXDR.ReadDecimal("priceNet", ref xmlNode);
                    priceGros = FXDR.ReadDecimal("priceGros", ref xmlNode);
                    priceCurrency = FXDR.ReadString("priceCurrency", ref xmlNode);
                    buyPriceNet = FXDR.ReadDecimal("buyPriceNet", ref xmlNode);
                    buyPriceGros = FXDR.ReadDecimal("buyPriceGros", ref xmlNode);
                    buyPriceCurrency = FXDR.ReadString("buyPriceCurrency", ref xmlNode);
                    individualShippingCost = FXDR.ReadDecimal("individualShippingCost", ref xmlNode);
                    status = FXDR.ReadInt("status", ref xmlNode);
                    dateAdd = FXDR.ReadDateTime("dateAdd", ref xmlNode);
                    dateModify = FXDR.ReadDateTime("dateModify", ref xmlNode);
                    url = FXDR.ReadString("url", ref xmlNode);
                    name = FXDR.ReadString("name", ref xmlNode);
                    descriptionShort = FXDR.ReadBase64String("descriptionShort", ref xmlNode);
                    descriptionLong = FXDR.ReadBase64String("descriptionLong", ref xmlNode);
                    mainImagePath = FXDR.ReadString("mainImagePath", ref xmlNode);
                    mainImageId = FXDR.ReadInt("mainImageId", ref xmlNode);
                    foreignKey1 = FXDR.ReadInt("foreignKey1", ref xmlNode);
                    foreignKey2 = FXDR.ReadInt("foreignKey2", ref xmlNode);
                    flag1 = FXDR.ReadBit("flag1", ref xmlNode);
                    flag2 = FXDR.ReadBit("flag2", ref xmlNode);
                    attribute1 = FXDR.ReadString("attribute1", ref xmlNode);
                    attribute2 = FXDR.ReadString("attribute2", ref xmlNode);

                    // ProductImages
                    XmlNodeList xmlNodeList_productImages = FXDR.ReadXmlNodeList("productImages", ref xmlNode);
                    // Images are collected only when image synchronisation is enabled. When it is
                    // disabled, the product is saved with no image rows. The single & evaluates
                    // both operands, which is harmless here because both are plain reads.
                    if ((xmlNodeList_productImages != null) & ElneRio.Parameters.ProductSynchronizeImages)
                    {
                        foreach (XmlNode xmlNode1 in xmlNodeList_productImages)
                        {
                            // Only the node goes to the child's GetData; the three ids come from
                            // the constructor. The save loop later reads shopId and productId back
                            // from the image object.
                            PSData_ProductImage productImage = new PSData_ProductImage(sourceId, shopId, productId);
                            // Children whose own GetData returns false are dropped silently. The
                            // product is still saved without them.
                            if (productImage.GetData(xmlNode1))
                            {
                                // Images are appended in reply order and inserted in the same
                                // order. The sortOrder stored for each image comes from the
                                // image's own data, not from its position in this list.
                                productImages.Add(productImage);
                            }
                        }
                    }

                    // ProductCategories
                    XmlNodeList xmlNodeList_productCategories = FXDR.ReadXmlNodeList("productCategories", ref xmlNode);
                    // Categories are read whenever their list is present, whatever the image
                    // setting. A category whose GetData fails is dropped in the same way as a
                    // failing image, and the others are still saved.
                    if (xmlNodeList_productCategories != null)
                    {
                        foreach (XmlNode xmlNode1 in xmlNodeList_productCategories)
                        {
                            // Children are built with this product's sourceId, shopId and
                            // productId as read above. The save loops then take shopId and
                            // productId from each child rather than from the product.
                            PSData_ProductCategory productCategory = new PSData_ProductCategory(sourceId, shopId, productId);
                            if (productCategory.GetData(xmlNode1))
                            {
                                productCategories.Add(productCategory);
                            }
                        }
                    } 

                    // ProductVariations
                    XmlNodeList xmlNodeList_productVariations = FXDR.ReadXmlNodeList("productVariations", ref xmlNode);
                    if (xmlNodeList_productVariations != null)
                    {
                        foreach (XmlNode xmlNode1 in xmlNodeList_productVariations)
                        {
                            // Variations get the same three ids. The attributes and images saved
                            // with each variation come from its VariationAttributes and
                            // VariationImages lists, not from the lists of this class.
                            PSData_ProductVariation productVariation = new PSData_ProductVariation(sourceId, shopId, productId);
                            if (productVariation.GetData(xmlNode1))
                            {
                                productVariations.Add(productVariation);
                            }
                        }
                    }

                    // customData
                    if (WithCustomData)
                    {
                        // The customData list is looked up in the same product node. When it is
                        // absent, productCustomData stays empty, and the save step then only
                        // deletes the old product-level rows.
                        XmlNodeList xmlNodeList_CustomData = FXDR.ReadXmlNodeList("customData", ref xmlNode);
                        if (xmlNodeList_CustomData != null)
                        {
                            // Item ids start at 1 and follow the order of the response. The
                            // counter advances even when an item's GetData fails, so saved item
                            // ids can have gaps. Example: if item 2 of 3 fails, the saved ids are
                            // 1 and 3.
                            int itemId = 1;
                            // Each node of the list becomes one candidate item, in order. The node
                            // goes to that item's GetData, which decides whether the item is kept.
                            foreach (XmlNode xmlNode1 in xmlNodeList_CustomData)
                            {
                                // A variation id of 0 marks these as product-level custom fields.
                                // The delete and insert in the save step use the same 0.
                                PSData_ProductCustomData customData = new PSData_ProductCustomData(sourceId, shopId, productId, 0, itemId++);
                                if (customData.GetData(xmlNode1))
                                {
                                    productCustomData.Add(customData);
                                }
                            }
                        }

                    }

                    // True means the product node itself was parsed. Children that failed their
                    // own GetData have already been dropped and do not change this result.
                    return true;
                }
            }
            catch (Exception e)
            {
                // Only the message text is kept, followed by CRLF. The lists may already hold
                // children appended before the failure, and a later Save would write them.
                ErrorMessages += e.Message + "\r\n";
            }
            return false;
        }

        /// <summary>
        /// Writes the product and all its children inside the caller's transaction. Every command
        /// is prepared once and reused, with its parameter values overwritten for each row. Any
        /// failure returns false and records the message, and the caller then rolls everything
        /// back.
        /// </summary>
        private bool ProcessToDatabase_Save(ref SqlConnection con, ref SqlTransaction trn, int _variationId)
        {
            // This is the per-statement limit in seconds. A single slow image insert fails the
            // whole save.
            int timeout = 30;

            // Each command is created on the caller's open connection and bound to trn before use.
            // SqlClient refuses to run a command without its Transaction set while the connection
            // has a pending local transaction, so dropping any of these assignments makes that
            // command throw.
            SqlCommand sqlCommand_insert = con.CreateCommand();
            sqlCommand_insert.CommandText = "dbo.yfi_pProductsInsert";
            sqlCommand_insert.CommandType = System.Data.CommandType.StoredProcedure;
            sqlCommand_insert.CommandTimeout = timeout;
            sqlCommand_insert.Transaction = trn;
            // Parameters are declared once with type and size, and only their values change from
            // row to row. For stored procedures, SqlClient sends parameters by name, so each name
            // must match the procedure's parameter name, while the order of the Add calls does not
            // matter.
            sqlCommand_insert.Parameters.Add("@pr_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_shopId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_productId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_type", System.Data.SqlDbType.Int);
            // Sized varchar parameters cut longer strings to the declared size on send, instead of
            // failing. Example: a 40-character product code is stored as its first 32 characters.
            sqlCommand_insert.Parameters.Add("@pr_productCode", System.Data.SqlDbType.VarChar, 32);
            sqlCommand_insert.Parameters.Add("@pr_producerId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_producerName", System.Data.SqlDbType.VarChar, 64);
            sqlCommand_insert.Parameters.Add("@pr_producerCode", System.Data.SqlDbType.VarChar, 32);
            sqlCommand_insert.Parameters.Add("@pr_supplierId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_supplierName", System.Data.SqlDbType.VarChar, 64);
            sqlCommand_insert.Parameters.Add("@pr_supplierCode", System.Data.SqlDbType.VarChar, 32);
            sqlCommand_insert.Parameters.Add("@pr_barcode", System.Data.SqlDbType.VarChar, 32);
            // Money keeps four decimal places, so dimensions and prices with more digits are
            // rounded. Example: 1.23456 is stored as 1.2346.
            sqlCommand_insert.Parameters.Add("@pr_weight", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_width", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_height", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_depth", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_unit", System.Data.SqlDbType.VarChar, 16);
            sqlCommand_insert.Parameters.Add("@pr_categoryId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_categoryName", System.Data.SqlDbType.VarChar, 255);
            // The tax rate also travels as Money. A rate of 23 is stored as 23.0000, and a
            // fractional rate keeps at most four decimal places.
            sqlCommand_insert.Parameters.Add("@pr_taxRate", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_taxRateId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_priceNet", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_priceGros", System.Data.SqlDbType.Money);
            // Currency codes are cut to three characters on send. Example: a reply value "ABCD" is
            // stored as "ABC".
            sqlCommand_insert.Parameters.Add("@pr_priceCurrency", System.Data.SqlDbType.VarChar, 3);
            sqlCommand_insert.Parameters.Add("@pr_buyPriceNet", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_buyPriceGros", System.Data.SqlDbType.Money);
            sqlCommand_insert.Parameters.Add("@pr_buyPriceCurrency", System.Data.SqlDbType.VarChar, 3);
            sqlCommand_insert.Parameters.Add("@pr_individualShippingCost", System.Data.SqlDbType.Money);
            // status is an int sent through a Bit parameter, so any nonzero status becomes 1 and
            // only 0 stays 0. Example: a status of 2 arrives as 1.
            sqlCommand_insert.Parameters.Add("@pr_status", System.Data.SqlDbType.Bit);
            // Both dates use the older DateTime type, which rounds times to steps of about three
            // milliseconds. Two modification times that close together can therefore be stored as
            // equal.
            sqlCommand_insert.Parameters.Add("@pr_dateAdd", System.Data.SqlDbType.DateTime);
            sqlCommand_insert.Parameters.Add("@pr_dateModify", System.Data.SqlDbType.DateTime);
            // The URL, the name and the category name are each cut to 255 characters on send.
            sqlCommand_insert.Parameters.Add("@pr_url", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_insert.Parameters.Add("@pr_name", System.Data.SqlDbType.VarChar, 255);
            // The short description is cut to 1024 characters and the long one to 8192.
            sqlCommand_insert.Parameters.Add("@pr_descriptionShort", System.Data.SqlDbType.VarChar, 1024);
            sqlCommand_insert.Parameters.Add("@pr_descriptionLong", System.Data.SqlDbType.VarChar, 8192);
            // The main image is sent both as a path and as an id. Neither value is compared here
            // with the image rows written further down.
            sqlCommand_insert.Parameters.Add("@pr_mainImagePath", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_insert.Parameters.Add("@pr_mainImageId", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_foreignKey1", System.Data.SqlDbType.Int);
            sqlCommand_insert.Parameters.Add("@pr_foreignKey2", System.Data.SqlDbType.Int);
            // The bool flags go into varchar parameters, so their text form "True" or "False" is
            // what the procedure receives.
            sqlCommand_insert.Parameters.Add("@pr_flag1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_insert.Parameters.Add("@pr_flag2", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_insert.Parameters.Add("@pr_attribute1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_insert.Parameters.Add("@pr_attribute2", System.Data.SqlDbType.VarChar, 255);

            // One image command serves both image loops below, first for the product's own images
            // and then for each variation's images. The path and name are each cut to 255
            // characters, and the hash to 32.
            SqlCommand sqlCommand_productImages_insert = con.CreateCommand();
            sqlCommand_productImages_insert.CommandText = "dbo.yfi_pProductImagesInsert";
            sqlCommand_productImages_insert.CommandType = System.Data.CommandType.StoredProcedure;
            sqlCommand_productImages_insert.CommandTimeout = timeout;
            sqlCommand_productImages_insert.Transaction = trn;
            sqlCommand_productImages_insert.Parameters.Add("@pi_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_productImages_insert.Parameters.Add("@pi_shopId", System.Data.SqlDbType.Int);
            sqlCommand_productImages_insert.Parameters.Add("@pi_imageId", System.Data.SqlDbType.Int);
            sqlCommand_productImages_insert.Parameters.Add("@pi_productId", System.Data.SqlDbType.Int);
            // The variation id of an image row comes from the image object. This is what lets the
            // same parameters carry both product images and variation images.
            sqlCommand_productImages_insert.Parameters.Add("@pi_productVariationId", System.Data.SqlDbType.Int);
            sqlCommand_productImages_insert.Parameters.Add("@pi_path", System.Data.SqlDbType.VarChar, 255);
            // Image binary data travels in the legacy image type. A null binary is replaced by
            // DBNull below.
            sqlCommand_productImages_insert.Parameters.Add("@pi_binary", System.Data.SqlDbType.Image);
            sqlCommand_productImages_insert.Parameters.Add("@pi_name", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productImages_insert.Parameters.Add("@pi_sortOrder", System.Data.SqlDbType.Int);
            sqlCommand_productImages_insert.Parameters.Add("@pi_foreignKey1", System.Data.SqlDbType.Int);
            sqlCommand_productImages_insert.Parameters.Add("@pi_flag1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productImages_insert.Parameters.Add("@pi_attribute1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productImages_insert.Parameters.Add("@pi_crc32", System.Data.SqlDbType.Int);
            sqlCommand_productImages_insert.Parameters.Add("@pi_hash", System.Data.SqlDbType.VarChar, 32);

            // Category rows carry their own variation id and category name, and the name is cut to
            // 255 characters. The command runs once per category after all product images are
            // sent.
            SqlCommand sqlCommand_productCategories_insert = con.CreateCommand();
            sqlCommand_productCategories_insert.CommandText = "dbo.yfi_pProductCategoriesInsert";
            sqlCommand_productCategories_insert.CommandType = System.Data.CommandType.StoredProcedure;
            sqlCommand_productCategories_insert.CommandTimeout = timeout;
            sqlCommand_productCategories_insert.Transaction = trn;
            sqlCommand_productCategories_insert.Parameters.Add("@pc_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_shopId", System.Data.SqlDbType.Int);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_categoryId", System.Data.SqlDbType.Int);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_productId", System.Data.SqlDbType.Int);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_productVariationId", System.Data.SqlDbType.Int);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_categoryName", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_foreignKey1", System.Data.SqlDbType.Int);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_flag1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productCategories_insert.Parameters.Add("@pc_attribute1", System.Data.SqlDbType.VarChar, 255);

            SqlCommand sqlCommand_productPrices_insert = con.CreateCommand();
            sqlCommand_productPrices_insert.CommandText = "dbo.yfi_pProductPricesInsert";
            sqlCommand_productPrices_insert.CommandType = System.Data.CommandType.StoredProcedure;
            sqlCommand_productPrices_insert.CommandTimeout = timeout;
            sqlCommand_productPrices_insert.Transaction = trn;
            sqlCommand_productPrices_insert.Parameters.Add("@pp_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_shopId", System.Data.SqlDbType.Int);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_priceId", System.Data.SqlDbType.Int);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_productId", System.Data.SqlDbType.Int);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_productVariationId", System.Data.SqlDbType.Int);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_type", System.Data.SqlDbType.Bit);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_priceNumber", System.Data.SqlDbType.Int);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_priceNet", System.Data.SqlDbType.Money);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_priceGros", System.Data.SqlDbType.Money);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_currency", System.Data.SqlDbType.VarChar, 3);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_taxRate", System.Data.SqlDbType.Money);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_taxRateId", System.Data.SqlDbType.Int);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_flag1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_attribute1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productPrices_insert.Parameters.Add("@pp_attribute2", System.Data.SqlDbType.VarChar, 255);

            SqlCommand sqlCommand_productVariations_insert = con.CreateCommand();
            // This name has no schema prefix, unlike the other commands. It is resolved against
            // the connecting user's default schema.
            sqlCommand_productVariations_insert.CommandText = "yfi_pProductVariationsInsert";
            sqlCommand_productVariations_insert.CommandType = System.Data.CommandType.StoredProcedure;
            sqlCommand_productVariations_insert.CommandTimeout = timeout;
            sqlCommand_productVariations_insert.Transaction = trn;
            // The variation command has no parameter for a long description. Only the short
            // description, cut to 1024 characters, is stored for each variation.
            sqlCommand_productVariations_insert.Parameters.Add("@pv_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_shopId", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_productVariationId", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_productId", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_type", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_productCode", System.Data.SqlDbType.VarChar, 32);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_producerCode", System.Data.SqlDbType.VarChar, 32);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_supplierCode", System.Data.SqlDbType.VarChar, 32);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_barcode", System.Data.SqlDbType.VarChar, 32);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_weight", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_width", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_height", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_depth", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_unit", System.Data.SqlDbType.VarChar, 16);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_priceNet", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_priceGros", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_priceCurrency", System.Data.SqlDbType.VarChar, 3);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_buyPriceNet", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_buyPriceGros", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_buyPriceCurrency", System.Data.SqlDbType.VarChar, 3);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_individualShippingCost", System.Data.SqlDbType.Money);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_status", System.Data.SqlDbType.Bit);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_dateAdd", System.Data.SqlDbType.DateTime);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_dateModify", System.Data.SqlDbType.DateTime);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_url", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_name", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_descriptionShort", System.Data.SqlDbType.VarChar, 1024);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_mainImagePath", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_mainImageId", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_foreignKey1", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_foreignKey2", System.Data.SqlDbType.Int);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_flag1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_flag2", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_attribute1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productVariations_insert.Parameters.Add("@pv_attribute2", System.Data.SqlDbType.VarChar, 255);

            SqlCommand sqlCommand_productAttributes_insert = con.CreateCommand();
            // Attribute rows are sent inside the variation loop, right after the row of their
            // variation. Attribute codes are cut to 16 characters and attribute names to 64.
            sqlCommand_productAttributes_insert.CommandText = "yfi_pProductAttributesInsert";
            sqlCommand_productAttributes_insert.CommandType = System.Data.CommandType.StoredProcedure;
            sqlCommand_productAttributes_insert.CommandTimeout = timeout;
            sqlCommand_productAttributes_insert.Transaction = trn;
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_shopId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_productAttributeId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_productId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_productVariationId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_attributeGroupId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_attributeId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_attributeCode", System.Data.SqlDbType.VarChar, 16);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_attributeName", System.Data.SqlDbType.VarChar, 64);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_valueId", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_value", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_sortOrder", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_foreignKey1", System.Data.SqlDbType.Int);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_flag1", System.Data.SqlDbType.VarChar, 255);
            sqlCommand_productAttributes_insert.Parameters.Add("@pat_attribute1", System.Data.SqlDbType.VarChar, 255);

            SqlCommand sqlCommand_CustomData_delete = con.CreateCommand();
            // Removes earlier custom data rows for the same product and variation before the new
            // ones are inserted. This makes a repeated save replace the old rows instead of adding
            // duplicates.
            sqlCommand_CustomData_delete.CommandText = "DELETE FROM dbo.yfi_ProductCustomData WHERE pcd_SourceId = @pcd_sourceId AND pcd_ShopId = @pcd_ShopId AND pcd_ProductId = @pcd_productId AND pcd_ProductVariationId = @pcd_productVariationId";
            sqlCommand_CustomData_delete.CommandType = System.Data.CommandType.Text;
            sqlCommand_CustomData_delete.CommandTimeout = timeout;
            sqlCommand_CustomData_delete.Transaction = trn;
            sqlCommand_CustomData_delete.Parameters.Add("@pcd_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_CustomData_delete.Parameters.Add("@pcd_shopId", System.Data.SqlDbType.Int);
            sqlCommand_CustomData_delete.Parameters.Add("@pcd_productId", System.Data.SqlDbType.Int);
            // All four keys are ints. The product-level delete further down fixes the variation id
            // at 0, which limits it to those rows.
            sqlCommand_CustomData_delete.Parameters.Add("@pcd_productVariationId", System.Data.SqlDbType.Int);

            SqlCommand sqlCommand_CustomData_insert = con.CreateCommand();
            // Uses plain text SQL with parameters, not a stored procedure. pcd_SystemProductId is
            // always written as 0 here; the matching ERP article is looked up later through
            // yfi_ProductLinks.
            sqlCommand_CustomData_insert.CommandText = "INSERT INTO [dbo].[yfi_ProductCustomData] ([pcd_SourceId] ,[pcd_ShopId] ,[pcd_ProductId] ,[pcd_ProductVariationId] ,[pcd_ItemId] ,[pcd_SystemProductId] ,[pcd_Table] ,[pcd_Field] ,[pcd_Value]) " +
                    "    VALUES (@pcd_sourceId ,@pcd_shopId ,@pcd_productId ,@pcd_productVariationId ,@pcd_itemId ,@pcd_systemProductId ,@pcd_table ,@pcd_field ,@pcd_value) ";
            sqlCommand_CustomData_insert.CommandType = System.Data.CommandType.Text;
            sqlCommand_CustomData_insert.CommandTimeout = timeout;
            sqlCommand_CustomData_insert.Transaction = trn;
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_sourceId", System.Data.SqlDbType.Int);
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_shopId", System.Data.SqlDbType.Int);
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_productId", System.Data.SqlDbType.Int);
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_productVariationId", System.Data.SqlDbType.Int);
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_itemId", System.Data.SqlDbType.Int);
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_systemProductId", System.Data.SqlDbType.Int);
            // Table and field names are cut to 64 characters and values to 255. ProcessCustomData
            // reads these stored values back, so a field name that was cut no longer matches its
            // column, and a value that was cut is what reaches the article.
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_table", System.Data.SqlDbType.VarChar, 64);
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_field", System.Data.SqlDbType.VarChar, 64);
            sqlCommand_CustomData_insert.Parameters.Add("@pcd_value", System.Data.SqlDbType.VarChar, 255);

            // Rows are sent one at a time in a fixed order: the product, its images, its
            // categories, each variation with its attributes and images, and then the custom data
            // delete and inserts. The first failing statement skips everything after it, and the
            // caller rolls back the rows already sent.
            try
            {
                // The product row is written before any child row, so any procedure that looks up
                // the parent finds it already inserted in this transaction.
                sqlCommand_insert.Parameters["@pr_sourceId"].Value = sourceId;
                sqlCommand_insert.Parameters["@pr_shopId"].Value = shopId;
                sqlCommand_insert.Parameters["@pr_productId"].Value = productId;
                sqlCommand_insert.Parameters["@pr_type"].Value = type;
                sqlCommand_insert.Parameters["@pr_productCode"].Value = productCode;
                sqlCommand_insert.Parameters["@pr_producerId"].Value = producerId;
                sqlCommand_insert.Parameters["@pr_producerName"].Value = producerName;
                sqlCommand_insert.Parameters["@pr_producerCode"].Value = producerCode;
                sqlCommand_insert.Parameters["@pr_supplierId"].Value = supplierId;
                sqlCommand_insert.Parameters["@pr_supplierName"].Value = supplierName;
                sqlCommand_insert.Parameters["@pr_supplierCode"].Value = supplierCode;
                sqlCommand_insert.Parameters["@pr_barcode"].Value = barcode;
                sqlCommand_insert.Parameters["@pr_weight"].Value = weight;
                sqlCommand_insert.Parameters["@pr_width"].Value = width;
                sqlCommand_insert.Parameters["@pr_height"].Value = height;
                sqlCommand_insert.Parameters["@pr_depth"].Value = depth;
                sqlCommand_insert.Parameters["@pr_unit"].Value = unit;
                sqlCommand_insert.Parameters["@pr_categoryId"].Value = categoryId;
                sqlCommand_insert.Parameters["@pr_categoryName"].Value = categoryName;
                sqlCommand_insert.Parameters["@pr_taxRate"].Value = taxRate;
                sqlCommand_insert.Parameters["@pr_taxRateId"].Value = taxRateId;
                sqlCommand_insert.Parameters["@pr_priceNet"].Value = priceNet;
                sqlCommand_insert.Parameters["@pr_priceGros"].Value = priceGros;
                sqlCommand_insert.Parameters["@pr_priceCurrency"].Value = priceCurrency;
                sqlCommand_insert.Parameters["@pr_buyPriceNet"].Value = buyPriceNet;
                sqlCommand_insert.Parameters["@pr_buyPriceGros"].Value = buyPriceGros;
                sqlCommand_insert.Parameters["@pr_buyPriceCurrency"].Value = buyPriceCurrency;
                sqlCommand_insert.Parameters["@pr_individualShippingCost"].Value = individualShippingCost;
                sqlCommand_insert.Parameters["@pr_status"].Value = status;
                sqlCommand_insert.Parameters["@pr_dateAdd"].Value = dateAdd;
                sqlCommand_insert.Parameters["@pr_dateModify"].Value = dateModify;
                sqlCommand_insert.Parameters["@pr_url"].Value = url;
                sqlCommand_insert.Parameters["@pr_name"].Value = name;
                sqlCommand_insert.Parameters["@pr_descriptionShort"].Value = descriptionShort;
                sqlCommand_insert.Parameters["@pr_descriptionLong"].Value = descriptionLong;
                sqlCommand_insert.Parameters["@pr_mainImagePath"].Value = mainImagePath;
                sqlCommand_insert.Parameters["@pr_mainImageId"].Value = mainImageId;
                sqlCommand_insert.Parameters["@pr_foreignKey1"].Value = foreignKey1;
                sqlCommand_insert.Parameters["@pr_foreignKey2"].Value = foreignKey2;
                // Bool values are assigned to varchar parameters here, as noted at the
                // declaration.
                sqlCommand_insert.Parameters["@pr_flag1"].Value = flag1;
                sqlCommand_insert.Parameters["@pr_flag2"].Value = flag2;
                sqlCommand_insert.Parameters["@pr_attribute1"].Value = attribute1;
                sqlCommand_insert.Parameters["@pr_attribute2"].Value = attribute2;
                // The row count from ExecuteNonQuery is ignored. Only an exception marks the
                // product row as failed, so a procedure that inserts nothing still counts as
                // success.
                sqlCommand_insert.ExecuteNonQuery();

                // An empty list writes nothing, so a product without images saves only its own row
                // here. This loop covers the product's own images, and variation images follow
                // inside the variation loop.
                foreach (PSData_ProductImage productImage in productImages)
                {
                    // sourceId comes from this instance for every child, while shopId and
                    // productId come from the child itself.
                    sqlCommand_productImages_insert.Parameters["@pi_sourceId"].Value = sourceId;
                    sqlCommand_productImages_insert.Parameters["@pi_shopId"].Value = productImage.ShopId;
                    sqlCommand_productImages_insert.Parameters["@pi_imageId"].Value = productImage.ImageId;
                    sqlCommand_productImages_insert.Parameters["@pi_productId"].Value = productImage.ProductId;
                    sqlCommand_productImages_insert.Parameters["@pi_productVariationId"].Value = productImage.ProductVariationId;
                    sqlCommand_productImages_insert.Parameters["@pi_path"].Value = productImage.Path;
                    // A null parameter value is not sent as SQL NULL, so DBNull is set explicitly
                    // when there is no binary.
                    if (productImage.Binary == null)
                    {
                        sqlCommand_productImages_insert.Parameters["@pi_binary"].Value = DBNull.Value;
                    }
                    else
                    {
                        sqlCommand_productImages_insert.Parameters["@pi_binary"].Value = productImage.Binary;
                    }
                    sqlCommand_productImages_insert.Parameters["@pi_name"].Value = productImage.Name;
                    sqlCommand_productImages_insert.Parameters["@pi_sortOrder"].Value = productImage.SortOrder;
                    sqlCommand_productImages_insert.Parameters["@pi_foreignKey1"].Value = productImage.ForeignKey1;
                    sqlCommand_productImages_insert.Parameters["@pi_flag1"].Value = productImage.Flag1;
                    sqlCommand_productImages_insert.Parameters["@pi_attribute1"].Value = productImage.Attribute1;
                    sqlCommand_productImages_insert.Parameters["@pi_crc32"].Value = productImage.Crc32;
                    sqlCommand_productImages_insert.Parameters["@pi_hash"].Value = productImage.Hash;
                    // Each image is its own procedure call. If the fifth image fails, the first
                    // four have already been sent, and the caller rolls them back together with
                    // everything else.
                    sqlCommand_productImages_insert.ExecuteNonQuery();
                }

                // Category rows follow all product images and come before the variations. Each row
                // takes its shopId, productId and variation id from the category object.
                foreach (PSData_ProductCategory productCategory in productCategories)
                {
                    sqlCommand_productCategories_insert.Parameters["@pc_sourceId"].Value = sourceId;
                    sqlCommand_productCategories_insert.Parameters["@pc_shopId"].Value = productCategory.ShopId;
                    sqlCommand_productCategories_insert.Parameters["@pc_categoryId"].Value = productCategory.CategoryId;
                    sqlCommand_productCategories_insert.Parameters["@pc_productId"].Value = productCategory.ProductId;
                    sqlCommand_productCategories_insert.Parameters["@pc_productVariationId"].Value = productCategory.ProductVariationId;
                    sqlCommand_productCategories_insert.Parameters["@pc_categoryName"].Value = productCategory.CategoryName;
                    sqlCommand_productCategories_insert.Parameters["@pc_foreignKey1"].Value = productCategory.ForeignKey1;
                    sqlCommand_productCategories_insert.Parameters["@pc_flag1"].Value = productCategory.Flag1;
                    sqlCommand_productCategories_insert.Parameters["@pc_attribute1"].Value = productCategory.Attribute1;
                    sqlCommand_productCategories_insert.ExecuteNonQuery();
                }

                // For each variation, its row is written first, then its attributes, then its
                // images. The attribute and image rows carry the variation id they belong to.
                foreach (PSData_ProductVariation productVariation in productVariations)
                {
                    sqlCommand_productVariations_insert.Parameters["@pv_sourceId"].Value = sourceId;
                    sqlCommand_productVariations_insert.Parameters["@pv_shopId"].Value = productVariation.ShopId;
                    sqlCommand_productVariations_insert.Parameters["@pv_productVariationId"].Value = productVariation.ProductVariationId;
                    sqlCommand_productVariations_insert.Parameters["@pv_productId"].Value = productVariation.ProductId;
                    sqlCommand_productVariations_insert.Parameters["@pv_type"].Value = productVariation.Type;
                    sqlCommand_productVariations_insert.Parameters["@pv_productCode"].Value = productVariation.ProductCode;
                    sqlCommand_productVariations_insert.Parameters["@pv_producerCode"].Value = productVariation.ProducerCode;
                    sqlCommand_productVariations_insert.Parameters["@pv_supplierCode"].Value = productVariation.SupplierCode;
                    sqlCommand_productVariations_insert.Parameters["@pv_barcode"].Value = productVariation.Barcode;
                    sqlCommand_productVariations_insert.Parameters["@pv_weight"].Value = productVariation.Weight;
                    sqlCommand_productVariations_insert.Parameters["@pv_width"].Value = productVariation.Width;
                    sqlCommand_productVariations_insert.Parameters["@pv_height"].Value = productVariation.Height;
                    sqlCommand_productVariations_insert.Parameters["@pv_depth"].Value = productVariation.Depth;
                    sqlCommand_productVariations_insert.Parameters["@pv_unit"].Value = productVariation.Unit;
                    sqlCommand_productVariations_insert.Parameters["@pv_priceNet"].Value = productVariation.PriceNet;
                    sqlCommand_productVariations_insert.Parameters["@pv_priceGros"].Value = productVariation.PriceGros;
                    sqlCommand_productVariations_insert.Parameters["@pv_priceCurrency"].Value = productVariation.PriceCurrency;
                    sqlCommand_productVariations_insert.Parameters["@pv_buyPriceNet"].Value = productVariation.BuyPriceNet;
                    sqlCommand_productVariations_insert.Parameters["@pv_buyPriceGros"].Value = productVariation.BuyPriceGros;
                    sqlCommand_productVariations_insert.Parameters["@pv_buyPriceCurrency"].Value = productVariation.BuyPriceCurrency;
                    sqlCommand_productVariations_insert.Parameters["@pv_individualShippingCost"].Value = productVariation.IndividualShippingCost;
                    // Variation status also goes through a Bit parameter, so any nonzero variation
                    // status is stored as 1.
                    sqlCommand_productVariations_insert.Parameters["@pv_status"].Value = productVariation.Status;
                    sqlCommand_productVariations_insert.Parameters["@pv_dateAdd"].Value = productVariation.DateAdd;
                    sqlCommand_productVariations_insert.Parameters["@pv_dateModify"].Value = productVariation.DateModify;
                    sqlCommand_productVariations_insert.Parameters["@pv_url"].Value = productVariation.Url;
                    sqlCommand_productVariations_insert.Parameters["@pv_name"].Value = productVariation.Name;
                    sqlCommand_productVariations_insert.Parameters["@pv_descriptionShort"].Value = productVariation.DescriptionShort;
                    sqlCommand_productVariations_insert.Parameters["@pv_mainImagePath"].Value = productVariation.MainImagePath;
                    sqlCommand_productVariations_insert.Parameters["@pv_mainImageId"].Value = productVariation.MainImageId;
                    sqlCommand_productVariations_insert.Parameters["@pv_foreignKey1"].Value = productVariation.ForeignKey1;
                    sqlCommand_productVariations_insert.Parameters["@pv_foreignKey2"].Value = productVariation.ForeignKey2;
                    sqlCommand_productVariations_insert.Parameters["@pv_flag1"].Value = productVariation.Flag1;
                    sqlCommand_productVariations_insert.Parameters["@pv_flag2"].Value = productVariation.Flag2;
                    sqlCommand_productVariations_insert.Parameters["@pv_attribute1"].Value = productVariation.Attribute1;
                    sqlCommand_productVariations_insert.Parameters["@pv_attribute2"].Value = productVariation.Attribute2;
                    sqlCommand_productVariations_insert.ExecuteNonQuery();

                    // An attribute row takes its shop, product and variation ids from the
                    // attribute object itself, not from the variation row just written. Only
                    // sourceId comes from this instance.
                    foreach (PSData_ProductAttribute va in productVariation.VariationAttributes)
                    {
                        sqlCommand_productAttributes_insert.Parameters["@pat_sourceId"].Value = sourceId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_shopId"].Value = va.ShopId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_productAttributeId"].Value = va.ProductAttributeId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_productId"].Value = va.ProductId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_productVariationId"].Value = va.ProductVariationId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_attributeGroupId"].Value = va.AttributeGroupId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_attributeId"].Value = va.AttributeId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_attributeCode"].Value = va.AttributeCode;
                        sqlCommand_productAttributes_insert.Parameters["@pat_attributeName"].Value = va.AttributeName;
                        sqlCommand_productAttributes_insert.Parameters["@pat_valueId"].Value = va.ValueId;
                        sqlCommand_productAttributes_insert.Parameters["@pat_value"].Value = va.Value;
                        sqlCommand_productAttributes_insert.Parameters["@pat_sortOrder"].Value = va.SortOrder;
                        sqlCommand_productAttributes_insert.Parameters["@pat_foreignKey1"].Value = va.ForeignKey1;
                        sqlCommand_productAttributes_insert.Parameters["@pat_flag1"].Value = va.Flag1;
                        sqlCommand_productAttributes_insert.Parameters["@pat_attribute1"].Value = va.Attribute1;
                        sqlCommand_productAttributes_insert.ExecuteNonQuery();
                    }

                    // Variation images reuse the same command as the product images. Every
                    // parameter is reassigned, so no value carries over from the previous row.
                    foreach (PSData_ProductImage productImage in productVariation.VariationImages)
                    {
                        sqlCommand_productImages_insert.Parameters["@pi_sourceId"].Value = sourceId;
                        sqlCommand_productImages_insert.Parameters["@pi_shopId"].Value = productImage.ShopId;
                        sqlCommand_productImages_insert.Parameters["@pi_imageId"].Value = productImage.ImageId;
                        sqlCommand_productImages_insert.Parameters["@pi_productId"].Value = productImage.ProductId;
                        sqlCommand_productImages_insert.Parameters["@pi_productVariationId"].Value = productImage.ProductVariationId;
                        sqlCommand_productImages_insert.Parameters["@pi_path"].Value = productImage.Path;
                        if (productImage.Binary == null)
                        {
                            sqlCommand_productImages_insert.Parameters["@pi_binary"].Value = DBNull.Value;
                        }
                        else
                        {
                            sqlCommand_productImages_insert.Parameters["@pi_binary"].Value = productImage.Binary;
                        }
                        sqlCommand_productImages_insert.Parameters["@pi_name"].Value = productImage.Name;
                        sqlCommand_productImages_insert.Parameters["@pi_sortOrder"].Value = productImage.SortOrder;
                        sqlCommand_productImages_insert.Parameters["@pi_foreignKey1"].Value = productImage.ForeignKey1;
                        sqlCommand_productImages_insert.Parameters["@pi_flag1"].Value = productImage.Flag1;
                        sqlCommand_productImages_insert.Parameters["@pi_attribute1"].Value = productImage.Attribute1;
                        sqlCommand_productImages_insert.Parameters["@pi_crc32"].Value = productImage.Crc32;
                        sqlCommand_productImages_insert.Parameters["@pi_hash"].Value = productImage.Hash;
                        sqlCommand_productImages_insert.ExecuteNonQuery();
                    }
                }

                // The delete always runs, even when the list is empty or custom data was not
                // requested. A save without custom data therefore clears the stored product-level
                // fields.
                sqlCommand_CustomData_delete.Parameters["@pcd_sourceId"].Value = sourceId;
                // These keys come from the product fields, not from any child. They match the keys
                // the inserts below use, so the rows removed are the product-level set that those
                // inserts replace.
                sqlCommand_CustomData_delete.Parameters["@pcd_shopId"].Value = shopId;
                sqlCommand_CustomData_delete.Parameters["@pcd_productId"].Value = productId;
                // Only variation 0 rows are removed. Custom data stored for real variations is
                // left untouched.
                sqlCommand_CustomData_delete.Parameters["@pcd_productVariationId"].Value = 0;
                sqlCommand_CustomData_delete.ExecuteNonQuery();

                // Inserting in list order keeps the item ids assigned in GetData, starting at 1.
                foreach (PSData_ProductCustomData productCustomData_item in ProductCustomData)
                {
                    // Every item is written with variation 0 and system product 0. Only the item
                    // id, table, field and value change from row to row.
                    sqlCommand_CustomData_insert.Parameters["@pcd_sourceId"].Value = sourceId;
                    sqlCommand_CustomData_insert.Parameters["@pcd_shopId"].Value = shopId;
                    sqlCommand_CustomData_insert.Parameters["@pcd_productId"].Value = productId;
                    sqlCommand_CustomData_insert.Parameters["@pcd_productVariationId"].Value = 0;
                    sqlCommand_CustomData_insert.Parameters["@pcd_itemId"].Value = productCustomData_item.ItemId;
                    sqlCommand_CustomData_insert.Parameters["@pcd_systemProductId"].Value = 0;
                    sqlCommand_CustomData_insert.Parameters["@pcd_table"].Value = productCustomData_item.Table;
                    sqlCommand_CustomData_insert.Parameters["@pcd_field"].Value = productCustomData_item.Field;
                    sqlCommand_CustomData_insert.Parameters["@pcd_value"].Value = productCustomData_item.Value;
                    sqlCommand_CustomData_insert.ExecuteNonQuery();
                }

                // Returning true commits nothing. ProcessToDatabase chooses between commit and
                // rollback after the add step has also had its turn.
                return true;
            }
            catch (SqlException e)
            {
                // Both handlers record the message in the same way. Besides SqlException, the
                // general handler also catches errors raised while a value is sent, such as a date
                // outside the DateTime range or a decimal too large for Money.
                ErrorMessages += e.Message + "\r\n";
            }
            catch (Exception e)
            {
                ErrorMessages += e.Message + "\r\n";
            }
            // This point is reached only after one of the handlers above has recorded a message.
            return false;
        }

        /// <summary>
        /// Calls the processing procedure for this product on the caller's transaction, and then
        /// copies custom fields onto article columns when custom data was read and kept. It returns
        /// false only when creating, running or reading the procedure command throws.
        /// </summary>
        private bool ProcessToDatabase_Add(ref SqlConnection con, ref SqlTransaction trn, int _variationId)
        {
            int timeout = 30;
            try
            {
                SqlCommand sqlCommand = con.CreateCommand();
                sqlCommand.Transaction = trn;
                // The procedure receives the same keys as the staging rows. When it runs after the
                // save step, it works on rows inserted moments earlier in this same uncommitted
                // transaction.
                sqlCommand.CommandText = "dbo.yfi_pPrestaProductProcess";
                sqlCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sqlCommand.CommandTimeout = timeout;
                sqlCommand.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                sqlCommand.Parameters.Add("@shopId", System.Data.SqlDbType.Int);
                sqlCommand.Parameters.Add("@productId", System.Data.SqlDbType.Int);
                sqlCommand.Parameters.Add("@productVariationId", System.Data.SqlDbType.Int);
                sqlCommand.Parameters.Add("@companyId", System.Data.SqlDbType.Int);
                sqlCommand.Parameters.Add("@result", System.Data.SqlDbType.Int);

                sqlCommand.Parameters["@sourceId"].Value = sourceId;
                sqlCommand.Parameters["@shopId"].Value = shopId;
                sqlCommand.Parameters["@productId"].Value = productId;
                // The variation id passed here is forwarded as given. 0 means the product as a
                // whole.
                sqlCommand.Parameters["@productVariationId"].Value = _variationId;
                // CompanyId is the only value in this call that does not come from the product
                // fields; the constructor fixed it.
                sqlCommand.Parameters["@companyId"].Value = CompanyId;
                // Set to 0 and marked InputOutput, so the procedure receives 0 and any value it
                // assigns is read back after ExecuteNonQuery.
                sqlCommand.Parameters["@result"].Value = 0;
                sqlCommand.Parameters["@result"].Direction = System.Data.ParameterDirection.InputOutput;
                sqlCommand.ExecuteNonQuery();
                // The output value is converted from its string form. A DBNull result turns into
                // an empty string before the conversion.
                int yfiId = FConvert.ToInt32(sqlCommand.Parameters["@result"].Value.ToString());

                // Custom fields are copied only after the procedure has run, so the
                // yfi_ProductLinks rows joined in ProcessCustomData are visible within this
                // transaction. The return value of ProcessCustomData does not change the result of
                // Add.
                if ((WithCustomData) & (ProductCustomData.Count > 0))
                {
                    // Runs on the same connection and transaction, so its article updates commit
                    // or roll back together with the staging rows and the procedure's changes.
                    ProcessCustomData(ref con, ref trn);
                }

                return true;
            }
            catch (SqlException e)
            {
                ErrorMessages += e.Message + "\r\n";
            }
            catch (Exception e)
            {
                ErrorMessages += e.Message + "\r\n";
            }
            return false;
        }


        /// <summary>
        /// Despite its name, this runs SaveAndAdd, so the staging rows are written before
        /// processing.
        /// </summary>
        public bool Add(string connectionString)
        {
            return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString, 0);
        }

        public bool Add(string connectionString, int _variationId)
        {
            return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString, _variationId);
        }

        /// <summary>
        /// Writes and commits only the staging rows. The processing procedure and the custom data
        /// copy do not run, and CompanyId is not used.
        /// </summary>
        public bool Save(string connectionString)
        {
            return ProcessToDatabase(ProcessMode_Save, connectionString, 0);
        }

        /// <summary>
        /// Same steps as Add(string): save and then process, in one transaction.
        /// </summary>
        public bool SaveAndAdd(string connectionString)
        {
            return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString, 0);
        }

        /// <summary>
        /// Same steps as Add(string, int), with the variation id forwarded to the processing
        /// procedure.
        /// </summary>
        public bool SaveAndAdd(string connectionString, int _variationId)
        {
            return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString, _variationId);
        }


        /// <summary>
        /// Opens its own connection and runs the chosen steps in a single transaction. Both steps
        /// run even if the save fails; the outcome is then decided only by the success flag.
        /// </summary>
        private bool ProcessToDatabase(int mode, string connectionString, int _variationId)
        {
            // Opening the connection and starting the transaction happen outside the try, so a
            // failure there is thrown to the caller rather than recorded in ErrorMessages.
            SqlConnection con = new SqlConnection(connectionString);
            // A new connection is opened for every call. Each Add, Save or SaveAndAdd therefore
            // works in its own transaction, and two calls on the same instance never share one.
            con.Open();
            // The transaction is started without an isolation level, so the connection's default
            // applies. It is passed by ref to both steps so that all their commands join it.
            SqlTransaction trn = con.BeginTransaction();
            // Starts as true, so only a step that runs and returns false can force a rollback.
            // Example: mode 1 skips the add step, and a successful save alone leads to commit.
            bool transactionSuccess = true;
            try
            {
                // Process Save
                if (((mode == ProcessMode_SaveAndAdd) | (mode == ProcessMode_Save)) && !ProcessToDatabase_Save(ref con, ref trn, _variationId))
                {
                    transactionSuccess = false;
                }

                // Process Add
                if (((mode == ProcessMode_SaveAndAdd) | (mode == ProcessMode_Add)) && !ProcessToDatabase_Add(ref con, ref trn, _variationId))
                {
                    transactionSuccess = false;
                }

            }
            catch (SqlException e)
            {
                ErrorMessages += e.Message + "\r\n";
            }
            catch (Exception e)
            {
                ErrorMessages += e.Message + "\r\n";
            }

            // Commits only when every step that ran reported success. Otherwise the staging rows
            // and the procedure's changes are rolled back together.
            if (transactionSuccess)
            {
                // Commit comes before Close. Close rolls back a transaction that is still pending,
                // so reversing the order would discard every row just written.
                trn.Commit();
                con.Close();
                return true;
            }
            else
            {
                // Rollback undoes the staging rows, the procedure's work and any article updates
                // from this call. The messages stay in ErrorMessages for GetErrors.
                trn.Rollback();
                con.Close();
                return false;
            }
        }

        /// <summary>
        /// Returns the collected text, which is empty when no step has failed so far.
        /// </summary>
        public string GetErrors()
        {
            return ErrorMessages;
        }

        /// <summary>
        /// Copies custom fields stored for this product onto columns of dbo.ARTYKUL for each linked
        /// system product. The target column types come from syscolumns. Everything runs on the
        /// caller's connection and transaction.
        /// </summary>
        private bool ProcessCustomData(ref SqlConnection con, ref SqlTransaction trn)
        {
            int timeout = 30;
            try
            {
                string connectionString = con.ConnectionString;
                // The connection is already open when called from Add. This check only matters if
                // the method is called with a closed connection.
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }

                // 1. Wyszukanie itemów wymagających synchronizacji
                SqlCommand sqlCommand_Items = con.CreateCommand();
                // The binding is required here as in the save step. It also lets the query read
                // the custom data rows inserted earlier in this same uncommitted transaction.
                sqlCommand_Items.Transaction = trn;
                // Groups rows to get one row per variation and linked system product. Only custom
                // data that has a row in yfi_ProductLinks is picked up.
                sqlCommand_Items.CommandText = "SELECT pcd_ProductId, pcd_ProductVariationId, pl_SystemProductId FROM dbo.yfi_ProductCustomData " +
                                                "INNER JOIN dbo.yfi_ProductLinks ON pcd_sourceId = pl_sourceId AND pcd_shopId = pl_ShopId AND pcd_productId = pl_ProductId AND pcd_productVariationId = pl_ProductVariationId " +
                                                " WHERE pcd_ProductId = @productId AND pcd_SourceId = @sourceId AND pcd_ShopId = @shopId " +
                                                "GROUP BY pcd_ProductId, pcd_ProductVariationId, pl_SystemProductId";
                sqlCommand_Items.CommandType = System.Data.CommandType.Text;
                sqlCommand_Items.CommandTimeout = timeout;
                // The query filters by source, shop and product but not by variation. Custom data
                // stored earlier for real variations is therefore processed along with the
                // variation 0 rows written by this save.
                sqlCommand_Items.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                sqlCommand_Items.Parameters.Add("@shopId", System.Data.SqlDbType.Int);
                sqlCommand_Items.Parameters.Add("@productId", System.Data.SqlDbType.Int);
                sqlCommand_Items.Parameters["@sourceId"].Value = sourceId;
                sqlCommand_Items.Parameters["@shopId"].Value = shopId;
                sqlCommand_Items.Parameters["@productId"].Value = productId;
                // The reader keeps the connection busy until the finally block below closes it.
                SqlDataReader dataReader_Items = sqlCommand_Items.ExecuteReader();

                // This maps variation id to the ERP article id. A variation linked to two
                // different system product ids makes Add throw, and the method then returns false.
                Dictionary<int, int> products = new Dictionary<int, int>();
                try
                {
                    while (dataReader_Items.Read())
                    {
                        // Convert.ToInt32 throws on DBNull, so a NULL in any of the three columns
                        // stops the method. The finally block still closes the reader, and the
                        // catch records the message.
                        int pcd_productId = Convert.ToInt32(dataReader_Items["pcd_ProductId"]);
                        int pcd_productVariationId = Convert.ToInt32(dataReader_Items["pcd_ProductVariationId"]);
                        int pl_systemProductId = Convert.ToInt32(dataReader_Items["pl_SystemProductId"]);

                        products.Add(pcd_productVariationId, pl_systemProductId);
                    }
                }
                finally
                {
                    // Closing in finally frees the connection even when reading throws partway
                    // through the rows.
                    dataReader_Items.Close();
                }
                // The reader must be closed before the next command runs on the same connection.
                // Without that, ExecuteReader and ExecuteNonQuery below would fail with an
                // open-reader error.
                dataReader_Items.Close();
                // Dispose after Close only releases the reader object; the connection stays open
                // and keeps its transaction.
                dataReader_Items.Dispose();

                // The connection is checked again before the update loop. On the usual path it has
                // stayed open since the caller opened it.
                if (con.State != System.Data.ConnectionState.Open)
                {
                    con.Open();
                }
                
                // Aktualizacja danych wg tabeli ARTYKUŁ
                if (products.Count > 0)
                {
                    // Key is the shop's variation id, used to pick that variation's custom data
                    // rows, and Value is the article id for the WHERE clause. Example: a pair of 0
                    // and 1234 updates article 1234 from the product-level rows.
                    foreach (KeyValuePair<int, int> item in products)
                    {


                        // A new list command is built for each variation, with the same three ids
                        // as the first query plus the variation id taken from the dictionary key.
                        SqlCommand sqlCommand_CustomDataArtykul_List = con.CreateCommand();
                        sqlCommand_CustomDataArtykul_List.CommandType = System.Data.CommandType.Text;
                        sqlCommand_CustomDataArtykul_List.Transaction = trn;
                        // The LEFT JOIN on syscolumns supplies the type and length of the target
                        // column. When the table or column is not found, xtype and length come
                        // back as 0, and the value is then sent as varchar. Only rows whose table
                        // is dbo.ARTYKUL are used.
                        sqlCommand_CustomDataArtykul_List.CommandText = " SELECT pcd_ProductId, pcd_ProductVariationId, pl_SystemProductId, pcd_Table, pcd_Field, pcd_Value, ISNULL(xtype,0) AS [xtype], xusertype, ISNULL(length,0) AS [fieldLen] " +
                                                                        " FROM dbo.yfi_ProductCustomData " +
                                                                        " INNER JOIN dbo.yfi_ProductLinks ON pcd_sourceId = pl_sourceId AND pcd_shopId = pl_ShopId AND pcd_productId = pl_ProductId AND pcd_productVariationId = pl_ProductVariationId " +
                                                                        " LEFT JOIN dbo.syscolumns ON id = OBJECT_ID(pcd_Table) AND OBJECTPROPERTY(id, N'IsUserTable') = 1 AND name LIKE pcd_Field " +
                                                                        " WHERE pcd_ProductId = @productId AND pcd_SourceId = @sourceId AND pcd_ShopId = @shopId AND pcd_ProductVariationId = @productVariationId AND pcd_Table LIKE 'dbo.ARTYKUL'";
                        // The variation id narrows the list to one variation and hence to one
                        // linked article per pass, so each UPDATE below touches a single article.
                        sqlCommand_CustomDataArtykul_List.Parameters.Add("@sourceId", System.Data.SqlDbType.Int);
                        sqlCommand_CustomDataArtykul_List.Parameters.Add("@shopId", System.Data.SqlDbType.Int);
                        sqlCommand_CustomDataArtykul_List.Parameters.Add("@productId", System.Data.SqlDbType.Int);
                        sqlCommand_CustomDataArtykul_List.Parameters.Add("@productVariationId", System.Data.SqlDbType.Int);
                        sqlCommand_CustomDataArtykul_List.Parameters["@sourceId"].Value = sourceId;
                        sqlCommand_CustomDataArtykul_List.Parameters["@shopId"].Value = shopId;
                        sqlCommand_CustomDataArtykul_List.Parameters["@productId"].Value = productId;
                        sqlCommand_CustomDataArtykul_List.Parameters["@productVariationId"].Value = item.Key;
                        // While this reader is open, the connection can run no other command. The
                        // UPDATE text and parameters are therefore only collected inside the loop
                        // and executed after the reader is closed.
                        SqlDataReader dataReader_List = sqlCommand_CustomDataArtykul_List.ExecuteReader();


                        // A new update command for each variation starts with an empty parameter
                        // list, so the names @p1, @p2 and onward cannot clash with those of the
                        // previous article.
                        SqlCommand sqlCommand_CustomDataArtykul_Update = con.CreateCommand();
                        sqlCommand_CustomDataArtykul_Update.Transaction = trn;
                        sqlCommand_CustomDataArtykul_Update.CommandType = System.Data.CommandType.Text;
                        // Column names go into the text and values into parameters. Example:
                        // fields A and B give " UPDATE dbo.ARTYKUL SET [A] = @p1 , [B] = @p2 "
                        // before the WHERE clause is added.
                        string sqlCommand_CustomDataArtykul_Update_sql = " UPDATE dbo.ARTYKUL SET ";
                        // Counts the columns added to the SET list. It drives the comma placement,
                        // the parameter names and the check for an empty update.
                        int xCount = 0;
                        // Each row read here is one custom field of this variation whose table is
                        // dbo.ARTYKUL. Rows for other tables were filtered out by the WHERE clause
                        // and never reach this loop.
                        while (dataReader_List.Read())
                        {
                            // The post-increment puts a comma before every column except the
                            // first.
                            if (xCount++ > 0)
                            {
                                sqlCommand_CustomDataArtykul_Update_sql += ", ";
                            }

                            // ToString turns a NULL column into an empty string. The string
                            // branches store that as it is, and the numeric branches pass it to
                            // FConvert.
                            string fieldName = dataReader_List["pcd_Field"].ToString();
                            string fieldValue = dataReader_List["pcd_Value"].ToString();
                            // The name is bracket-quoted with any ] doubled, so it stays a single
                            // identifier. Example: a]b becomes [a]]b].
                            string columnName = "[" + fieldName.Replace("]", "]]") + "]";
                            // xCount has already been incremented, so names start at @p1. Example:
                            // three fields give @p1, @p2 and @p3.
                            string parameterName = "@p" + xCount.ToString();

                            // A length of 0 is possible when no column matched. In that case the
                            // parameter size is taken from the value.
                            int fieldLen = Convert.ToInt32(dataReader_List["fieldLen"]);
                            int xType = Convert.ToInt32(dataReader_List["xtype"]);

                            // In syscolumns, xtype 56 is int and 48 is tinyint. Both are sent as
                            // Int after FConvert.ToInt32.
                            if ((xType == 56) | (xType == 48))  // int
                            {
                                sqlCommand_CustomDataArtykul_Update_sql += columnName + " = " + parameterName + " ";
                                sqlCommand_CustomDataArtykul_Update.Parameters.Add(parameterName, System.Data.SqlDbType.Int);
                                // An Int parameter has no size, so the converted number is sent
                                // whole. A tinyint column rejects values above 255 when the UPDATE
                                // runs, and that failure ends the method.
                                sqlCommand_CustomDataArtykul_Update.Parameters[parameterName].Value = FConvert.ToInt32(fieldValue);
                            }
                            else if ((xType == 106) | (xType == 108) | (xType == 60)) // money, numeric
                            {
                                // These column types all receive a Money parameter, which carries
                                // four decimal places. Example: a converted value of 12.34567 is
                                // sent as 12.3457, whatever the column's own scale.
                                sqlCommand_CustomDataArtykul_Update_sql += columnName + " = " + parameterName + " ";
                                sqlCommand_CustomDataArtykul_Update.Parameters.Add(parameterName, System.Data.SqlDbType.Money);
                                sqlCommand_CustomDataArtykul_Update.Parameters[parameterName].Value = FConvert.ToDecimal(fieldValue);
                            }
                            else if (xType == 175) // char
                            {
                                // The column's length from syscolumns sizes the Char parameter, so
                                // longer values are cut to fit. Example: "ABCDEF" for a char(4)
                                // column is sent as "ABCD".
                                sqlCommand_CustomDataArtykul_Update_sql += columnName + " = " + parameterName + " ";
                                sqlCommand_CustomDataArtykul_Update.Parameters.Add(parameterName, System.Data.SqlDbType.Char, fieldLen);
                                sqlCommand_CustomDataArtykul_Update.Parameters[parameterName].Value = fieldValue;
                            }
                            else // string
                            {
                                // Every column type not named above, dates included, gets a
                                // varchar parameter sized from syscolumns. SQL Server converts the
                                // text to the column's type when the UPDATE runs, and text it
                                // cannot convert makes the UPDATE throw.
                                sqlCommand_CustomDataArtykul_Update_sql += columnName + " = " + parameterName + " ";
                                sqlCommand_CustomDataArtykul_Update.Parameters.Add(parameterName, System.Data.SqlDbType.VarChar, fieldLen);
                                sqlCommand_CustomDataArtykul_Update.Parameters[parameterName].Value = fieldValue;
                            }

                        }
                        dataReader_List.Close();
                        dataReader_List.Dispose();
                        // With no matching rows, the statement would end as "UPDATE dbo.ARTYKUL
                        // SET " followed by WHERE and fail to parse, so it is skipped.
                        if (xCount > 0)
                        {
                            // The article id is an int from the dictionary, so building it into
                            // the text cannot alter the statement. Example: id 1234 gives " WHERE
                            // ID_ARTYKULU = 1234".
                            sqlCommand_CustomDataArtykul_Update_sql += " WHERE ID_ARTYKULU = " + item.Value.ToString();
                            sqlCommand_CustomDataArtykul_Update.CommandText = sqlCommand_CustomDataArtykul_Update_sql;
                            // The number of affected rows is not checked. An article id with no
                            // row in dbo.ARTYKUL updates nothing and still counts as success.
                            sqlCommand_CustomDataArtykul_Update.ExecuteNonQuery();
                        }


                    }
                }


                // Also true when no variation had rows for dbo.ARTYKUL, since each such pass
                // builds no update.
                return true;
            }
            catch (SqlException e)
            {
                // A failure here skips the remaining variations. Updates already run for earlier
                // variations stay in the transaction and are kept or undone with it.
                ErrorMessages += e.Message + "\r\n";
            }
            catch (Exception e)
            {
                ErrorMessages += e.Message + "\r\n";
            }
            // This point is reached only after a handler above has recorded a message.
            return false;
        }

    }

}
