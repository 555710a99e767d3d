namespace OrderImporter {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class Acknowledgments {
        
        private AckHeader ackOrderHeaderField;
        
        private AckDetail[] ackOrderDetailField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public AckHeader ackOrderHeader {
            get {
                return this.ackOrderHeaderField;
            }
            set {
                this.ackOrderHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public AckDetail[] ackOrderDetail {
            get {
                return this.ackOrderDetailField;
            }
            set {
                this.ackOrderDetailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class AckHeader {
        
        private string pONumberField;
        
        private string acsAcctIDField;
        
        private System.Nullable<int> acsBckOrdField;
        
        private bool acsBckOrdFieldSpecified;
        
        private System.Nullable<int> acsOrderField;
        
        private bool acsOrderFieldSpecified;
        
        private string acsOrdtsField;
        
        private string acsShipIDField;
        
        private string confIDField;
        
        private string dunsIDField;
        
        private System.Nullable<int> orderPlacedField;
        
        private bool orderPlacedFieldSpecified;
        
        private string primWhseField;
        
        private string referenceField;
        
        private string shipToIdField;
        
        private string shipToMthdField;
        
        private float totOrdAmtField;
        
        private string transIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string acsAcctID {
            get {
                return this.acsAcctIDField;
            }
            set {
                this.acsAcctIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> acsBckOrd {
            get {
                return this.acsBckOrdField;
            }
            set {
                this.acsBckOrdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acsBckOrdSpecified {
            get {
                return this.acsBckOrdFieldSpecified;
            }
            set {
                this.acsBckOrdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> acsOrder {
            get {
                return this.acsOrderField;
            }
            set {
                this.acsOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acsOrderSpecified {
            get {
                return this.acsOrderFieldSpecified;
            }
            set {
                this.acsOrderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string acsOrdts {
            get {
                return this.acsOrdtsField;
            }
            set {
                this.acsOrdtsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string acsShipID {
            get {
                return this.acsShipIDField;
            }
            set {
                this.acsShipIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string confID {
            get {
                return this.confIDField;
            }
            set {
                this.confIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string dunsID {
            get {
                return this.dunsIDField;
            }
            set {
                this.dunsIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public System.Nullable<int> orderPlaced {
            get {
                return this.orderPlacedField;
            }
            set {
                this.orderPlacedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderPlacedSpecified {
            get {
                return this.orderPlacedFieldSpecified;
            }
            set {
                this.orderPlacedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string primWhse {
            get {
                return this.primWhseField;
            }
            set {
                this.primWhseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string shipToId {
            get {
                return this.shipToIdField;
            }
            set {
                this.shipToIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string shipToMthd {
            get {
                return this.shipToMthdField;
            }
            set {
                this.shipToMthdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public float totOrdAmt {
            get {
                return this.totOrdAmtField;
            }
            set {
                this.totOrdAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string transID {
            get {
                return this.transIDField;
            }
            set {
                this.transIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class Carrier {
        
        private string carrierCodeField;
        
        private string carrierNameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string carrierCode {
            get {
                return this.carrierCodeField;
            }
            set {
                this.carrierCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string carrierName {
            get {
                return this.carrierNameField;
            }
            set {
                this.carrierNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class DetailError {
        
        private string detailErrorCodeField;
        
        private string detailErrorTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string detailErrorCode {
            get {
                return this.detailErrorCodeField;
            }
            set {
                this.detailErrorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string detailErrorText {
            get {
                return this.detailErrorTextField;
            }
            set {
                this.detailErrorTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class OrderError {
        
        private string orderErrorCodeField;
        
        private string orderErrorTextField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string orderErrorCode {
            get {
                return this.orderErrorCodeField;
            }
            set {
                this.orderErrorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string orderErrorText {
            get {
                return this.orderErrorTextField;
            }
            set {
                this.orderErrorTextField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class Errors {
        
        private OrderError[] orderErrorField;
        
        private DetailError[] detailErrorField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderError[] orderError {
            get {
                return this.orderErrorField;
            }
            set {
                this.orderErrorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public DetailError[] detailError {
            get {
                return this.detailErrorField;
            }
            set {
                this.detailErrorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class ASNCartonItem {
        
        private string acsItemIDField;
        
        private string acsItemDescField;
        
        private string uPCField;
        
        private System.Nullable<int> shipQtyField;
        
        private bool shipQtyFieldSpecified;
        
        private float acsItemPriceField;
        
        private string restrictedNFAField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string acsItemID {
            get {
                return this.acsItemIDField;
            }
            set {
                this.acsItemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string acsItemDesc {
            get {
                return this.acsItemDescField;
            }
            set {
                this.acsItemDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public System.Nullable<int> shipQty {
            get {
                return this.shipQtyField;
            }
            set {
                this.shipQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shipQtySpecified {
            get {
                return this.shipQtyFieldSpecified;
            }
            set {
                this.shipQtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public float acsItemPrice {
            get {
                return this.acsItemPriceField;
            }
            set {
                this.acsItemPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string restrictedNFA {
            get {
                return this.restrictedNFAField;
            }
            set {
                this.restrictedNFAField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class ASNCartons {
        
        private string aSNCartonIDField;
        
        private string aSNLabelIDField;
        
        private string aSNPkgIdField;
        
        private ASNCartonItem[] aSNCtnContentsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ASNCartonID {
            get {
                return this.aSNCartonIDField;
            }
            set {
                this.aSNCartonIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string ASNLabelID {
            get {
                return this.aSNLabelIDField;
            }
            set {
                this.aSNLabelIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string ASNPkgId {
            get {
                return this.aSNPkgIdField;
            }
            set {
                this.aSNPkgIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=3)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ASNCartonItem[] ASNCtnContents {
            get {
                return this.aSNCtnContentsField;
            }
            set {
                this.aSNCtnContentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class ASNItem {
        
        private string aSNItemSerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ASNItemSer {
            get {
                return this.aSNItemSerField;
            }
            set {
                this.aSNItemSerField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class ASNSerialItems {
        
        private string acsItemIDField;
        
        private ASNItem[] aSNItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string acsItemID {
            get {
                return this.acsItemIDField;
            }
            set {
                this.acsItemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ASNItem[] ASNItems {
            get {
                return this.aSNItemsField;
            }
            set {
                this.aSNItemsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class AsnHeader {
        
        private string confIDField;
        
        private System.Nullable<int> acsOrderField;
        
        private bool acsOrderFieldSpecified;
        
        private System.Nullable<int> acsBckOrdField;
        
        private bool acsBckOrdFieldSpecified;
        
        private string acsAcctIDField;
        
        private string acsShipIDField;
        
        private string shipWhseField;
        
        private string pONumberField;
        
        private string shipMthdField;
        
        private string shpToNameField;
        
        private string shpToAdr1Field;
        
        private string shpToAdr2Field;
        
        private string shpToCityField;
        
        private string shpToStatField;
        
        private string shipToZipField;
        
        private string shipDateField;
        
        private float totASNAmtField;
        
        private System.Nullable<int> totASNCtnField;
        
        private bool totASNCtnFieldSpecified;
        
        private float totASNWgtField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string confID {
            get {
                return this.confIDField;
            }
            set {
                this.confIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<int> acsOrder {
            get {
                return this.acsOrderField;
            }
            set {
                this.acsOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acsOrderSpecified {
            get {
                return this.acsOrderFieldSpecified;
            }
            set {
                this.acsOrderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public System.Nullable<int> acsBckOrd {
            get {
                return this.acsBckOrdField;
            }
            set {
                this.acsBckOrdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acsBckOrdSpecified {
            get {
                return this.acsBckOrdFieldSpecified;
            }
            set {
                this.acsBckOrdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string acsAcctID {
            get {
                return this.acsAcctIDField;
            }
            set {
                this.acsAcctIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string acsShipID {
            get {
                return this.acsShipIDField;
            }
            set {
                this.acsShipIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string shipWhse {
            get {
                return this.shipWhseField;
            }
            set {
                this.shipWhseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string shipMthd {
            get {
                return this.shipMthdField;
            }
            set {
                this.shipMthdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string shpToName {
            get {
                return this.shpToNameField;
            }
            set {
                this.shpToNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string shpToAdr1 {
            get {
                return this.shpToAdr1Field;
            }
            set {
                this.shpToAdr1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string shpToAdr2 {
            get {
                return this.shpToAdr2Field;
            }
            set {
                this.shpToAdr2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string shpToCity {
            get {
                return this.shpToCityField;
            }
            set {
                this.shpToCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string shpToStat {
            get {
                return this.shpToStatField;
            }
            set {
                this.shpToStatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string shipToZip {
            get {
                return this.shipToZipField;
            }
            set {
                this.shipToZipField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public string shipDate {
            get {
                return this.shipDateField;
            }
            set {
                this.shipDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=15)]
        public float totASNAmt {
            get {
                return this.totASNAmtField;
            }
            set {
                this.totASNAmtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public System.Nullable<int> totASNCtn {
            get {
                return this.totASNCtnField;
            }
            set {
                this.totASNCtnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totASNCtnSpecified {
            get {
                return this.totASNCtnFieldSpecified;
            }
            set {
                this.totASNCtnFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public float totASNWgt {
            get {
                return this.totASNWgtField;
            }
            set {
                this.totASNWgtField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class ASN {
        
        private AsnHeader aSNHeaderField;
        
        private ASNSerialItems[] aSNSerialItemsField;
        
        private ASNCartons[] aSNCartonsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public AsnHeader ASNHeader {
            get {
                return this.aSNHeaderField;
            }
            set {
                this.aSNHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ASNSerialItems[] ASNSerialItems {
            get {
                return this.aSNSerialItemsField;
            }
            set {
                this.aSNSerialItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ASNCartons[] ASNCartons {
            get {
                return this.aSNCartonsField;
            }
            set {
                this.aSNCartonsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class OrderResponse {
        
        private string pONumberField;
        
        private string confIDField;
        
        private string messageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string confID {
            get {
                return this.confIDField;
            }
            set {
                this.confIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class OrderDetail {
        
        private string uPCField;
        
        private string acsItemDescField;
        
        private string acsItemIDField;
        
        private int orderQtyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string acsItemDesc {
            get {
                return this.acsItemDescField;
            }
            set {
                this.acsItemDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string acsItemID {
            get {
                return this.acsItemIDField;
            }
            set {
                this.acsItemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int orderQty {
            get {
                return this.orderQtyField;
            }
            set {
                this.orderQtyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class OrderHeader {
        
        private string pONumberField;
        
        private string emailAddrField;
        
        private string shipToAcctField;
        
        private string shipToAddrField;
        
        private string shipToAddr2Field;
        
        private string shipToAttnField;
        
        private string shipToCityField;
        
        private string shipToExtField;
        
        private string shipToMthdField;
        
        private string shipToNameField;
        
        private string shipToStateField;
        
        private string sourceCodeField;
        
        private string xactTypeField;
        
        private string shipToZipField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string PONumber {
            get {
                return this.pONumberField;
            }
            set {
                this.pONumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string emailAddr {
            get {
                return this.emailAddrField;
            }
            set {
                this.emailAddrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string shipToAcct {
            get {
                return this.shipToAcctField;
            }
            set {
                this.shipToAcctField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string shipToAddr {
            get {
                return this.shipToAddrField;
            }
            set {
                this.shipToAddrField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public string shipToAddr2 {
            get {
                return this.shipToAddr2Field;
            }
            set {
                this.shipToAddr2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string shipToAttn {
            get {
                return this.shipToAttnField;
            }
            set {
                this.shipToAttnField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string shipToCity {
            get {
                return this.shipToCityField;
            }
            set {
                this.shipToCityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public string shipToExt {
            get {
                return this.shipToExtField;
            }
            set {
                this.shipToExtField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string shipToMthd {
            get {
                return this.shipToMthdField;
            }
            set {
                this.shipToMthdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string shipToName {
            get {
                return this.shipToNameField;
            }
            set {
                this.shipToNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public string shipToState {
            get {
                return this.shipToStateField;
            }
            set {
                this.shipToStateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string sourceCode {
            get {
                return this.sourceCodeField;
            }
            set {
                this.sourceCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string xactType {
            get {
                return this.xactTypeField;
            }
            set {
                this.xactTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public string shipToZip {
            get {
                return this.shipToZipField;
            }
            set {
                this.shipToZipField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class Order {
        
        private OrderHeader orderHeaderField;
        
        private OrderDetail[] orderDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public OrderHeader orderHeader {
            get {
                return this.orderHeaderField;
            }
            set {
                this.orderHeaderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public OrderDetail[] orderDetails {
            get {
                return this.orderDetailsField;
            }
            set {
                this.orderDetailsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://soap.service.fenvenor.com")]
    public partial class AckDetail {
        
        private string uOMField;
        
        private string uPCField;
        
        private string acsItemDescField;
        
        private string acsItemIDField;
        
        private System.Nullable<int> allocQtyField;
        
        private bool allocQtyFieldSpecified;
        
        private string custItemIDField;
        
        private string lineStatusField;
        
        private System.Nullable<int> orderQtyField;
        
        private bool orderQtyFieldSpecified;
        
        private string shipFromWhseField;
        
        private string shipMthdField;
        
        private float unitPriceField;
        
        private string restrictedNFAField;
        
        private string detailOrderSrcField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public string acsItemDesc {
            get {
                return this.acsItemDescField;
            }
            set {
                this.acsItemDescField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public string acsItemID {
            get {
                return this.acsItemIDField;
            }
            set {
                this.acsItemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public System.Nullable<int> allocQty {
            get {
                return this.allocQtyField;
            }
            set {
                this.allocQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool allocQtySpecified {
            get {
                return this.allocQtyFieldSpecified;
            }
            set {
                this.allocQtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public string custItemID {
            get {
                return this.custItemIDField;
            }
            set {
                this.custItemIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public string lineStatus {
            get {
                return this.lineStatusField;
            }
            set {
                this.lineStatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public System.Nullable<int> orderQty {
            get {
                return this.orderQtyField;
            }
            set {
                this.orderQtyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool orderQtySpecified {
            get {
                return this.orderQtyFieldSpecified;
            }
            set {
                this.orderQtyFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public string shipFromWhse {
            get {
                return this.shipFromWhseField;
            }
            set {
                this.shipFromWhseField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public string shipMthd {
            get {
                return this.shipMthdField;
            }
            set {
                this.shipMthdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public float unitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public string restrictedNFA {
            get {
                return this.restrictedNFAField;
            }
            set {
                this.restrictedNFAField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public string detailOrderSrc {
            get {
                return this.detailOrderSrcField;
            }
            set {
                this.detailOrderSrcField = value;
            }
        }
    }
}
