/*
 * Holds one product-to-category record: a source, shop and product id, plus category fields read
 * from an XML node. The constructors set the ids, and GetData then fills every other field from
 * named child values through the FXDR read helpers. GetData also reads productId and
 * productVariationId, so values from the XML replace the ones passed to the constructor.
 */
using System.Xml;
using System.Windows.Forms;
using System.Data.OleDb;

namespace Taltanor.PluginPrestaShop
{
    class PSData_ProductCategory
    {
        #region Private fields
        private int sourceId = 0;
        private int shopId = 0;
        private int categoryId = 0;
        private int productId = 0;
        private int productVariationId = 0;
        private string categoryName = "";
        private int foreignKey1 = 0;
        private bool flag1 = false;
        private string attribute1 = "";

        private string ErrorMessages = "";
        #endregion

        #region Public properties
        public int SourceId
        {
            get { return sourceId; }
        }

        public int ShopId
        {
            get { return shopId; }
        }

        public int CategoryId
        {
            get { return categoryId; }
        }

        public int ProductId
        {
            get { return productId; }
        }

        public int ProductVariationId
        {
            get { return productVariationId; }
        }

        public string CategoryName
        {
            get { return categoryName; }
        }

        public int ForeignKey1
        {
            get { return foreignKey1; }
        }

        public bool Flag1
        {
            get { return flag1; }
        }

        public string Attribute1
        {
            get { return attribute1; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Without a variation id, productVariationId is set to 0 explicitly. Use the four-argument
        /// overload to carry a variation.
        /// </summary>
        public PSData_ProductCategory(int _sourceId, int _shopId, int _productId)
        {
            sourceId = _sourceId;
            shopId = _shopId;
            productId = _productId;
            productVariationId = 0;
        }

        public PSData_ProductCategory(int _sourceId, int _shopId, int _productId, int _variationId)
        {
            sourceId = _sourceId;
            shopId = _shopId;
            productId = _productId;
            productVariationId = _variationId;
        }

        /// <summary>
        /// Each field is assigned before the check, so a false result still leaves the object
        /// holding whatever the XML supplied. The constructor's productId and productVariationId
        /// are overwritten here.
        /// </summary>
        public bool GetData(XmlNode data)
        {
            categoryId = FXDR.ReadInt("categoryId", ref data);
            productId = FXDR.ReadInt("productId", ref data);
            productVariationId = FXDR.ReadInt("productVariationId", ref data);
            categoryName = FXDR.ReadString("categoryName", ref data);
            foreignKey1 = FXDR.ReadInt("foreignKey1", ref data);
            flag1 = FXDR.ReadBit("flag1", ref data);
            attribute1 = FXDR.ReadString("attribute1", ref data);

            // Only a positive categoryId marks the record usable. For example, categoryId 12
            // returns true, while 0 or -1 returns false even if categoryName is filled.
            if (categoryId > 0)
                return true;

            return false;
        }

        public string GetErrors()
        {
            return ErrorMessages;
        }
        #endregion
    }
}
