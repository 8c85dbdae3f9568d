namespace AmazonHelper.AmazonProductAdvtApi {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class Bin {
        
        private string binNameField;
        
        private string binItemCountField;
        
        private BinBinParameter[] binParameterField;
        
        public string BinName {
            get {
                return this.binNameField;
            }
            set {
                this.binNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string BinItemCount {
            get {
                return this.binItemCountField;
            }
            set {
                this.binItemCountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("BinParameter")]
        public BinBinParameter[] BinParameter {
            get {
                return this.binParameterField;
            }
            set {
                this.binParameterField = value;
            }
        }
    }
}
