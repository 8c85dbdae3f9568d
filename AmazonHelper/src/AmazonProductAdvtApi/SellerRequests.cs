namespace AmazonHelper.AmazonProductAdvtApi {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerListingLookupRequest {
        
        private string idField;
        
        private string sellerIdField;
        
        private SellerListingLookupRequestIdType idTypeField;
        
        private string[] responseGroupField;

        public string Id {
            get { return null; }
            set {  }
        }

        public string SellerId {
            get { return null; }
            set {  }
        }

        public SellerListingLookupRequestIdType IdType {
            get { return idTypeField; }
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
    public class SellerLookupRequest {
        
        private string[] responseGroupField;
        
        private string[] sellerIdField;
        
        private string feedbackPageField;

        [System.Xml.Serialization.XmlElementAttribute("ResponseGroup")]
        public string[] ResponseGroup {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute("SellerId")]
        public string[] SellerId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string FeedbackPage {
            get { return null; }
            set {  }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class TagLookupRequest {
        
        private string[] tagNameField;
        
        private string customerIdField;
        
        private string tagPageField;
        
        private string countField;
        
        private string tagSortField;
        
        private string[] responseGroupField;

        [System.Xml.Serialization.XmlElementAttribute("TagName")]
        public string[] TagName {
            get { return null; }
            set {  }
        }

        public string CustomerId {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TagPage {
            get { return null; }
            set {  }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Count {
            get { return null; }
            set {  }
        }

        public string TagSort {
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
