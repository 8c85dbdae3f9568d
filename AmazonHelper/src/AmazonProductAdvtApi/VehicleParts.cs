#pragma warning disable 1591

namespace AmazonHelper.AmazonProductAdvtApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehiclePartSearch {
        
        private string marketplaceDomainField;
        
        private string aWSAccessKeyIdField;
        
        private string subscriptionIdField;
        
        private string associateTagField;
        
        private string validateField;
        
        private string xMLEscapingField;
        
        private VehiclePartSearchRequest sharedField;
        
        private VehiclePartSearchRequest[] requestField;
        
        /// <remarks/>
        public string MarketplaceDomain {
            get {
                return this.marketplaceDomainField;
            }
            set {
                this.marketplaceDomainField = value;
            }
        }
        
        /// <remarks/>
        public string AWSAccessKeyId {
            get {
                return this.aWSAccessKeyIdField;
            }
            set {
                this.aWSAccessKeyIdField = value;
            }
        }
        
        /// <remarks/>
        public string SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        /// <remarks/>
        public string AssociateTag {
            get {
                return this.associateTagField;
            }
            set {
                this.associateTagField = value;
            }
        }
        
        /// <remarks/>
        public string Validate {
            get {
                return this.validateField;
            }
            set {
                this.validateField = value;
            }
        }
        
        /// <remarks/>
        public string XMLEscaping {
            get {
                return this.xMLEscapingField;
            }
            set {
                this.xMLEscapingField = value;
            }
        }
        
        /// <remarks/>
        public VehiclePartSearchRequest Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public VehiclePartSearchRequest[] Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehiclePartSearchResponse {
        
        private OperationRequest operationRequestField;
        
        private VehicleParts[] vehiclePartsField;
        
        /// <remarks/>
        public OperationRequest OperationRequest {
            get {
                return this.operationRequestField;
            }
            set {
                this.operationRequestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleParts")]
        public VehicleParts[] VehicleParts {
            get {
                return this.vehiclePartsField;
            }
            set {
                this.vehiclePartsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehicleParts {
        
        private Request requestField;
        
        private bool[] isNextField;
        
        private bool[] isPreviousField;
        
        private Part[] partField;
        
        private string[] missingVehicleAttributesField;
        
        private Bin[] partBrowseNodeBinsField;
        
        private Bin[] partBrandBinsField;
        
        /// <remarks/>
        public Request Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IsNext")]
        public bool[] IsNext {
            get {
                return this.isNextField;
            }
            set {
                this.isNextField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IsPrevious")]
        public bool[] IsPrevious {
            get {
                return this.isPreviousField;
            }
            set {
                this.isPreviousField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Part")]
        public Part[] Part {
            get {
                return this.partField;
            }
            set {
                this.partField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ParameterName", IsNullable=false)]
        public string[] MissingVehicleAttributes {
            get {
                return this.missingVehicleAttributesField;
            }
            set {
                this.missingVehicleAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Bin", IsNullable=false)]
        public Bin[] PartBrowseNodeBins {
            get {
                return this.partBrowseNodeBinsField;
            }
            set {
                this.partBrowseNodeBinsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Bin", IsNullable=false)]
        public Bin[] PartBrandBins {
            get {
                return this.partBrandBinsField;
            }
            set {
                this.partBrandBinsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Part {
        
        private Item itemField;
        
        private bool hasPartCompatibilityField;
        
        private bool hasPartCompatibilityFieldSpecified;
        
        private VehiclePartFit vehiclePartFitField;
        
        private Fitments fitmentsField;
        
        /// <remarks/>
        public Item Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <remarks/>
        public bool HasPartCompatibility {
            get {
                return this.hasPartCompatibilityField;
            }
            set {
                this.hasPartCompatibilityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasPartCompatibilitySpecified {
            get {
                return this.hasPartCompatibilityFieldSpecified;
            }
            set {
                this.hasPartCompatibilityFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public VehiclePartFit VehiclePartFit {
            get {
                return this.vehiclePartFitField;
            }
            set {
                this.vehiclePartFitField = value;
            }
        }
        
        /// <remarks/>
        public Fitments Fitments {
            get {
                return this.fitmentsField;
            }
            set {
                this.fitmentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehiclePartFit {
        
        private string isFitField;
        
        private string[] missingVehicleAttributesField;
        
        /// <remarks/>
        public string IsFit {
            get {
                return this.isFitField;
            }
            set {
                this.isFitField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ParameterName", IsNullable=false)]
        public string[] MissingVehicleAttributes {
            get {
                return this.missingVehicleAttributesField;
            }
            set {
                this.missingVehicleAttributesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Fitments {
        
        private string totalFitmentsField;
        
        private string totalPagesField;
        
        private string fitmentAttributesField;
        
        private Fitment[] fitmentField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalFitments {
            get {
                return this.totalFitmentsField;
            }
            set {
                this.totalFitmentsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalPages {
            get {
                return this.totalPagesField;
            }
            set {
                this.totalPagesField = value;
            }
        }
        
        /// <remarks/>
        public string FitmentAttributes {
            get {
                return this.fitmentAttributesField;
            }
            set {
                this.fitmentAttributesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Fitment")]
        public Fitment[] Fitment {
            get {
                return this.fitmentField;
            }
            set {
                this.fitmentField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Fitment {
        
        private string yearField;
        
        private string makeField;
        
        private string modelField;
        
        private string trimField;
        
        private string bedField;
        
        private string bodyStyleField;
        
        private string brakesField;
        
        private string driveTypeField;
        
        private string engineField;
        
        private string mfrBodyCodeField;
        
        private string springTypesField;
        
        private string steeringField;
        
        private string transmissionField;
        
        private string wheelbaseField;
        
        private string positionField;
        
        private string notesField;
        
        /// <remarks/>
        public string Year {
            get {
                return this.yearField;
            }
            set {
                this.yearField = value;
            }
        }
        
        /// <remarks/>
        public string Make {
            get {
                return this.makeField;
            }
            set {
                this.makeField = value;
            }
        }
        
        /// <remarks/>
        public string Model {
            get {
                return this.modelField;
            }
            set {
                this.modelField = value;
            }
        }
        
        /// <remarks/>
        public string Trim {
            get {
                return this.trimField;
            }
            set {
                this.trimField = value;
            }
        }
        
        /// <remarks/>
        public string Bed {
            get {
                return this.bedField;
            }
            set {
                this.bedField = value;
            }
        }
        
        /// <remarks/>
        public string BodyStyle {
            get {
                return this.bodyStyleField;
            }
            set {
                this.bodyStyleField = value;
            }
        }
        
        /// <remarks/>
        public string Brakes {
            get {
                return this.brakesField;
            }
            set {
                this.brakesField = value;
            }
        }
        
        /// <remarks/>
        public string DriveType {
            get {
                return this.driveTypeField;
            }
            set {
                this.driveTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Engine {
            get {
                return this.engineField;
            }
            set {
                this.engineField = value;
            }
        }
        
        /// <remarks/>
        public string MfrBodyCode {
            get {
                return this.mfrBodyCodeField;
            }
            set {
                this.mfrBodyCodeField = value;
            }
        }
        
        /// <remarks/>
        public string SpringTypes {
            get {
                return this.springTypesField;
            }
            set {
                this.springTypesField = value;
            }
        }
        
        /// <remarks/>
        public string Steering {
            get {
                return this.steeringField;
            }
            set {
                this.steeringField = value;
            }
        }
        
        /// <remarks/>
        public string Transmission {
            get {
                return this.transmissionField;
            }
            set {
                this.transmissionField = value;
            }
        }
        
        /// <remarks/>
        public string Wheelbase {
            get {
                return this.wheelbaseField;
            }
            set {
                this.wheelbaseField = value;
            }
        }
        
        /// <remarks/>
        public string Position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        /// <remarks/>
        public string Notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehiclePartLookup {
        
        private string marketplaceDomainField;
        
        private string aWSAccessKeyIdField;
        
        private string subscriptionIdField;
        
        private string associateTagField;
        
        private string validateField;
        
        private string xMLEscapingField;
        
        private VehiclePartLookupRequest sharedField;
        
        private VehiclePartLookupRequest[] requestField;
        
        /// <remarks/>
        public string MarketplaceDomain {
            get {
                return this.marketplaceDomainField;
            }
            set {
                this.marketplaceDomainField = value;
            }
        }
        
        /// <remarks/>
        public string AWSAccessKeyId {
            get {
                return this.aWSAccessKeyIdField;
            }
            set {
                this.aWSAccessKeyIdField = value;
            }
        }
        
        /// <remarks/>
        public string SubscriptionId {
            get {
                return this.subscriptionIdField;
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        /// <remarks/>
        public string AssociateTag {
            get {
                return this.associateTagField;
            }
            set {
                this.associateTagField = value;
            }
        }
        
        /// <remarks/>
        public string Validate {
            get {
                return this.validateField;
            }
            set {
                this.validateField = value;
            }
        }
        
        /// <remarks/>
        public string XMLEscaping {
            get {
                return this.xMLEscapingField;
            }
            set {
                this.xMLEscapingField = value;
            }
        }
        
        /// <remarks/>
        public VehiclePartLookupRequest Shared {
            get {
                return this.sharedField;
            }
            set {
                this.sharedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public VehiclePartLookupRequest[] Request {
            get {
                return this.requestField;
            }
            set {
                this.requestField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class VehiclePartLookupResponse {
        
        private OperationRequest operationRequestField;
        
        private VehicleParts[] vehiclePartsField;
        
        /// <remarks/>
        public OperationRequest OperationRequest {
            get {
                return this.operationRequestField;
            }
            set {
                this.operationRequestField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("VehicleParts")]
        public VehicleParts[] VehicleParts {
            get {
                return this.vehiclePartsField;
            }
            set {
                this.vehiclePartsField = value;
            }
        }
    }
}

#pragma warning restore 1591
