/*
 * Fills one product variation from an XML node and keeps its attributes and images as child
 * objects. The constructor fixes the source, shop and product IDs, and GetData then reads the
 * scalar fields through FXDR before walking two nested node lists. Each child gets those IDs plus
 * the variation ID just read, so the variation ID must be read before any child is built.
 * Exceptions do not escape GetData: their messages are appended to a text that GetErrors returns,
 * and the boolean result tells the caller whether the variation has a usable ID.
 */
using System;
using System.Collections.Generic;
using Taltanor.Http;
using System.Xml;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;

namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// One product variation read from XML, together with its attributes and images.
    /// </summary>
    class PSData_ProductVariation
    {
        /// <summary>
        /// Each caught exception adds its message plus a CRLF. Nothing in this class resets the
        /// text, so it keeps growing if GetData runs more than once.
        /// </summary>
        private string ErrorMessages = "";

        /// <summary>
        /// These three fields are never set in the shown code. The working values are the
        /// lower-case fields below.
        /// </summary>
        private int _VariationId;
        private int _ProductId;
        private int _ShopId;

        /// <summary>
        /// These are set only by the constructor, and every child attribute and image receives the
        /// same values.
        /// </summary>
        private int sourceId;
        private int shopId;
        /// <summary>
        /// This comes from the XML in GetData and stays 0 until then. A value of 0 or less makes
        /// GetData return false.
        /// </summary>
        private int productVariationId;
        private int productId;
        private int type;
        private string productCode = "";
        private string producerCode = "";
        private string supplierCode = "";
        private string barcode = "";
        private decimal weight;
        private decimal width;
        private decimal height;
        private decimal depth;
        private string unit = "";
        /// <summary>
        /// These fields have no access modifier, so C# makes them private, the same as the fields
        /// marked private.
        /// </summary>
        decimal minimalQuantity;
        decimal priceNet;
        decimal priceGros;
        private string priceCurrency = "";
        decimal buyPriceNet;
        decimal buyPriceGros;
        private string buyPriceCurrency = "";
        decimal individualShippingCost;
        private int status;
        private DateTime dateAdd;
        private DateTime dateModify;
        private string url = "";
        private string name = "";
        private string descriptionShort = "";
        private string mainImagePath = "";
        private int mainImageId;

        private int foreignKey1;
        private int foreignKey2;
        private bool flag1;
        private bool flag2;
        private string attribute1 = "";
        private string attribute2 = "";

        /// <summary>
        /// The list is created with the object, so it is never null and callers can enumerate it
        /// without a check. GetData only appends and never clears, so a second GetData call on the
        /// same object adds duplicate children.
        /// </summary>
        private List<PSData_ProductImage> variationImages = new List<PSData_ProductImage>();

        private List<PSData_ProductAttribute> variationAttributes = new List<PSData_ProductAttribute>();


        /// <summary>
        /// The getter hands out the list itself, not a copy. A caller that adds or removes items
        /// changes this variation's own contents.
        /// </summary>
        public List<PSData_ProductImage> VariationImages { get { return variationImages; } }

        public List<PSData_ProductAttribute> VariationAttributes { get { return variationAttributes; } }

        public int SourceId { get { return sourceId; } }
        public int ShopId { get { return shopId; } }
        public int ProductVariationId { get { return productVariationId; } }
        public int ProductId { get { return productId; } }
        public int Type { get { return type; } }
        public string ProductCode { get { return productCode; } }
        public string ProducerCode { get { return producerCode; } }
        public string SupplierCode { get { return supplierCode; } }
        public string Barcode { get { return barcode; } }
        public decimal Weight { get { return weight; } }
        public decimal Width { get { return width; } }
        public decimal Height { get { return height; } }
        public decimal Depth { get { return depth; } }
        public string Unit { get { return unit; } }
        public decimal MinimalQuantity { get { return minimalQuantity; } }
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
        public string MainImagePath { get { return mainImagePath; } }
        public int MainImageId { get { return mainImageId; } }
        public int ForeignKey1 { get { return foreignKey1; } }
        public int ForeignKey2 { get { return foreignKey2; } }
        public bool Flag1 { get { return flag1; } }
        public bool Flag2 { get { return flag2; } }
        public string Attribute1 { get { return attribute1; } }
        public string Attribute2 { get { return attribute2; } }

        /// <summary>
        /// Procedura inicjalizujaca wariant produktu
        /// </summary>
        /// <param name="_sourceId"></param>
        /// <param name="_shopId"></param>
        /// <param name="_productId"></param>
        public PSData_ProductVariation(int _sourceId, int _shopId, int _productId)
        {
            // productVariationId is not a constructor argument. It stays 0 until GetData reads it.
            this.sourceId = _sourceId;
            this.shopId = _shopId;
            this.productId = _productId;
        }

        /// <summary>
        /// Procedura przypisuje dane do obiektu
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetData(XmlNode data)
        {
            // Only exceptions from the child objects or the list loops end up here. The FXDR reads
            // never throw.
            try
            {
                // This must be read before the child lists are processed, because the child
                // constructors take productVariationId. If it were read later, every attribute and
                // image would be built with variation ID 0.
                productVariationId = FXDR.ReadInt("productVariationId", ref data);
                type = FXDR.ReadInt("type", ref data);
                productCode = FXDR.ReadString("productCode", ref data);
                producerCode = FXDR.ReadString("producerCode", ref data);
                supplierCode = FXDR.ReadString("supplierCode", ref data);
                barcode = FXDR.ReadString("barcode", ref data);
                weight = FXDR.ReadDecimal("weight", ref data);
                width = FXDR.ReadDecimal("width", ref data);
                height = FXDR.ReadDecimal("height", ref data);
                depth = FXDR.ReadDecimal("depth", ref data);
                // minimalQuantity is not read from the XML, so it always stays 0.
                unit = FXDR.ReadString("unit", ref data);
                priceNet = FXDR.ReadDecimal("priceNet", ref data);
                priceGros = FXDR.ReadDecimal("priceGros", ref data);
                priceCurrency = FXDR.ReadString("priceCurrency", ref data);
                buyPriceNet = FXDR.ReadDecimal("buyPriceNet", ref data);
                buyPriceGros = FXDR.ReadDecimal("buyPriceGros", ref data);
                buyPriceCurrency = FXDR.ReadString("buyPriceCurrency", ref data);
                individualShippingCost = FXDR.ReadDecimal("individualShippingCost", ref data);
                status = FXDR.ReadInt("status", ref data);
                dateAdd = FXDR.ReadDateTime("dateAdd", ref data);
                dateModify = FXDR.ReadDateTime("dateModify", ref data);
                url = FXDR.ReadString("url", ref data);
                name = FXDR.ReadString("name", ref data);
                // This description is the only field sent as Base64. Bad Base64 gives "" with no
                // error recorded.
                descriptionShort = FXDR.ReadBase64String("descriptionShort", ref data);
                mainImagePath = FXDR.ReadString("mainImagePath", ref data);
                mainImageId = FXDR.ReadInt("mainImageId", ref data);
                foreignKey1 = FXDR.ReadInt("foreignKey1", ref data);
                foreignKey2 = FXDR.ReadInt("foreignKey2", ref data);
                flag1 = FXDR.ReadBit("flag1", ref data);
                flag2 = FXDR.ReadBit("flag2", ref data);
                attribute1 = FXDR.ReadString("attribute1", ref data);
                attribute2 = FXDR.ReadString("attribute2", ref data);

                // A missing list gives null and is skipped. Children whose GetData fails are
                // dropped silently.
                XmlNodeList VariationAttributes = FXDR.ReadXmlNodeList("productVariationAttributes", ref data);
                // Attributes are always read, unlike images, which also depend on a setting.
                if (VariationAttributes != null)
                {
                    foreach (XmlNode VariationAttribute in VariationAttributes)
                    {
                        // Each construction raises the static PSData_ProductAttribute.AutoId, even
                        // for an item that GetData then rejects. For example, three attribute
                        // nodes with one missing its ID raise AutoId by 3 but add only 2 items.
                        PSData_ProductAttribute Item = new PSData_ProductAttribute(this.sourceId, this.shopId, this.productId, productVariationId);
                        // PSData_ProductAttribute.GetData returns true only for a
                        // productAttributeId above 0, so a node without that ID is skipped.
                        if (Item.GetData(VariationAttribute)) this.variationAttributes.Add(Item);
                    }
                }
                XmlNodeList VariationImages = FXDR.ReadXmlNodeList("productVariationImages", ref data);
                // Images are read only when image synchronization is turned on, so with it off
                // VariationImages stays empty even if the XML has images.
                if((VariationImages != null) & (ElneRio.Parameters.ProductSynchronizeImages))
                {
                    foreach (XmlNode VariationImage in VariationImages)
                    {
                        // The image gets the same four IDs as the attributes, linking it to this
                        // variation rather than only to the product.
                        PSData_ProductImage Item = new PSData_ProductImage(this.sourceId, this.shopId, this.productId, productVariationId);
                        if (Item.GetData(VariationImage)) variationImages.Add(Item);
                    }
                }

                // Children are already added to the lists before this check. A variation with an
                // ID of 0 still fills its lists but returns false.
                if (productVariationId > 0) return true;
            }
            catch (Exception e)
            {
                // The fields read before the failure keep their new values, and the children
                // already added stay in the lists. After a false result, the object can therefore
                // be partly filled.
                this.ErrorMessages = this.ErrorMessages + e.Message + "\r\n";
            }
            // Both failure paths end here: a variation ID of 0 or less with no exception, and any
            // caught exception. Only the second adds text to ErrorMessages.
            return false;
        }

        /// <summary>
        /// Zwraca informacje o błędzie
        /// </summary>
        /// <returns></returns>
        public string GetErrors()
        {
            // This returns "" when nothing has failed, so an empty result means no exception has
            // been recorded on this object yet.
            return this.ErrorMessages;
        }
    }
}
