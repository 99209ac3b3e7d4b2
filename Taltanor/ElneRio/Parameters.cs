/*
 * Keeps one shop's integration settings in static fields, loads them from dbo.yfi_Parameters and
 * writes each change back as its own row. GetParameters first stores the connection string and the
 * source and shop ids, then resets the fields to defaults. It maps each row's pa_Name to a field
 * through a switch, reads the database's version property and the global paVersionOnInstall row,
 * and finally range-checks the reservation period. Getters only return fields; most setters assign
 * the field and then call ParameterSave, which runs dbo.yfi_pParameterSave under the stored ids,
 * while a few keep their value in memory only. ParameterItemSave sends a separate item record
 * through dbo.yfi_pParameterItemSave, using the stored connection string and source id.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ElneRio
{
    /// <summary>
    /// Process-wide settings for one shop at a time, held in static fields. GetParameters must run
    /// first: every setter that persists writes through ParameterSave, which uses the connection
    /// string, source id and shop id stored by that call. Nothing here locks, so concurrent loads
    /// or saves from several threads can interleave.
    /// </summary>
    public static class Parameters
    {
        /// <summary>
        /// Set to true only at the end of a fully successful GetParameters, and cleared again at
        /// the start of every reload.
        /// </summary>
        private static bool initialized = false;
        /// <summary>
        /// Persisted under paPrepareSendBuffer like most flags, but its reset to true is the final
        /// line of the reset block in GetParameters. That line still runs before the query, so a
        /// stored row for this name overrides the reset.
        /// </summary>
        private static bool prepareSendBuffer = true;              //paPrepareSendBuffer

        /// <summary>
        /// Both ids are the key of every row read and written by this class. Zero for both is the
        /// global row set that holds paVersionOnInstall.
        /// </summary>
        private static int shopId = 0;
        private static int sourceId = 0;
		/// <summary>
		/// Empty until GetParameters runs. A setter or ParameterItemSave called before then opens a
		/// connection with an empty string.
		/// </summary>
		private static string connectionString = "";

        /// <summary>
        /// Each trailing comment gives the pa_Name under which the value is stored in
        /// dbo.yfi_Parameters. The switch in GetParameters and the setter of each property must use
        /// that same name.
        /// </summary>
        private static string shopName = "";						//paShopName
		/// <summary>
		/// Loaded and saved as plain text. Nothing here trims it or checks that it is a well-formed
		/// URL, and a NULL in the table loads as an empty string.
		/// </summary>
		private static string shopUrl = "";							//paShopUrl
		private static string shopAuthKey = "";						//paShopAuthKey
        /// <summary>
        /// Zero is both the initial value and the reset value, so a shop with no paShopLanguageId
        /// row reads 0 after a load.
        /// </summary>
        private static int shopLanguageId = 0;                      //paShopLanguageId
		/// <summary>
		/// GetParameters reads this field from the table but does not reset it. Its setter keeps
		/// the value in memory only.
		/// </summary>
		private static int rodoMode = 0;                            //paRodoMode
        /// <summary>
        /// The three FL fields are loaded from the table but not reset by GetParameters, and their
        /// setters do not persist. A reload for another shop that lacks these rows keeps the
        /// previous shop's values.
        /// </summary>
        private static string fLUserName = "admin";                 //paFLUserName
        /// <summary>
        /// The user name starts as "admin" and the password as empty. Neither is in the reset
        /// block, so until a load finds their rows they keep these initial values, or whatever an
        /// earlier load or setter left in them.
        /// </summary>
        private static string fLUserPassword = "";                  //paFLUserPassword
        private static bool fLUserAuthentication = false;           //paFLUserAuthentication
        /// <summary>
        /// These are timeouts for the HTTP and SQL connections, as the descriptions saved with them
        /// say. This class does not apply them to its own SqlConnection.
        /// </summary>
        private static int shopConnectionTimeOut = 120;				//paShopConnectionTimeOut
		/// <summary>
		/// Neither timeout setter checks a range, so zero or negative values are stored and
		/// reloaded as given.
		/// </summary>
		private static int sqlConnectionTimeOut = 300;				//paSqlConnectionTimeOut
		/// <summary>
		/// These are the batch-size limits. The setters keep them within 1 to 1000, but a
		/// value loaded from the table is taken as stored.
		/// </summary>
		private static int limitProductImportExport = 10;			//paLimitProductImportExport
        /// <summary>
        /// Starts and resets at 10, yet an out-of-range assignment through its setter stores 50.
        /// The value seen therefore depends on whether it came from the initialiser, from the table
        /// or from a rejected assignment.
        /// </summary>
        private static int limitProductUpdate = 10;					//paLimitProductUpdate
		/// <summary>
		/// Here the initial value 25 is the same as the setter's fallback for out-of-range input.
		/// </summary>
		private static int limitOrderImport = 25;					//paLimitOrderImport
        /// <summary>
        /// The id fields from here to systemUserId are plain integers. Neither the load nor the
        /// setters check that a matching warehouse, category, price level, person or user exists.
        /// </summary>
        private static int documentWarehouseId = 1;					//paDocumentWarehouseId
        private static int documentCategoryId = 1;					//paDocumentCategoryId
        private static int documentPriceLevelId = 1;                //paDocumentPriceLevelId
        /// <summary>
        /// Unlike its neighbours, this starts and resets at 0 rather than 1.
        /// </summary>
        private static int specialPriceLevelId = 0;                 //paSpecialPriceLevelId
		private static int documentPersonId = 1;					//paDocumentPersonId
		private static int systemUserId = 1;						//paSystemUserId
        /// <summary>
        /// Loaded from an integer row and saved as "0" or "1". It stays false until a stored row or
        /// the setter turns it on.
        /// </summary>
        private static bool documentStockReservation = false;       //paDocumentStockReservation
        /// <summary>
        /// This is the reservation period in days. After a load it is always within 1 to 90.
        /// </summary>
        private static int documentStockReservationPeriod = 1;      //paDocumentStockReservationPeriod
        private static int categoryTreeParentId = 0;                //paCategoryTreeParentId
        private static int orderDeliveryAddressHandleMethod = 0;    //paOrderDeliveryAddressHandleMethod
		private static int orderDefaultDeliveryMethodId = 0;		//paOrderDefaultDeliveryMethodId
		/// <summary>
		/// These four product ids default to 0 and travel as plain integers in both directions. No
		/// lookup confirms that the product exists.
		/// </summary>
		private static int productDeliveryCostId = 0;				//paProductDeliveryCostId
		private static int productPaymentFormCostId = 0;			//paProductPaymentFormCostId
        private static int productGiftCostId = 0;					//paProductGiftCostId
		private static int productForUnknownProductsId = 0;			//paProductForUnknownProductsId
        /// <summary>
        /// Five is both the initial value and the reset value. The setter stores any integer it
        /// receives.
        /// </summary>
        private static int serviceInterval = 5;						//paServiceInterval
        private static int customerCategoryId = 1;					//paCustomerCategoryId
        private static int customerPriceGroupId = 1;				//paCustomerPriceGroupId
        private static bool customerAssignAccountManager = false;	//paCustomerAssignAccountManager
        private static int customerType = 0;						//paCustomerType
        private static int stockCalculationMethod = 0;				//paStockCalculationMethod
        private static int documentType = 0;                        //paDocumentType
        private static int productCategoryId = 0;					//paProductCategoryId
		/// <summary>
		/// The default here is 6, not 0 like the other method selectors. The reset block restores
		/// the same 6, so a shop without the row gets 6.
		/// </summary>
		private static int productSynchronizationMethod = 6;		//paProductSynchronizationMethod
		private static int customerSynchronizationMethod = 0;		//paCustomerSynchronizationMethod
        /// <summary>
        /// The string defaults here and below are column or field names in external data. They are
        /// passed on as text, and this class does not check them.
        /// </summary>
        private static string productSynchronizationTargetField = "INDEKS_KATALOGOWY";	//paProductSynchronizationTargetField
		/// <summary>
		/// Paired with the target field above. Both are reset to these texts on every load and
		/// saved verbatim by their setters.
		/// </summary>
		private static string productSynchronizationSourceField = "oi_ProductCode";		//paProductSynchronizationSourceField
		/// <summary>
		/// The sync watermarks are kept as text in the form "yyyy-MM-dd HH:mm:ss". The early
		/// default makes a first sync treat all records as newer than the last run.
		/// </summary>
		private static string productLastSynchronizationDate = "1901-01-01 00:00:00";	//paProductLastSynchronizationDate
        private static string orderLastSynchronizationDate = "1901-01-01 00:00:00";     //paOrderLastSynchronizationDate
        private static string customerLastSynchronizationDate = "1901-01-01 00:00:00";	//paCustomerLastSynchronizationDate
        private static string categoryLastSynchronizationDate = "1901-01-01 00:00:00";  //paCategoryLastSynchronizationDate
		/// <summary>
		/// The three image flags start false and are loaded from integer rows, so any nonzero
		/// stored value turns them on.
		/// </summary>
		private static bool productImportImages = false;			//paProductImportImages
        private static bool productSynchronizeImages = false;		//paProductSynchronizeImages
		private static bool reportImageErrors = false;				//paReportImageErrors
		/// <summary>
		/// These are high-water marks of already synchronised ids. Zero means nothing has been
		/// synchronised yet.
		/// </summary>
		private static int productMaxSynchronizedId = 0;			//paProductMaxSynchronizedId
		private static int productVariationMaxSynchronizedId = 0;	//paProductVariationMaxSynchronizedId
		/// <summary>
		/// Starts and resets at 1. The setter saves any integer without checking it.
		/// </summary>
		private static int productUnitOfMeasureType = 1;            //paProductUnitOfMeasureType
        private static string exportProductFilterField = "AKTYWNY_DLA_SYS_ZEW";	//paExportProductFilterField
        private static bool exportProductAsActive = false;              //paExportProductAsActive
		private static bool exportProductCategories = false;			//paExportProductCategories
		private static bool exportProductCategoriesAsActive = false;	//paExportProductCategoriesAsActive
		private static bool exportProductCategoriesTree = false;		//paExportProductCategoriesTree
		private static bool exportProductAttributes = false;			//paExportProductAttributes
		private static bool exportProductAttributesOnlyVisible = false;	//paExportProductAttributesOnlyVisible
		private static int exportProductAttributesMethod = 0;           //paExportProductAttributesMethod
		private static int exportProductVariationsMethod = 0;			//paExportProductVariationsMethod
		/// <summary>
		/// One of the few flags that start true. Because the reset block also sets it to true, only
		/// a stored "0" keeps it off across loads.
		/// </summary>
		private static bool exportProductsCallExternalFileAfter = true;	//paExportProductsCallExternalFileAfter
		/// <summary>
		/// Width and height both start at 800 and quality at 100. None of the image setters checks
		/// a range, so these defaults are the only bounds this class supplies.
		/// </summary>
		private static int productImageMaxWidth = 800;					//paProductImageMaxWidth
        private static int productImageMaxHeight = 800;					//paProductImageMaxHeight
		private static int productImageQuality = 100;					//paProductImageQuality
        private static int productImageType = 1;						//paProductImageType
        private static int productImageResizeMode = 0;					//paProductImageResizeMode
        /// <summary>
        /// This is filled from the global row set (source 0, shop 0), not from the shop's rows. It
        /// has no setter.
        /// </summary>
        private static string versionOnInstall = "";
		/// <summary>
		/// This comes from a database-level extended property, not from dbo.yfi_Parameters.
		/// </summary>
		private static string currentVersion = "";
        private static int priceSynchronizationMethod = 0;			//paPriceSynchronizationMethod
        /// <summary>
        /// Starts and resets at true, so a shop needs a stored "0" for this to read false after a
        /// load.
        /// </summary>
        private static bool priceCalculateFromGros = true;          //paPriceCalculateFromGros
        private static bool priceSynchronizeBuyPrice = false;		//paPriceSynchronizeBuyPrice
		private static bool priceSynchronizeAdditionalPrices = false;//paPriceSynchronizeAdditionalPrices
		private static bool stockSynchronizeStock = false;			//paStockSynchronizeStock
		private static bool stockWarehouseOnlySelected = false;		//paStockWarehouseOnlySelected
		private static bool stockSynchronizeStockDetails = false;	//paStockSynchronizeStockDetails
		private static bool exportProductWithVariations = false;	//paExportProductWithVariations
		private static string exportProductVariationSourceField = "Pole1";		//paExportProductVariationSourceField
		/// <summary>
		/// This default is a pipe-separated list. Whatever consumes it splits on "|".
		/// </summary>
		private static string exportProductVariationsFieldMask = "Model|Rozmiar|Kolor";	//paExportProductVariationsFieldMask
		private static string exportProductCodeField = "INDEKS_HANDLOWY";		//paExportProductCodeField
		private static string exportProductNameField = "NAZWA";					//paExportProductNameField
		private static string exportProductShortDescriptionField = "OPIS";		//paExportProductShortDescriptionField
		private static string exportProductDescriptionField = "UWAGI";			//paExportProductDescriptionField
        /// <summary>
        /// The same "(brak)" text is the default of several field-name settings in this class. Here
        /// it is ordinary text, and nothing in this class compares against it.
        /// </summary>
        private static string exportProductProducerCodeField = "(brak)";		//paExportProductProducerCodeField
        private static bool priceLevelList = false;					//paPriceLevelList
        private static bool warehouseList = false;			        //paWarehouseList
		private static bool deliveryFormList = false;               //paDeliveryFormList
		private static bool deliveryForm2List = false;              //paDeliveryForm2List
		private static bool paymentFormList = false;                //paPaymentFormList
		/// <summary>
		/// Starts and resets at true, unlike the flags around it.
		/// </summary>
		private static bool exportImagesOnlyWithProduct = true;		//paExportImagesOnlyWithProduct
        private static bool exportImagesAllowDelete = false;        //paExportImagesAllowDelete
        private static bool exportProductCategoriesOnEveryLevel = false;    //paExportProductCategoriesOnEveryLevel
        private static bool updateProductCode = false;              //paUpdateProductCode
        private static bool updateProductBarcode = false;           //paUpdateProductBarcode
		private static bool updateProductSupplierCode = false;      //paUpdateProductSupplierCode
        private static bool updateProductName = false;              //paUpdateProductName
        private static bool updateProductShortDescription = false;  //paUpdateProductShortDescription
        private static bool updateProductLongDescription = false;   //paUpdateProductLongDescription
        private static bool updateProductWeight = false;            //paUpdateProductWeight
        private static bool updateProductCategories = false;        //paUpdateProductCategories
        private static bool updateProductCustomData = false;        //paUpdateProductCustomData
        private static bool updateProductProducerName = false;      //paUpdateProductProducerName
        private static bool updateProductStatus = false;            //paUpdateProductStatus
        private static bool updateProductTaxRate = false;           //paUpdateProductTaxRate
        private static bool productDescriptionNl2Br = false;        //paProductDescriptionNl2Br
        private static bool assistantExportProductDescriptions = false; //paAssistantExportProductDescriptions
        private static bool exportProductFeatures = false;          //paExportProductFeatures
        private static bool importProductFeatures = false;          //paImportProductFeatures
        private static bool exportProductFeaturesFilter = false;    //paExportProductFeaturesFilter
        private static int exportProductFeaturesMethod = 0;         //paExportProductFeaturesMethod
        /// <summary>
        /// The default prefix is one character, but any text may be loaded or saved. A NULL row
        /// loads as an empty string.
        /// </summary>
        private static string exportProductFeaturesFilterPrefix = "*";  //paExportProductFeaturesFilterPrefix
        private static bool updateProductFeatures = false;          //paUpdateProductFeatures
        private static int importProductNameFormat = 0;             //paImportProductNameFormat
        private static int importProductType = 0;                   //paImportProductType
        private static bool importProductCode = false;              //paImportProductCode
		/// <summary>
		/// An integer that may be negative. It is saved and loaded without any range rule.
		/// </summary>
		private static int stockAdjustmentValue = 0;				//paStockAdjustmentValue
        private static bool stockAdjustmentFieldList = false;       //paStockAdjustmentFieldList
		private static bool orderCustomersTryLinkToExisting = false;//paOrderCustomersTryLinkToExisting
        private static int orderCustomersLinkSearchMethod = 0;      //paOrderCustomersLinkSearchMethod
        private static bool orderCustomersEditLockValue = false;    //paOrderCustomersEditLockValue
        /// <summary>
        /// Starts and resets at true, the only one of the order-customer flags to do so.
        /// </summary>
        private static bool orderCustomersSearchInDefaultGroup = true;  //paOrderCustomersSearchInDefaultGroup
        private static int orderCustomersEditMethod = 0;            //paOrderCustomersEditMethod
        private static bool orderCustomerUpdateDeliveryAddress = false; //paOrderCustomerUpdateDeliveryAddress
        private static int orderCopyDeliveryAddres = 0;             //paOrderCopyDeliveryAddres
        private static string orderTrackingNumberField = "(brak)";  //paOrderTrackingNumberField
        /// <summary>
        /// The module flags, from moduleB2B down to moduleStockManagerReservations, are never read
        /// from the table. GetParameters resets them to false, and only callers set them. Their
        /// setters do not persist.
        /// </summary>
        private static bool moduleB2B = false;                      //paB2B
        private static bool moduleB2BPriceRules = false;            //paB2BPriceRules
        /// <summary>
        /// Unlike the other module flags, this one has no trailing pa_Name at all. GetParameters
        /// only resets it, and callers set it.
        /// </summary>
        private static bool moduleAsystent = false;
        private static bool moduleShopAdvancedStock = false;        //paModuleShopAdvancedStock
        private static bool moduleStockManagerReservations = false; //paModuleStockManagerReservations
        /// <summary>
        /// This is the only B2B flag that starts and resets at true; every other B2B flag here
        /// starts false.
        /// </summary>
        private static bool b2BsendData = true;                     //paB2BsendData
		private static bool b2BSendDocumentBinary = false;          //paB2BSendDocumentBinary
		private static bool b2BsendPriceRules = false;              //paB2BsendPriceRules
        private static bool b2BupdateCustomerGroup = false;         //paB2BupdateCustomerGroup
        private static bool b2BDocumentListUseFilter = false;       //paB2BDocumentListUseFilter
        /// <summary>
        /// The "1=1" default is a condition that matches everything. The text is kept and saved
        /// exactly as entered.
        /// </summary>
        private static string b2BDocumentListFilter = "1=1";        //paB2BDocumentListFilter
        private static bool b2BDocumentList2UseFilter = false;      //paB2BDocumentList2UseFilter
        private static string b2BDocumentList2Filter = "1=1";       //paB2BDocumentList2Filter
        private static bool b2BCreateCustomerAccounts = false;      //paB2BCreateCustomerAccounts
        private static bool b2BCreateCustomerAccountWithGroup = false;      //paB2BCreateCustomerAccountWithGroup
        /// <summary>
        /// An integer selector with default 0. The setter stores any value.
        /// </summary>
        private static int b2BCreateCustomerAccountMethod = 0;      //paB2BCreateCustomerAccountMethod
        private static bool b2BCreateCustomerAccountUseFilter = false;      //paB2BCreateCustomerAccountUseFilter
        private static string b2BCreateCustomerAccountFilterField = "(brak)";   //paB2BCreateCustomerAccountFilterField
        private static bool b2BSendDocumentsByEmail = false;        //paB2BSendDocumentsByEmail
        /// <summary>
        /// Like the other module flags, this is only in memory. The name in the trailing comment
        /// has no case in GetParameters.
        /// </summary>
        private static bool moduleB2BDocumentDelivery = false;      //moduleB2BDocumentDelivery
        /// <summary>
        /// The stock-manager flags in this group are stored and reloaded, unlike
        /// moduleStockManagerReservations, which lives only in memory.
        /// </summary>
        private static bool useStockManager = false;                //paUseStockManager
        private static bool stockManagerSelectByMax = false;        //paStockManagerSelectByMax
        private static bool stockManagerWarehouseList = false;      //paStockManagerWarehouseList
        private static bool useStockManagerReservations = false;    //paUseStockManagerReservations
        private static bool useShopAdvancedStock = false;           //paUseShopAdvancedStock

		//------------------------------------
		public static bool GetParameters(string cnString, int _sourceId, int _shopId)
        {
			// These are stored before anything can fail, so later saves target this source and
			// shop even when the load returns false.
			connectionString = cnString;
			// Neither id is checked. Ids that match no rows leave the first loop with nothing to
			// read, and the load still returns true with every reset default in place.
			sourceId = _sourceId;
			shopId = _shopId;

			// This is cleared first, so a failed reload does not leave Initialized reporting an
			// earlier success.
			initialized = false;

			// Every field the table may hold is reset to its default here, because a row missing
			// for this shop must not inherit the value loaded for a previous shop. These defaults
			// must match the field initialisers and any new parameter needs a reset line here.
			// rodoMode and the three FL fields are not in this list.
			shopName = "";
			shopUrl = "";
			shopAuthKey = "";
			shopLanguageId = 0;
			// The timeout and limit resets equal the field initialisers, so a shop with none of
			// these rows behaves like a freshly started process.
			shopConnectionTimeOut = 120;
			sqlConnectionTimeOut = 300;
            limitProductImportExport = 10;
            limitProductUpdate = 10;
			limitOrderImport = 25;
			documentWarehouseId = 1;
            documentCategoryId = 1;
            documentPriceLevelId = 1;
            specialPriceLevelId = 0;
            documentPersonId = 1;
            systemUserId = 1;
            documentStockReservation = false;
            // Reset to 1 here, then possibly overwritten by a row. The 1 to 90 check further down
            // runs only after both queries, so it sees whichever value the last matching row gave.
            documentStockReservationPeriod = 1;
            categoryTreeParentId = 0;
            orderDeliveryAddressHandleMethod = 0;
			orderDefaultDeliveryMethodId = 0;
			productDeliveryCostId = 0;
			productPaymentFormCostId = 0;
			productGiftCostId = 0;
			productForUnknownProductsId = 0;
            serviceInterval = 5;
            customerCategoryId = 1;
            customerPriceGroupId = 1;
            customerAssignAccountManager = false;
            customerType = 0;
            stockCalculationMethod = 0;
            documentType = 0;
            productCategoryId = 0;
			productSynchronizationMethod = 6;
			customerSynchronizationMethod = 0;
            productSynchronizationTargetField = "INDEKS_KATALOGOWY";
            productSynchronizationSourceField = "oi_ProductCode";
            // After a switch to another shop, a shop that has never saved a watermark starts from
            // this early date instead of from the previous shop's progress.
            productLastSynchronizationDate = "1901-01-01 00:00:00";
            orderLastSynchronizationDate = "1901-01-01 00:00:00";
            customerLastSynchronizationDate = "1901-01-01 00:00:00";
            categoryLastSynchronizationDate = "1901-01-01 00:00:00";
            productImportImages = false;
            productSynchronizeImages = false;
			reportImageErrors = false;
			// The id marks likewise return to 0, so a shop without stored marks does not continue
			// from another shop's last id.
			productMaxSynchronizedId = 0;
			productVariationMaxSynchronizedId = 0;
            productUnitOfMeasureType = 1;
            exportProductFilterField = "AKTYWNY_DLA_SYS_ZEW";
            exportProductAsActive = false;
            exportProductCategories = false;
            exportProductCategoriesAsActive = false;
            exportProductCategoriesTree = false;
            exportProductAttributes = false;
            exportProductAttributesOnlyVisible = false;
            exportProductAttributesMethod = 0;
			exportProductVariationsMethod = 0;
			exportProductsCallExternalFileAfter = true;
            productImageMaxWidth = 800;
            productImageMaxHeight = 800;
            productImageQuality = 100;
            productImageType = 1;
            productImageResizeMode = 0;
            // Both version strings are cleared before any query. If the load fails before the
            // version query, they read empty rather than holding the previous load's text.
            versionOnInstall = "";
            currentVersion = "";
        	priceSynchronizationMethod = 0;
            priceCalculateFromGros = true;
            priceSynchronizeBuyPrice = false;
			priceSynchronizeAdditionalPrices = false;
			stockSynchronizeStock = false;
			stockWarehouseOnlySelected = false;
			stockSynchronizeStockDetails = false;
			exportProductWithVariations = false;
			exportProductVariationSourceField = "Pole1";
			exportProductVariationsFieldMask = "Model|Rozmiar|Kolor";
			exportProductCodeField = "INDEKS_HANDLOWY";
			exportProductNameField = "NAZWA";
			exportProductShortDescriptionField = "OPIS";
			exportProductDescriptionField = "UWAGI";
            exportProductProducerCodeField = "(brak)";
            priceLevelList = false;
			warehouseList = false;
			deliveryFormList = false;
			deliveryForm2List = false;
			paymentFormList = false;
			exportImagesOnlyWithProduct = true;
			exportImagesAllowDelete = false;
			exportProductCategoriesOnEveryLevel = false;
			updateProductCode = false;
            updateProductBarcode = false;
			updateProductSupplierCode = false;
			updateProductName = false;
            updateProductShortDescription = false;
            updateProductLongDescription = false;
            updateProductWeight = false;
			updateProductCategories = false;
			updateProductCustomData = false;
            updateProductProducerName = false;
            updateProductStatus = false;
			updateProductTaxRate = false;
			productDescriptionNl2Br = false;
			assistantExportProductDescriptions = false;
            exportProductFeatures = false;
            importProductFeatures = false;
            exportProductFeaturesFilter = false;
            exportProductFeaturesMethod = 0;
            exportProductFeaturesFilterPrefix = "*";
            updateProductFeatures = false;
			importProductNameFormat = 0;
            importProductType = 0;
            importProductCode = false;
			stockAdjustmentValue = 0;
			// This reset value differs from the field initialiser above. A shop without this row
			// ends up with this value after a load.
			stockAdjustmentFieldList = true;
			orderCustomersTryLinkToExisting = false;
            orderCustomersLinkSearchMethod = 0;
            orderCustomersEditLockValue = false;
			orderCustomersSearchInDefaultGroup = true;
			orderCustomersEditMethod = 0;
			orderCustomerUpdateDeliveryAddress = false;
			orderCopyDeliveryAddres = 0;
			orderTrackingNumberField = "(brak)";
			moduleB2B = false;
            moduleB2BPriceRules = false;
            moduleAsystent = false;
            moduleShopAdvancedStock = false;
			moduleStockManagerReservations = false;
            b2BsendData = true;
			b2BSendDocumentBinary = false;
			b2BsendPriceRules = false;
			b2BupdateCustomerGroup = false;
			b2BDocumentListUseFilter = false;	
			b2BDocumentListFilter = "1=1";
			b2BDocumentList2UseFilter = false;
			b2BDocumentList2Filter = "1=1";
			b2BCreateCustomerAccounts = false;
			b2BCreateCustomerAccountWithGroup = false;
			b2BCreateCustomerAccountMethod = 0;
			b2BCreateCustomerAccountUseFilter = false;
			b2BCreateCustomerAccountFilterField = "(brak)";
			b2BSendDocumentsByEmail = false;
			moduleB2BDocumentDelivery = false;
			useStockManager = false;
			stockManagerSelectByMax = false;
			stockManagerWarehouseList = false;
			useStockManagerReservations = false;
            useShopAdvancedStock = false;
            // Placed after all other resets but still before the query, so a paPrepareSendBuffer
            // row overrides it.
            prepareSendBuffer = true;

			// pobranie danych sklepu
			SqlConnection sqlConnection = new SqlConnection(connectionString);

			// The connection is constructed above the try. An exception from the constructor, such
			// as one for a malformed connection string, therefore leaves GetParameters as a throw
			// rather than as a false return.
			try
			{
				// If opening fails, the catch below runs with every field already reset. A failed
				// reload then shows defaults rather than the previous shop's values, except for
				// rodoMode and the FL fields, which are not reset.
				sqlConnection.Open();
				
				SqlCommand sqlCommand = sqlConnection.CreateCommand();
				
				sqlCommand.CommandType = CommandType.Text;
				// Only pa_Name and pa_Value are used by the switch, by ordinal. Reordering the
				// SELECT list would shift the indexes 2 and 3 used below.
				sqlCommand.CommandText = "SELECT pa_ShopId, pa_Type, pa_Name, pa_Value FROM dbo.yfi_Parameters WHERE pa_SourceId = @paSourceId AND pa_ShopId = @paShopId";
				// The ids are sent as parameters, not spliced into the text.
				sqlCommand.Parameters.Add("@paSourceId", SqlDbType.Int).Value = sourceId;
				// The shop id in the WHERE clause keeps rows of other shops out of the switch,
				// even when they share this source id.
				sqlCommand.Parameters.Add("@paShopId", SqlDbType.Int).Value = shopId;

				SqlDataReader sqlReader;
				sqlReader = sqlCommand.ExecuteReader();

				// Rows come in no fixed order. If a name appears twice, the last row read wins.
				while (sqlReader.Read())
				{
					// Column 2 is pa_Name. Matching is exact and case-sensitive, so a name that
					// differs only in case falls to the default branch and is ignored.
					switch (sqlReader[2].ToString())
					{
						case "paShopName":
							// String values are taken as stored. A NULL pa_Value becomes an empty
							// string through ToString on DBNull.
							shopName = sqlReader[3].ToString();
							break;

						case "paShopUrl":
							shopUrl = sqlReader[3].ToString();
							break;

						case "paShopAuthKey":
							shopAuthKey = sqlReader[3].ToString();
							break;

						case "paShopConnectionTimeOut":
							// Numeric values go through Convert.ToInt32. Text that is not an
							// integer (FormatException) or a NULL value (InvalidCastException)
							// ends the whole load in the catch below, and the remaining rows are
							// not read.
							shopConnectionTimeOut = Convert.ToInt32(sqlReader[3]);
							break;

						case "paSqlConnectionTimeOut":
							// When pa_Value is text, Convert.ToInt32 accepts surrounding spaces
							// and a leading sign, so " 300 " gives 300. A number beyond the Int32
							// range, such as "3000000000", raises OverflowException and ends the
							// load the same way as non-numeric text.
							sqlConnectionTimeOut = Convert.ToInt32(sqlReader[3]);
							break;

						case "paLimitProductImportExport":
							// Loaded limits skip the setter's check. A stored "5000" loads as 5000
							// here, whereas assigning 5000 through LimitProductImportExport would
							// have stored 25.
							limitProductImportExport = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paLimitProductUpdate":
                            limitProductUpdate = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paLimitOrderImport":
							limitOrderImport = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paServiceInterval":
                            serviceInterval = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paDocumentWarehouseId":
							documentWarehouseId = Convert.ToInt32(sqlReader[3]);
							break;
						
                        case "paDocumentCategoryId":
							documentCategoryId = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paDocumentPriceLevelId":
							documentPriceLevelId = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paSpecialPriceLevelId":
							specialPriceLevelId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paDocumentPersonId":
							documentPersonId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paSystemUserId":
							systemUserId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paOrderDeliveryAddressHandleMethod":
							orderDeliveryAddressHandleMethod = Convert.ToInt32(sqlReader[3]);
							break;

						case "paOrderDefaultDeliveryMethodId":
							orderDefaultDeliveryMethodId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductDeliveryCostId":
							productDeliveryCostId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductPaymentFormCostId":
							productPaymentFormCostId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductGiftCostId":
							productGiftCostId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductForUnknownProductsId":
							productForUnknownProductsId = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paDocumentStockReservation":
                            // Flags are stored as integers. Zero gives false and any other integer
                            // gives true, so 1 and 2 both read as true. Text such as "true" fails
                            // in Convert.ToInt32 and aborts the load.
                            documentStockReservation = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

						case "paCustomerType":
							customerType = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paDocumentType":
                            documentType = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paCustomerAssignAccountManager":
							customerAssignAccountManager = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paCustomerCategoryId":
							customerCategoryId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paCustomerPriceGroupId":
							customerPriceGroupId = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paStockCalculationMethod":
                            stockCalculationMethod = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paProductCategoryId":
							productCategoryId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductSynchronizationMethod":
							productSynchronizationMethod = Convert.ToInt32(sqlReader[3]);
							break;

						case "paCustomerSynchronizationMethod":
							customerSynchronizationMethod = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductSynchronizationTargetField":
							productSynchronizationTargetField = sqlReader[3].ToString();
							break;

						case "paProductSynchronizationSourceField":
							productSynchronizationSourceField = sqlReader[3].ToString();
							break;

						case "paProductLastSynchronizationDate":
							// The date is kept as text and not parsed, so any string in any format
							// loads here without error.
							productLastSynchronizationDate = sqlReader[3].ToString();
							break;

						case "paOrderLastSynchronizationDate":
							orderLastSynchronizationDate = sqlReader[3].ToString();
							break;

						case "paCustomerLastSynchronizationDate":
							customerLastSynchronizationDate = sqlReader[3].ToString();
							break;

						case "paCategoryLastSynchronizationDate":
							categoryLastSynchronizationDate = sqlReader[3].ToString();
							break;

						case "paProductImportImages":
							productImportImages = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paProductSynchronizeImages":
							productSynchronizeImages = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paReportImageErrors":
							reportImageErrors = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paProductMaxSynchronizedId":
							productMaxSynchronizedId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductVariationMaxSynchronizedId":
							productVariationMaxSynchronizedId = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paShopLanguageId":
							shopLanguageId = Convert.ToInt32(sqlReader[3]);
							break;

						case "paRodoMode":
							// This field has no reset above, so its value survives a reload that
							// finds no such row.
							rodoMode = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paFLUserAuthentication":
                            fLUserAuthentication = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paFLUserName":
                            // Because the FL fields have no reset, a NULL stored under
                            // paFLUserName loads as "" and replaces the "admin" initial value
                            // until a setter or a later row changes it.
                            fLUserName = sqlReader[3].ToString();
                            break;

                        case "paFLUserPassword":
                            fLUserPassword = sqlReader[3].ToString();
                            break;

                        case "paDocumentStockReservationPeriod":
                            // The range rule further down runs only if the global query also
                            // succeeds. If that query throws, an out-of-range value read here
                            // stays in the field, while Initialized reports false.
                            documentStockReservationPeriod = Convert.ToInt32(sqlReader[3]);
                            break;

                        case "paCategoryTreeParentId":
                            categoryTreeParentId = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paProductUnitOfMeasureType":
							productUnitOfMeasureType = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paExportProductAsActive":
                            exportProductAsActive = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paExportProductFilterField":
                            exportProductFilterField = sqlReader[3].ToString();
                            break;

						case "paExportProductCategories":
							exportProductCategories = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paExportProductCategoriesAsActive":
							exportProductCategoriesAsActive = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paExportProductCategoriesTree":
							exportProductCategoriesTree = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paExportProductAttributes":
							exportProductAttributes = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paExportProductAttributesOnlyVisible":
							exportProductAttributesOnlyVisible = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paExportProductAttributesMethod":
                            exportProductAttributesMethod = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paExportProductVariationsMethod":
							exportProductVariationsMethod = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductImageMaxWidth":
							productImageMaxWidth = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paProductImageMaxHeight":
							productImageMaxHeight = Convert.ToInt32(sqlReader[3]);
							break;

						case "paProductImageQuality":
							productImageQuality = Convert.ToInt32(sqlReader[3]);
							break;

                        case "paProductImageType":
                            productImageType = Convert.ToInt32(sqlReader[3]);
                            break;

                        case "paProductImageResizeMode":
                            productImageResizeMode = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paExportProductsCallExternalFileAfter":
							exportProductsCallExternalFileAfter = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paPriceSynchronizationMethod":
							priceSynchronizationMethod = Convert.ToInt32(sqlReader[3]);
							break;

						case "paPriceSynchronizeBuyPrice":
							priceSynchronizeBuyPrice = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paPriceSynchronizeAdditionalPrices":
							priceSynchronizeAdditionalPrices = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paPriceCalculateFromGros":
                            priceCalculateFromGros = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

						case "paStockSynchronizeStock":
							stockSynchronizeStock = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paStockWarehouseOnlySelected":
							stockWarehouseOnlySelected = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paStockSynchronizeStockDetails":
							stockSynchronizeStockDetails = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paExportProductWithVariations":
                            exportProductWithVariations = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paExportProductNameField":
                            exportProductNameField = sqlReader[3].ToString();
                            break;

						case "paExportProductCodeField":
							exportProductCodeField = sqlReader[3].ToString();
							break;

						case "paExportProductShortDescriptionField":
							exportProductShortDescriptionField = sqlReader[3].ToString();
							break;

						case "paExportProductDescriptionField":
							exportProductDescriptionField = sqlReader[3].ToString();
							break;

						case "paExportProductProducerCodeField":
							exportProductProducerCodeField = sqlReader[3].ToString();
							break;

						case "paExportProductVariationSourceField":
							exportProductVariationSourceField = sqlReader[3].ToString();
							break;

						case "paExportProductVariationsFieldMask":
							exportProductVariationsFieldMask = sqlReader[3].ToString();
							break;

                        case "paPriceLevelList":
							priceLevelList = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paWarehouseList":
							warehouseList = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paPaymentFormList":
							paymentFormList = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paDeliveryFormList":
							deliveryFormList = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;
						
						case "paDeliveryForm2List":
							deliveryForm2List = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paExportImagesOnlyWithProduct":
							exportImagesOnlyWithProduct = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paExportImagesAllowDelete":
                            exportImagesAllowDelete = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paExportProductCategoriesOnEveryLevel":
                            exportProductCategoriesOnEveryLevel = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

						case "paUpdateProductCode":
							updateProductCode = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paUpdateProductBarcode":
                            updateProductBarcode = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

						case "paUpdateProductSupplierCode":
							updateProductSupplierCode = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paUpdateProductName":
							updateProductName = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paUpdateProductShortDescription":
                            updateProductShortDescription = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paUpdateProductLongDescription":
                            updateProductLongDescription = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paUpdateProductWeight":
                            updateProductWeight = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paUpdateProductStatus":
                            updateProductStatus = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

						case "paUpdateProductTaxRate":
							updateProductTaxRate = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paProductDescriptionNl2Br":
							productDescriptionNl2Br = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paAssistantExportProductDescriptions":
							assistantExportProductDescriptions = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paExportProductFeatures":
                            exportProductFeatures = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paImportProductFeatures":
                            importProductFeatures = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paExportProductFeaturesFilter":
                            exportProductFeaturesFilter = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paExportProductFeaturesMethod":
                            exportProductFeaturesMethod = Convert.ToInt32(sqlReader[3]);
                            break;

                        case "paExportProductFeaturesFilterPrefix":
                            exportProductFeaturesFilterPrefix = sqlReader[3].ToString();
                            break;

                        case "paUpdateProductFeatures":
                            updateProductFeatures = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paImportProductNameFormat":
                            importProductNameFormat = Convert.ToInt32(sqlReader[3]);
                            break;

                        case "paImportProductType":
                            importProductType = Convert.ToInt32(sqlReader[3]);
                            break;

						case "paImportProductCode":
							importProductCode = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paStockAdjustmentValue":
							stockAdjustmentValue = Convert.ToInt32(sqlReader[3]);
							break;

						case "paStockAdjustmentFieldList":
							// A stored "0" is the only way to get false here after a load, because
							// the reset block sets this flag to true.
							stockAdjustmentFieldList = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paOrderCustomersTryLinkToExisting":
							orderCustomersTryLinkToExisting = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paUpdateProductCategories":
                            updateProductCategories = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

						case "paUpdateProductCustomData":
							updateProductCustomData = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

                        case "paUpdateProductProducerName":
                            updateProductProducerName = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

                        case "paOrderCustomersLinkSearchMethod":
                            orderCustomersLinkSearchMethod = Convert.ToInt32(sqlReader[3]);
                            break;

                        case "paOrderCustomersEditLockValue":
                            orderCustomersEditLockValue = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
                            break;

						case "paOrderCustomerUpdateDeliveryAddress":
							orderCustomerUpdateDeliveryAddress = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;
						
                        case "paOrderCustomersSearchInDefaultGroup":
							orderCustomersSearchInDefaultGroup = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paOrderCustomersEditMethod":
							orderCustomersEditMethod = Convert.ToInt32(sqlReader[3]);
							break;

						case "paOrderCopyDeliveryAddres":
							orderCopyDeliveryAddres = Convert.ToInt32(sqlReader[3]);
							break;

						case "paOrderTrackingNumberField":
							orderTrackingNumberField = sqlReader[3].ToString();
							break;

						case "paB2BsendData":
							b2BsendData = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BSendDocumentBinary":
							b2BSendDocumentBinary = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BsendPriceRules":
							b2BsendPriceRules = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BupdateCustomerGroup":
							b2BupdateCustomerGroup = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BDocumentListUseFilter":
							b2BDocumentListUseFilter = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BDocumentListFilter":
							b2BDocumentListFilter = sqlReader[3].ToString();
							break;

						case "paB2BDocumentList2UseFilter":
							b2BDocumentList2UseFilter = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BDocumentList2Filter":
							b2BDocumentList2Filter = sqlReader[3].ToString();
							break;

						case "paB2BCreateCustomerAccounts":
							b2BCreateCustomerAccounts = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BCreateCustomerAccountWithGroup":
							b2BCreateCustomerAccountWithGroup = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BCreateCustomerAccountMethod":
							b2BCreateCustomerAccountMethod = Convert.ToInt32(sqlReader[3]);
							break;

						case "paB2BCreateCustomerAccountUseFilter":
							b2BCreateCustomerAccountUseFilter = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paB2BCreateCustomerAccountFilterField":
							b2BCreateCustomerAccountFilterField = sqlReader[3].ToString();
							break;

						case "paB2BSendDocumentsByEmail":
							b2BSendDocumentsByEmail = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paUseStockManager":
							useStockManager = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paStockManagerSelectByMax":
							stockManagerSelectByMax = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paStockManagerWarehouseList":
							stockManagerWarehouseList = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paUseStockManagerReservations":
							useStockManagerReservations = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paUseShopAdvancedStock":
							useShopAdvancedStock = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						case "paPrepareSendBuffer":
							prepareSendBuffer = Convert.ToBoolean(Convert.ToInt32(sqlReader[3]));
							break;

						// Unknown names are skipped silently.
						default:
							// An unknown name does not stop the loop. Only a failed conversion
							// inside a known case ends the load.
							break;
					}
				}
				
				// The reader must be closed before the connection can run another command. Without
				// MARS, a second command on a connection with an open reader throws.
				sqlReader.Close();
				sqlReader.Dispose();
				// When pooling is enabled, which is the SqlClient default, Close returns the
				// connection to the pool, so the Open below normally reuses it.
				sqlConnection.Close();

				// The connection is reopened for the version query and the global parameters.
				sqlConnection.Open();

                SqlCommand sqlCommand1 = sqlConnection.CreateCommand();
                sqlCommand1.CommandType = CommandType.Text;
                // This reads the database-level extended property 'wer'. When the property is
                // missing, ISNULL turns the NULL into "", so currentVersion is empty rather than
                // null.
                sqlCommand1.CommandText = "SELECT ISNULL(CAST((select value from ::fn_listextendedproperty( 'wer', NULL, NULL, NULL, NULL, NULL, NULL )) as varchar(64)),'')";
                // Convert.ToString keeps this non-null even if the scalar comes back as DBNull.
                currentVersion = Convert.ToString(sqlCommand1.ExecuteScalar());

				// ExecuteScalar has already consumed its result, so no reader is open and this
				// second command can run on the same connection.
				SqlCommand sqlCommand2 = sqlConnection.CreateCommand();
				
				sqlCommand2.CommandType = CommandType.Text;
				// Source 0 and shop 0 is the global row set shared by all shops. From it, only
				// paVersionOnInstall is used.
				sqlCommand2.CommandText = "SELECT pa_ShopId, pa_Type, pa_Name, pa_Value FROM dbo.yfi_Parameters WHERE pa_SourceId = 0 AND pa_ShopId = 0";

				SqlDataReader sqlReader2;
				sqlReader2 = sqlCommand2.ExecuteReader();

				while (sqlReader2.Read())
				{
					// Other global rows are ignored. If paVersionOnInstall is absent,
					// versionOnInstall stays "" from the reset above.
					if (sqlReader2[2].ToString() == "paVersionOnInstall")
					{
						// If paVersionOnInstall occurs more than once, the last row read wins. A
						// NULL value loads as an empty string.
						versionOnInstall = sqlReader2[3].ToString();
					}
				}

				sqlReader2.Close();
				sqlReader2.Dispose();
				// The connection is closed before the clamp and before initialized is set, so both
				// of those steps run with no database resources held.
				sqlConnection.Close();

				// This rule is applied only at load time. Out-of-range values become 1, so 0 and
				// 120 both become 1, while 1 and 90 are kept. The DocumentStockReservationPeriod
				// setter does not apply the rule, so a value set in this session can lie outside
				// the range until the next load.
				if (documentStockReservationPeriod < 1 || documentStockReservationPeriod > 90)
				{
					documentStockReservationPeriod = 1;
				}

				// This is reached only when both queries completed without an exception.
				initialized = true;
			}
			catch (Exception)
			{
				// The exception is swallowed, so the caller sees only false. Fields set from rows
				// read before the failing one keep those values, the rest keep their reset
				// defaults, and initialized stays false.
				sqlConnection.Close();
			}
			
			// The result is the same value Initialized reports afterwards.
			return initialized;
		}


		//------------------------------------
		// zapisanie parametrów sklepu
		private static void ParameterSave(int type, string name, string value, string description)
		{
			// Nothing here catches exceptions, so a failed open or procedure call throws to the
			// setter's caller. The setter has already assigned the field, so memory holds the new
			// value even when the row was not written.
			SqlConnection sqlConnection = new SqlConnection(connectionString);
			// This uses the connection string from the last GetParameters. It throws if that
			// string is empty or unusable.
			sqlConnection.Open();
			
			SqlCommand sqlCommand = sqlConnection.CreateCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			// The procedure receives the source id, shop id and name as the parts of the row's
			// key. What happens to an existing row with the same key is decided by the procedure,
			// not here.
			sqlCommand.CommandText = "dbo.yfi_pParameterSave";

            sqlCommand.Parameters.Add("@paSourceId", SqlDbType.Int);
            sqlCommand.Parameters.Add("@paShopId", SqlDbType.Int);
            // All setters in this class pass 0 as the type.
            sqlCommand.Parameters.Add("@paType", SqlDbType.Int);
			// The name is sent as non-Unicode VarChar(50), so pa_Name values must fit 50
			// characters.
			sqlCommand.Parameters.Add("@paName", SqlDbType.VarChar, 50);
			// The value goes out as NVarChar(255). With Size set, ADO.NET sends at most 255
			// characters, so longer filters or URLs are stored cut to that length while the
			// in-memory field keeps the full text.
			sqlCommand.Parameters.Add("@paValue", SqlDbType.NVarChar, 255);
			// Many setters pass a single space here rather than an empty description.
			sqlCommand.Parameters.Add("@paDescription", SqlDbType.NVarChar, 255);

            // These come from the static fields set by the last GetParameters, so after loading
            // shop 2 every property assignment writes to shop 2's rows.
            sqlCommand.Parameters["@paSourceId"].Value = sourceId;
            sqlCommand.Parameters["@paShopId"].Value = shopId;
            // Because every setter passes 0, all rows written through the setters carry type 0.
            sqlCommand.Parameters["@paType"].Value = type;
			// The name must equal a case string in GetParameters exactly, including case, or the
			// saved row is skipped on the next load.
			sqlCommand.Parameters["@paName"].Value = name;
			// A null value would leave the parameter without a value. The string setters pass
			// value through unchanged.
			sqlCommand.Parameters["@paValue"].Value = value;
			// The description is stored with the row but never read back, because the load query
			// does not select it.
			sqlCommand.Parameters["@paDescription"].Value = description;

			// The affected-row count returned by ExecuteNonQuery is ignored, so a call that
			// changes nothing goes unreported.
			sqlCommand.ExecuteNonQuery();
            sqlConnection.Close();
		}

		//------------------------------------
		public static void ParameterItemSave(int paiId, int parameterId, int pShopId, int type, string name, int valueId, string value, bool flag1, int foreignKey1, string attribute1)
		{
			// Writes one item record through its own stored procedure, using the connection string
			// from the last GetParameters. The item id, parent parameter id and shop id come from
			// the caller; only the source id comes from the static field. Nothing in this class
			// reads these items back.
			SqlConnection sqlConnection = new SqlConnection(connectionString);
			sqlConnection.Open();
			
			SqlCommand sqlCommand = sqlConnection.CreateCommand();
			sqlCommand.CommandType = CommandType.StoredProcedure;
			sqlCommand.CommandText = "dbo.yfi_pParameterItemSave";

            // The two ids are passed exactly as the caller gives them. How the procedure treats a
            // given item id is decided on the server.
            sqlCommand.Parameters.Add("@paiId", SqlDbType.Int);
            sqlCommand.Parameters.Add("@paiParameterId", SqlDbType.Int);
            sqlCommand.Parameters.Add("@paiSourceId", SqlDbType.Int);
            sqlCommand.Parameters.Add("@paiShopId", SqlDbType.Int);
			sqlCommand.Parameters.Add("@paiType", SqlDbType.Int);
			// The name has the same 50-character VarChar limit as in ParameterSave.
			sqlCommand.Parameters.Add("@paiName", SqlDbType.VarChar, 50);
            sqlCommand.Parameters.Add("@paiValueId", SqlDbType.Int);
			sqlCommand.Parameters.Add("@paiValue", SqlDbType.NVarChar, 255);
			// The flag is sent as a SQL bit, not as the "0"/"1" text used for flags in
			// ParameterSave.
			sqlCommand.Parameters.Add("@paiFlag1", SqlDbType.Bit);
			sqlCommand.Parameters.Add("@paiForeignKey1", SqlDbType.Int);
			sqlCommand.Parameters.Add("@paiAttribute1", SqlDbType.NVarChar, 255);

			sqlCommand.Parameters["@paiId"].Value = paiId;
			sqlCommand.Parameters["@paiParameterId"].Value = parameterId;
			sqlCommand.Parameters["@paiSourceId"].Value = sourceId;
			// This uses the pShopId argument, not the loaded shopId, so a caller can write an item
			// for a shop other than the loaded one, still under the loaded source id.
			sqlCommand.Parameters["@paiShopId"].Value = pShopId;
			sqlCommand.Parameters["@paiType"].Value = type;
			sqlCommand.Parameters["@paiName"].Value = name;
			sqlCommand.Parameters["@paiValueId"].Value = valueId;
			// value and attribute1 share the 255-character NVarChar size, so longer text is cut on
			// the way, as the value is in ParameterSave.
			sqlCommand.Parameters["@paiValue"].Value = value;
			// A bool maps directly to bit, so no Convert.ToInt32 is needed here.
			sqlCommand.Parameters["@paiFlag1"].Value = flag1;
			sqlCommand.Parameters["@paiForeignKey1"].Value = foreignKey1;
			sqlCommand.Parameters["@paiAttribute1"].Value = attribute1;

			// As in ParameterSave, failures are not caught here and reach the caller.
			sqlCommand.ExecuteNonQuery();
			sqlConnection.Close();
		}

        /// <summary>
        /// This is read-only. It is changed only by GetParameters.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // Returns "" before the first GetParameters. Afterwards it returns the last string
                // passed to that method, even when that load failed.
                return connectionString;
            }
        }

        //------------------------------------
        public static string ShopName
		{
			get
			{
				return shopName; 
			}
			// Setters follow one pattern: update the field, then persist it at once under its
			// pa_Name. Every assignment costs one database round trip.
			set
			{
				shopName = value;
				// There is no change check. Assigning the same name again still opens a connection
				// and runs the procedure.
				ParameterSave(0, "paShopName", value, "Nazwa sklepu internetowego");
			}
		}

		//------------------------------------
		public static string ShopUrl
		{
			get
			{
				return shopUrl; 
			}
			set
			{
				shopUrl = value;
				// Saved as given, with no trimming or validation. The next load returns the same
				// text, within the 255-character limit of the save.
				ParameterSave(0, "paShopUrl", value, "Adres URL sklepu internetowego");
			}
		}

		//------------------------------------
		public static string ShopAuthKey
		{
			get
			{
				return shopAuthKey; 
			}
			set
			{
				shopAuthKey = value;
				// The key is stored as plain text in pa_Value, like every other value.
				ParameterSave(0, "paShopAuthKey", value, "Klucz autoryzacyjny (hasło) API sklepu");
			}
		}

		//------------------------------------
		public static int ShopConnectionTimeOut
		{
			get
			{
				return shopConnectionTimeOut; 
			}
			set
			{
				shopConnectionTimeOut = value;
				// Saved as decimal text that GetParameters parses back to the same integer. A
				// negative value round-trips the same way as a positive one.
				ParameterSave(0, "paShopConnectionTimeOut", value.ToString(), "Limit czasu dla połączeń HTTP");
			}
		}

		//------------------------------------
		public static int SqlConnectionTimeOut
		{
			get
			{
				return sqlConnectionTimeOut; 
			}
			set
			{
				sqlConnectionTimeOut = value;
				// The saved text is the decimal form, for example 300 becomes "300".
				ParameterSave(0, "paSqlConnectionTimeOut", value.ToString(), " ");
			}
		}

		//------------------------------------
		public static int LimitProductImportExport
		{
			get
			{
				return limitProductImportExport; 
			}
			// Values outside 1 to 1000 fall back to 25. For example, 0 or 5000 give 25,
			// and 1000 is kept.
			set
			{
				// The check is inclusive at both ends: 1 and 1000 are kept, while 0 and 1001
				// become 25.
				if (value < 1 || value > 1000)
				{
					limitProductImportExport = 25;
				}
				else
				{
					limitProductImportExport = value;
				}
				// The field is saved rather than value, so after a replacement the table holds
				// "25" and agrees with memory.
				ParameterSave(0, "paLimitProductImportExport", limitProductImportExport.ToString(), " ");
			}
		}

        //------------------------------------
        public static int LimitProductUpdate
        {
            get
            {
                return limitProductUpdate;
            }
            set
            {
                // The same range applies here, but the fallback is 50, not 25 as in the other two
                // limits.
                if (value < 1 || value > 1000)
                {
                    limitProductUpdate = 50;
                }
                else
                {
                    limitProductUpdate = value;
                }
                // As above, the saved text is the field after the check, for example "50" when
                // 2000 was assigned.
                ParameterSave(0, "paLimitProductUpdate", limitProductUpdate.ToString(), " ");
            }
        }

		//------------------------------------
		public static int LimitOrderImport
		{
			get
			{
				return limitOrderImport; 
			}
			set
			{
				// Outside 1 to 1000 this falls back to 25, the same as the field's default.
				if (value < 1 || value > 1000)
				{
					limitOrderImport = 25;
				}
				else
				{
					limitOrderImport = value;
				}
				// Because the checked field is saved, a later load reads back 25 rather than the
				// rejected number.
				ParameterSave(0, "paLimitOrderImport", limitOrderImport.ToString(), " ");
			}
		}

		//------------------------------------
		public static int DocumentWarehouseId
		{
			get
			{
				return documentWarehouseId; 
			}
			set
			{
				documentWarehouseId = value;
				// Any integer, including 0 or a negative, is stored. Nothing checks that the
				// warehouse exists.
				ParameterSave(0, "paDocumentWarehouseId", value.ToString(), "Id magazynu dla zapisywanych dokumentów");
			}
		}

        //------------------------------------
        public static int DocumentCategoryId
        {
            get
            {
                return documentCategoryId;
            }
            set
            {
                documentCategoryId = value;
                // Saved as decimal text under paDocumentCategoryId and reloaded with
                // Convert.ToInt32, so the value round-trips exactly.
                ParameterSave(0, "paDocumentCategoryId", value.ToString(), "Id kategorii dla zapisywanych dokumentów");
            }
        }

 		//------------------------------------
        public static int DocumentPriceLevelId
        {
            get
            {
                return documentPriceLevelId;
            }
            set
            {
                documentPriceLevelId = value;
                ParameterSave(0, "paDocumentPriceLevelId", value.ToString(), "Nr poziomu cen dla zapisywanych dokumentów");
            }
        }

        //------------------------------------
        public static int SpecialPriceLevelId
        {
			get
			{
                return specialPriceLevelId;
			}
			set
			{
                specialPriceLevelId = value;
                // Saved with a blank description. The default 0 comes back only through a load
                // without this row.
                ParameterSave(0, "paSpecialPriceLevelId", value.ToString(), " ");
			}
        }

		//------------------------------------
        public static int DocumentPersonId
		{
			get
			{
                return documentPersonId;
			}
			set
			{
                documentPersonId = value;
                // There is no range check. The value is passed straight through as text.
                ParameterSave(0, "paDocumentPersonId", value.ToString(), "Id osoby wystawiającej dokument");
			}
        }

        //------------------------------------
        public static int SystemUserId
        {
			get
			{
                return systemUserId;
			}
			set
			{
                systemUserId = value;
                // Starts and resets at 1. Assigning 0 or a negative is stored as given.
                ParameterSave(0, "paSystemUserId", value.ToString(), " ");
			}
        }

        //------------------------------------
        public static bool DocumentStockReservation
        {
            get
            {
                return documentStockReservation;
            }
            set
            {
                documentStockReservation = value;
                // Bools are saved as "1" or "0" via Convert.ToInt32(bool). GetParameters reads
                // them back with Convert.ToInt32, so this format must not change to
                // "True"/"False".
                ParameterSave(0, "paDocumentStockReservation", Convert.ToInt32(value).ToString(), "Status rezerwacji stanów magazynowych na zapisywanych dokumentach.");
            }
        }

		//------------------------------------
		public static int OrderDeliveryAddressHandleMethod
		{
			get
			{
				return orderDeliveryAddressHandleMethod;
			}
			set
			{
				orderDeliveryAddressHandleMethod = value;
				// Any integer selector value is saved, because this class defines no allowed set.
				ParameterSave(0, "paOrderDeliveryAddressHandleMethod", value.ToString(), "Sposób obsługi adresu dostawy");
			}
		}

		//------------------------------------
		public static int OrderDefaultDeliveryMethodId
		{
			get
			{
				return orderDefaultDeliveryMethodId;
			}
			set
			{
				orderDefaultDeliveryMethodId = value;
				// 0 is the initial value and the reset value. The setter stores whatever id it
				// receives.
				ParameterSave(0, "paOrderDefaultDeliveryMethodId", value.ToString(), "Id domyślnej formy dostawy");
			}
		}

		//------------------------------------
		public static int ProductDeliveryCostId
		{
			get
			{
				return productDeliveryCostId;
			}
			set
			{
				productDeliveryCostId = value;
				// The four product-cost ids are saved the same way, each under its own name, so
				// setting one does not touch the others.
				ParameterSave(0, "paProductDeliveryCostId", value.ToString(), "Id produktu powiązanego z kosztem dostawy");
			}
		}

		//------------------------------------
		public static int ProductPaymentFormCostId
		{
			get
			{
				return productPaymentFormCostId;
			}
			set
			{
				productPaymentFormCostId = value;
				ParameterSave(0, "paProductPaymentFormCostId", value.ToString(), "Id produktu powiązanego z kosztem za formę płatności");
			}
		}

		//------------------------------------
		public static int ProductGiftCostId
		{
			get
			{
				return productGiftCostId;
			}
			set
			{
				productGiftCostId = value;
				ParameterSave(0, "paProductGiftCostId", value.ToString(), "Id produktu powiązanego z kosztem za opakowanie prezentowe");
			}
		}

		//------------------------------------
		public static int ProductForUnknownProductsId
		{
			get
			{
				return productForUnknownProductsId;
			}
			set
			{
				productForUnknownProductsId = value;
				ParameterSave(0, "paProductForUnknownProductsId", value.ToString(), "Id produktu do obsługi nierozpoznanych produktów (Optima)");
			}
        }

        //------------------------------------
        public static int ServiceInterval
        {
            get
            {
                return serviceInterval;
            }
            set
            {
                serviceInterval = value;
                // The value is in minutes, per the saved description. There is no range check, so
                // 0 or negative values are stored as given.
                ParameterSave(0, "paServiceInterval", value.ToString(), "Częstotliwość automatycznej synchronizacji (w minutach)");
            }
        }

        //------------------------------------
        public static int DocumentType
        {
            get
            {
                return documentType;
            }
            set
            {
                documentType = value;
                ParameterSave(0, "paDocumentType", value.ToString(), "Domyślny typ zapisywanych dokumentów.");
            }
        }

		//------------------------------------
		public static int CustomerType
		{
			get
			{
				return customerType;
			}
			set
			{
				customerType = value;
				ParameterSave(0, "paCustomerType", value.ToString(), "Typ dodawanych kontrahentów");
			}
		}

        //------------------------------------
        public static int StockCalculationMethod
        {
            get
            {
                return stockCalculationMethod;
            }
            set
            {
                stockCalculationMethod = value;
                // Any integer is stored. The reset value is 0.
                ParameterSave(0, "paStockCalculationMethod", value.ToString(), "Sposób wyliczania stanu magazynowego");
            }
        }

		//------------------------------------
		public static bool CustomerAssignAccountManager
		{
			get
			{
				return customerAssignAccountManager;
			}
			set
			{
				customerAssignAccountManager = value;
				ParameterSave(0, "paCustomerAssignAccountManager", Convert.ToInt32(value).ToString(), "Czy przypisywać opiekuna");
			}
		}

		//------------------------------------
		public static int CustomerCategoryId
		{
			get
			{
				return customerCategoryId;
			}
			set
			{
				customerCategoryId = value;
				// Starts and resets at 1, as does the price group id below.
				ParameterSave(0, "paCustomerCategoryId", value.ToString(), "Id domyślnej klasyfikacji dla dodawanych kontrahentów");
			}
		}

		//------------------------------------
		public static int CustomerPriceGroupId
		{
			get
			{
				return customerPriceGroupId;
			}
			set
			{
				customerPriceGroupId = value;
				ParameterSave(0, "paCustomerPriceGroupId", value.ToString(), "Id domyślnej grupy cenowej dla dodawanych kontrahentów");
			}
		}

		//------------------------------------
		public static int ProductCategoryId
		{
			get
			{
				return productCategoryId;
			}
			set
			{
				productCategoryId = value;
				// Starts and resets at 0, while the customer category and price group ids start at
				// 1.
				ParameterSave(0, "paProductCategoryId", value.ToString(), "Id domyślnej grupy dla dodawanych produktów");
			}
		}

		//------------------------------------
		public static int ProductSynchronizationMethod
		{
			get
			{
				return productSynchronizationMethod;
			}
			set
			{
				productSynchronizationMethod = value;
				// Any integer is stored. The value 6 comes back only through a load that finds no
				// row for this name.
				ParameterSave(0, "paProductSynchronizationMethod", value.ToString(), "Metoda synchronizacji produktów");
			}
		}

		//------------------------------------
		public static int CustomerSynchronizationMethod
		{
			get
			{
				return customerSynchronizationMethod;
			}
			set
			{
				customerSynchronizationMethod = value;
				// The reset value is 0, unlike the product method's 6.
				ParameterSave(0, "paCustomerSynchronizationMethod", value.ToString(), "Metoda synchronizacji klientow");
			}
		}

		//------------------------------------
		public static string ProductSynchronizationSourceField
		{
			get
			{
				return productSynchronizationSourceField;
			}
			set
			{
				productSynchronizationSourceField = value;
				// Unlike ExportProductFilterField, this setter does not call ToString. A null
				// value is therefore stored in the field and handed to ParameterSave without
				// throwing here.
				ParameterSave(0, "paProductSynchronizationSourceField", value, "Pole źródłowe do synchronizacji produktów");
			}
		}

		//------------------------------------
		public static string ProductSynchronizationTargetField
		{
			get
			{
				return productSynchronizationTargetField;
			}
			set
			{
				productSynchronizationTargetField = value;
				// Saved verbatim. This class does not compare the text with any real column name.
				ParameterSave(0, "paProductSynchronizationTargetField", value, "Pole docelowe do synchronizacji produktów");
			}
		}

		//------------------------------------
		public static string ProductLastSynchronizationDate
		{
			get
			{
				return productLastSynchronizationDate;
			}
			set
			{
				productLastSynchronizationDate = value;
				// The text is saved as given. Readers elsewhere must parse the "yyyy-MM-dd
				// HH:mm:ss" form, so a caller must format dates consistently.
				ParameterSave(0, "paProductLastSynchronizationDate", value, "Data ostatniej udanej synchronizacji produktów");
			}
		}

		//------------------------------------
		public static string OrderLastSynchronizationDate
		{
			get
			{
				return orderLastSynchronizationDate;
			}
			set
			{
				orderLastSynchronizationDate = value;
				// Each of the four watermarks is its own row, so updating the order date leaves
				// the product, customer and category dates untouched.
				ParameterSave(0, "paOrderLastSynchronizationDate", value, "Data ostatniej udanej synchronizacji zamówień");
			}
		}

		//------------------------------------
		public static string CustomerLastSynchronizationDate
		{
			get
			{
				return customerLastSynchronizationDate;
			}
			set
			{
				customerLastSynchronizationDate = value;
				// Same text form as the other watermarks. The value is stored exactly as the
				// caller formatted it.
				ParameterSave(0, "paCustomerLastSynchronizationDate", value, "Data ostatniej udanej synchronizacji klientów");
			}
		}

		//------------------------------------
		public static string CategoryLastSynchronizationDate
		{
			get
			{
				return categoryLastSynchronizationDate;
			}
			set
			{
				categoryLastSynchronizationDate = value;
				ParameterSave(0, "paCategoryLastSynchronizationDate", value, "Data ostatniej udanej synchronizacji kategorii");
			}
		}

		//------------------------------------
		public static bool ProductImportImages
		{
			get
			{
				return productImportImages;
			}
			set
			{
				productImportImages = value;
				ParameterSave(0, "paProductImportImages", Convert.ToInt32(value).ToString(), "Czy importować zdjęcia produktów.");
			}
		}

		//------------------------------------
		public static bool ProductSynchronizeImages
		{
			get
			{
				return productSynchronizeImages;
			}
			set
			{
				productSynchronizeImages = value;
				ParameterSave(0, "paProductSynchronizeImages", Convert.ToInt32(value).ToString(), "Czy importować/eksportować zdjęcia produktów.");
			}
		}

		//------------------------------------
		public static bool ReportImageErrors
		{
			get
			{
				return reportImageErrors;
			}
			set
			{
				reportImageErrors = value;
				ParameterSave(0, "paReportImageErrors", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static int ProductMaxSynchronizedId
		{
			get
			{
				return productMaxSynchronizedId;
			}
			set
			{
				productMaxSynchronizedId = value;
				// A caller that raises this after each batch lets the next run continue from the
				// stored id.
				ParameterSave(0, "paProductMaxSynchronizedId", value.ToString(), "Maks id ostatniego zsynchronizowanego produktu");
			}
		}

		//------------------------------------
		public static int ProductVariationMaxSynchronizedId
		{
			get
			{
				return productVariationMaxSynchronizedId;
			}
			set
			{
				productVariationMaxSynchronizedId = value;
				// Kept in its own row, apart from the product mark, so products and variations can
				// advance to different ids.
				ParameterSave(0, "paProductVariationMaxSynchronizedId", value.ToString(), "Maks id ostatniego zsynchronizowanego wariantu produktu");
			}
		}

        //------------------------------------
        public static int ShopLanguageId
        {
            get
            {
                return shopLanguageId;
            }
            set
            {
                shopLanguageId = value;
                // Saved and reloaded as an integer. The reset value for a shop without the row is
                // 0.
                ParameterSave(0, "paShopLanguageId", value.ToString(), "Id języka sklepu");
            }
        }

		//------------------------------------
		public static int RodoMode
		{
            get
            {
                return rodoMode;
            }
			// This is only in memory and is not persisted, although GetParameters reads paRodoMode
			// from the table.
			set
			{
                rodoMode = value;
            }
        }

        //------------------------------------
        public static bool FLUserAuthentication
        {
            get
            {
                return fLUserAuthentication;
            }
            // The three FL setters only change memory. The loaded values return on the next
            // GetParameters.
            set
            {
                fLUserAuthentication = value;
            }
        }

        //------------------------------------
        public static string FLUserName
        {
            get
            {
                return fLUserName;
            }
            set
            {
                // A name set here lasts until a load finds a paFLUserName row. A load without that
                // row keeps it, because the reset block skips this field.
                fLUserName = value;
            }
        }

        //------------------------------------
        public static string FLUserPassword
        {
            get
            {
                return fLUserPassword;
            }
            set
            {
                // The same applies to the password. This class never writes it to the table, and a
                // load without its row leaves the value set here.
                fLUserPassword = value;
            }
        }

        //------------------------------------
        public static int DocumentStockReservationPeriod
        {
            get
            {
                return documentStockReservationPeriod;
            }
            // This is not clamped here. The 1 to 90 rule is applied only by GetParameters after
            // loading.
            set
            {
                documentStockReservationPeriod = value;
                // Worked case: assigning 120 keeps 120 in memory and saves "120". The next
                // GetParameters reads 120 and then replaces it with 1.
                ParameterSave(0, "paDocumentStockReservationPeriod", value.ToString(), "Okres rezerwacji towarów na zamówieniu (w dniach)");
            }
        }

        //------------------------------------
        public static int CategoryTreeParentId
        {
            get
            {
                return categoryTreeParentId;
            }
            set
            {
                categoryTreeParentId = value;
                // 0 is the initial value and the reset value. Nothing checks that the group
                // exists.
                ParameterSave(0, "paCategoryTreeParentId", value.ToString(), "Id grupy, w której tworzyć drzewo kategorii sklepu");
            }
        }

		//------------------------------------
		public static int ProductUnitOfMeasureType
		{
			get
			{
				return productUnitOfMeasureType;
			}
			set
			{
				productUnitOfMeasureType = value;
				// Starts and resets at 1. Any integer is stored.
				ParameterSave(0, "paProductUnitOfMeasureType", value.ToString(), "Rodzaj jednostki miary towaru używany przy eksporcie/aktualizacji");
			}
		}

        //------------------------------------
        public static bool ExportProductAsActive
        {
            get
            {
                return exportProductAsActive;
            }
            set
            {
                exportProductAsActive = value;
                ParameterSave(0, "paExportProductAsActive", Convert.ToInt32(value).ToString(), "Eksportuj produkty jako aktywne");
            }
        }

        //------------------------------------
        public static string ExportProductFilterField
        {
            get
            {
                return exportProductFilterField;
            }
            set
            {
                exportProductFilterField = value;
                // ToString on a string returns it unchanged. A null value throws
                // NullReferenceException here before anything is saved, while the field is already
                // null.
                ParameterSave(0, "paExportProductFilterField", value.ToString(), "Pole towaru bedace kryterium eksportu");
            }
        }

		//------------------------------------
		public static bool ExportProductCategories
		{
			get
			{
				return exportProductCategories;
			}
			set
			{
				exportProductCategories = value;
				// Each category export flag is its own row, so turning this on does not change the
				// tree or as-active flags.
				ParameterSave(0, "paExportProductCategories", Convert.ToInt32(value).ToString(), "Eksportuj kategorie produktów");
			}
		}

		//------------------------------------
		public static bool ExportProductCategoriesAsActive
		{
			get
			{
				return exportProductCategoriesAsActive;
			}
			set
			{
				exportProductCategoriesAsActive = value;
				ParameterSave(0, "paExportProductCategoriesAsActive", Convert.ToInt32(value).ToString(), "Eksportuj kategorie jako widoczne w sklepie.");
			}
		}

		//------------------------------------
		public static bool ExportProductCategoriesTree
		{
			get
			{
				return exportProductCategoriesTree;
			}
			set
			{
				exportProductCategoriesTree = value;
				ParameterSave(0, "paExportProductCategoriesTree", Convert.ToInt32(value).ToString(), "Eksportuj drzewo kategorii");
			}
		}

		//------------------------------------
		public static bool ExportProductAttributes
		{
			get
			{
				return exportProductAttributes;
			}
			set
			{
				exportProductAttributes = value;
				ParameterSave(0, "paExportProductAttributes", Convert.ToInt32(value).ToString(), "Eksportuj atrybuty produktów");
			}
		}

		//------------------------------------
		public static bool ExportProductAttributesOnlyVisible
		{
			get
			{
				return exportProductAttributesOnlyVisible;
			}
			set
			{
				exportProductAttributesOnlyVisible = value;
				// Per the saved description, only attributes whose names start with "@" are
				// exported when this is on.
				ParameterSave(0, "paExportProductAttributesOnlyVisible", Convert.ToInt32(value).ToString(), "Eksport tylko wybranych atrybutów (zaczynających się od @) ");
			}
		}

        //------------------------------------
        public static int ExportProductAttributesMethod
        {
            get
            {
                return exportProductAttributesMethod;
            }
            set
            {
                exportProductAttributesMethod = value;
                ParameterSave(0, "paExportProductAttributesMethod", value.ToString(), "Metoda eksportu atrybutów produktów  ");
            }
        }

		//------------------------------------
		public static int ExportProductVariationsMethod
		{
			get
			{
				return exportProductVariationsMethod;
			}
			set
			{
				exportProductVariationsMethod = value;
				// Any integer is stored. The reset value is 0.
				ParameterSave(0, "paExportProductVariationsMethod", value.ToString(), "Metoda generowania wariantów podczas eksportu  ");
			}
		}

		//------------------------------------
		public static int ProductImageMaxWidth
		{
			get
			{
				return productImageMaxWidth;
			}
			set
			{
				productImageMaxWidth = value;
				// There is no range check: 0 or a negative width is saved as given, and 800 comes
				// back only through a load without the row.
				ParameterSave(0, "paProductImageMaxWidth", value.ToString(), "Maksymalna szerokość zdjęć");
			}
		}

        //------------------------------------
        public static int ProductImageMaxHeight
        {
            get
            {
                return productImageMaxHeight;
            }
            set
            {
                productImageMaxHeight = value;
                // Same as the width: any integer is saved, and 800 is the reset value.
                ParameterSave(0, "paProductImageMaxHeight", value.ToString(), "Maksymalna wysokość zdjęć");
            }
        }

		//------------------------------------
		public static int ProductImageQuality
		{
			get
			{
				return productImageQuality;
			}
			set
			{
				productImageQuality = value;
				// This is image quality for JPEG output, as the saved description says. There is
				// no range check here.
				ParameterSave(0, "paProductImageQuality", value.ToString(), "Jakość zdjęć (dla jpg)");
			}
		}

        //------------------------------------
        public static int ProductImageType
        {
            get
            {
                return productImageType;
            }
            set
            {
                productImageType = value;
                // Starts and resets at 1. The setter does not limit it to known formats.
                ParameterSave(0, "paProductImageType", value.ToString(), "Format pliku przesyłanych zdjęć");
            }
        }

        //------------------------------------
        public static int ProductImageResizeMode
        {
            get
            {
                return productImageResizeMode;
            }
            set
            {
                productImageResizeMode = value;
                ParameterSave(0, "paProductImageResizeMode", value.ToString(), "Metoda skalowania zdjęć");
            }
        }

        //------------------------------------
        public static bool ExportProductsCallExternalFileAfter
        {
            get 
            {
                return exportProductsCallExternalFileAfter;
            }
            set 
            {
                // Starts and resets at true, so storing false here is what keeps it off in later
                // loads.
                exportProductsCallExternalFileAfter = value;
                ParameterSave(0, "paExportProductsCallExternalFileAfter", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static int PriceSynchronizationMethod
        {
			get
			{
				return priceSynchronizationMethod;
			}
			set
			{
				priceSynchronizationMethod = value;
				// Saved with a blank description. The reset value is 0.
				ParameterSave(0, "paPriceSynchronizationMethod", value.ToString(), " ");
			}
        }

		//------------------------------------
		public static bool PriceSynchronizeBuyPrice
		{
			get
			{
				return priceSynchronizeBuyPrice;
			}
			set
			{
				priceSynchronizeBuyPrice = value;
				ParameterSave(0, "paPriceSynchronizeBuyPrice", Convert.ToInt32(value).ToString(), " ");
			}
		}
		
		//------------------------------------
		public static bool PriceSynchronizeAdditionalPrices
		{
			get
			{
				return priceSynchronizeAdditionalPrices;
			}
			set
			{
				priceSynchronizeAdditionalPrices = value;
				ParameterSave(0, "paPriceSynchronizeAdditionalPrices", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static bool PriceCalculateFromGros
        {
            get
            {
                return priceCalculateFromGros;
            }
            set
            {
                priceCalculateFromGros = value;
                // Starts and resets at true. A saved "0" is needed for it to read false after a
                // load.
                ParameterSave(0, "paPriceCalculateFromGros", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool StockSynchronizeStock
        {
			get
			{
				return stockSynchronizeStock;
			}
			set
			{
				stockSynchronizeStock = value;
				// The three stock flags here are independent rows, so turning on stock details
				// does not turn on stock sync.
				ParameterSave(0, "paStockSynchronizeStock", Convert.ToInt32(value).ToString(), " ");
			}
        }

		//------------------------------------
		public static bool StockWarehouseOnlySelected
		{
			get
			{
				return stockWarehouseOnlySelected;
			}
			set
			{
				stockWarehouseOnlySelected = value;
				ParameterSave(0, "paStockWarehouseOnlySelected", Convert.ToInt32(value).ToString(), " ");
			}
		}
		
		//------------------------------------
		public static bool StockSynchronizeStockDetails
		{
			get
			{
				return stockSynchronizeStockDetails;
			}
			set
			{
				stockSynchronizeStockDetails = value;
				ParameterSave(0, "paStockSynchronizeStockDetails", Convert.ToInt32(value).ToString(), " ");
			}
        }

		//------------------------------------
		public static bool ExportProductWithVariations
		{
			get
			{
				return exportProductWithVariations;
			}
			set
			{
				exportProductWithVariations = value;
				ParameterSave(0, "paExportProductWithVariations", Convert.ToInt32(value).ToString(), " ");
			}
        }

		//------------------------------------
		public static string ExportProductNameField
		{
			get
			{
				return exportProductNameField;
			}
			set
			{
				exportProductNameField = value;
				// The field-name settings from here to ExportProductVariationsFieldMask are saved
				// verbatim with a blank description and are not checked against any real column.
				ParameterSave(0, "paExportProductNameField", value, " ");
			}
        }

		//------------------------------------
		public static string ExportProductCodeField
		{
			get
			{
				return exportProductCodeField;
			}
			set
			{
				exportProductCodeField = value;
				ParameterSave(0, "paExportProductCodeField", value, " ");
			}
        }

		//------------------------------------
		public static string ExportProductShortDescriptionField
		{
			get
			{
				return exportProductShortDescriptionField;
			}
			set
			{
				exportProductShortDescriptionField = value;
				ParameterSave(0, "paExportProductShortDescriptionField", value, " ");
			}
        }

		//------------------------------------
		public static string ExportProductDescriptionField
		{
			get
			{
				return exportProductDescriptionField;
			}
			set
			{
				exportProductDescriptionField = value;
				ParameterSave(0, "paExportProductDescriptionField", value, " ");
			}
        }

		//------------------------------------
		public static string ExportProductProducerCodeField
		{
			get
			{
				return exportProductProducerCodeField;
			}
			set
			{
				exportProductProducerCodeField = value;
				// Its default "(brak)" is restored on every load that finds no row for it.
				ParameterSave(0, "paExportProductProducerCodeField", value, " ");
			}
        }

		//------------------------------------
		public static string ExportProductVariationSourceField
		{
			get
			{
				return exportProductVariationSourceField;
			}
			set
			{
				exportProductVariationSourceField = value;
				ParameterSave(0, "paExportProductVariationSourceField", value, " ");
			}
        }

		//------------------------------------
		public static string ExportProductVariationsFieldMask
		{
			get
			{
				return exportProductVariationsFieldMask;
			}
			set
			{
				exportProductVariationsFieldMask = value;
				// The mask is saved as one string, for example "Model|Rozmiar|Kolor".
				ParameterSave(0, "paExportProductVariationsFieldMask", value, " ");
			}
        }

        //------------------------------------
        public static bool PriceLevelList
        {
			get
			{
				return priceLevelList;
			}
			set
			{
				priceLevelList = value;
				// The list flags here are separate rows with blank descriptions, and each starts
				// and resets at false.
				ParameterSave(0, "paPriceLevelList", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static bool WarehouseList
        {
			get
			{
				return warehouseList;
			}
			set
			{
				warehouseList = value;
				ParameterSave(0, "paWarehouseList", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static bool DeliveryFormList
		{
			get
			{
				return deliveryFormList;
			}
			set
			{
				deliveryFormList = value;
				ParameterSave(0, "paDeliveryFormList", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static bool DeliveryForm2List
		{
			get
			{
				return deliveryForm2List;
			}
			set
			{
				deliveryForm2List = value;
				ParameterSave(0, "paDeliveryForm2List", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static bool PaymentFormList
		{
			get
			{
				return paymentFormList;
			}
			set
			{
				paymentFormList = value;
				ParameterSave(0, "paPaymentFormList", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static bool ExportImagesOnlyWithProduct
		{
			get
			{
				return exportImagesOnlyWithProduct;
			}
			set
			{
				exportImagesOnlyWithProduct = value;
				// Starts and resets at true, so a stored "0" is what turns it off for later loads.
				ParameterSave(0, "paExportImagesOnlyWithProduct", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static bool ExportImagesAllowDelete
        {
            get
            {
                return exportImagesAllowDelete;
            }
            set
            {
                exportImagesAllowDelete = value;
                ParameterSave(0, "paExportImagesAllowDelete", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool ExportProductCategoriesOnEveryLevel
        {
            get
            {
                return exportProductCategoriesOnEveryLevel;
            }
            set
            {
                exportProductCategoriesOnEveryLevel = value;
                ParameterSave(0, "paExportProductCategoriesOnEveryLevel", Convert.ToInt32(value).ToString(), " ");
            }
        }

		//------------------------------------
		public static bool UpdateProductCode
		{
			get
			{
				return updateProductCode;
			}
			set
			{
				updateProductCode = value;
				// The update flags from here on are stored per source and shop. A "1" saved while
				// one shop is loaded does not affect another shop's rows.
				ParameterSave(0, "paUpdateProductCode", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static bool UpdateProductBarcode
        {
            get
            {
                return updateProductBarcode;
            }
            set
            {
                updateProductBarcode = value;
                ParameterSave(0, "paUpdateProductBarcode", Convert.ToInt32(value).ToString(), " ");
            }
        }

		//------------------------------------
		public static bool UpdateProductSupplierCode
		{
			get
			{
				return updateProductSupplierCode;
			}
			set
			{
				updateProductSupplierCode = value;
				ParameterSave(0, "paUpdateProductSupplierCode", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static bool UpdateProductName
        {
			get
			{
				return updateProductName;
			}
			set
			{
				updateProductName = value;
				ParameterSave(0, "paUpdateProductName", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static bool UpdateProductShortDescription
        {
            get
            {
                return updateProductShortDescription;
            }
            set
            {
                updateProductShortDescription = value;
                ParameterSave(0, "paUpdateProductShortDescription", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool UpdateProductLongDescription
        {
            get
            {
                return updateProductLongDescription;
            }
            set
            {
                updateProductLongDescription = value;
                ParameterSave(0, "paUpdateProductLongDescription", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool UpdateProductWeight
        {
            get
            {
                return updateProductWeight;
            }
            set
            {
                updateProductWeight = value;
                ParameterSave(0, "paUpdateProductWeight", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool UpdateProductCategories
        {
            get
            {
                return updateProductCategories;
            }
            set
            {
                updateProductCategories = value;
                ParameterSave(0, "paUpdateProductCategories", Convert.ToInt32(value).ToString(), " ");
            }
        }

		//------------------------------------
		public static bool UpdateProductCustomData
		{
			get
			{
				return updateProductCustomData;
			}
			set
			{
				updateProductCustomData = value;
				ParameterSave(0, "paUpdateProductCustomData", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static bool UpdateProductProducerName
        {
            get
            {
                return updateProductProducerName;
            }
            set
            {
                updateProductProducerName = value;
                ParameterSave(0, "paUpdateProductProducerName", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool UpdateProductStatus
        {
            get
            {
                return updateProductStatus;
            }
            set
            {
                updateProductStatus = value;
                ParameterSave(0, "paUpdateProductStatus", Convert.ToInt32(value).ToString(), " ");
            }
        }

		//------------------------------------
		public static bool UpdateProductTaxRate
		{
			get
			{
				return updateProductTaxRate;
			}
			set
			{
				updateProductTaxRate = value;
				ParameterSave(0, "paUpdateProductTaxRate", Convert.ToInt32(value).ToString(), " ");
			}
        }

		//------------------------------------
		public static bool ProductDescriptionNl2Br
		{
			get
			{
				return productDescriptionNl2Br;
			}
			set
			{
				productDescriptionNl2Br = value;
				ParameterSave(0, "paProductDescriptionNl2Br", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static bool AssistantExportProductDescriptions
		{
			get
			{
				return assistantExportProductDescriptions;
			}
			set
			{
				assistantExportProductDescriptions = value;
				ParameterSave(0, "paAssistantExportProductDescriptions", Convert.ToInt32(value).ToString(), " ");
			}
		}

        //------------------------------------
        public static bool ExportProductFeatures
        {
            get
            {
                return exportProductFeatures;
            }
            set
            {
                exportProductFeatures = value;
                ParameterSave(0, "paExportProductFeatures", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool ImportProductFeatures
        {
            get
            {
                return importProductFeatures;
            }
            set
            {
                importProductFeatures = value;
                ParameterSave(0, "paImportProductFeatures", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool ExportProductFeaturesFilter
        {
            get
            {
                return exportProductFeaturesFilter;
            }
            set
            {
                exportProductFeaturesFilter = value;
                ParameterSave(0, "paExportProductFeaturesFilter", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static int ExportProductFeaturesMethod
        {
            get
            {
                return exportProductFeaturesMethod;
            }
            set
            {
                exportProductFeaturesMethod = value;
                // Any integer selector is stored. The reset value is 0.
                ParameterSave(0, "paExportProductFeaturesMethod", value.ToString(), " ");
            }
        }

        //------------------------------------
        public static string ExportProductFeaturesFilterPrefix
        {
            get
            {
                return exportProductFeaturesFilterPrefix;
            }
            set
            {
                exportProductFeaturesFilterPrefix = value;
                // As with ExportProductFilterField, a null value throws on ToString before the
                // save.
                ParameterSave(0, "paExportProductFeaturesFilterPrefix", value.ToString(), " ");
            }
        }

        //------------------------------------
        public static bool UpdateProductFeatures
        {
            get
            {
                return updateProductFeatures;
            }
            set
            {
                updateProductFeatures = value;
                ParameterSave(0, "paUpdateProductFeatures", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static int ImportProductNameFormat
        {
            get
            {
                return importProductNameFormat;
            }
            set
            {
                importProductNameFormat = value;
                // Any integer is stored, with no check against known formats.
                ParameterSave(0, "paImportProductNameFormat", value.ToString(), " ");
            }
        }

        //------------------------------------
        public static int ImportProductType
        {
            get
            {
                return importProductType;
            }
            set
            {
                importProductType = value;
                ParameterSave(0, "paImportProductType", value.ToString(), " ");
            }
        }

        //------------------------------------
        public static bool ImportProductCode
        {
            get
            {
                return importProductCode;
            }
            set
            {
                importProductCode = value;
                ParameterSave(0, "paImportProductCode", Convert.ToInt32(value).ToString(), " ");
            }
        }

		//------------------------------------
		public static int StockAdjustmentValue
		{
			get
			{
				return stockAdjustmentValue;
			}
			set
			{
				stockAdjustmentValue = value;
				// Any integer, including a negative one, is saved. This class applies no range.
				ParameterSave(0, "paStockAdjustmentValue", value.ToString(), "Wartość korekty stanu magazynowego");
			}
		}

		//------------------------------------
		public static bool StockAdjustmentFieldList
		{
			get
			{
				return stockAdjustmentFieldList;
			}
			set
			{
				stockAdjustmentFieldList = value;
				// The load default for this flag comes from the reset line in GetParameters, not
				// from the field initialiser.
				ParameterSave(0, "paStockAdjustmentFieldList", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static bool OrderCustomersTryLinkToExisting
		{
			get
			{
				return orderCustomersTryLinkToExisting;
			}
			set
			{
				orderCustomersTryLinkToExisting = value;
				ParameterSave(0, "paOrderCustomersTryLinkToExisting", Convert.ToInt32(value).ToString(), " ");
			}
		}


		//------------------------------------
		public static bool OrderCustomerUpdateDeliveryAddress
		{
			get
			{
				return orderCustomerUpdateDeliveryAddress;
			}
			set
			{
				orderCustomerUpdateDeliveryAddress = value;
				ParameterSave(0, "paOrderCustomerUpdateDeliveryAddress", Convert.ToInt32(value).ToString(), " ");
			}
		}

        //------------------------------------
        public static int OrderCustomersLinkSearchMethod
        {
            get
            {
                return orderCustomersLinkSearchMethod;
            }
            set
            {
                orderCustomersLinkSearchMethod = value;
                ParameterSave(0, "paOrderCustomersLinkSearchMethod", value.ToString(), " ");
            }
        }

        //------------------------------------
        public static bool OrderCustomersEditLockValue
        {
            get
            {
                return orderCustomersEditLockValue;
            }
            set
            {
                orderCustomersEditLockValue = value;
                ParameterSave(0, "paOrderCustomersEditLockValue", Convert.ToInt32(value).ToString(), " ");
            }
        }
		
        //------------------------------------
        public static bool OrderCustomersSearchInDefaultGroup
        {
			get
			{
				return orderCustomersSearchInDefaultGroup;
			}
			set
			{
				orderCustomersSearchInDefaultGroup = value;
				// Starts and resets at true, unlike the other order-customer flags.
				ParameterSave(0, "paOrderCustomersSearchInDefaultGroup", Convert.ToInt32(value).ToString(), " ");
			}
        }

        //------------------------------------
        public static int OrderCustomersEditMethod
        {
			get
			{
				return orderCustomersEditMethod;
			}
			set
			{
				orderCustomersEditMethod = value;
				ParameterSave(0, "paOrderCustomersEditMethod", value.ToString(), " ");
			}
        }

		//------------------------------------
		public static int OrderCopyDeliveryAddres
		{
			get
			{
				return orderCopyDeliveryAddres;
			}
			set
			{
				orderCopyDeliveryAddres = value;
				ParameterSave(0, "paOrderCopyDeliveryAddres", value.ToString(), " ");
			}
		}

		//------------------------------------
		public static string OrderTrackingNumberField
		{
			get
			{
				return orderTrackingNumberField;
			}
			set
			{
				orderTrackingNumberField = value;
				// Starts and resets at "(brak)". The text is saved as entered.
				ParameterSave(0, "paOrderTrackingNumberField", value, "Pole z numerem listu przewozowego");
			}
		}

		//------------------------------------
		public static bool B2BsendData
		{
			get
			{
				return b2BsendData;
			}
			set
			{
				b2BsendData = value;
				// Starts and resets at true, so a stored "0" is required for it to read false
				// after a load.
				ParameterSave(0, "paB2BsendData", Convert.ToInt32(value).ToString(), " ");
			}
		}


		//------------------------------------
		public static bool B2BSendDocumentBinary
		{
			get
			{
				return b2BSendDocumentBinary;
			}
			set
			{
				b2BSendDocumentBinary = value;
				ParameterSave(0, "paB2BSendDocumentBinary", Convert.ToInt32(value).ToString(), " ");
			}
		}

		//------------------------------------
		public static bool B2BsendPriceRules
		{
			get
			{
				return b2BsendPriceRules;
			}
			set
			{
				b2BsendPriceRules = value;
				ParameterSave(0, "paB2BsendPriceRules", Convert.ToInt32(value).ToString(), " ");
			}
		}

        //------------------------------------
        public static bool B2BupdateCustomerGroup
        {
            get
            {
                return b2BupdateCustomerGroup;
            }
            set
            {
                b2BupdateCustomerGroup = value;
                ParameterSave(0, "paB2BupdateCustomerGroup", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool B2BDocumentListUseFilter
        {
            get
            {
                return b2BDocumentListUseFilter;
            }
            set
            {
                b2BDocumentListUseFilter = value;
                // The flag and the filter text below are separate rows. Turning the flag on does
                // not change the stored filter, whose default is "1=1".
                ParameterSave(0, "paB2BDocumentListUseFilter", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static string B2BDocumentListFilter
        {
            get
            {
                return b2BDocumentListFilter;
            }
            set
            {
                b2BDocumentListFilter = value;
                // The filter text is persisted verbatim and truncated at 255 characters by the
                // NVarChar parameter size.
                ParameterSave(0, "paB2BDocumentListFilter", value, " ");
            }
        }

        //------------------------------------
        public static bool B2BDocumentList2UseFilter
        {
            get
            {
                return b2BDocumentList2UseFilter;
            }
            set
            {
                b2BDocumentList2UseFilter = value;
                ParameterSave(0, "paB2BDocumentList2UseFilter", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static string B2BDocumentList2Filter
        {
            get
            {
                return b2BDocumentList2Filter;
            }
            set
            {
                b2BDocumentList2Filter = value;
                // This second filter is independent of the first, with its own UseFilter flag and
                // its own row.
                ParameterSave(0, "paB2BDocumentList2Filter", value, " ");
            }
        }

        //------------------------------------
        public static bool B2BCreateCustomerAccounts
        {
            get
            {
                return b2BCreateCustomerAccounts;
            }
            set
            {
                b2BCreateCustomerAccounts = value;
                ParameterSave(0, "paB2BCreateCustomerAccounts", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool B2BCreateCustomerAccountWithGroup
        {
            get
            {
                return b2BCreateCustomerAccountWithGroup;
            }
            set
            {
                b2BCreateCustomerAccountWithGroup = value;
                ParameterSave(0, "paB2BCreateCustomerAccountWithGroup", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static int B2BCreateCustomerAccountMethod
        {
            get
            {
                return b2BCreateCustomerAccountMethod;
            }
            set
            {
                b2BCreateCustomerAccountMethod = value;
                // Any integer is stored. The reset value is 0.
                ParameterSave(0, "paB2BCreateCustomerAccountMethod", value.ToString(), " ");
            }
        }

        //------------------------------------
        public static bool B2BCreateCustomerAccountUseFilter
        {
            get
            {
                return b2BCreateCustomerAccountUseFilter;
            }
            set
            {
                b2BCreateCustomerAccountUseFilter = value;
                ParameterSave(0, "paB2BCreateCustomerAccountUseFilter", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static string B2BCreateCustomerAccountFilterField
        {
            get
            {
                return b2BCreateCustomerAccountFilterField;
            }
            set
            {
                b2BCreateCustomerAccountFilterField = value;
                // Saved as entered. The reset value is "(brak)".
                ParameterSave(0, "paB2BCreateCustomerAccountFilterField", value, " ");
            }
        }

        //------------------------------------
        public static bool B2BSendDocumentsByEmail
        {
			get
			{
				return b2BSendDocumentsByEmail;
			}
			set
			{
				b2BSendDocumentsByEmail = value;
				ParameterSave(0, "paB2BSendDocumentsByEmail", Convert.ToInt32(value).ToString(), " ");
			}
        }

		//------------------------------------
		public static bool ModuleB2BDocumentDelivery
        {
			get
			{
				return moduleB2BDocumentDelivery;
			}
			// This is only in memory. No row is read or written for it.
			set
			{
				moduleB2BDocumentDelivery = value;
			}
        }

		//------------------------------------
		public static bool UseStockManager
		{
			get
			{
				return useStockManager;
			}
			set
			{
				useStockManager = value;
				// The description saved with this flag says whether the stock manager is used.
				ParameterSave(0, "paUseStockManager", Convert.ToInt32(value).ToString(), "Czy korzystać ze StockManagera");
			}
        }

        //------------------------------------
        public static bool UseStockManagerReservations
        {
            get
            {
                return useStockManagerReservations;
            }
            set
            {
                useStockManagerReservations = value;
                // This is distinct from ModuleStockManagerReservations: this flag is stored and
                // reloaded, while the module flag lives only in memory.
                ParameterSave(0, "paUseStockManagerReservations", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool UseShopAdvancedStock
        {
            get
            {
                return useShopAdvancedStock;
            }
            set
            {
                useShopAdvancedStock = value;
                // Likewise, this is distinct from ModuleShopAdvancedStock, which is never written
                // to the table.
                ParameterSave(0, "paUseShopAdvancedStock", Convert.ToInt32(value).ToString(), " ");
            }
        }

        //------------------------------------
        public static bool StockManagerSelectByMax
		{
			get
			{
				return stockManagerSelectByMax;
			}
			set
			{
				stockManagerSelectByMax = value;
				// Per the saved description, the stock manager picks the warehouse with the most
				// missing products.
				ParameterSave(0, "paStockManagerSelectByMax", Convert.ToInt32(value).ToString(), "StockManager wybiera magazyn o największej ilości brakujących produktów");
			}
        }

		//------------------------------------
		public static bool StockManagerWarehouseList
		{
			get
			{
				return stockManagerWarehouseList;
			}
			set
			{
				stockManagerWarehouseList = value;
				// Saved with its own description. Like the other flags, it reads back as true from
				// any nonzero stored integer.
				ParameterSave(0, "paStockManagerWarehouseList", Convert.ToInt32(value).ToString(), "StockManager lista magazynów (relacja)");
			}
        }

		//------------------------------------
		public static bool Initialized
		{
			// This is true only after a GetParameters call that completed both queries. A failed
			// reload sets it back to false.
			get
			{
				return initialized;
			}
		}

		//------------------------------------
		public static string VersionOnInstall
		{
			// This comes from the global row set. It is "" when the row is absent or when loading
			// failed before reaching it.
			get
			{
				return versionOnInstall;
			}
		}

		//------------------------------------
		public static string CurrentVersion
		{
			// This is the 'wer' extended property of the database, or "" when it is not set.
			get
			{
				return currentVersion;
			}
		}

        //------------------------------------
        public static bool ModuleAsystent
        {
			get
			{
				return moduleAsystent;
			}
			// The module flags are in-memory switches set by callers. GetParameters resets them
			// all to false, so they must be set again after every load.
			set
			{
				moduleAsystent = value;
			}
        }

        //------------------------------------
        public static bool ModuleShopAdvancedStock
        {
			get
			{
				return moduleShopAdvancedStock;
			}
			set
			{
				// Because it is held in memory only, the value is lost when the process ends, as
				// well as on every load.
				moduleShopAdvancedStock = value;
			}
		}

		//------------------------------------
		public static bool ModuleStockManagerReservations
		{
			get
			{
				return moduleStockManagerReservations;
			}
			set
			{
				moduleStockManagerReservations = value;
			}
		}

		//------------------------------------
		public static bool ModuleB2B
        {
			get
			{
				return moduleB2B;
			}
			set
			{
				// Setting this changes no other field. B2BsendData and the other stored B2B
				// settings keep their own values.
				moduleB2B = value;
			}
        }

		//------------------------------------
		public static bool ModuleB2BPriceRules
		{
			get
			{
				return moduleB2BPriceRules;
			}
			set
			{
				moduleB2BPriceRules = value;
			}
		}

		//------------------------------------
		public static bool PrepareSendBuffer
		{
			get
			{
				return prepareSendBuffer;
			}
			set
			{
				prepareSendBuffer = value;
				// Starts and resets at true, so storing "0" here is what keeps it off in later
				// loads.
				ParameterSave(0, "paPrepareSendBuffer", Convert.ToInt32(value).ToString(), " ");
			}
		}
	}
}
