namespace AmazonHelper.AmazonProductAdvtApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class Merchant {
        
        private string merchantIdField;
        
        private string nameField;
        
        private string glancePageField;
        
        private MerchantLocation locationField;
        
        private decimal averageFeedbackRatingField;
        
        private bool averageFeedbackRatingFieldSpecified;
        
        private string totalFeedbackField;
        
        private string totalFeedbackPagesField;

        public string MerchantId {
            get {
                return this.merchantIdField;
            }
            set {
                this.merchantIdField = value;
            }
        }

        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        public string GlancePage {
            get {
                return this.glancePageField;
            }
            set {
                this.glancePageField = value;
            }
        }

        public MerchantLocation Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }

        public decimal AverageFeedbackRating {
            get {
                return this.averageFeedbackRatingField;
            }
            set {
                this.averageFeedbackRatingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AverageFeedbackRatingSpecified {
            get {
                return this.averageFeedbackRatingFieldSpecified;
            }
            set {
                this.averageFeedbackRatingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalFeedback {
            get {
                return this.totalFeedbackField;
            }
            set {
                this.totalFeedbackField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalFeedbackPages {
            get {
                return this.totalFeedbackPagesField;
            }
            set {
                this.totalFeedbackPagesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class MerchantLocation {
        
        private string countryCodeField;
        
        private string stateCodeField;

        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }

        public string StateCode {
            get {
                return this.stateCodeField;
            }
            set {
                this.stateCodeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class Seller {
        
        private string sellerIdField;
        
        private string sellerNameField;
        
        private string sellerLegalNameField;
        
        private string nicknameField;
        
        private string glancePageField;
        
        private string aboutField;
        
        private string moreAboutField;
        
        private SellerLocation locationField;
        
        private decimal averageFeedbackRatingField;
        
        private bool averageFeedbackRatingFieldSpecified;
        
        private string totalFeedbackField;
        
        private string totalFeedbackPagesField;
        
        private SellerFeedbackDateRange[] sellerFeedbackSummaryField;
        
        private SellerFeedbackFeedback[] sellerFeedbackField;

        public string SellerId {
            get {
                return this.sellerIdField;
            }
            set {
                this.sellerIdField = value;
            }
        }

        public string SellerName {
            get {
                return this.sellerNameField;
            }
            set {
                this.sellerNameField = value;
            }
        }

        public string SellerLegalName {
            get {
                return this.sellerLegalNameField;
            }
            set {
                this.sellerLegalNameField = value;
            }
        }

        public string Nickname {
            get {
                return this.nicknameField;
            }
            set {
                this.nicknameField = value;
            }
        }

        public string GlancePage {
            get {
                return this.glancePageField;
            }
            set {
                this.glancePageField = value;
            }
        }

        public string About {
            get {
                return this.aboutField;
            }
            set {
                this.aboutField = value;
            }
        }

        public string MoreAbout {
            get {
                return this.moreAboutField;
            }
            set {
                this.moreAboutField = value;
            }
        }

        public SellerLocation Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
            }
        }

        public decimal AverageFeedbackRating {
            get {
                return this.averageFeedbackRatingField;
            }
            set {
                this.averageFeedbackRatingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AverageFeedbackRatingSpecified {
            get {
                return this.averageFeedbackRatingFieldSpecified;
            }
            set {
                this.averageFeedbackRatingFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalFeedback {
            get {
                return this.totalFeedbackField;
            }
            set {
                this.totalFeedbackField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalFeedbackPages {
            get {
                return this.totalFeedbackPagesField;
            }
            set {
                this.totalFeedbackPagesField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("FeedbackDateRange", IsNullable=false)]
        public SellerFeedbackDateRange[] SellerFeedbackSummary {
            get {
                return this.sellerFeedbackSummaryField;
            }
            set {
                this.sellerFeedbackSummaryField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("Feedback", IsNullable=false)]
        public SellerFeedbackFeedback[] SellerFeedback {
            get {
                return this.sellerFeedbackField;
            }
            set {
                this.sellerFeedbackField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerLocation {
        
        private string userDefinedLocationField;
        
        private string cityField;
        
        private string stateField;
        
        private string countryField;

        public string UserDefinedLocation {
            get {
                return this.userDefinedLocationField;
            }
            set {
                this.userDefinedLocationField = value;
            }
        }

        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }

        public string State {
            get {
                return this.stateField;
            }
            set {
                this.stateField = value;
            }
        }

        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerFeedbackDateRange {
        
        private SellerFeedbackDateRangeSellerFeedbackRating[] sellerFeedbackRatingField;
        
        private string periodField;

        [System.Xml.Serialization.XmlElementAttribute("SellerFeedbackRating")]
        public SellerFeedbackDateRangeSellerFeedbackRating[] SellerFeedbackRating {
            get {
                return this.sellerFeedbackRatingField;
            }
            set {
                this.sellerFeedbackRatingField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerFeedbackDateRangeSellerFeedbackRating {
        
        private string countField;
        
        private string percentageField;
        
        private string typeField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Percentage {
            get {
                return this.percentageField;
            }
            set {
                this.percentageField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SellerFeedbackFeedback {
        
        private string ratingField;
        
        private string commentField;
        
        private string dateField;
        
        private string ratedByField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Rating {
            get {
                return this.ratingField;
            }
            set {
                this.ratingField = value;
            }
        }

        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        public string Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
            }
        }

        public string RatedBy {
            get {
                return this.ratedByField;
            }
            set {
                this.ratedByField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class OfferAttributes {
        
        private string conditionField;
        
        private string subConditionField;
        
        private string conditionNoteField;
        
        private bool willShipExpeditedField;
        
        private bool willShipExpeditedFieldSpecified;
        
        private bool willShipInternationalField;
        
        private bool willShipInternationalFieldSpecified;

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

        public string ConditionNote {
            get {
                return this.conditionNoteField;
            }
            set {
                this.conditionNoteField = value;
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
    }
}
