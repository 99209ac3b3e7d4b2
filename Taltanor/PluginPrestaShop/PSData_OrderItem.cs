/*
 * Holds one order line built from an XML node. The constructor fixes the shop and order ids,
 * GetData fills every other read field from named values in the node, and the read-only properties
 * expose the results. Callers construct the item, call GetData, and then read the properties.
 * Before GetData runs, strings read as "" and numbers and flags read as zero and false. GetData's
 * boolean result tells whether the node carried an order item id above zero.
 */
using System;
using System.Xml;
using Taltanor.PluginOrderAutoExecution;

namespace Taltanor.PluginPrestaShop
{
    /// <summary>
    /// Has no access modifier, so the class is internal to its assembly. There are no setters, so
    /// outside code can set state only through the constructor and GetData.
    /// </summary>
    class PSData_OrderItem
    {
        #region Properties
        /// <summary>
        /// Read from the node in GetData. Its sign alone decides GetData's result: 15 yields true,
        /// while 0 or any negative number yields false.
        /// </summary>
        public int OrderItemId
        {
            get
            {
                return orderItemId;
            }
        }

        /// <summary>
        /// Assigned only from the constructor argument and never from the XML, so it keeps the
        /// caller's value across any number of GetData calls.
        /// </summary>
        public int ShopId
        {
            get
            {
                return shopId;
            }
        }

        public int TargetSystemId
        {
            get
            {
                return targetSystemId;
            }
        }

        /// <summary>
        /// Like ShopId, this comes from the constructor. GetData has no read for an orderId name,
        /// so the node cannot change it.
        /// </summary>
        public int OrderId
        {
            get
            {
                return orderId;
            }
        }

        /// <summary>
        /// Type and ProductType are plain ints copied from the node. This class gives them no
        /// meaning and does not check their range.
        /// </summary>
        public int Type
        {
            get
            {
                return type;
            }
        }

        public int ProductType
        {
            get
            {
                return productType;
            }
        }

        public int ProductId
        {
            get
            {
                return productId;
            }
        }

        /// <summary>
        /// The backing field starts as "", so this returns an empty string rather than null before
        /// GetData. After GetData it holds whatever FXDR.ReadString returned for "productCode".
        /// </summary>
        public string ProductCode
        {
            get
            {
                return productCode;
            }
        }

        public string ProductProducerCode
        {
            get
            {
                return productProducerCode;
            }
        }

        public string ProductSupplierCode
        {
            get
            {
                return productSupplierCode;
            }
        }

        public string ProductBarCode
        {
            get
            {
                return productBarCode;
            }
        }

        public string ProductName
        {
            get
            {
                return productName;
            }
        }

        /// <summary>
        /// The variation id and its description are read under separate names. Nothing here checks
        /// that one agrees with the other.
        /// </summary>
        public int ProductVariationId
        {
            get
            {
                return productVariationId;
            }
        }

        public string ProductVariationDescription
        {
            get
            {
                return productVariationDescription;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }
        }

        /// <summary>
        /// The three quantities are decimals, so a value such as 2.5 keeps its exact digits without
        /// binary floating-point rounding. Each is read independently from its own numbered name.
        /// </summary>
        public decimal Quantity1
        {
            get
            {
                return quantity1;
            }
        }

        public decimal Quantity2
        {
            get
            {
                return quantity2;
            }
        }

        public decimal Quantity3
        {
            get
            {
                return quantity3;
            }
        }

        /// <summary>
        /// The unit id and the three unit strings are stored as read. This class does not look up a
        /// unit string from the id.
        /// </summary>
        public int UnitOfMeasureId
        {
            get
            {
                return unitOfMeasureId;
            }
        }

        public string UnitOfMeasure1
        {
            get
            {
                return unitOfMeasure1; ;
            }
        }

        public string UnitOfMeasure2
        {
            get
            {
                return unitOfMeasure2;
            }
        }

        public string UnitOfMeasure3
        {
            get
            {
                return unitOfMeasure3;
            }
        }

        public int PriceLevelId
        {
            get
            {
                return priceLevelId;
            }
        }

        public int PriceCalculation
        {
            get
            {
                return priceCalculation;
            }
        }

        public string PriceCurrency
        {
            get
            {
                return priceCurrency;
            }
        }

        public decimal PriceCurrencyRate
        {
            get
            {
                return priceCurrencyRate;
            }
        }

        public int PriceCurrencyRatio
        {
            get
            {
                return priceCurrencyRatio;
            }
        }

        /// <summary>
        /// Net, gross and after-discount prices are each read separately. None is computed from
        /// another here, so they are not checked against TaxValue or DiscountValue.
        /// </summary>
        public decimal PriceNet
        {
            get
            {
                return priceNet;
            }
        }

        public decimal PriceGros
        {
            get
            {
                return priceGros;
            }
        }

        public decimal PriceNetAfterDiscount
        {
            get
            {
                return priceNetAfterDiscount;
            }
        }

        public decimal PriceGrosAfterDiscount
        {
            get
            {
                return priceGrosAfterDiscount;
            }
        }

        public int TaxId
        {
            get
            {
                return taxId;
            }
        }

        public decimal TaxValue
        {
            get
            {
                return taxValue;
            }
        }

        public int DiscountId
        {
            get
            {
                return discountId;
            }
        }

        public int DiscountType
        {
            get
            {
                return discountType;
            }
        }

        public decimal DiscountValue
        {
            get
            {
                return discountValue;
            }
        }

        /// <summary>
        /// The line values are stored as given by the node and are not computed as quantity times
        /// price. A node with quantity 2 and price 10 could still report a different ValueNet.
        /// </summary>
        public decimal ValueNet
        {
            get
            {
                return valueNet;
            }
        }

        public decimal ValueGros
        {
            get
            {
                return valueGros;
            }
        }

        public decimal ValueTax
        {
            get
            {
                return valueTax;
            }
        }

        public decimal ValueNetAfterDiscount
        {
            get
            {
                return valueNetAfterDiscount;
            }
        }

        public decimal ValueGrosAfterDiscount
        {
            get
            {
                return valueGrosAfterDiscount;
            }
        }

        public decimal ValueTaxAfterDiscount
        {
            get
            {
                return valueTaxAfterDiscount;
            }
        }

        /// <summary>
        /// The currency amounts are copied as read. No conversion through PriceCurrencyRate or
        /// PriceCurrencyRatio happens in this class.
        /// </summary>
        public decimal PriceNetCurrency
        {
            get
            {
                return priceNetCurrency;
            }
        }

        public decimal PriceGrosCurrency
        {
            get
            {
                return priceGrosCurrency;
            }
        }

        public decimal ValueNetCurrency
        {
            get
            {
                return valueNetCurrency;
            }
        }

        public decimal ValueGrosCurrency
        {
            get
            {
                return valueGrosCurrency;
            }
        }

        /// <summary>
        /// The two foreign keys and the following flags and attributes are copied from the node
        /// under their own names. This class attaches no further meaning to them.
        /// </summary>
        public int ForeignKey1
        {
            get
            {
                return foreignKey1;
            }
        }

        public int ForeignKey2
        {
            get
            {
                return foreignKey2;
            }
        }

        /// <summary>
        /// Filled by FXDR.ReadBit in GetData and false until then.
        /// </summary>
        public bool Flag1
        {
            get
            {
                return flag1;
            }
        }

        public bool Flag2
        {
            get
            {
                return flag2;
            }
        }

        public string Attribute1
        {
            get
            {
                return attribute1;
            }
        }

        public string Attribute2
        {
            get
            {
                return attribute2;
            }
        }

        public string Attribute3
        {
            get
            {
                return attribute3;
            }
        }        
        #endregion

        #region Variables
        /// <summary>
        /// Fields with no initialiser get the language defaults: 0 for int and decimal, false for
        /// bool and DateTime.MinValue for DateTime. The string fields are set to "" here so the
        /// getters do not return null before GetData.
        /// </summary>
        int orderItemId;
        int shopId;
        int targetSystemId;
        int orderId;
        int type;
        int productType;
        int productId;
        string productCode = "";
        string productProducerCode = "";
        string productSupplierCode = "";
        string productBarCode = "";
        string productName = "";
        int productVariationId;
        string productVariationDescription = "";
        string description = "";
        decimal quantity1;
        decimal quantity2;
        decimal quantity3;
        int unitOfMeasureId;
        string unitOfMeasure1 = "";
        string unitOfMeasure2 = "";
        string unitOfMeasure3 = "";
        int priceLevelId;
        int priceCalculation;
        string priceCurrency = "";
        decimal priceCurrencyRate;
        int priceCurrencyRatio;
        decimal priceNet;
        decimal priceGros;
        decimal priceNetAfterDiscount;
        decimal priceGrosAfterDiscount;
        int taxId;
        decimal taxValue;
        int discountId;
        int discountType;
        decimal discountValue;
        decimal valueNet;
        decimal valueGros;
        decimal valueTax;
        decimal valueNetAfterDiscount;
        decimal valueGrosAfterDiscount;
        decimal valueTaxAfterDiscount;
        decimal priceNetCurrency;
        decimal priceGrosCurrency;
        decimal valueNetCurrency;
        decimal valueGrosCurrency;
        int foreignKey1;
        int foreignKey2;
        bool flag1;
        bool flag2;
        string attribute1 = "";
        string attribute2 = "";
        string attribute3 = "";
        string rowGUID = "";
        DateTime timeStamp;
        #endregion

        #region Constructor
        /// <summary>
        /// Stores only the two ids that place the item within a shop and an order. Every other
        /// field waits for GetData.
        /// </summary>
        public PSData_OrderItem(int _shopId, int _orderId)
        {
            shopId = _shopId;
            orderId = _orderId;
        }
        #endregion

        #region GetData
        /// <summary>
        /// Overwrites the item's XML-backed fields in a fixed order, one read per name, and only
        /// then tests orderItemId. A false result does not undo the assignments, so after a false
        /// return the object still holds whatever was read. The node must be non-null for the reads
        /// to have anything to work on. Calling GetData again with another node replaces those
        /// fields but keeps shopId and orderId.
        /// </summary>
        public bool GetData(XmlNode data)
        {
            // Each read looks up its value by a name string that matches the field. Renaming an
            // XML element means changing the string here, not just the field. The node is passed
            // by ref to every call, so the later reads take whatever reference the earlier calls
            // leave in data.
            orderItemId = FXDR.ReadInt("orderItemId", ref data);
            type = FXDR.ReadInt("type", ref data);
            productType = FXDR.ReadInt("productType", ref data);
            productId = FXDR.ReadInt("productId", ref data);
            // String reads replace the "" initialisers, so after GetData the string fields can
            // hold whatever FXDR.ReadString returns.
            productCode = FXDR.ReadString("productCode", ref data);
            productProducerCode = FXDR.ReadString("productProducerCode", ref data);
            productSupplierCode = FXDR.ReadString("productSupplierCode", ref data);
            productBarCode = FXDR.ReadString("productBarCode", ref data);
            productName = FXDR.ReadString("productName", ref data);
            productVariationId = FXDR.ReadInt("productVariationId", ref data);
            productVariationDescription = FXDR.ReadString("productVariationDescription", ref data);
            description = FXDR.ReadString("description", ref data);
            // Quantities and money values go through ReadDecimal, while ids, types and the
            // currency ratio go through ReadInt. Moving a field between these groups changes which
            // reader parses it.
            quantity1 = FXDR.ReadDecimal("quantity1", ref data);
            quantity2 = FXDR.ReadDecimal("quantity2", ref data);
            quantity3 = FXDR.ReadDecimal("quantity3", ref data);
            unitOfMeasureId = FXDR.ReadInt("unitOfMeasureId", ref data);
            unitOfMeasure1 = FXDR.ReadString("unitOfMeasure1", ref data);
            unitOfMeasure2 = FXDR.ReadString("unitOfMeasure2", ref data);
            unitOfMeasure3 = FXDR.ReadString("unitOfMeasure3", ref data);
            priceLevelId = FXDR.ReadInt("priceLevelId", ref data);
            priceCalculation = FXDR.ReadInt("priceCalculation", ref data);
            priceCurrency = FXDR.ReadString("priceCurrency", ref data);
            priceCurrencyRate = FXDR.ReadDecimal("priceCurrencyRate", ref data);
            // The currency ratio is read as an int, unlike the decimal rate just above it, so
            // fractional ratios cannot be stored.
            priceCurrencyRatio = FXDR.ReadInt("priceCurrencyRatio", ref data);
            priceNet = FXDR.ReadDecimal("priceNet", ref data);
            priceGros = FXDR.ReadDecimal("priceGros", ref data);
            priceNetAfterDiscount = FXDR.ReadDecimal("priceNetAfterDiscount", ref data);
            priceGrosAfterDiscount = FXDR.ReadDecimal("priceGrosAfterDiscount", ref data);
            // Tax and discount are stored as an id plus a numeric value, and the discount also
            // gets a type code. GetData applies none of them to the prices.
            taxId = FXDR.ReadInt("taxId", ref data);
            taxValue = FXDR.ReadDecimal("taxValue", ref data);
            discountId = FXDR.ReadInt("discountId", ref data);
            discountType = FXDR.ReadInt("discountType", ref data);
            discountValue = FXDR.ReadDecimal("discountValue", ref data);
            valueNet = FXDR.ReadDecimal("valueNet", ref data);
            valueGros = FXDR.ReadDecimal("valueGros", ref data);
            valueTax = FXDR.ReadDecimal("valueTax", ref data);
            valueNetAfterDiscount = FXDR.ReadDecimal("valueNetAfterDiscount", ref data);
            valueGrosAfterDiscount = FXDR.ReadDecimal("valueGrosAfterDiscount", ref data);
            valueTaxAfterDiscount = FXDR.ReadDecimal("valueTaxAfterDiscount", ref data);
            // The four currency amounts are the last money fields read. Each is taken on its own
            // rather than computed from the base-currency values and the rate.
            priceNetCurrency = FXDR.ReadDecimal("priceNetCurrency", ref data);
            priceGrosCurrency = FXDR.ReadDecimal("priceGrosCurrency", ref data);
            valueNetCurrency = FXDR.ReadDecimal("valueNetCurrency", ref data);
            valueGrosCurrency = FXDR.ReadDecimal("valueGrosCurrency", ref data);
            // The foreign keys are read as ints like the other ids. Their meaning is left to the
            // code that consumes this item.
            foreignKey1 = FXDR.ReadInt("foreignKey1", ref data);
            foreignKey2 = FXDR.ReadInt("foreignKey2", ref data);
            // The two flags are the only boolean reads and use ReadBit rather than ReadInt.
            flag1 = FXDR.ReadBit("flag1", ref data);
            flag2 = FXDR.ReadBit("flag2", ref data);
            // The three free-form attributes are the last reads before the presence test. Only
            // orderItemId, read first, takes part in that test.
            attribute1 = FXDR.ReadString("attribute1", ref data);
            attribute2 = FXDR.ReadString("attribute2", ref data);
            attribute3 = FXDR.ReadString("attribute3", ref data);

            // If OrderItem is present
            if (orderItemId > 0)
            {
                // Return true!
                return true;
            }

            // Return false
            return false;
        }
        #endregion
    }
}
