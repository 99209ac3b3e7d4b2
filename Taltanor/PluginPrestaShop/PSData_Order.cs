/*
 * Fetches one shop order from a remote API as XML, keeps its header fields and its lists of item
 * and address objects, and writes them into SQL Server through stored procedures inside one
 * transaction. GetData must run first. Besides filling the fields, it stores the API address, key
 * and source id that the missing-product check later reuses to fetch products. Save and SaveAndAdd
 * go through ProcessToDatabase, which opens a connection and a transaction and then runs three
 * steps in order: the save step, an optional missing-product check and the add step. It commits
 * only if every step reported success. Failures inside the steps are caught and appended to a
 * private message text that GetErrors returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Collections.Generic;

using Taltanor.Http;

namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// Every public property is read-only. Each one only reflects what GetData parsed or what the
    /// add step read back from the database, so nothing outside the class can change an order's
    /// data before it is written.
    /// </summary>
    class PSData_Order
    {
        /// <summary>
        /// Modes compared in ProcessToDatabase: 0 selects the save step followed by the add step, 1
        /// selects only the save step, and 2 selects only the add step.
        /// </summary>
        const int ProcessMode_SaveAndAdd = 0;
        const int ProcessMode_Save = 1;
        const int ProcessMode_Add = 2;

        /// <summary>
        /// Error text grows with every failing call, one message per line ending in CR LF. Nothing
        /// in this class clears it, so GetErrors returns the whole history of this instance.
        /// </summary>
        string     ErrorMessages = "";
        /// <summary>
        /// Set by the string overload of CheckOrderProducts and by ProcessToDatabase. The
        /// missing-product check passes it to PSData_Product.SaveAndAdd, so one of those calls must
        /// have run on this instance before a missing product is saved.
        /// </summary>
        string     ConnectionString = "";
        /// <summary>
        /// Stored by GetData and reused when the missing-product check fetches product data from
        /// the same API.
        /// </summary>
        string      ApiKey, ApiUrl;

        /// <summary>
        /// Comes from GetData's argument, not from the XML. It is sent as the source id to every
        /// stored procedure and to the product lookup.
        /// </summary>
        int       sourceId;
        public int SourceId
        {
            get{ return sourceId; }
        }

        /// <summary>
        /// Given to the constructor and passed to PSData_Product when a missing product is fetched.
        /// The add procedure is sent PluginPrestaShop.CompanyId instead.
        /// </summary>
        int  CompanyId;
        /// <summary>
        /// Read from the orderId element of the reply. GetData treats a value of zero or less as no
        /// order and stops reading.
        /// </summary>
        int       orderId;
        public int       OrderId
        {
            get{ return orderId; }
        }

        /// <summary>
        /// Read from the XML after the orderId check. It is handed to every item and address object
        /// GetData creates and sent to every procedure as the shop key.
        /// </summary>
        int           shopId;
        public int           ShopId
        {
            get{ return shopId; }
        }

        string           guid = "";
        public string           Guid
        {
            get{ return guid; }
        }

        bool          isBlocked;
        public bool          IsBlocked
        {
            get{ return isBlocked; }
        }

        int                         type;
        public int                         Type
        {
            get{ return type; }
        }

       
        int                                documentId_Order;
        public int                         DocumentId_Order
        {
            get{ return documentId_Order; }
        }

        int                         documentType_Sale;
        public int                         DocumentType_Sale
        {
            get{ return documentType_Sale; }
        }

        int                         documentId_Sale;
        public int                         DocumentId_Sale
        {
            get{ return documentId_Sale; }
        }

    
        int                               customerAccountType;
        public int                               CustomerAccountType
        {
            get{ return customerAccountType; }
        }

        int                               customerAccountId;
        public int                               CustomerAccountId
        {
            get{ return customerAccountId; }
        }

        int             customerAccountId_System;
        public int             CustomerAccountId_System
        {
            get{ return customerAccountId_System; }
        }

        int   customerId_Payer;
        public int   CustomerId_Payer
        {
            get{ return customerId_Payer; }
        }

        int customerId_Recipient;
        public int CustomerId_Recipient
        {
            get{ return customerId_Recipient; }
        }

        int      customerAddressId_Payer;
        public int      CustomerAddressId_Payer
        {
            get{ return customerAddressId_Payer; }
        }

        int         customerAddressId_Recipient;
        public int         CustomerAddressId_Recipient
        {
            get{ return customerAddressId_Recipient; }
        }

        int        customerAddressId_Delivery;
        public int        CustomerAddressId_Delivery
        {
            get{ return customerAddressId_Delivery; }
        }

 
        int                                number;
        public int                                Number
        {
            get{ return number; }
        }


        string                                 numberLot = "";
        public string                                 NumberLot
        {
            get{ return numberLot; }
        }

        string                                     numberExtension = "";
        public string                                     NumberExtension
        {
            get{ return numberExtension; }
        }

        string                                 fullNumber = "";
        public string                                 FullNumber
        {
            get{ return fullNumber; }
        }

      
        string                                     foreignNumber = "";
        public string                                     ForeignNumber
        {
            get{ return foreignNumber; }
        }

        System.DateTime                        date;
        public System.DateTime                        Date
        {
            get{ return date; }
        }

        System.DateTime                        realisationDate;
        public System.DateTime                        RealisationDate
        {
            get{ return realisationDate; }
        }

        string                         note = "";
        public string                         Note
        {
            get{ return note; }
        }

        string                         systemNote = "";
        public string                         SystemNote
        {
            get{ return systemNote; }
        }

       
        int                                statusId;
        public int                                StatusId
        {
            get{ return statusId; }
        }

        string                             statusName = "";
        public string                             StatusName
        {
            get{ return statusName; }
        }

        string                                       statusDescription = "";
        public string                                       StatusDescription
        {
            get{ return statusDescription; }
        }

        string                                  externalToken = "";
        public string                                  ExternalToken
        {
            get{ return externalToken; }
        }

        int                                    externalStatusId;
        public int                                    ExternalStatusId
        {
            get{ return externalStatusId; }
        }

        string                                         externalStatusName = "";
        public string                                         ExternalStatusName
        {
            get{ return externalStatusName; }
        }

        string                                               extelnalStatusDescription = "";
        public string                                               ExtelnalStatusDescription
        {
            get{ return extelnalStatusDescription; }
        }

        System.DateTime                              externalStatusDate;
        public System.DateTime                              ExternalStatusDate
        {
            get{ return externalStatusDate; }
        }

       
        int                                 paymentFormId;
        public int                                 PaymentFormId
        {
            get{ return paymentFormId; }
        }

        string                              paymentFormName = "";
        public string                              PaymentFormName
        {
            get{ return paymentFormName; }
        }       

        string                                      paymentFormDescription = "";
        public string                                      PaymentFormDescription
        {
            get{ return paymentFormDescription; }
        }


        int                                 deliveryFormId;
        public int                                 DeliveryFormId
        {
            get{ return deliveryFormId; }
        }

        string                              deliveryFormName = "";
        public string                              DeliveryFormName
        {
            get{ return deliveryFormName; }
        }       

        string                                      deliveryFormDescription = "";
        public string                                      DeliveryFormDescription
        {
            get{ return deliveryFormDescription; }
        }


        int                            warehouseId;
        public int                            WarehouseId
        {
            get{ return warehouseId; }
        }

        int                           categoryId;
        public int                           CategoryId
        {
            get{ return categoryId; }
        }

        int                            personId_Issue;
        public int                            PersonId_Issue
        {
            get{ return personId_Issue; }
        }

        int                        priceLevelId;
        public int                        PriceLevelId
        {
            get{ return priceLevelId; }
        }

        int                     priceCalculation;
        public int                     PriceCalculation
        {
            get{ return priceCalculation; }
        }

        string                      priceCurrency = "";
        public string                      PriceCurrency
        {
            get{ return priceCurrency; }
        }

        decimal                    priceCurrencyRate;
        public decimal                    PriceCurrencyRate
        {
            get{ return priceCurrencyRate; }
        }

        int                       priceCurrencyRatio;
        public int                       PriceCurrencyRatio
        {
            get{ return priceCurrencyRatio; }
        }

        string                  currency = "";
        public string                  Currency
        {
            get{ return currency; }
        }

        decimal                currencyRate;
        public decimal                CurrencyRate
        {
            get{ return currencyRate; }
        }

        int                   currencyRatio;
        public int                   CurrencyRatio
        {
            get{ return currencyRatio; }
        }

        int                      currencyRateType;
        public int                      CurrencyRateType
        {
            get{ return currencyRateType; }
        }

        int                       currencyBankId;
        public int                       CurrencyBankId
        {
            get{ return currencyBankId; }
        }

     
        int                          discountType;
        public int                          DiscountType
        {
            get{ return discountType; }
        }

        decimal                    discountValue;
        public decimal                    DiscountValue
        {
            get{ return discountValue; }
        }

        /// <summary>
        /// Order totals and rates are decimals read from the XML and sent as SQL money parameters,
        /// a type with four decimal places.
        /// </summary>
        decimal                     totalNet;
        public decimal                     TotalNet
        {
            get{ return totalNet; }
        }

        decimal                    totalGros;
        public decimal                    TotalGros
        {
            get{ return totalGros; }
        }

        decimal                     totalTax;
        public decimal                     TotalTax
        {
            get{ return totalTax; }
        }

        decimal            totalNetCurrency;
        public decimal            TotalNetCurrency
        {
            get{ return totalNetCurrency; }
        }

        decimal           totalGrosCurrency;
        public decimal           TotalGrosCurrency
        {
            get{ return totalGrosCurrency; }
        }

     
        int                          foreignKey1;
        public int                          ForeignKey1
        {
            get{ return foreignKey1; }
        }

        int                          foreignKey2;
        public int                          ForeignKey2
        {
            get{ return foreignKey2; }
        }

        bool                        flag1;
        public bool                        Flag1
        {
            get{ return flag1; }
        }

        bool                        flag2;
        public bool                        Flag2
        {
            get{ return flag2; }
        }

        string           attribute1 = "";
        public string           Attribute1
        {
            get{ return attribute1; }
        }

        string           attribute2 = "";
        public string           Attribute2
        {
            get{ return attribute2; }
        }

        string           attribute3 = "";
        public string           Attribute3
        {
            get{ return attribute3; }
        }



        bool skipped;
        public bool Skipped
        {
            get{ return skipped; }
        }

      
        /// <summary>
        /// GetData fills this list with only those items whose own GetData accepted their XML node.
        /// The save step inserts them and the product check walks them, both in this list order.
        /// </summary>
        List<PSData_OrderItem> orderItems = new List<PSData_OrderItem>();
        public List<PSData_OrderItem> OrderItems
        {
            get{ return orderItems; }
        }

                                        
        /// <summary>
        /// Filled by GetData in the same way as the items: addresses rejected by their own parser
        /// are left out. The save step inserts the rest before any item.
        /// </summary>
        List<PSData_OrderAddress> orderAddresses = new List<PSData_OrderAddress>();
        public List<PSData_OrderAddress> OrderAddresses
        {
            get{ return orderAddresses; }
        }



        /// <summary>
        /// Only records the company id. The object holds no order data and no API settings until
        /// GetData succeeds.
        /// </summary>
        public PSData_Order(int companyId) 
        {
            this.CompanyId = companyId;
        }



//***********************************************************************************

        public bool GetData(string apiUrl, string apiKey, 
                            int _sourceId, int _shopId, int _orderId)
        {
            // Requests the order with the getOrder API call, passing the id as params[id], parses
            // the XML reply and copies the header fields and child lists into this object. It
            // returns false without a message when the reply's orderId is zero or less. It returns
            // false with the exception text appended when the request, the parsing or a node
            // lookup throws. The API address, key and source id are stored before the request, so
            // they stay set even when the download fails.
            this.ApiKey = apiKey;
            this.ApiUrl = apiUrl;
            this.sourceId = _sourceId;

            try
            {
                // The reply must be an XML document whose root holds result and then order. Any
                // other shape makes the lookups below throw, and the catch handles that.
                string responseMessage = 
                       FWebRequest.TaltanorApiRequest(this.ApiUrl, this.ApiKey, "getOrder", "params[id]=" + _orderId.ToString());

                XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(responseMessage);

                // The XmlNode string indexer returns null for a missing child element. A reply
                // without result or order therefore throws a NullReferenceException here or on the
                // next line, which ends in the catch with false.
                XmlNode orderNode = doc.DocumentElement["result"]["order"];

                // Unlike the fields below, orderId is read by indexing the node directly instead
                // of through FXDR, so a missing orderId element throws here.
                this.orderId = FConvert.ToInt32(orderNode["orderId"].InnerText);


                // Zero or less ends the call with no error message. The fields after this point
                // keep whatever values they had, and the item and address lists are left
                // untouched.
                if (this.orderId <= 0)
                    return false;
                
                // Each remaining header field is read by its element name from the order node. The
                // element names match the private field names exactly, so renaming either side
                // breaks the mapping for that field.
                this.shopId = FXDR.ReadInt("shopId", ref orderNode);
                this.guid = FXDR.ReadString("guid", ref orderNode);
                this.isBlocked = FXDR.ReadBit("isBlocked", ref orderNode);
                this.type = FXDR.ReadInt("type", ref orderNode);
                this.documentType_Sale = FXDR.ReadInt("documentType_Sale", ref orderNode);
                this.customerAccountType = FXDR.ReadInt("customerAccountType", ref orderNode);
                this.customerAccountId = FXDR.ReadInt("customerAccountId", ref orderNode);
                this.customerAccountId_System = FXDR.ReadInt("customerAccountId_System", ref orderNode);
                this.customerId_Payer = FXDR.ReadInt("customerId_Payer", ref orderNode);
                this.customerId_Recipient = FXDR.ReadInt("customerId_Recipient", ref orderNode);
                this.customerAddressId_Payer = FXDR.ReadInt("customerAddressId_Payer", ref orderNode);
                this.customerAddressId_Recipient = FXDR.ReadInt("customerAddressId_Recipient", ref orderNode);
                this.customerAddressId_Delivery = FXDR.ReadInt("customerAddressId_Delivery", ref orderNode);
                this.number = FXDR.ReadInt("number", ref orderNode);
                this.numberLot = FXDR.ReadString("numberLot", ref orderNode);
                this.numberExtension = FXDR.ReadString("numberExtension", ref orderNode);
                this.fullNumber = FXDR.ReadString("fullNumber", ref orderNode);
                this.foreignNumber = FXDR.ReadString("foreignNumber", ref orderNode);
                this.date = FXDR.ReadDateTime("date", ref orderNode);
                this.realisationDate = FXDR.ReadDateTime("realisationDate", ref orderNode);
                this.note = FXDR.ReadString("note", ref orderNode);
                this.systemNote = FXDR.ReadString("systemNote", ref orderNode);
                this.statusId = FXDR.ReadInt("statusId", ref orderNode);
                this.statusName = FXDR.ReadString("statusName", ref orderNode);
                this.statusDescription = FXDR.ReadString("statusDescription", ref orderNode);
                this.externalToken = FXDR.ReadString("externalToken", ref orderNode);
                this.externalStatusId = FXDR.ReadInt("externalStatusId", ref orderNode);
                this.externalStatusName = FXDR.ReadString("externalStatusName", ref orderNode);
                this.extelnalStatusDescription = FXDR.ReadString("extelnalStatusDescription", ref orderNode);
                this.externalStatusDate = FXDR.ReadDateTime("externalStatusDate", ref orderNode);
                this.paymentFormId = FXDR.ReadInt("paymentFormId", ref orderNode);
                this.paymentFormName = FXDR.ReadString("paymentFormName", ref orderNode);
                this.paymentFormDescription = FXDR.ReadString("paymentFormDescription", ref orderNode);
                this.deliveryFormId = FXDR.ReadInt("deliveryFormId", ref orderNode);
                this.deliveryFormName = FXDR.ReadString("deliveryFormName", ref orderNode);
                this.deliveryFormDescription = FXDR.ReadString("deliveryFormDescription", ref orderNode);
                this.warehouseId = FXDR.ReadInt("warehouseId", ref orderNode);
                this.categoryId = FXDR.ReadInt("categoryId", ref orderNode);
                this.personId_Issue = FXDR.ReadInt("personId_Issue", ref orderNode);
                this.priceLevelId = FXDR.ReadInt("priceLevelId", ref orderNode);
                this.priceCalculation = FXDR.ReadInt("priceCalculation", ref orderNode);
                this.priceCurrency = FXDR.ReadString("priceCurrency", ref orderNode);
                this.priceCurrencyRate = FXDR.ReadDecimal("priceCurrencyRate", ref orderNode);
                this.priceCurrencyRatio = FXDR.ReadInt("priceCurrencyRatio", ref orderNode);
                this.currency = FXDR.ReadString("currency", ref orderNode);
                this.currencyRate = FXDR.ReadDecimal("currencyRate", ref orderNode);
                this.currencyRatio = FXDR.ReadInt("currencyRatio", ref orderNode);
                this.currencyRateType = FXDR.ReadInt("currencyRateType", ref orderNode);
                this.currencyBankId = FXDR.ReadInt("currencyBankId", ref orderNode);
                this.discountType = FXDR.ReadInt("discountType", ref orderNode);
                this.discountValue = FXDR.ReadDecimal("discountValue", ref orderNode);
                this.totalNet = FXDR.ReadDecimal("totalNet", ref orderNode);
                this.totalGros = FXDR.ReadDecimal("totalGros", ref orderNode);
                this.totalTax = FXDR.ReadDecimal("totalTax", ref orderNode);
                this.totalNetCurrency = FXDR.ReadDecimal("totalNetCurrency", ref orderNode);
                this.totalGrosCurrency = FXDR.ReadDecimal("totalGrosCurrency", ref orderNode);
                this.foreignKey1 = FXDR.ReadInt("foreignKey1", ref orderNode);
                this.foreignKey2 = FXDR.ReadInt("foreignKey2", ref orderNode);
                this.flag1 = FXDR.ReadBit("flag1", ref orderNode);
                this.flag2 = FXDR.ReadBit("flag2", ref orderNode);
                this.attribute1 = FXDR.ReadString("attribute1", ref orderNode);
                this.attribute2 = FXDR.ReadString("attribute2", ref orderNode);
                this.attribute3 = FXDR.ReadString("attribute3", ref orderNode);



                // The child lists are optional. When FXDR.ReadXmlNodeList returns null, the reply
                // has no items and the list keeps its current contents.
                XmlNodeList orderItemsNodeList = FXDR.ReadXmlNodeList("orderItems", ref orderNode);

                if (orderItemsNodeList != null)
                {
                    foreach (XmlNode orderItemNode in orderItemsNodeList)
                    {
                        // Each item is built with this order's shop and order ids, which were read
                        // above. It is kept only if its own GetData returns true, so a rejected
                        // node is dropped silently and does not fail the order.
                        PSData_OrderItem orderItem = new PSData_OrderItem(shopId, orderId);
                        if (orderItem.GetData(orderItemNode))
                            orderItems.Add(orderItem);
                    }
                }


                XmlNodeList orderAddressesNodeList = FXDR.ReadXmlNodeList("orderAddresses", ref orderNode);

                if (orderAddressesNodeList != null)
                {
                    foreach (XmlNode orderAddressNode in orderAddressesNodeList)
                    {
                        // Addresses follow the same rule as items: built with this order's shop
                        // and order ids, and kept only when their own parser accepts the node.
                        PSData_OrderAddress orderAddress = new PSData_OrderAddress(shopId, orderId);
                        if (orderAddress.GetData(orderAddressNode))
                            orderAddresses.Add(orderAddress);
                    }
                }

                // Reaching this line means the header and both lists were read. Items or addresses
                // that their own parsers rejected do not change this result.
                return true;
            }
            catch (System.Exception ex)
            {
                // Only the exception message is kept. The method returns false below, and the
                // fields read before the failure keep their new values.
                this.ErrorMessages += ex.Message + "\r\n";
            }

            return false;
        }



//***********************************************************************************

        bool ProcessToDatabase_Save(ref SqlConnection con, ref SqlTransaction trn)
        {
            // Inserts the downloaded order through three insert procedures on the caller's
            // connection and transaction. It makes one call per address, then one per item, then a
            // single call for the header. Each command is built once with typed parameters and
            // reused, with only its values reset per row. Any exception stops the remaining
            // inserts, appends its message and returns false. Rows already inserted stay in the
            // transaction, so the caller must roll back, which ProcessToDatabase does on false.
            // The 30-second timeout applies to each procedure call separately.
            int commandTimeout = 30;
            
            //odbiorca zamówienia -----------------------------------------------------
            SqlCommand comm = con.CreateCommand();
            // Enlisting every command in trn is required: SqlClient refuses to execute a command
            // on a connection with a pending local transaction unless the command carries that
            // transaction.
            comm.Transaction = trn;
            // The parameter list of yfi_pOrderAddressesInsert mirrors the address properties
            // assigned in the first loop below. Adding a column means adding both the declaration
            // here and the assignment there.
            comm.CommandText = "yfi_pOrderAddressesInsert";
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandTimeout = commandTimeout;
            comm.Parameters.Add("@oa_SourceId", SqlDbType.Int);
            comm.Parameters.Add("@oa_ShopId", SqlDbType.Int);
            comm.Parameters.Add("@oa_OrderAddressId", SqlDbType.Int);
            comm.Parameters.Add("@oa_OrderId", SqlDbType.Int);
            comm.Parameters.Add("@oa_Type", SqlDbType.Int);
            comm.Parameters.Add("@oa_CustomerId", SqlDbType.Int);
            comm.Parameters.Add("@oa_CustomerAddressId", SqlDbType.Int);
            comm.Parameters.Add("@oa_CustomerType", SqlDbType.Int);
            comm.Parameters.Add("@oa_FirstName", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_LastName", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_Name", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_FullName", SqlDbType.VarChar, 255);
            comm.Parameters.Add("@oa_Street", SqlDbType.VarChar, 100);
            comm.Parameters.Add("@oa_House", SqlDbType.VarChar, 10);
            comm.Parameters.Add("@oa_Appartment", SqlDbType.VarChar, 10);
            comm.Parameters.Add("@oa_City", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_PostCode", SqlDbType.VarChar, 10);
            comm.Parameters.Add("@oa_PostName", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_RegionId", SqlDbType.Int);
            comm.Parameters.Add("@oa_RegionName", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_CountryId", SqlDbType.Int);
            comm.Parameters.Add("@oa_CountryCode", SqlDbType.VarChar, 3);
            comm.Parameters.Add("@oa_CountryName", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_TaxNumber", SqlDbType.VarChar, 20);
            comm.Parameters.Add("@oa_Note", SqlDbType.VarChar, 255);
            comm.Parameters.Add("@oa_PhoneNumber", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_Email", SqlDbType.VarChar, 255);
            comm.Parameters.Add("@oa_ForeignKey1", SqlDbType.Int);
            comm.Parameters.Add("@oa_Flag1", SqlDbType.Bit);
            comm.Parameters.Add("@oa_Attribute1", SqlDbType.VarChar, 255);
            comm.Parameters.Add("@oa_RowGUID", SqlDbType.VarChar, 50);
            comm.Parameters.Add("@oa_TimeStamp", SqlDbType.DateTime);


            //produkty zamówienia -----------------------------------------------------
            SqlCommand comm2 = con.CreateCommand();
            comm2.Transaction = trn;
            // Item rows go through yfi_pOrderItemsInsert. As with addresses, every parameter
            // declared here is assigned in the item loop, and the two lists must stay in step.
            comm2.CommandText = "yfi_pOrderItemsInsert";
            comm2.CommandType = CommandType.StoredProcedure;
            comm2.CommandTimeout = commandTimeout;
            comm2.Parameters.Add("@oi_SourceId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_ShopId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_OrderItemId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_OrderId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_Type", SqlDbType.Int);
            comm2.Parameters.Add("@oi_ProductType", SqlDbType.Int);
            comm2.Parameters.Add("@oi_ProductId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_ProductCode", SqlDbType.VarChar, 20);
            comm2.Parameters.Add("@oi_ProductBarCode", SqlDbType.VarChar, 20);
            comm2.Parameters.Add("@oi_ProductProducerCode", SqlDbType.VarChar, 20);
            comm2.Parameters.Add("@oi_ProductSupplierCode", SqlDbType.VarChar, 20);
            comm2.Parameters.Add("@oi_ProductName", SqlDbType.VarChar, 255);
            comm2.Parameters.Add("@oi_ProductVariationId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_ProductVariationDescription", SqlDbType.VarChar, 255);
            comm2.Parameters.Add("@oi_Description", SqlDbType.VarChar, 255);
            comm2.Parameters.Add("@oi_Quantity1", SqlDbType.Money);
            comm2.Parameters.Add("@oi_Quantity2", SqlDbType.Money);
            comm2.Parameters.Add("@oi_Quantity3", SqlDbType.Money);
            comm2.Parameters.Add("@oi_UnitOfMeasureId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_UnitOfMeasure1", SqlDbType.VarChar, 20);
            comm2.Parameters.Add("@oi_UnitOfMeasure2", SqlDbType.VarChar, 20);
            comm2.Parameters.Add("@oi_UnitOfMeasure3", SqlDbType.VarChar, 20);
            comm2.Parameters.Add("@oi_PriceLevelId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_PriceCalculation", SqlDbType.Int);
            comm2.Parameters.Add("@oi_PriceCurrency", SqlDbType.VarChar, 3);
            comm2.Parameters.Add("@oi_PriceCurrencyRate", SqlDbType.Money);
            comm2.Parameters.Add("@oi_PriceCurrencyRatio", SqlDbType.Int);
            comm2.Parameters.Add("@oi_PriceNet", SqlDbType.Money);
            comm2.Parameters.Add("@oi_PriceGros", SqlDbType.Money);
            comm2.Parameters.Add("@oi_PriceNetAfterDiscount", SqlDbType.Money);
            comm2.Parameters.Add("@oi_PriceGrosAfterDiscount", SqlDbType.Money);
            comm2.Parameters.Add("@oi_TaxId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_TaxValue", SqlDbType.Money);
            comm2.Parameters.Add("@oi_DiscountId", SqlDbType.Int);
            comm2.Parameters.Add("@oi_DiscountType", SqlDbType.Int);
            comm2.Parameters.Add("@oi_DiscountValue", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueNet", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueGros", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueTax", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueNetAfterDiscount", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueGrosAfterDiscount", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueTaxAfterDiscount", SqlDbType.Money);
            comm2.Parameters.Add("@oi_PriceNetCurrency", SqlDbType.Money);
            comm2.Parameters.Add("@oi_PriceGrosCurrency", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueNetCurrency", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ValueGrosCurrency", SqlDbType.Money);
            comm2.Parameters.Add("@oi_ForeignKey1", SqlDbType.Int);
            comm2.Parameters.Add("@oi_ForeignKey2", SqlDbType.Int);
            comm2.Parameters.Add("@oi_Flag1", SqlDbType.Bit);
            comm2.Parameters.Add("@oi_Flag2", SqlDbType.Bit);
            comm2.Parameters.Add("@oi_Attribute1", SqlDbType.VarChar, 255);
            comm2.Parameters.Add("@oi_Attribute2", SqlDbType.VarChar, 255);
            comm2.Parameters.Add("@oi_Attribute3", SqlDbType.VarChar, 255);
            comm2.Parameters.Add("@oi_RowGUID", SqlDbType.VarChar, 50);
            comm2.Parameters.Add("@oi_TimeStamp", SqlDbType.DateTime);


            //-------------------------------------------------------------------------
            SqlCommand comm3 = con.CreateCommand();
            comm3.Transaction = trn;
            // The header command covers every header field plus SynchronizationDate, RowGUID and
            // TimeStamp. These three are not fields and are filled when the command runs.
            comm3.CommandText = "yfi_pOrdersInsert";
            comm3.CommandType = CommandType.StoredProcedure;
            comm3.CommandTimeout = commandTimeout;
            comm3.Parameters.Add("@or_SourceId", SqlDbType.Int);
            comm3.Parameters.Add("@or_ShopId", SqlDbType.Int);
            comm3.Parameters.Add("@or_OrderId", SqlDbType.Int);
            comm3.Parameters.Add("@or_GUID", SqlDbType.VarChar, 32);
            comm3.Parameters.Add("@or_IsBlocked", SqlDbType.Bit);
            comm3.Parameters.Add("@or_Type", SqlDbType.Int);

            comm3.Parameters.Add("@or_DocumentId_Order", SqlDbType.Int);
            comm3.Parameters.Add("@or_DocumentType_Sale", SqlDbType.Int);
            comm3.Parameters.Add("@or_DocumentId_Sale", SqlDbType.Int);

            comm3.Parameters.Add("@or_CustomerAccountType", SqlDbType.Int);
            comm3.Parameters.Add("@or_CustomerAccountId", SqlDbType.Int);
            comm3.Parameters.Add("@or_CustomerAccountId_System", SqlDbType.Int);
            comm3.Parameters.Add("@or_CustomerId_Payer", SqlDbType.Int);
            comm3.Parameters.Add("@or_CustomerId_Recipient", SqlDbType.Int);
            comm3.Parameters.Add("@or_CustomerAddressId_Payer", SqlDbType.Int);
            comm3.Parameters.Add("@or_CustomerAddressId_Recipient", SqlDbType.Int);
            comm3.Parameters.Add("@or_CustomerAddressId_Delivery", SqlDbType.Int);

            comm3.Parameters.Add("@or_Number", SqlDbType.Int);
            comm3.Parameters.Add("@or_NumberLot", SqlDbType.VarChar, 20);
            comm3.Parameters.Add("@or_NumberExtension", SqlDbType.VarChar, 20);
            comm3.Parameters.Add("@or_FullNumber", SqlDbType.VarChar, 50);
            comm3.Parameters.Add("@or_ForeignNumber", SqlDbType.VarChar, 50);

            comm3.Parameters.Add("@or_Date", SqlDbType.DateTime);
            comm3.Parameters.Add("@or_RealisationDate", SqlDbType.DateTime);

            comm3.Parameters.Add("@or_Note", SqlDbType.VarChar, 1024);
            comm3.Parameters.Add("@or_SystemNote", SqlDbType.VarChar, 1024);

            comm3.Parameters.Add("@or_StatusId", SqlDbType.Int);
            comm3.Parameters.Add("@or_StatusName", SqlDbType.VarChar, 50);
            comm3.Parameters.Add("@or_StatusDescription", SqlDbType.VarChar, 255);
            comm3.Parameters.Add("@or_ExternalToken", SqlDbType.VarChar, 50);
            comm3.Parameters.Add("@or_ExternalStatusId", SqlDbType.Int);
            comm3.Parameters.Add("@or_ExternalStatusName", SqlDbType.VarChar, 50);
            comm3.Parameters.Add("@or_ExtelnalStatusDescription", SqlDbType.VarChar, 255);
            comm3.Parameters.Add("@or_ExternalStatusDate", SqlDbType.DateTime);

            comm3.Parameters.Add("@or_PaymentFormId", SqlDbType.Int);
            comm3.Parameters.Add("@or_PaymentFormName", SqlDbType.VarChar, 50);
            comm3.Parameters.Add("@or_PaymentFormDescription", SqlDbType.VarChar, 255);
            comm3.Parameters.Add("@or_DeliveryFormId", SqlDbType.Int);
            comm3.Parameters.Add("@or_DeliveryFormName", SqlDbType.VarChar, 50);
            comm3.Parameters.Add("@or_DeliveryFormDescription", SqlDbType.VarChar, 255);
            comm3.Parameters.Add("@or_WarehouseId", SqlDbType.Int);
            comm3.Parameters.Add("@or_CategoryId", SqlDbType.Int);
            comm3.Parameters.Add("@or_PersonId_Issue", SqlDbType.Int);
            comm3.Parameters.Add("@or_PriceLevelId", SqlDbType.Int);
            comm3.Parameters.Add("@or_PriceCalculation", SqlDbType.Int);
            comm3.Parameters.Add("@or_PriceCurrency", SqlDbType.VarChar, 3);
            comm3.Parameters.Add("@or_PriceCurrencyRate", SqlDbType.Money);
            comm3.Parameters.Add("@or_PriceCurrencyRatio", SqlDbType.Int);
            comm3.Parameters.Add("@or_Currency", SqlDbType.VarChar, 3);
            comm3.Parameters.Add("@or_CurrencyRate", SqlDbType.Money);
            comm3.Parameters.Add("@or_CurrencyRatio", SqlDbType.Int);
            comm3.Parameters.Add("@or_CurrencyRateType", SqlDbType.Int);
            comm3.Parameters.Add("@or_CurrencyBankId", SqlDbType.Int);
            comm3.Parameters.Add("@or_DiscountType", SqlDbType.Int);
            comm3.Parameters.Add("@or_DiscountValue", SqlDbType.Money);
            comm3.Parameters.Add("@or_TotalNet", SqlDbType.Money);
            comm3.Parameters.Add("@or_TotalGros", SqlDbType.Money);
            comm3.Parameters.Add("@or_TotalTax", SqlDbType.Money);
            comm3.Parameters.Add("@or_TotalNetCurrency", SqlDbType.Money);
            comm3.Parameters.Add("@or_TotalGrosCurrency", SqlDbType.Money);

            comm3.Parameters.Add("@or_ForeignKey1", SqlDbType.Int);
            comm3.Parameters.Add("@or_ForeignKey2", SqlDbType.Int);
            comm3.Parameters.Add("@or_Flag1", SqlDbType.Bit);
            comm3.Parameters.Add("@or_Flag2", SqlDbType.Bit);
            comm3.Parameters.Add("@or_Attribute1", SqlDbType.VarChar, 255);
            comm3.Parameters.Add("@or_Attribute2", SqlDbType.VarChar, 255);
            comm3.Parameters.Add("@or_Attribute3", SqlDbType.VarChar, 255);

            comm3.Parameters.Add("@or_SynchronizationDate", SqlDbType.DateTime);
            comm3.Parameters.Add("@or_RowGUID", SqlDbType.VarChar, 50);
            comm3.Parameters.Add("@or_TimeStamp", SqlDbType.DateTime);

            try
            {
                // Addresses go first. Each iteration overwrites every parameter value of the
                // shared command, so nothing from the previous address carries into the next row.
                foreach (PSData_OrderAddress orderAddress in orderAddresses)
                {
                    // Source, shop and order ids come from this order, not from the address
                    // object, so every address row is keyed to this order.
                    comm.Parameters["@oa_SourceId"].Value = sourceId;
                    comm.Parameters["@oa_ShopId"].Value = shopId;
                    comm.Parameters["@oa_OrderAddressId"].Value = orderAddress.OrderAddressId;
                    comm.Parameters["@oa_OrderId"].Value = orderId;
                    comm.Parameters["@oa_Type"].Value = orderAddress.Type;
                    comm.Parameters["@oa_CustomerId"].Value = orderAddress.CustomerId;
                    comm.Parameters["@oa_CustomerAddressId"].Value = orderAddress.CustomerAddressId;
                    comm.Parameters["@oa_CustomerType"].Value = orderAddress.CustomerType;
                    comm.Parameters["@oa_FirstName"].Value = orderAddress.FirstName;
                    comm.Parameters["@oa_LastName"].Value = orderAddress.LastName;
                    comm.Parameters["@oa_Name"].Value = orderAddress.Name;
                    comm.Parameters["@oa_FullName"].Value = orderAddress.FullName;
                    comm.Parameters["@oa_Street"].Value = orderAddress.Street;
                    comm.Parameters["@oa_House"].Value = orderAddress.House;
                    comm.Parameters["@oa_Appartment"].Value = orderAddress.Appartment;
                    comm.Parameters["@oa_City"].Value = orderAddress.City;
                    comm.Parameters["@oa_PostCode"].Value = orderAddress.PostCode;
                    comm.Parameters["@oa_PostName"].Value = orderAddress.PostName;
                    comm.Parameters["@oa_RegionId"].Value = orderAddress.RegionId;
                    comm.Parameters["@oa_RegionName"].Value = orderAddress.RegionName;
                    comm.Parameters["@oa_CountryId"].Value = orderAddress.CountryId;
                    comm.Parameters["@oa_CountryCode"].Value = orderAddress.CountryCode;
                    comm.Parameters["@oa_CountryName"].Value = orderAddress.CountryName;
                    comm.Parameters["@oa_TaxNumber"].Value = orderAddress.TaxNumber;
                    comm.Parameters["@oa_Note"].Value = orderAddress.Note;
                    comm.Parameters["@oa_PhoneNumber"].Value = orderAddress.PhoneNumber;
                    comm.Parameters["@oa_Email"].Value = orderAddress.Email;
                    comm.Parameters["@oa_ForeignKey1"].Value = orderAddress.ForeignKey1;
                    comm.Parameters["@oa_Flag1"].Value = orderAddress.Flag1;
                    comm.Parameters["@oa_Attribute1"].Value = orderAddress.Attribute1;
                    // RowGUID is sent as an empty string. TimeStamp takes DateTime.Now, read
                    // separately for each row, so rows of one save can carry slightly different
                    // times.
                    comm.Parameters["@oa_RowGUID"].Value = "";
                    comm.Parameters["@oa_TimeStamp"].Value = DateTime.Now;
                    comm.ExecuteNonQuery();
                }

                // Items are inserted in list order through the same command-reuse pattern. Each
                // call gets the item's own id plus this order's source, shop and order ids.
                foreach (PSData_OrderItem orderItem in orderItems)
                {
                    comm2.Parameters["@oi_SourceId"].Value = sourceId;
                    comm2.Parameters["@oi_ShopId"].Value = shopId;
                    comm2.Parameters["@oi_OrderItemId"].Value = orderItem.OrderItemId;
                    comm2.Parameters["@oi_OrderId"].Value = orderId;
                    comm2.Parameters["@oi_Type"].Value = orderItem.Type;
                    comm2.Parameters["@oi_ProductType"].Value = orderItem.ProductType;
                    comm2.Parameters["@oi_ProductId"].Value = orderItem.ProductId;
                    comm2.Parameters["@oi_ProductCode"].Value = orderItem.ProductCode;
                    comm2.Parameters["@oi_ProductBarCode"].Value = orderItem.ProductBarCode;
                    comm2.Parameters["@oi_ProductProducerCode"].Value = orderItem.ProductProducerCode;
                    comm2.Parameters["@oi_ProductSupplierCode"].Value = orderItem.ProductSupplierCode;
                    comm2.Parameters["@oi_ProductName"].Value = orderItem.ProductName;
                    comm2.Parameters["@oi_ProductVariationId"].Value = orderItem.ProductVariationId;
                    comm2.Parameters["@oi_ProductVariationDescription"].Value = orderItem.ProductVariationDescription;
                    comm2.Parameters["@oi_Description"].Value = orderItem.Description;
                    comm2.Parameters["@oi_Quantity1"].Value = orderItem.Quantity1;
                    comm2.Parameters["@oi_Quantity2"].Value = orderItem.Quantity2;
                    comm2.Parameters["@oi_Quantity3"].Value = orderItem.Quantity3;
                    comm2.Parameters["@oi_UnitOfMeasureId"].Value = orderItem.UnitOfMeasureId;
                    comm2.Parameters["@oi_UnitOfMeasure1"].Value = orderItem.UnitOfMeasure1;
                    comm2.Parameters["@oi_UnitOfMeasure2"].Value = orderItem.UnitOfMeasure2;
                    comm2.Parameters["@oi_UnitOfMeasure3"].Value = orderItem.UnitOfMeasure3;
                    comm2.Parameters["@oi_PriceLevelId"].Value = orderItem.PriceLevelId;
                    comm2.Parameters["@oi_PriceCalculation"].Value = orderItem.PriceCalculation;
                    comm2.Parameters["@oi_PriceCurrency"].Value = orderItem.PriceCurrency;
                    comm2.Parameters["@oi_PriceCurrencyRate"].Value = orderItem.PriceCurrencyRate;
                    comm2.Parameters["@oi_PriceCurrencyRatio"].Value = orderItem.PriceCurrencyRatio;
                    comm2.Parameters["@oi_PriceNet"].Value = orderItem.PriceNet;
                    comm2.Parameters["@oi_PriceGros"].Value = orderItem.PriceGros;
                    comm2.Parameters["@oi_PriceNetAfterDiscount"].Value = orderItem.PriceNetAfterDiscount;
                    comm2.Parameters["@oi_PriceGrosAfterDiscount"].Value = orderItem.PriceGrosAfterDiscount;
                    comm2.Parameters["@oi_TaxId"].Value = orderItem.TaxId;
                    comm2.Parameters["@oi_TaxValue"].Value = orderItem.TaxValue;
                    comm2.Parameters["@oi_DiscountId"].Value = orderItem.DiscountId;
                    comm2.Parameters["@oi_DiscountType"].Value = orderItem.DiscountType;
                    comm2.Parameters["@oi_DiscountValue"].Value = orderItem.DiscountValue;
                    comm2.Parameters["@oi_ValueNet"].Value = orderItem.ValueNet;
                    comm2.Parameters["@oi_ValueGros"].Value = orderItem.ValueGros;
                    comm2.Parameters["@oi_ValueTax"].Value = orderItem.ValueTax;
                    comm2.Parameters["@oi_ValueNetAfterDiscount"].Value = orderItem.ValueNetAfterDiscount;
                    comm2.Parameters["@oi_ValueGrosAfterDiscount"].Value = orderItem.ValueGrosAfterDiscount;
                    comm2.Parameters["@oi_ValueTaxAfterDiscount"].Value = orderItem.ValueTaxAfterDiscount;
                    comm2.Parameters["@oi_PriceNetCurrency"].Value = orderItem.PriceNetCurrency;
                    comm2.Parameters["@oi_PriceGrosCurrency"].Value = orderItem.PriceGrosCurrency;
                    comm2.Parameters["@oi_ValueNetCurrency"].Value = orderItem.ValueNetCurrency;
                    comm2.Parameters["@oi_ValueGrosCurrency"].Value = orderItem.ValueGrosCurrency;
                    comm2.Parameters["@oi_ForeignKey1"].Value = orderItem.ForeignKey1;
                    comm2.Parameters["@oi_ForeignKey2"].Value = orderItem.ForeignKey2;
                    comm2.Parameters["@oi_Flag1"].Value = orderItem.Flag1;
                    comm2.Parameters["@oi_Flag2"].Value = orderItem.Flag2;
                    comm2.Parameters["@oi_Attribute1"].Value = orderItem.Attribute1;
                    comm2.Parameters["@oi_Attribute2"].Value = orderItem.Attribute2;
                    comm2.Parameters["@oi_Attribute3"].Value = orderItem.Attribute3;
                    comm2.Parameters["@oi_RowGUID"].Value = "";
                    comm2.Parameters["@oi_TimeStamp"].Value = DateTime.Now;
                    comm2.ExecuteNonQuery();
                }

                // The header goes last, after all its addresses and items were executed.
                // documentId_Order is whatever the add step stored earlier, which is zero on a
                // freshly fetched object.
                comm3.Parameters["@or_SourceId"].Value = sourceId;
                comm3.Parameters["@or_ShopId"].Value = shopId;
                comm3.Parameters["@or_OrderId"].Value = orderId;
                comm3.Parameters["@or_GUID"].Value = guid;
                comm3.Parameters["@or_IsBlocked"].Value = isBlocked;
                comm3.Parameters["@or_Type"].Value = type;
                comm3.Parameters["@or_DocumentId_Order"].Value = documentId_Order;
                comm3.Parameters["@or_DocumentType_Sale"].Value = documentType_Sale;
                comm3.Parameters["@or_DocumentId_Sale"].Value = documentId_Sale;
                comm3.Parameters["@or_CustomerAccountType"].Value = customerAccountType;
                comm3.Parameters["@or_CustomerAccountId"].Value = customerAccountId;
                comm3.Parameters["@or_CustomerAccountId_System"].Value = customerAccountId_System;
                comm3.Parameters["@or_CustomerId_Payer"].Value = customerId_Payer;
                comm3.Parameters["@or_CustomerId_Recipient"].Value = customerId_Recipient;
                comm3.Parameters["@or_CustomerAddressId_Payer"].Value = customerAddressId_Payer;
                comm3.Parameters["@or_CustomerAddressId_Recipient"].Value = customerAddressId_Recipient;
                comm3.Parameters["@or_CustomerAddressId_Delivery"].Value = customerAddressId_Delivery;
                comm3.Parameters["@or_Number"].Value = number;
                comm3.Parameters["@or_NumberLot"].Value = numberLot;
                comm3.Parameters["@or_NumberExtension"].Value = numberExtension;
                comm3.Parameters["@or_FullNumber"].Value = fullNumber;
                comm3.Parameters["@or_ForeignNumber"].Value = foreignNumber;
                comm3.Parameters["@or_Date"].Value = date;
                comm3.Parameters["@or_RealisationDate"].Value = realisationDate;
                comm3.Parameters["@or_Note"].Value = note;
                comm3.Parameters["@or_SystemNote"].Value = systemNote;
                comm3.Parameters["@or_StatusId"].Value = statusId;
                comm3.Parameters["@or_StatusName"].Value = statusName;
                comm3.Parameters["@or_StatusDescription"].Value = statusDescription;
                comm3.Parameters["@or_ExternalToken"].Value = externalToken;
                comm3.Parameters["@or_ExternalStatusId"].Value = externalStatusId;
                comm3.Parameters["@or_ExternalStatusName"].Value = externalStatusName;
                comm3.Parameters["@or_ExtelnalStatusDescription"].Value = extelnalStatusDescription;
                comm3.Parameters["@or_ExternalStatusDate"].Value = externalStatusDate;
                comm3.Parameters["@or_PaymentFormId"].Value = paymentFormId;
                comm3.Parameters["@or_PaymentFormName"].Value = paymentFormName;
                comm3.Parameters["@or_PaymentFormDescription"].Value = paymentFormDescription;
                comm3.Parameters["@or_DeliveryFormId"].Value = deliveryFormId;
                comm3.Parameters["@or_DeliveryFormName"].Value = deliveryFormName;
                comm3.Parameters["@or_DeliveryFormDescription"].Value = deliveryFormDescription;
                comm3.Parameters["@or_WarehouseId"].Value = warehouseId;
                comm3.Parameters["@or_CategoryId"].Value = categoryId;
                comm3.Parameters["@or_PersonId_Issue"].Value = personId_Issue;
                comm3.Parameters["@or_PriceLevelId"].Value = priceLevelId;
                comm3.Parameters["@or_PriceCalculation"].Value = priceCalculation;
                comm3.Parameters["@or_PriceCurrency"].Value = priceCurrency;
                comm3.Parameters["@or_PriceCurrencyRate"].Value = priceCurrencyRate;
                comm3.Parameters["@or_PriceCurrencyRatio"].Value = priceCurrencyRatio;
                comm3.Parameters["@or_Currency"].Value = currency;
                comm3.Parameters["@or_CurrencyRate"].Value = currencyRate;
                comm3.Parameters["@or_CurrencyRatio"].Value = currencyRatio;
                comm3.Parameters["@or_CurrencyRateType"].Value = currencyRateType;
                comm3.Parameters["@or_CurrencyBankId"].Value = currencyBankId;
                comm3.Parameters["@or_DiscountType"].Value = discountType;
                comm3.Parameters["@or_DiscountValue"].Value = discountValue;
                comm3.Parameters["@or_TotalNet"].Value = totalNet;
                comm3.Parameters["@or_TotalGros"].Value = totalGros;
                comm3.Parameters["@or_TotalTax"].Value = totalTax;
                comm3.Parameters["@or_TotalNetCurrency"].Value = totalNetCurrency;
                comm3.Parameters["@or_TotalGrosCurrency"].Value = totalGrosCurrency;
                comm3.Parameters["@or_ForeignKey1"].Value = foreignKey1;
                comm3.Parameters["@or_ForeignKey2"].Value = foreignKey2;
                comm3.Parameters["@or_Flag1"].Value = flag1;
                comm3.Parameters["@or_Flag2"].Value = flag2;
                comm3.Parameters["@or_Attribute1"].Value = attribute1;
                comm3.Parameters["@or_Attribute2"].Value = attribute2;
                comm3.Parameters["@or_Attribute3"].Value = attribute3;
                // SynchronizationDate and TimeStamp both take the local clock at this point.
                // Saving the same order again therefore records the new time.
                comm3.Parameters["@or_SynchronizationDate"].Value = DateTime.Now;
                comm3.Parameters["@or_RowGUID"].Value = "";
                comm3.Parameters["@or_TimeStamp"].Value = DateTime.Now;
                comm3.ExecuteNonQuery();

                return true;
            }
            catch (System.Exception ex)
            {
                // The failure is recorded but not rethrown. Rows inserted before it remain in trn
                // until the caller commits or rolls back.
                this.ErrorMessages += ex.Message + "\r\n";
            }

            return false;
           
        }

//***********************************************************************************

        public string GetErrors()
        {
            // Returns every message gathered so far, in order, each ending with CR LF; it is an
            // empty string when nothing has failed.
            return ErrorMessages;
        }
            
        /// <summary>
        /// Runs the missing-product check on its own new connection and transaction, committing
        /// when the check passes and rolling back when it fails. The connection string is stored
        /// first because the check passes it on when a missing product is fetched and saved.
        /// Exceptions from opening the connection or from the check itself are not caught here.
        /// </summary>
        public bool CheckOrderProducts(bool autoGetMissingProducts, string connectionString)
        {
            ConnectionString = connectionString;

            SqlConnection con = new SqlConnection(connectionString);
            con.Open();
            SqlTransaction trn = con.BeginTransaction();

            // Commit and rollback cover only the commands run through trn.
            // PSData_Product.SaveAndAdd receives just the connection string, not this transaction.
            if (this.CheckOrderForMissingProducts(autoGetMissingProducts, ref con, ref trn))
            {
                trn.Commit();
                con.Close();
                return true;
            }
            trn.Rollback();
            con.Close();

            return false;
        }

//***********************************************************************************

        bool ProcessToDatabase_Add(ref SqlConnection con, ref SqlTransaction trn)
        {
            // Calls yfi_pPrestaOrderAdd for this order and reads back a document id and a skipped
            // flag. It then runs an optional custom procedure and, depending on a setting, clears
            // stored address and note data for the order. Everything runs on the caller's
            // transaction. Any failure appends a message and returns false, so the caller can roll
            // back the whole operation.
            int commandTimeout = 30;
      
            try
            {
                //dodanie ciagu zamówienia i stworzenie zamówienia od klienta -----------
                SqlCommand comm = con.CreateCommand();
                comm.Transaction = trn;
                comm.CommandText = "yfi_pPrestaOrderAdd";
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandTimeout = commandTimeout;
                comm.Parameters.Add("@sourceId", SqlDbType.Int);
                comm.Parameters.Add("@shopId", SqlDbType.Int);
                comm.Parameters.Add("@companyId", SqlDbType.Int);
                comm.Parameters.Add("@orderId", SqlDbType.Int);
                comm.Parameters.Add("@documentId", SqlDbType.Int);
                comm.Parameters.Add("@skipped", SqlDbType.Bit);
                comm.Parameters["@sourceId"].Value = sourceId;
                comm.Parameters["@shopId"].Value = shopId;
                // The company id sent here is PluginPrestaShop.CompanyId rather than this object's
                // CompanyId field.
                comm.Parameters["@companyId"].Value = PluginPrestaShop.CompanyId;
                comm.Parameters["@orderId"].Value = orderId;
                // Both outputs start at 0 and false and are declared InputOutput. The procedure
                // sees those starting values, and whatever it assigns is read back after
                // execution.
                comm.Parameters["@documentId"].Value = 0;
                comm.Parameters["@documentId"].Direction = ParameterDirection.InputOutput;
                comm.Parameters["@skipped"].Value = false;
                comm.Parameters["@skipped"].Direction = ParameterDirection.InputOutput;
                comm.ExecuteNonQuery();

                // Convert.ToInt32 and Convert.ToBoolean throw when the procedure leaves an output
                // as NULL, because DBNull cannot be converted. The outer catch then records the
                // message.
                this.documentId_Order = Convert.ToInt32(comm.Parameters["@documentId"].Value);
                this.skipped = Convert.ToBoolean(comm.Parameters["@skipped"].Value);

                SqlCommand comm1 = con.CreateCommand();
                comm1.Transaction = trn;
                comm1.CommandType = System.Data.CommandType.Text;
                // The probe returns 1 when dbo.yfi_pPrestaCustomAfterOrderAdd exists as a stored
                // procedure and 0 otherwise. Databases without that procedure skip the custom step
                // instead of failing on a missing object.
                comm1.CommandText = "IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'[dbo].[yfi_pPrestaCustomAfterOrderAdd]') AND OBJECTPROPERTY(id,N'IsProcedure') = 1) BEGIN SELECT 1 END ELSE BEGIN SELECT 0 END;";
                int exists = Convert.ToInt32(comm1.ExecuteScalar());

                // Errors from the custom step are caught separately. Their message gets a fixed
                // header line and, for SQL errors, the failing procedure name and source. Either
                // kind makes the whole add step return false.
                try
                {
                    if (exists == 1) // wykonanie procedury wlasnej
                    {
                        SqlCommand comm3 = con.CreateCommand();
                        comm3.CommandType = CommandType.StoredProcedure;
                        // A timeout of 0 lets the custom procedure run with no client-side time
                        // limit, unlike the 30 seconds used for the other commands.
                        comm3.CommandTimeout = 0;
                        comm3.Transaction = trn;
                        comm3.CommandText = "dbo.yfi_pPrestaCustomAfterOrderAdd";
                        comm3.Parameters.Add("@sourceId", SqlDbType.Int);
                        comm3.Parameters.Add("@shopId", SqlDbType.Int);
                        comm3.Parameters.Add("@orderId", SqlDbType.Int);
                        comm3.Parameters.Add("@documentId", SqlDbType.Int);
                        comm3.Parameters.Add("@skipped", SqlDbType.Bit);
                        comm3.Parameters["@sourceId"].Value = sourceId;
                        comm3.Parameters["@shopId"].Value = shopId;
                        comm3.Parameters["@orderId"].Value = orderId;
                        // The custom procedure receives the document id and skipped flag just
                        // returned by the add procedure as plain inputs. Nothing it changes is
                        // read back into this object.
                        comm3.Parameters["@documentId"].Value = documentId_Order;
                        comm3.Parameters["@skipped"].Value = skipped;
                        comm3.ExecuteNonQuery();
                    }
                }
                catch (SqlException ex)
                {
                    this.ErrorMessages += "Błąd wykonania procedury po dodaniu zamówienia\r\n" + ex.Message + "\r\n" +ex.Procedure + "; " + ex.Source + "\r\n";
                    return false;
                }
                catch (System.Exception ex)
                {
                    this.ErrorMessages += "Błąd wykonania procedury po dodaniu zamówienia\r\n" + ex.Message + "\r\n" + ex.Source + "\r\n";
                    return false;
                }

                // When ElneRio.Parameters.RodoMode equals 2, this order's stored addresses are
                // deleted and the header's note, system note and three attribute columns are
                // blanked. Both changes run inside the same transaction, so they take effect only
                // if the whole operation commits.
                if (ElneRio.Parameters.RodoMode == 2)
                {
                    SqlCommand comm2 = con.CreateCommand();
                    comm2.Transaction = trn;
                    comm2.CommandType = System.Data.CommandType.Text;
                    comm2.CommandText = "DELETE FROM yfi_OrderAddresses WHERE oa_SourceId = @sourceId AND oa_Shopid = @shopId AND oa_OrderId = @orderId";
                    comm2.Parameters.Add("@sourceId", SqlDbType.Int);
                    comm2.Parameters.Add("@shopId", SqlDbType.Int);
                    comm2.Parameters.Add("@orderId", SqlDbType.Int);
                    comm2.Parameters["@sourceId"].Value = sourceId;
                    comm2.Parameters["@shopId"].Value = shopId;
                    comm2.Parameters["@orderId"].Value = orderId;
                    comm2.ExecuteNonQuery();

                    // The same command keeps its three parameter values and only the text changes,
                    // so the update targets the same source, shop and order key as the delete.
                    comm2.CommandText = "UPDATE yfi_Orders set or_Note = '', or_SystemNote = '', or_Attribute1 = '', or_Attribute2 = '', or_Attribute3 = '' WHERE or_SourceId = @sourceId AND or_Shopid = @shopId AND or_OrderId = @orderId";
                    comm2.ExecuteNonQuery();
                }

                return true;
            }
            catch (SqlException ex)
            {
                // SQL errors also record the procedure name and source reported by SqlClient,
                // which point to the statement that failed.
                this.ErrorMessages += ex.Message + "\r\n" +
                                      ex.Procedure + "; " + ex.Source + "\r\n";
            }
            catch (System.Exception ex)
            {
                // Non-SQL failures, such as converting a NULL output value, record only the
                // message.
                this.ErrorMessages += ex.Message + "\r\n";
            }

            return false;
        }

    //***********************************************************************************

       public bool CheckOrderProducts(bool autoGetMissingProducts, ref SqlConnection connection, ref SqlTransaction transaction)
       {
           // Runs the missing-product check on the caller's connection and transaction without
           // committing or rolling back, so the caller owns both. This overload does not set
           // ConnectionString, so a product fetched here is saved with the connection string an
           // earlier call stored.
           if (CheckOrderForMissingProducts(autoGetMissingProducts, ref connection, ref transaction))
           {
                return true;
           }

           return false;
       }

    //***********************************************************************************

        bool CheckOrderForMissingProducts(bool getMissingProducts, ref SqlConnection con, ref SqlTransaction trn)
        {
            // Calls yfi_pProductExistsCheck once per order item to ask whether the item's product
            // and variation are known, then decides what a missing one means. With
            // getMissingProducts true and product sync method 1 or 3, a missing product with a
            // positive id is fetched from the API and saved, and only a failed save returns false.
            // With getMissingProducts false, the first missing product returns false. In every
            // other case a missing product is passed over. Items are checked in list order, and
            // the loop stops at the first false.
            SqlCommand comm = con.CreateCommand();
            comm.Transaction = trn;
            comm.CommandText = "yfi_pProductExistsCheck";
            comm.CommandType = CommandType.StoredProcedure;
            comm.CommandTimeout = 30;
            comm.Parameters.Add("@sourceId", SqlDbType.Int);
            comm.Parameters.Add("@shopId", SqlDbType.Int);
            comm.Parameters.Add("@productId", SqlDbType.Int);
            comm.Parameters.Add("@productVariationId", SqlDbType.Int);
            
            foreach (PSData_OrderItem orderItem in orderItems)
            {
                // One command serves every item, and its values are reset each time. Source and
                // shop ids are the same for all items.
                comm.Parameters["@sourceId"].Value = sourceId;
                comm.Parameters["@shopId"].Value = shopId;
                comm.Parameters["@productId"].Value = orderItem.ProductId;
                comm.Parameters["@productVariationId"].Value = orderItem.ProductVariationId;

                // The scalar result is converted through its text form. Zero means not found, and
                // any other value counts as present. A null result, for example from an empty
                // result set, makes ToString throw, and the exception leaves this method.
                int exists = FConvert.ToInt32(comm.ExecuteScalar().ToString());

                // The & operators evaluate every operand, but none has side effects, so the
                // outcome equals &&. Example: an item with ProductId 15 that is not found, with
                // getMissingProducts true and sync method 3, makes this true, and the product is
                // fetched. The same item with sync method 2 falls to the else branch, which fails
                // only when getMissingProducts is false.
                if (exists == 0 & getMissingProducts & 
                   (ElneRio.Parameters.ProductSynchronizationMethod == 1 || 
                    ElneRio.Parameters.ProductSynchronizationMethod == 3) & orderItem.ProductId > 0)
                {
                    // automatyczne dodawanie brakujących artykułów do kartoteki
                    PSData_Product product = new PSData_Product(CompanyId, false);
                    // The product is fetched with the API address, key, source and shop ids that
                    // GetData stored, so GetData must have run on this object first.
                    product.GetData(ApiUrl, ApiKey, sourceId, shopId, orderItem.ProductId, orderItem.ProductVariationId);

                    // When the fetched product has ProductId 0 or less, the save is skipped and
                    // the item is passed over. Only a save returning false stops the check, and
                    // the product's own errors are appended to this order's messages.
                    if (product.ProductId > 0 && !product.SaveAndAdd(ConnectionString, orderItem.ProductVariationId))
                    {
                        this.ErrorMessages += "Błąd zapisu produktu do kartoteki Subiekta.\r\n" +
                                              product.GetErrors() + "\r\n";

                        return false;
                    }
                    else
                        continue;
                }
                else
                {
                    // Without auto-fetch, a single missing product fails the whole check. With
                    // auto-fetch but a sync method other than 1 or 3, or a product id of zero or
                    // less, the missing item is tolerated.
                    if (exists == 0 & getMissingProducts == false)
                        return false;
                }
            }

            // Reached when every item was found, tolerated or saved. An order with no items
            // reaches it at once and returns true.
            return true;
        }

//***********************************************************************************

public bool Add(string connectionString)
{
    return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString);
}


//***********************************************************************************


      public bool Save(string connectionString)
      {
          // Runs only the save step and, for sync methods 1 and 3, the missing-product check, on a
          // new connection with its own transaction. The add step does not run, so
          // documentId_Order and Skipped keep their earlier values.
          return ProcessToDatabase(ProcessMode_Save, connectionString);
      }


//***********************************************************************************

      public bool SaveAndAdd(string connectionString)
      {
          // Runs the save step, the optional product check and the add step as one transaction. If
          // any step fails, the rollback also removes the rows the earlier steps inserted.
          return ProcessToDatabase(ProcessMode_SaveAndAdd, connectionString);
      }
      
      
//***********************************************************************************

        bool ProcessToDatabase(int mode, string connectionString)
        {
            // Opens a connection and transaction, runs the steps the mode selects, and commits or
            // rolls back based on a single flag. Save-type modes run the save step and then, for
            // sync methods 1 and 3, the product check with auto-fetch, even when the save step
            // already failed. The add step runs only if everything before it succeeded. Example:
            // mode 0 with sync method 2 runs save and then add, and a false from either rolls back
            // both. Opening the connection happens outside the try, so its exceptions reach the
            // caller.
            ConnectionString = connectionString;

            SqlConnection con = new SqlConnection(connectionString);
            con.Open();
            SqlTransaction trn = con.BeginTransaction();

            // Starts true and is only ever switched to false. It is the single input to the commit
            // decision below.
            bool allExecutedCorrectly = true;

            try
            {
                if (mode == ProcessMode_SaveAndAdd || mode == ProcessMode_Save)
                {
                    if (!this.ProcessToDatabase_Save(ref con, ref trn))
                        allExecutedCorrectly = false;

                    if (ElneRio.Parameters.ProductSynchronizationMethod == 1 ||
                        ElneRio.Parameters.ProductSynchronizationMethod == 3)
                    {
                        // Auto-fetch is forced on here, so a missing product fails the order only
                        // when it is fetched with a positive id and its save returns false.
                        if (!this.CheckOrderForMissingProducts(true, ref con, ref trn))
                        {
                            allExecutedCorrectly = false;
                        }
                    }
                }

                // The guard keeps the add procedure from running on a partly saved order. In mode
                // 1 this block never runs.
                if (allExecutedCorrectly &&(mode == ProcessMode_SaveAndAdd || mode == ProcessMode_Add))
                {
                   if (!this.ProcessToDatabase_Add(ref con, ref trn))
                        allExecutedCorrectly = false;
                }
            }
            catch (SqlException ex)
            {
                // Exceptions the steps did not catch themselves land here and force a rollback,
                // for example a null result from the product existence check.
                this.ErrorMessages += ex.Message + "\r\n";
                allExecutedCorrectly = false;
            }
            catch (System.Exception ex)
            {
                this.ErrorMessages += ex.Message + "\r\n";
                allExecutedCorrectly = false;
            }

            if (allExecutedCorrectly)
            {
                // Commit must come before Close, because closing a connection that still has a
                // pending transaction rolls that transaction back.
                trn.Commit();
                con.Close();

                return true;
            }
            else
            {
                // Rollback undoes every insert, update and delete done through trn in this call,
                // including rows from steps that succeeded.
                trn.Rollback();
                con.Close();

                return false;
            }
        }
    }
}
