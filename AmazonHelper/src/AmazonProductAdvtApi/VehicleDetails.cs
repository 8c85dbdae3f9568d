#pragma warning disable 1591

namespace AmazonHelper.AmazonProductAdvtApi {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleMake {
        
        private string makeNameField;
        
        private string makeIdField;
        
        private string isValidField;
        
        private VehicleModel[] vehicleModelsField;
        
        /// <remarks/>
        public string MakeName {
            get {
                return this.makeNameField;
            }
            set {
                this.makeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MakeId {
            get {
                return this.makeIdField;
            }
            set {
                this.makeIdField = value;
            }
        }
        
        /// <remarks/>
        public string IsValid {
            get {
                return this.isValidField;
            }
            set {
                this.isValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleModel", IsNullable=false)]
        public VehicleModel[] VehicleModels {
            get {
                return this.vehicleModelsField;
            }
            set {
                this.vehicleModelsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleModel {
        
        private string modelNameField;
        
        private string modelIdField;
        
        private string isValidField;
        
        private VehicleTrim[] vehicleTrimsField;
        
        /// <remarks/>
        public string ModelName {
            get {
                return this.modelNameField;
            }
            set {
                this.modelNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ModelId {
            get {
                return this.modelIdField;
            }
            set {
                this.modelIdField = value;
            }
        }
        
        /// <remarks/>
        public string IsValid {
            get {
                return this.isValidField;
            }
            set {
                this.isValidField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleTrim", IsNullable=false)]
        public VehicleTrim[] VehicleTrims {
            get {
                return this.vehicleTrimsField;
            }
            set {
                this.vehicleTrimsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleTrim {
        
        private string trimNameField;
        
        private string trimIdField;
        
        private string isValidField;
        
        private VehicleOptions vehicleOptionsField;
        
        /// <remarks/>
        public string TrimName {
            get {
                return this.trimNameField;
            }
            set {
                this.trimNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TrimId {
            get {
                return this.trimIdField;
            }
            set {
                this.trimIdField = value;
            }
        }
        
        /// <remarks/>
        public string IsValid {
            get {
                return this.isValidField;
            }
            set {
                this.isValidField = value;
            }
        }
        
        /// <remarks/>
        public VehicleOptions VehicleOptions {
            get {
                return this.vehicleOptionsField;
            }
            set {
                this.vehicleOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleOptions {
        
        private VehicleBed[] vehicleBedOptionsField;
        
        private VehicleBodyStyle[] vehicleBodyStyleOptionsField;
        
        private VehicleBrakes[] vehicleBrakesOptionsField;
        
        private VehicleDriveType[] vehicleDriveTypeOptionsField;
        
        private VehicleEngine[] vehicleEngineOptionsField;
        
        private VehicleMfrBodyCode[] vehicleMfrBodyCodeOptionsField;
        
        private VehicleSpringTypes[] vehicleSpringTypesOptionsField;
        
        private VehicleSteering[] vehicleSteeringOptionsField;
        
        private VehicleTransmission[] vehicleTransmissionOptionsField;
        
        private VehicleWheelbase[] vehicleWheelbaseOptionsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleBed", IsNullable=false)]
        public VehicleBed[] VehicleBedOptions {
            get {
                return this.vehicleBedOptionsField;
            }
            set {
                this.vehicleBedOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleBodyStyle", IsNullable=false)]
        public VehicleBodyStyle[] VehicleBodyStyleOptions {
            get {
                return this.vehicleBodyStyleOptionsField;
            }
            set {
                this.vehicleBodyStyleOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleBrakes", IsNullable=false)]
        public VehicleBrakes[] VehicleBrakesOptions {
            get {
                return this.vehicleBrakesOptionsField;
            }
            set {
                this.vehicleBrakesOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleDriveType", IsNullable=false)]
        public VehicleDriveType[] VehicleDriveTypeOptions {
            get {
                return this.vehicleDriveTypeOptionsField;
            }
            set {
                this.vehicleDriveTypeOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleEngine", IsNullable=false)]
        public VehicleEngine[] VehicleEngineOptions {
            get {
                return this.vehicleEngineOptionsField;
            }
            set {
                this.vehicleEngineOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleMfrBodyCode", IsNullable=false)]
        public VehicleMfrBodyCode[] VehicleMfrBodyCodeOptions {
            get {
                return this.vehicleMfrBodyCodeOptionsField;
            }
            set {
                this.vehicleMfrBodyCodeOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleSpringTypes", IsNullable=false)]
        public VehicleSpringTypes[] VehicleSpringTypesOptions {
            get {
                return this.vehicleSpringTypesOptionsField;
            }
            set {
                this.vehicleSpringTypesOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleSteering", IsNullable=false)]
        public VehicleSteering[] VehicleSteeringOptions {
            get {
                return this.vehicleSteeringOptionsField;
            }
            set {
                this.vehicleSteeringOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleTransmission", IsNullable=false)]
        public VehicleTransmission[] VehicleTransmissionOptions {
            get {
                return this.vehicleTransmissionOptionsField;
            }
            set {
                this.vehicleTransmissionOptionsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("VehicleWheelbase", IsNullable=false)]
        public VehicleWheelbase[] VehicleWheelbaseOptions {
            get {
                return this.vehicleWheelbaseOptionsField;
            }
            set {
                this.vehicleWheelbaseOptionsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleBed {
        
        private string bedNameField;
        
        private string bedIdField;
        
        /// <remarks/>
        public string BedName {
            get {
                return this.bedNameField;
            }
            set {
                this.bedNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BedId {
            get {
                return this.bedIdField;
            }
            set {
                this.bedIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleBodyStyle {
        
        private string bodyStyleNameField;
        
        private string bodyStyleIdField;
        
        /// <remarks/>
        public string BodyStyleName {
            get {
                return this.bodyStyleNameField;
            }
            set {
                this.bodyStyleNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BodyStyleId {
            get {
                return this.bodyStyleIdField;
            }
            set {
                this.bodyStyleIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleBrakes {
        
        private string brakesNameField;
        
        private string brakesIdField;
        
        /// <remarks/>
        public string BrakesName {
            get {
                return this.brakesNameField;
            }
            set {
                this.brakesNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BrakesId {
            get {
                return this.brakesIdField;
            }
            set {
                this.brakesIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleDriveType {
        
        private string driveTypeNameField;
        
        private string driveTypeIdField;
        
        /// <remarks/>
        public string DriveTypeName {
            get {
                return this.driveTypeNameField;
            }
            set {
                this.driveTypeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DriveTypeId {
            get {
                return this.driveTypeIdField;
            }
            set {
                this.driveTypeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleEngine {
        
        private string engineNameField;
        
        private string engineIdField;
        
        /// <remarks/>
        public string EngineName {
            get {
                return this.engineNameField;
            }
            set {
                this.engineNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string EngineId {
            get {
                return this.engineIdField;
            }
            set {
                this.engineIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleMfrBodyCode {
        
        private string mfrBodyCodeNameField;
        
        private string mfrBodyCodeIdField;
        
        /// <remarks/>
        public string MfrBodyCodeName {
            get {
                return this.mfrBodyCodeNameField;
            }
            set {
                this.mfrBodyCodeNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MfrBodyCodeId {
            get {
                return this.mfrBodyCodeIdField;
            }
            set {
                this.mfrBodyCodeIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleSpringTypes {
        
        private string springTypesNameField;
        
        private string springTypesIdField;
        
        /// <remarks/>
        public string SpringTypesName {
            get {
                return this.springTypesNameField;
            }
            set {
                this.springTypesNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SpringTypesId {
            get {
                return this.springTypesIdField;
            }
            set {
                this.springTypesIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleSteering {
        
        private string steeringNameField;
        
        private string steeringIdField;
        
        /// <remarks/>
        public string SteeringName {
            get {
                return this.steeringNameField;
            }
            set {
                this.steeringNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SteeringId {
            get {
                return this.steeringIdField;
            }
            set {
                this.steeringIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleTransmission {
        
        private string transmissionNameField;
        
        private string transmissionIdField;
        
        /// <remarks/>
        public string TransmissionName {
            get {
                return this.transmissionNameField;
            }
            set {
                this.transmissionNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TransmissionId {
            get {
                return this.transmissionIdField;
            }
            set {
                this.transmissionIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleWheelbase {
        
        private string wheelbaseNameField;
        
        private string wheelbaseIdField;
        
        /// <remarks/>
        public string WheelbaseName {
            get {
                return this.wheelbaseNameField;
            }
            set {
                this.wheelbaseNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string WheelbaseId {
            get {
                return this.wheelbaseIdField;
            }
            set {
                this.wheelbaseIdField = value;
            }
        }
    }
}

#pragma warning restore 1591
