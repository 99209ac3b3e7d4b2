namespace BraraTra.RData {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class RecivedDataOrdersOrder {
        private int or_IdField;
        
        private bool or_IdFieldSpecified;
        
        private int or_ShopIdField;
        
        private bool or_ShopIdFieldSpecified;
        
        private int or_TargetSystemIdField;
        
        private bool or_TargetSystemIdFieldSpecified;
        
        private string or_GUIDField;
        
        private bool or_IsBlockedField;
        
        private bool or_IsBlockedFieldSpecified;
        
        private int or_TypeField;
        
        private bool or_TypeFieldSpecified;
        
        private int or_DocumentId_OrderField;
        
        private bool or_DocumentId_OrderFieldSpecified;
        
        private int or_DocumentType_SaleField;
        
        private bool or_DocumentType_SaleFieldSpecified;
        
        private int or_DocumentId_SaleField;
        
        private bool or_DocumentId_SaleFieldSpecified;
        
        private int or_CustomerAccountTypeField;
        
        private bool or_CustomerAccountTypeFieldSpecified;
        
        private int or_CustomerAccountIdField;
        
        private bool or_CustomerAccountIdFieldSpecified;
        
        private int or_CustomerAccountId_SystemField;
        
        private bool or_CustomerAccountId_SystemFieldSpecified;
        
        private int or_CustomerId_PayerField;
        
        private bool or_CustomerId_PayerFieldSpecified;
        
        private int or_CustomerId_RecipientField;
        
        private bool or_CustomerId_RecipientFieldSpecified;
        
        private int or_CustomerAddressId_PayerField;
        
        private bool or_CustomerAddressId_PayerFieldSpecified;
        
        private int or_CustomerAddressId_RecipientField;
        
        private bool or_CustomerAddressId_RecipientFieldSpecified;
        
        private int or_CustomerAddressId_DeliveryField;
        
        private bool or_CustomerAddressId_DeliveryFieldSpecified;
        
        private int or_NumberField;
        
        private bool or_NumberFieldSpecified;
        
        private string or_NumberLotField;
        
        private string or_NumberExtensionField;
        
        private string or_FullNumberField;
        
        private string or_ForeignNumberField;
        
        private System.DateTime or_DateField;
        
        private bool or_DateFieldSpecified;
        
        private System.DateTime or_RealisationDateField;
        
        private bool or_RealisationDateFieldSpecified;
        
        private string or_NoteField;
        
        private string or_SystemNoteField;
        
        private int or_StatusIdField;
        
        private bool or_StatusIdFieldSpecified;
        
        private string or_StatusNameField;
        
        private string or_StatusDescriptionField;
        
        private string or_ExternalTokenField;
        
        private int or_ExternalStatusOdField;
        
        private bool or_ExternalStatusOdFieldSpecified;
        
        private string or_ExternalStatusNameField;
        
        private string or_ExtelnalStatusDescriptionField;
        
        private System.DateTime or_ExternalStatusDateField;
        
        private bool or_ExternalStatusDateFieldSpecified;
        
        private int or_PaymentFormIdField;
        
        private bool or_PaymentFormIdFieldSpecified;
        
        private string or_PaymentFormNameField;
        
        private string or_PaymentFormDescriptionField;
        
        private int or_DeliveryFormIdField;
        
        private bool or_DeliveryFormIdFieldSpecified;
        
        private string or_DeliveryFormNameField;
        
        private string or_DeliveryFormDescriptionField;
        
        private int or_WarehouseIdField;
        
        private bool or_WarehouseIdFieldSpecified;
        
        private int or_CategoryIdField;
        
        private bool or_CategoryIdFieldSpecified;
        
        private int or_PersonId_IssueField;
        
        private bool or_PersonId_IssueFieldSpecified;
        
        private int or_PriceLevelIdField;
        
        private bool or_PriceLevelIdFieldSpecified;
        
        private int or_PriceCalculationField;
        
        private bool or_PriceCalculationFieldSpecified;
        
        private string or_PriceCurrencyField;
        
        private decimal or_PriceCurrencyRateField;
        
        private bool or_PriceCurrencyRateFieldSpecified;
        
        private int or_PriceCurrencyRatioField;
        
        private bool or_PriceCurrencyRatioFieldSpecified;
        
        private string or_CurrencyField;
        
        private decimal or_CurrencyRateField;
        
        private bool or_CurrencyRateFieldSpecified;
        
        private int or_CurrencyRatioField;

        private bool or_CurrencyRatioFieldSpecified;
        
        private int or_CurrencyRateTypeField;
        
        private bool or_CurrencyRateTypeFieldSpecified;
        
        private int or_CurrencyBankIdField;
        
        private bool or_CurrencyBankIdFieldSpecified;
        
        private int or_DiscountTypeField;
        
        private bool or_DiscountTypeFieldSpecified;
        
        private decimal or_DiscountValueField;
        
        private bool or_DiscountValueFieldSpecified;
        
        private decimal or_TotalNetField;
        
        private bool or_TotalNetFieldSpecified;
        
        private decimal or_TotalGrosField;
        
        private bool or_TotalGrosFieldSpecified;
        
        private decimal or_TotalTaxField;
        
        private bool or_TotalTaxFieldSpecified;
        
        private decimal or_TotalNetCurrencyField;
        
        private bool or_TotalNetCurrencyFieldSpecified;
        
        private decimal or_TotalGrosCurrencyField;
        
        private bool or_TotalGrosCurrencyFieldSpecified;
        
        private int or_ForeignKey1Field;
        
        private bool or_ForeignKey1FieldSpecified;
        
        private int or_ForeignKey2Field;
        
        private bool or_ForeignKey2FieldSpecified;
        
        private bool or_Flag1Field;
        
        private bool or_Flag1FieldSpecified;
        
        private bool or_Flag2Field;
        
        private bool or_Flag2FieldSpecified;
        
        private string or_Attribute1Field;
        
        private string or_Attribute2Field;
        
        private string or_Attribute3Field;
        
        private System.DateTime or_SynchronizationDateField;
        
        private bool or_SynchronizationDateFieldSpecified;
        
        private string or_RowGUIDField;
        
        private System.DateTime or_TimeStampField;
        
        private bool or_TimeStampFieldSpecified;
        
        private RecivedDataOrdersOrderOrderItemsOrderItem[][] orderItemsField;
        
        private RecivedDataOrdersOrderOrderAddressesOrderAddress[][] orderAddressesField;
        
        private RecivedDataOrdersOrderOrderAttributesOrderAttribute[][] orderAttributesField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_Id {
            get {
                return this.or_IdField;
            }
            set {
                this.or_IdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_IdSpecified {
            get {
                return this.or_IdFieldSpecified;
            }
            set {
                this.or_IdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_ShopId {
            get {
                return this.or_ShopIdField;
            }
            set {
                this.or_ShopIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_ShopIdSpecified {
            get {
                return this.or_ShopIdFieldSpecified;
            }
            set {
                this.or_ShopIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_TargetSystemId {
            get {
                return this.or_TargetSystemIdField;
            }
            set {
                this.or_TargetSystemIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TargetSystemIdSpecified {
            get {
                return this.or_TargetSystemIdFieldSpecified;
            }
            set {
                this.or_TargetSystemIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_GUID {
            get {
                return this.or_GUIDField;
            }
            set {
                this.or_GUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool or_IsBlocked {
            get {
                return this.or_IsBlockedField;
            }
            set {
                this.or_IsBlockedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_IsBlockedSpecified {
            get {
                return this.or_IsBlockedFieldSpecified;
            }
            set {
                this.or_IsBlockedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_Type {
            get {
                return this.or_TypeField;
            }
            set {
                this.or_TypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TypeSpecified {
            get {
                return this.or_TypeFieldSpecified;
            }
            set {
                this.or_TypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_DocumentId_Order {
            get {
                return this.or_DocumentId_OrderField;
            }
            set {
                this.or_DocumentId_OrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_DocumentId_OrderSpecified {
            get {
                return this.or_DocumentId_OrderFieldSpecified;
            }
            set {
                this.or_DocumentId_OrderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_DocumentType_Sale {
            get {
                return this.or_DocumentType_SaleField;
            }
            set {
                this.or_DocumentType_SaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_DocumentType_SaleSpecified {
            get {
                return this.or_DocumentType_SaleFieldSpecified;
            }
            set {
                this.or_DocumentType_SaleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_DocumentId_Sale {
            get {
                return this.or_DocumentId_SaleField;
            }
            set {
                this.or_DocumentId_SaleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_DocumentId_SaleSpecified {
            get {
                return this.or_DocumentId_SaleFieldSpecified;
            }
            set {
                this.or_DocumentId_SaleFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerAccountType {
            get {
                return this.or_CustomerAccountTypeField;
            }
            set {
                this.or_CustomerAccountTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerAccountTypeSpecified {
            get {
                return this.or_CustomerAccountTypeFieldSpecified;
            }
            set {
                this.or_CustomerAccountTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerAccountId {
            get {
                return this.or_CustomerAccountIdField;
            }
            set {
                this.or_CustomerAccountIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerAccountIdSpecified {
            get {
                return this.or_CustomerAccountIdFieldSpecified;
            }
            set {
                this.or_CustomerAccountIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerAccountId_System {
            get {
                return this.or_CustomerAccountId_SystemField;
            }
            set {
                this.or_CustomerAccountId_SystemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerAccountId_SystemSpecified {
            get {
                return this.or_CustomerAccountId_SystemFieldSpecified;
            }
            set {
                this.or_CustomerAccountId_SystemFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerId_Payer {
            get {
                return this.or_CustomerId_PayerField;
            }
            set {
                this.or_CustomerId_PayerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerId_PayerSpecified {
            get {
                return this.or_CustomerId_PayerFieldSpecified;
            }
            set {
                this.or_CustomerId_PayerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerId_Recipient {
            get {
                return this.or_CustomerId_RecipientField;
            }
            set {
                this.or_CustomerId_RecipientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerId_RecipientSpecified {
            get {
                return this.or_CustomerId_RecipientFieldSpecified;
            }
            set {
                this.or_CustomerId_RecipientFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerAddressId_Payer {
            get {
                return this.or_CustomerAddressId_PayerField;
            }
            set {
                this.or_CustomerAddressId_PayerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerAddressId_PayerSpecified {
            get {
                return this.or_CustomerAddressId_PayerFieldSpecified;
            }
            set {
                this.or_CustomerAddressId_PayerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerAddressId_Recipient {
            get {
                return this.or_CustomerAddressId_RecipientField;
            }
            set {
                this.or_CustomerAddressId_RecipientField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerAddressId_RecipientSpecified {
            get {
                return this.or_CustomerAddressId_RecipientFieldSpecified;
            }
            set {
                this.or_CustomerAddressId_RecipientFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CustomerAddressId_Delivery {
            get {
                return this.or_CustomerAddressId_DeliveryField;
            }
            set {
                this.or_CustomerAddressId_DeliveryField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CustomerAddressId_DeliverySpecified {
            get {
                return this.or_CustomerAddressId_DeliveryFieldSpecified;
            }
            set {
                this.or_CustomerAddressId_DeliveryFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_Number {
            get {
                return this.or_NumberField;
            }
            set {
                this.or_NumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_NumberSpecified {
            get {
                return this.or_NumberFieldSpecified;
            }
            set {
                this.or_NumberFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_NumberLot {
            get {
                return this.or_NumberLotField;
            }
            set {
                this.or_NumberLotField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_NumberExtension {
            get {
                return this.or_NumberExtensionField;
            }
            set {
                this.or_NumberExtensionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_FullNumber {
            get {
                return this.or_FullNumberField;
            }
            set {
                this.or_FullNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_ForeignNumber {
            get {
                return this.or_ForeignNumberField;
            }
            set {
                this.or_ForeignNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime or_Date {
            get {
                return this.or_DateField;
            }
            set {
                this.or_DateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_DateSpecified {
            get {
                return this.or_DateFieldSpecified;
            }
            set {
                this.or_DateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime or_RealisationDate {
            get {
                return this.or_RealisationDateField;
            }
            set {
                this.or_RealisationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_RealisationDateSpecified {
            get {
                return this.or_RealisationDateFieldSpecified;
            }
            set {
                this.or_RealisationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_Note {
            get {
                return this.or_NoteField;
            }
            set {
                this.or_NoteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_SystemNote {
            get {
                return this.or_SystemNoteField;
            }
            set {
                this.or_SystemNoteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_StatusId {
            get {
                return this.or_StatusIdField;
            }
            set {
                this.or_StatusIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_StatusIdSpecified {
            get {
                return this.or_StatusIdFieldSpecified;
            }
            set {
                this.or_StatusIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_StatusName {
            get {
                return this.or_StatusNameField;
            }
            set {
                this.or_StatusNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_StatusDescription {
            get {
                return this.or_StatusDescriptionField;
            }
            set {
                this.or_StatusDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_ExternalToken {
            get {
                return this.or_ExternalTokenField;
            }
            set {
                this.or_ExternalTokenField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_ExternalStatusOd {
            get {
                return this.or_ExternalStatusOdField;
            }
            set {
                this.or_ExternalStatusOdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_ExternalStatusOdSpecified {
            get {
                return this.or_ExternalStatusOdFieldSpecified;
            }
            set {
                this.or_ExternalStatusOdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_ExternalStatusName {
            get {
                return this.or_ExternalStatusNameField;
            }
            set {
                this.or_ExternalStatusNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_ExtelnalStatusDescription {
            get {
                return this.or_ExtelnalStatusDescriptionField;
            }
            set {
                this.or_ExtelnalStatusDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime or_ExternalStatusDate {
            get {
                return this.or_ExternalStatusDateField;
            }
            set {
                this.or_ExternalStatusDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_ExternalStatusDateSpecified {
            get {
                return this.or_ExternalStatusDateFieldSpecified;
            }
            set {
                this.or_ExternalStatusDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_PaymentFormId {
            get {
                return this.or_PaymentFormIdField;
            }
            set {
                this.or_PaymentFormIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_PaymentFormIdSpecified {
            get {
                return this.or_PaymentFormIdFieldSpecified;
            }
            set {
                this.or_PaymentFormIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_PaymentFormName {
            get {
                return this.or_PaymentFormNameField;
            }
            set {
                this.or_PaymentFormNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_PaymentFormDescription {
            get {
                return this.or_PaymentFormDescriptionField;
            }
            set {
                this.or_PaymentFormDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_DeliveryFormId {
            get {
                return this.or_DeliveryFormIdField;
            }
            set {
                this.or_DeliveryFormIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_DeliveryFormIdSpecified {
            get {
                return this.or_DeliveryFormIdFieldSpecified;
            }
            set {
                this.or_DeliveryFormIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_DeliveryFormName {
            get {
                return this.or_DeliveryFormNameField;
            }
            set {
                this.or_DeliveryFormNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_DeliveryFormDescription {
            get {
                return this.or_DeliveryFormDescriptionField;
            }
            set {
                this.or_DeliveryFormDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_WarehouseId {
            get {
                return this.or_WarehouseIdField;
            }
            set {
                this.or_WarehouseIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_WarehouseIdSpecified {
            get {
                return this.or_WarehouseIdFieldSpecified;
            }
            set {
                this.or_WarehouseIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CategoryId {
            get {
                return this.or_CategoryIdField;
            }
            set {
                this.or_CategoryIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CategoryIdSpecified {
            get {
                return this.or_CategoryIdFieldSpecified;
            }
            set {
                this.or_CategoryIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_PersonId_Issue {
            get {
                return this.or_PersonId_IssueField;
            }
            set {
                this.or_PersonId_IssueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_PersonId_IssueSpecified {
            get {
                return this.or_PersonId_IssueFieldSpecified;
            }
            set {
                this.or_PersonId_IssueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_PriceLevelId {
            get {
                return this.or_PriceLevelIdField;
            }
            set {
                this.or_PriceLevelIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_PriceLevelIdSpecified {
            get {
                return this.or_PriceLevelIdFieldSpecified;
            }
            set {
                this.or_PriceLevelIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_PriceCalculation {
            get {
                return this.or_PriceCalculationField;
            }
            set {
                this.or_PriceCalculationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_PriceCalculationSpecified {
            get {
                return this.or_PriceCalculationFieldSpecified;
            }
            set {
                this.or_PriceCalculationFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_PriceCurrency {
            get {
                return this.or_PriceCurrencyField;
            }
            set {
                this.or_PriceCurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_PriceCurrencyRate {
            get {
                return this.or_PriceCurrencyRateField;
            }
            set {
                this.or_PriceCurrencyRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_PriceCurrencyRateSpecified {
            get {
                return this.or_PriceCurrencyRateFieldSpecified;
            }
            set {
                this.or_PriceCurrencyRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_PriceCurrencyRatio {
            get {
                return this.or_PriceCurrencyRatioField;
            }
            set {
                this.or_PriceCurrencyRatioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_PriceCurrencyRatioSpecified {
            get {
                return this.or_PriceCurrencyRatioFieldSpecified;
            }
            set {
                this.or_PriceCurrencyRatioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_Currency {
            get {
                return this.or_CurrencyField;
            }
            set {
                this.or_CurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_CurrencyRate {
            get {
                return this.or_CurrencyRateField;
            }
            set {
                this.or_CurrencyRateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CurrencyRateSpecified {
            get {
                return this.or_CurrencyRateFieldSpecified;
            }
            set {
                this.or_CurrencyRateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CurrencyRatio {
            get {
                return this.or_CurrencyRatioField;
            }
            set {
                this.or_CurrencyRatioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CurrencyRatioSpecified {
            get {
                return this.or_CurrencyRatioFieldSpecified;
            }
            set {
                this.or_CurrencyRatioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CurrencyRateType {
            get {
                return this.or_CurrencyRateTypeField;
            }
            set {
                this.or_CurrencyRateTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CurrencyRateTypeSpecified {
            get {
                return this.or_CurrencyRateTypeFieldSpecified;
            }
            set {
                this.or_CurrencyRateTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_CurrencyBankId {
            get {
                return this.or_CurrencyBankIdField;
            }
            set {
                this.or_CurrencyBankIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_CurrencyBankIdSpecified {
            get {
                return this.or_CurrencyBankIdFieldSpecified;
            }
            set {
                this.or_CurrencyBankIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_DiscountType {
            get {
                return this.or_DiscountTypeField;
            }
            set {
                this.or_DiscountTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_DiscountTypeSpecified {
            get {
                return this.or_DiscountTypeFieldSpecified;
            }
            set {
                this.or_DiscountTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_DiscountValue {
            get {
                return this.or_DiscountValueField;
            }
            set {
                this.or_DiscountValueField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_DiscountValueSpecified {
            get {
                return this.or_DiscountValueFieldSpecified;
            }
            set {
                this.or_DiscountValueFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_TotalNet {
            get {
                return this.or_TotalNetField;
            }
            set {
                this.or_TotalNetField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TotalNetSpecified {
            get {
                return this.or_TotalNetFieldSpecified;
            }
            set {
                this.or_TotalNetFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_TotalGros {
            get {
                return this.or_TotalGrosField;
            }
            set {
                this.or_TotalGrosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TotalGrosSpecified {
            get {
                return this.or_TotalGrosFieldSpecified;
            }
            set {
                this.or_TotalGrosFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_TotalTax {
            get {
                return this.or_TotalTaxField;
            }
            set {
                this.or_TotalTaxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TotalTaxSpecified {
            get {
                return this.or_TotalTaxFieldSpecified;
            }
            set {
                this.or_TotalTaxFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_TotalNetCurrency {
            get {
                return this.or_TotalNetCurrencyField;
            }
            set {
                this.or_TotalNetCurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TotalNetCurrencySpecified {
            get {
                return this.or_TotalNetCurrencyFieldSpecified;
            }
            set {
                this.or_TotalNetCurrencyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public decimal or_TotalGrosCurrency {
            get {
                return this.or_TotalGrosCurrencyField;
            }
            set {
                this.or_TotalGrosCurrencyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TotalGrosCurrencySpecified {
            get {
                return this.or_TotalGrosCurrencyFieldSpecified;
            }
            set {
                this.or_TotalGrosCurrencyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_ForeignKey1 {
            get {
                return this.or_ForeignKey1Field;
            }
            set {
                this.or_ForeignKey1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_ForeignKey1Specified {
            get {
                return this.or_ForeignKey1FieldSpecified;
            }
            set {
                this.or_ForeignKey1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int or_ForeignKey2 {
            get {
                return this.or_ForeignKey2Field;
            }
            set {
                this.or_ForeignKey2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_ForeignKey2Specified {
            get {
                return this.or_ForeignKey2FieldSpecified;
            }
            set {
                this.or_ForeignKey2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool or_Flag1 {
            get {
                return this.or_Flag1Field;
            }
            set {
                this.or_Flag1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_Flag1Specified {
            get {
                return this.or_Flag1FieldSpecified;
            }
            set {
                this.or_Flag1FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool or_Flag2 {
            get {
                return this.or_Flag2Field;
            }
            set {
                this.or_Flag2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_Flag2Specified {
            get {
                return this.or_Flag2FieldSpecified;
            }
            set {
                this.or_Flag2FieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_Attribute1 {
            get {
                return this.or_Attribute1Field;
            }
            set {
                this.or_Attribute1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_Attribute2 {
            get {
                return this.or_Attribute2Field;
            }
            set {
                this.or_Attribute2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_Attribute3 {
            get {
                return this.or_Attribute3Field;
            }
            set {
                this.or_Attribute3Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime or_SynchronizationDate {
            get {
                return this.or_SynchronizationDateField;
            }
            set {
                this.or_SynchronizationDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_SynchronizationDateSpecified {
            get {
                return this.or_SynchronizationDateFieldSpecified;
            }
            set {
                this.or_SynchronizationDateFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string or_RowGUID {
            get {
                return this.or_RowGUIDField;
            }
            set {
                this.or_RowGUIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime or_TimeStamp {
            get {
                return this.or_TimeStampField;
            }
            set {
                this.or_TimeStampField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool or_TimeStampSpecified {
            get {
                return this.or_TimeStampFieldSpecified;
            }
            set {
                this.or_TimeStampFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OrderItem", typeof(RecivedDataOrdersOrderOrderItemsOrderItem[]), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public RecivedDataOrdersOrderOrderItemsOrderItem[][] OrderItems {
            get {
                return this.orderItemsField;
            }
            set {
                this.orderItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OrderAddress", typeof(RecivedDataOrdersOrderOrderAddressesOrderAddress[]), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public RecivedDataOrdersOrderOrderAddressesOrderAddress[][] OrderAddresses {
            get {
                return this.orderAddressesField;
            }
            set {
                this.orderAddressesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("OrderAttribute", typeof(RecivedDataOrdersOrderOrderAttributesOrderAttribute[]), Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public RecivedDataOrdersOrderOrderAttributesOrderAttribute[][] OrderAttributes {
            get {
                return this.orderAttributesField;
            }
            set {
                this.orderAttributesField = value;
            }
        }
    }
}
