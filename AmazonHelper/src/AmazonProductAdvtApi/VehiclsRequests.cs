namespace AmazonHelper.AmazonProductAdvtApi {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehiclePartLookupRequest {
        
        private string itemIdField;
        
        private string idTypeField;
        
        private string yearField;
        
        private string makeIdField;
        
        private string modelIdField;
        
        private string trimIdField;
        
        private string bedIdField;
        
        private string bodyStyleIdField;
        
        private string brakesIdField;
        
        private string driveTypeIdField;
        
        private string engineIdField;
        
        private string mfrBodyCodeIdField;
        
        private string springTypesIdField;
        
        private string steeringIdField;
        
        private string transmissionIdField;
        
        private string wheelbaseIdField;
        
        private string browseNodeIdField;
        
        private string fitmentPageField;
        
        private string fitmentCountField;
        
        private string[] responseGroupField;

        public string ItemId {
            get { return null; }
            set {  }
        }

        public string IdType {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Year {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MakeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ModelId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TrimId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BedId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BodyStyleId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BrakesId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DriveTypeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string EngineId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MfrBodyCodeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SpringTypesId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SteeringId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TransmissionId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string WheelbaseId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BrowseNodeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string FitmentPage {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string FitmentCount {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute("ResponseGroup")]
        public string[] ResponseGroup {
            get { return null; }
            set {  }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehiclePartSearchRequest {
        
        private string yearField;
        
        private string makeIdField;
        
        private string modelIdField;
        
        private string trimIdField;
        
        private string bedIdField;
        
        private string bodyStyleIdField;
        
        private string brakesIdField;
        
        private string driveTypeIdField;
        
        private string engineIdField;
        
        private string mfrBodyCodeIdField;
        
        private string springTypesIdField;
        
        private string steeringIdField;
        
        private string transmissionIdField;
        
        private string wheelbaseIdField;
        
        private string browseNodeIdField;
        
        private string brandField;
        
        private string countField;
        
        private string fromItemIdField;
        
        private string partPageDirectionField;
        
        private string[] responseGroupField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Year {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MakeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ModelId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TrimId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BedId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BodyStyleId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BrakesId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DriveTypeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string EngineId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MfrBodyCodeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SpringTypesId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SteeringId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TransmissionId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string WheelbaseId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string BrowseNodeId {
            get { return null; }
            set {  }
        }

        public string Brand {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Count {
            get { return null; }
            set {  }
        }

        public string FromItemId {
            get { return null; }
            set {  }
        }

        public string PartPageDirection {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute("ResponseGroup")]
        public string[] ResponseGroup {
            get { return null; }
            set {  }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VehicleSearchRequest {
        
        private string yearField;
        
        private string makeIdField;
        
        private string modelIdField;
        
        private string trimIdField;
        
        private string[] responseGroupField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Year {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MakeId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ModelId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TrimId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute("ResponseGroup")]
        public string[] ResponseGroup {
            get { return null; }
            set {  }
        }
    }
}
