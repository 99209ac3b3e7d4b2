using System;
using Taltanor.Http;
using System.Xml;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// One attribute (feature) of a product or of a product variation, read from an XML node.
    /// </summary>
    class PSData_ProductAttribute
    {
        /// <summary>
        /// Wartość statyczna przyjmuje wartość 1 i za każdym razem zostaje podwyższona
        /// </summary>
        public static int AutoId = 1;

        private int sourceId;
        private int shopId;
        private int productAttributeId;
        private int productId;
        private int productVariationId;
        private int attributeGroupId;
        private int attributeId;
        private String attributeCode = "";
        private String attributeName = "";
        private int valueId;
        private String value = "";
        private int sortOrder;

        private int foreignKey1;
        private bool flag1;
        private string attribute1 = "";

        /// <summary>
        /// Zwraca ID źródła danych
        /// </summary>
        public int SourceId { get { return sourceId; } }

        /// <summary>
        /// Zwraca ID sklepu w ramach którego umieszczony jest towar
        /// </summary>
        public int ShopId { get { return shopId; } }

        /// <summary>
        /// Procedura zwraca ID cechy produktu w ramach danego produktu i sklepu
        /// </summary>
        public int ProductAttributeId { get { return productAttributeId; } }

        /// <summary>
        /// Zwraca ID danego produktu
        /// </summary>
        public int ProductId { get { return productId; } }
        /// <summary>
        /// Zwraca ID wariacji produktu
        /// </summary>
        public int ProductVariationId { get { return productVariationId; } }

        /// <summary>
        /// Zwraca ID grupy atrybutu danego atrybutu
        /// </summary>
        public int AttributeGroupId { get { return attributeGroupId; } }

        /// <summary>
        /// Zwraca ID danego atrybutu cechy produktu
        /// </summary>
        public int AttributeId { get { return attributeId; } }

        /// <summary>
        /// Zwraca kod oznaczający cechę produktu
        /// </summary>
        public String AttributeCode { get { return attributeCode; } }

        /// <summary>
        /// Zwraca nazwę cechy produktu
        /// </summary>
        public String AttributeName { get { return attributeName; } }

        /// <summary>
        /// Zwraca ID wartości cechy produktu
        /// </summary>
        public int ValueId { get { return valueId; } }

        /// <summary>
        /// Zwraca wartość cechy produktu
        /// </summary>
        public String Value { get { return value; } }

        /// <summary>
        /// Zwraca domyślną kolejność sortowania wartości
        /// </summary>
        public int SortOrder { get { return sortOrder; } }
        public int ForeignKey1 { get { return foreignKey1; } }
        public bool Flag1 { get { return flag1; } }
        public string Attribute1 { get { return attribute1; } }

        /// <summary>
        /// Procedura tworzy nowy wpis wymaganych podstawowych ustawień
        /// </summary>
        /// <param name="_sourceId"></param>
        /// <param name="_shopId"></param>
        public PSData_ProductAttribute(int _sourceId, int _shopId, int _productId)
        {
            this.sourceId = _sourceId;
            this.shopId = _shopId;
            productId = _productId;
            // A variation ID of 0 marks an attribute that belongs to the product itself rather
            // than to a variation.
            productVariationId = 0;

            AutoId++;
        }

        public PSData_ProductAttribute(int _sourceId, int _shopId, int _productId, int _variationId)
        {
            this.sourceId = _sourceId;
            this.shopId = _shopId;
            productId = _productId;
            productVariationId = _variationId;

            AutoId++;
        }

        /// <summary>
        /// Procedura przypisuje dane do obiektu
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool GetData(XmlNode data)
        {
            productAttributeId = FXDR.ReadInt("productAttributeId", ref data);
            attributeGroupId = FXDR.ReadInt("attributeGroupId", ref data);
            attributeId = FXDR.ReadInt("attributeId", ref data);
            attributeCode = FXDR.ReadString("attributeCode", ref data);
            attributeName = FXDR.ReadString("attributeName", ref data);
            valueId = FXDR.ReadInt("valueId", ref data);
            value = FXDR.ReadString("value", ref data);
            sortOrder = FXDR.ReadInt("sortOrder", ref data);
            foreignKey1 = FXDR.ReadInt("foreignKey1", ref data);
            flag1 = FXDR.ReadBit("flag1", ref data);
            attribute1 = FXDR.ReadString("attribute1", ref data);

            // Only the ID decides success. All other fields fall back to FXDR defaults when they
            // are missing, so a node without productAttributeId is rejected even if it has other
            // data.
            if (productAttributeId > 0) return true;
            return false;

        }
    }
}
