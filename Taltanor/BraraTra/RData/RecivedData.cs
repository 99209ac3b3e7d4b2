namespace BraraTra.RData {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RecivedDataOrderStatusHistory {
        
        private RecivedDataOrderStatusHistoryOrderStatusHistoryItem[] orderStatusHistoryItemField;
        
        [System.Xml.Serialization.XmlElementAttribute("OrderStatusHistoryItem", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RecivedDataOrderStatusHistoryOrderStatusHistoryItem[] OrderStatusHistoryItem {
            get {
                return this.orderStatusHistoryItemField;
            }
            set {
                this.orderStatusHistoryItemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RecivedDataOrderStatusHistoryOrderStatusHistoryItem {
        
        private int osh_IdField;
        
        private bool osh_IdFieldSpecified;
        
        private int osh_ShopIdField;
        
        private bool osh_ShopIdFieldSpecified;
        
        private int osh_TargetSystemIdField;
        
        private bool osh_TargetSystemIdFieldSpecified;
        
        private int osh_OrderIdField;
        
        private bool osh_OrderIdFieldSpecified;
        
        private int osh_TypeField;
        
        private bool osh_TypeFieldSpecified;
        
        private int osh_StatusIdField;
        
        private bool osh_StatusIdFieldSpecified;
        
        private string osh_StatusNameField;
        
        private string osh_StatusDescriptionField;
        
        private System.DateTime osh_DateField;
        
        private bool osh_DateFieldSpecified;
        
        private int osh_ForeignKey1Field;
        
        private bool osh_ForeignKey1FieldSpecified;
        
        private bool osh_Flag1Field;
        
        private bool osh_Flag1FieldSpecified;
        
        private string osh_Attribute1Field;
        
        private string osh_RowGUIDField;
        
        private System.DateTime osh_TimeStampField;
        
        private bool osh_TimeStampFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int osh_Id {
            get {
                return this.osh_IdField;
            }
            set {
                this.osh_IdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_IdSpecified {
            get {
                return this.osh_IdFieldSpecified;
            }
            set {
                this.osh_IdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int osh_ShopId {
            get {
                return this.osh_ShopIdField;
            }
            set {
                this.osh_ShopIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_ShopIdSpecified {
            get {
                return this.osh_ShopIdFieldSpecified;
            }
            set {
                this.osh_ShopIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int osh_TargetSystemId {
            get {
                return this.osh_TargetSystemIdField;
            }
            set {
                this.osh_TargetSystemIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_TargetSystemIdSpecified {
            get {
                return this.osh_TargetSystemIdFieldSpecified;
            }
            set {
                this.osh_TargetSystemIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int osh_OrderId {
            get {
                return this.osh_OrderIdField;
            }
            set {
                this.osh_OrderIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_OrderIdSpecified {
            get {
                return this.osh_OrderIdFieldSpecified;
            }
            set {
                this.osh_OrderIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int osh_Type {
            get {
                return this.osh_TypeField;
            }
            set {
                this.osh_TypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_TypeSpecified {
            get {
                return this.osh_TypeFieldSpecified;
            }
            set {
                this.osh_TypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int osh_StatusId {
            get {
                return this.osh_StatusIdField;
            }
            set {
                this.osh_StatusIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_StatusIdSpecified {
            get {
                return this.osh_StatusIdFieldSpecified;
            }
            set {
                this.osh_StatusIdFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string osh_StatusName {
            get {
                return this.osh_StatusNameField;
            }
            set {
                this.osh_StatusNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string osh_StatusDescription {
            get {
                return this.osh_StatusDescriptionField;
            }
            set {
                this.osh_StatusDescriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime osh_Date {
            get {
                return this.osh_DateField;
            }
            set {
                this.osh_DateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_DateSpecified {
            get {
                return this.osh_DateFieldSpecified;
            }
            set {
                this.osh_DateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public int osh_ForeignKey1 {
            get {
                return this.osh_ForeignKey1Field;
            }
            set {
                this.osh_ForeignKey1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_ForeignKey1Specified {
            get {
                return this.osh_ForeignKey1FieldSpecified;
            }
            set {
                this.osh_ForeignKey1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool osh_Flag1 {
            get {
                return this.osh_Flag1Field;
            }
            set {
                this.osh_Flag1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_Flag1Specified {
            get {
                return this.osh_Flag1FieldSpecified;
            }
            set {
                this.osh_Flag1FieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string osh_Attribute1 {
            get {
                return this.osh_Attribute1Field;
            }
            set {
                this.osh_Attribute1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string osh_RowGUID {
            get {
                return this.osh_RowGUIDField;
            }
            set {
                this.osh_RowGUIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime osh_TimeStamp {
            get {
                return this.osh_TimeStampField;
            }
            set {
                this.osh_TimeStampField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool osh_TimeStampSpecified {
            get {
                return this.osh_TimeStampFieldSpecified;
            }
            set {
                this.osh_TimeStampFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class RecivedDataOrders {
        
        private RecivedDataOrdersOrder[] orderField;
        
        [System.Xml.Serialization.XmlElementAttribute("Order", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RecivedDataOrdersOrder[] Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
    }
}
