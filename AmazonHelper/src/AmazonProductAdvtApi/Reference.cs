namespace AmazonHelper.AmazonProductAdvtApi {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class OperationInformation {
        
        private string nameField;
        
        private string descriptionField;
        
        private string[] requiredParametersField;
        
        private string[] availableParametersField;
        
        private string[] defaultResponseGroupsField;
        
        private string[] availableResponseGroupsField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable=false)]
        public string[] RequiredParameters {
            get {
                return this.requiredParametersField;
            }
            set {
                this.requiredParametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Parameter", IsNullable=false)]
        public string[] AvailableParameters {
            get {
                return this.availableParametersField;
            }
            set {
                this.availableParametersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ResponseGroup", IsNullable=false)]
        public string[] DefaultResponseGroups {
            get {
                return this.defaultResponseGroupsField;
            }
            set {
                this.defaultResponseGroupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ResponseGroup", IsNullable=false)]
        public string[] AvailableResponseGroups {
            get {
                return this.availableResponseGroupsField;
            }
            set {
                this.availableResponseGroupsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ResponseGroupInformation {
        
        private string nameField;
        
        private string creationDateField;
        
        private string[] validOperationsField;
        
        private string[] elementsField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string CreationDate {
            get {
                return this.creationDateField;
            }
            set {
                this.creationDateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Operation", IsNullable=false)]
        public string[] ValidOperations {
            get {
                return this.validOperationsField;
            }
            set {
                this.validOperationsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Element", IsNullable=false)]
        public string[] Elements {
            get {
                return this.elementsField;
            }
            set {
                this.elementsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ItemSearch {
        
        private string marketplaceDomainField;
        
        private string aWSAccessKeyIdField;
        
        private string subscriptionIdField;
        
        private string associateTagField;
        
        private string xMLEscapingField;
        
        private string validateField;
        
        private ItemSearchRequest sharedField;
        
        private ItemSearchRequest[] requestField;
        
        public string MarketplaceDomain {
            get {
                return this.marketplaceDomainField;
            }
            set {
                this.marketplaceDomainField = value;
            }
        }
        
        public string AWSAccessKeyId {
            get {
                return this.aWSAccessKeyIdField;
            }
            set {
                this.aWSAccessKeyIdField = value;
            }
        }
        
        public string SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        public string AssociateTag {
            get {
                return this.associateTagField;
            }
            set {
                this.associateTagField = value;
            }
        }
        
        public string XMLEscaping {
            get {
                return this.xMLEscapingField;
            }
            set {
                this.xMLEscapingField = value;
            }
        }
        
        public string Validate {
            get {
                return this.validateField;
            }
            set {
                this.validateField = value;
            }
        }
        
        public ItemSearchRequest Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public ItemSearchRequest[] Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ItemSearchResponse {
        
        private OperationRequest operationRequestField;
        
        private Items[] itemsField;
        
        public OperationRequest OperationRequest {
            get {
                return this.operationRequestField;
            }
            set {
                this.operationRequestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Items")]
        public Items[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Items {
        
        private Request requestField;
        
        private CorrectedQuery correctedQueryField;
        
        private string qidField;
        
        private string engineQueryField;
        
        private string totalResultsField;
        
        private string totalPagesField;
        
        private SearchResultsMapSearchIndex[] searchResultsMapField;
        
        private Item[] itemField;
        
        private SearchBinSet[] searchBinSetsField;
        
        public Request Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
        
        public CorrectedQuery CorrectedQuery {
            get {
                return this.correctedQueryField;
            }
            set {
                this.correctedQueryField = value;
            }
        }
        
        public string Qid {
            get {
                return this.qidField;
            }
            set {
                this.qidField = value;
            }
        }
        
        public string EngineQuery {
            get {
                return this.engineQueryField;
            }
            set {
                this.engineQueryField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalResults {
            get {
                return this.totalResultsField;
            }
            set {
                this.totalResultsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalPages {
            get {
                return this.totalPagesField;
            }
            set {
                this.totalPagesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SearchIndex", IsNullable=false)]
        public SearchResultsMapSearchIndex[] SearchResultsMap {
            get {
                return this.searchResultsMapField;
            }
            set {
                this.searchResultsMapField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Item")]
        public Item[] Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SearchBinSet", IsNullable=false)]
        public SearchBinSet[] SearchBinSets {
            get {
                return this.searchBinSetsField;
            }
            set {
                this.searchBinSetsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CorrectedQuery {
        
        private string keywordsField;
        
        private string messageField;
        
        public string Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }
        
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }
}
