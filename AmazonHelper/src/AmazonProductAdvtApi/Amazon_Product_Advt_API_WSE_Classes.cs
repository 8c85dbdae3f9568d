namespace AmazonHelper.AmazonProductAdvtApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerListings {
        private Request requestField;

        private string totalResultsField;

        private string totalPagesField;

        private SellerListing[] sellerListingField;

        public Request Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TotalResults", DataType="nonNegativeInteger")]
        public string TotalResults {
            get {
                return this.totalResultsField;
            }
            set {
                this.totalResultsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TotalPages", DataType="nonNegativeInteger")]
        public string TotalPages {
            get {
                return this.totalPagesField;
            }
            set {
                this.totalPagesField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SellerListing")]
        public SellerListing[] SellerListing {
            get {
                return this.sellerListingField;
            }
            set {
                this.sellerListingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerListing {
        private string exchangeIdField;

        private string listingIdField;

        private string aSINField;

        private string sKUField;

        private string uPCField;

        private string eANField;

        private bool willShipExpeditedField;

        private bool willShipExpeditedFieldSpecified;

        private bool willShipInternationalField;

        private bool willShipInternationalFieldSpecified;

        private string titleField;

        private Price priceField;

        private string startDateField;

        private string endDateField;

        private string statusField;

        private string quantityField;

        private string conditionField;

        private string subConditionField;

        private Seller sellerField;

        public string ExchangeId {
            get {
                return this.exchangeIdField;
            }
            set {
                this.exchangeIdField = value;
            }
        }

        public string ListingId {
            get {
                return this.listingIdField;
            }
            set {
                this.listingIdField = value;
            }
        }

        public string ASIN {
            get {
                return this.aSINField;
            }
            set {
                this.aSINField = value;
            }
        }

        public string SKU {
            get {
                return this.sKUField;
            }
            set {
                this.sKUField = value;
            }
        }

        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }

        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }

        public bool WillShipExpedited {
            get {
                return this.willShipExpeditedField;
            }
            set {
                this.willShipExpeditedField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WillShipExpeditedSpecified {
            get {
                return this.willShipExpeditedFieldSpecified;
            }
            set {
                this.willShipExpeditedFieldSpecified = value;
            }
        }

        public bool WillShipInternational {
            get {
                return this.willShipInternationalField;
            }
            set {
                this.willShipInternationalField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WillShipInternationalSpecified {
            get {
                return this.willShipInternationalFieldSpecified;
            }
            set {
                this.willShipInternationalFieldSpecified = value;
            }
        }

        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        public Price Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }

        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }

        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }

        public string Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
            }
        }

        public string SubCondition {
            get {
                return this.subConditionField;
            }
            set {
                this.subConditionField = value;
            }
        }

        public Seller Seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerListingLookup {
        private string marketplaceDomainField;

        private string aWSAccessKeyIdField;

        private string subscriptionIdField;

        private string associateTagField;

        private string validateField;

        private string xMLEscapingField;

        private SellerListingLookupRequest sharedField;

        private SellerListingLookupRequest[] requestField;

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

        public string Validate {
            get {
                return this.validateField;
            }
            set {
                this.validateField = value;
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

        public SellerListingLookupRequest Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public SellerListingLookupRequest[] Request {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerListingLookupResponse {
        private OperationRequest operationRequestField;

        private SellerListings[] sellerListingsField;

        public OperationRequest OperationRequest {
            get {
                return this.operationRequestField;
            }
            set {
                this.operationRequestField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SellerListings")]
        public SellerListings[] SellerListings {
            get {
                return this.sellerListingsField;
            }
            set {
                this.sellerListingsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class TagLookup {
        private string marketplaceDomainField;

        private string aWSAccessKeyIdField;

        private string subscriptionIdField;

        private string associateTagField;

        private string validateField;

        private string xMLEscapingField;

        private TagLookupRequest sharedField;

        private TagLookupRequest[] requestField;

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

        public string Validate {
            get {
                return this.validateField;
            }
            set {
                this.validateField = value;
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

        public TagLookupRequest Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public TagLookupRequest[] Request {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class TagLookupResponse {
        private OperationRequest operationRequestField;

        private Tags[] tagsField;

        public OperationRequest OperationRequest {
            get {
                return this.operationRequestField;
            }
            set {
                this.operationRequestField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Tags")]
        public Tags[] Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleSearch {
        private string marketplaceDomainField;

        private string aWSAccessKeyIdField;

        private string subscriptionIdField;

        private string associateTagField;

        private string validateField;

        private string xMLEscapingField;

        private VehicleSearchRequest sharedField;

        private VehicleSearchRequest[] requestField;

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

        public string Validate {
            get {
                return this.validateField;
            }
            set {
                this.validateField = value;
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

        public VehicleSearchRequest Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public VehicleSearchRequest[] Request {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleSearchResponse {
        private OperationRequest operationRequestField;

        private VehicleYears[] vehicleYearsField;

        public OperationRequest OperationRequest {
            get {
                return this.operationRequestField;
            }
            set {
                this.operationRequestField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VehicleYears")]
        public VehicleYears[] VehicleYears {
            get {
                return this.vehicleYearsField;
            }
            set {
                this.vehicleYearsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleYears {
        private Request requestField;

        private VehicleYear[] vehicleYearField;

        public Request Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VehicleYear")]
        public VehicleYear[] VehicleYear {
            get {
                return this.vehicleYearField;
            }
            set {
                this.vehicleYearField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleYear {
        private string yearField;

        private string isValidField;

        private VehicleMake[] vehicleMakesField;

        [System.Xml.Serialization.XmlElementAttribute("Year", DataType="nonNegativeInteger")]
        public string Year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }

        public string IsValid {
            get {
                return this.isValidField;
            }
            set {
                this.isValidField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleMake", IsNullable=false)]
        public VehicleMake[] VehicleMakes {
            get {
                return this.vehicleMakesField;
            }
            set {
                this.vehicleMakesField = value;
            }
        }
    }
}
