/*
 * Holds the data of one document line: product id and type, three product codes, name,
 * description, unit, quantity, prices, tax data, discount and totals. FData_Document.AddWithSQL
 * reads these properties for each entry of its DocumentItems list and passes them to the item
 * procedure, so this class does no calculation of its own and totals are not derived here from
 * quantity and price.
 */
namespace Taltanor.PluginOrderAutoExecution
{
    /// <summary>
    /// There is no constructor: strings default to empty and numbers to zero, so an item left unset
    /// is sent with zero quantity and empty codes.
    /// </summary>
    class FData_DocumentItem
    {
        public int ProductId
        {
            get { return productId; }
            set { productId = value; }
        }
        public int ProductType
        {
            get { return productType; }
            set { productType = value; }
        }
        public string ProductMatchCode
        {
            get { return productMatchCode; }
            set { productMatchCode = value; }
        }
        public string ProductCode
        {
            get { return productCode; }
            set { productCode = value; }
        }
        public string ProductBarcode
        {
            get { return productBarcode; }
            set { productBarcode = value; }
        }
        public string ProductSupplierCode
        {
            get { return productSupplierCode; }
            set { productSupplierCode = value; }
        }
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        /// <summary>
        /// Quantity and the monetary fields are sent as SQL money, so only four decimal places
        /// reach the database.
        /// </summary>
        public decimal Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }
        public decimal PriceNet
        {
            get { return priceNet; }
            set { priceNet = value; }
        }
        public decimal PriceGros
        {
            get { return priceGros; }
            set { priceGros = value; }
        }
        public int TaxType
        {
            get { return taxType; }
            set { taxType = value; }
        }
        public string TaxCode
        {
            get { return taxCode; }
            set { taxCode = value; }
        }
        /// <summary>
        /// TaxRate is sent as money, TaxRateId as an integer, and TaxCode as a VarChar of up to 20
        /// characters.
        /// </summary>
        public decimal TaxRate
        {
            get { return taxRate; }
            set { taxRate = value; }
        }
        public int TaxRateId
        {
            get { return taxRateId; }
            set { taxRateId = value; }
        }
        public decimal Discount
        {
            get { return discount; }
            set { discount = value; }
        }
        public decimal TotalNet
        {
            get { return totalNet; }
            set { totalNet = value; }
        }
        public decimal TotalGros
        {
            get { return totalGros; }
            set { totalGros = value; }
        }

        //Zmienne prywatne
        private int productId;
        private int productType;
        private string productMatchCode = "";
        private string productCode = "";
        private string productBarcode = "";
        private string productSupplierCode = "";
        private string productName = "";
        private string description = "";
        private string unit = "";
        private decimal quantity;
        private decimal priceNet;
        private decimal priceGros;
        private int taxType;
        private string taxCode = "";
        private decimal taxRate;
        private int taxRateId;
        private decimal discount;
        private decimal totalNet;
        private decimal totalGros;

        public const int TaxType_ByRate = 0;//Typ podatku określany po nazwie stawki
        public const int TaxType_ById = 1;//Typ podatku określany po identyfikatorze stawki
        public const int TaxType_ByCode = 2;//Typ podatku określany po kodzie stawki
        public const int TaxType_FromDefault = 3;//Typ podatku z domyślnego ustawienia
    }
}
