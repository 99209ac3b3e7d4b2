/*
 * Holds one custom data entry for a product variation item. The constructor fixes the source,
 * shop, product, variation and item ids, and GetData copies the table, field and value elements of
 * an XML node into strings. GetData always returns true, and a missing element leaves "" for that
 * value. GetErrors returns the ErrorMessages field, which starts empty.
 */
using Taltanor.Http;
using System.Xml;
using System.Data.SqlClient;

namespace Taltanor.PluginPrestaShop
{
    class PSData_ProductCustomData
    {
        private int sourceId;
        private int shopId;
        private int productId;
        

        private int productVariationId;
        private int itemId;
        private string ErrorMessages = "";
        private string table = "";
        private string field = "";
        private string value = "";
        
        public PSData_ProductCustomData(int _sourceId, int _shopId, int _productId, int _variationId, int _itemId)
        {
            this.sourceId = _sourceId;
            this.shopId = _shopId;
            productId = _productId;

            productVariationId = _variationId;
            itemId = _itemId;


        }

        public bool GetData(XmlNode data)
        {
            table = FXDR.ReadString("table", ref data);
            field = FXDR.ReadString("field", ref data);
            value = FXDR.ReadString("value", ref data);

            return true;
        }

        public int SourceId { get { return sourceId; } }
        public int ShopId { get { return shopId; } }
        public int ProductId { get { return productId; } }
        public int ProductIVariationd { get { return productVariationId; } }
        public int ItemId { get { return itemId; } }
        public string Table { get { return table; } }
        public string Field { get { return field; } }
        public string Value { get { return value; } }
        public string GetErrors()
        {
            return this.ErrorMessages;
        }
        
    }
}
