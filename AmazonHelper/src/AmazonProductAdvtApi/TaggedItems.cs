#pragma warning disable 1591

namespace AmazonHelper.AmazonProductAdvtApi {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Xml.Schema;
    using Microsoft.Web.Services3;
    using Microsoft.Web.Services3.Messaging;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class TaggedItems {
        
        private Item itemField;
        
        private string distinctUsersField;
        
        private string totalUsagesField;
        
        private Tagging firstTaggingField;
        
        private Tagging lastTaggingField;
        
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
        public string DistinctUsers {
            get {
                return this.distinctUsersField;
            }
            set {
                this.distinctUsersField = value;
            }
        }
        
        /// <remarks/>
        public string TotalUsages {
            get {
                return this.totalUsagesField;
            }
            set {
                this.totalUsagesField = value;
            }
        }
        
        /// <remarks/>
        public Tagging FirstTagging {
            get {
                return this.firstTaggingField;
            }
            set {
                this.firstTaggingField = value;
            }
        }
        
        /// <remarks/>
        public Tagging LastTagging {
            get {
                return this.lastTaggingField;
            }
            set {
                this.lastTaggingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class TaggedListmaniaLists {
        
        private List listField;
        
        private string distinctUsersField;
        
        private string totalUsagesField;
        
        private Tagging firstTaggingField;
        
        private Tagging lastTaggingField;
        
        /// <remarks/>
        public List List {
            get {
                return this.listField;
            }
            set {
                this.listField = value;
            }
        }
        
        /// <remarks/>
        public string DistinctUsers {
            get {
                return this.distinctUsersField;
            }
            set {
                this.distinctUsersField = value;
            }
        }
        
        /// <remarks/>
        public string TotalUsages {
            get {
                return this.totalUsagesField;
            }
            set {
                this.totalUsagesField = value;
            }
        }
        
        /// <remarks/>
        public Tagging FirstTagging {
            get {
                return this.firstTaggingField;
            }
            set {
                this.firstTaggingField = value;
            }
        }
        
        /// <remarks/>
        public Tagging LastTagging {
            get {
                return this.lastTaggingField;
            }
            set {
                this.lastTaggingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class List {
        
        private string listIdField;
        
        private string listURLField;
        
        private string registryNumberField;
        
        private string listNameField;
        
        private ListListType listTypeField;
        
        private bool listTypeFieldSpecified;
        
        private string totalItemsField;
        
        private string totalPagesField;
        
        private string dateCreatedField;
        
        private string lastModifiedField;
        
        private string occasionDateField;
        
        private string customerNameField;
        
        private string partnerNameField;
        
        private string additionalNameField;
        
        private string commentField;
        
        private Image imageField;
        
        private decimal averageRatingField;
        
        private bool averageRatingFieldSpecified;
        
        private string totalVotesField;
        
        private string totalTimesReadField;
        
        private Tags tagsField;
        
        private ListItem[] listItemField;
        
        /// <remarks/>
        public string ListId {
            get {
                return this.listIdField;
            }
            set {
                this.listIdField = value;
            }
        }
        
        /// <remarks/>
        public string ListURL {
            get {
                return this.listURLField;
            }
            set {
                this.listURLField = value;
            }
        }
        
        /// <remarks/>
        public string RegistryNumber {
            get {
                return this.registryNumberField;
            }
            set {
                this.registryNumberField = value;
            }
        }
        
        /// <remarks/>
        public string ListName {
            get {
                return this.listNameField;
            }
            set {
                this.listNameField = value;
            }
        }
        
        /// <remarks/>
        public ListListType ListType {
            get {
                return this.listTypeField;
            }
            set {
                this.listTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ListTypeSpecified {
            get {
                return this.listTypeFieldSpecified;
            }
            set {
                this.listTypeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalItems {
            get {
                return this.totalItemsField;
            }
            set {
                this.totalItemsField = value;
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
        public string DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
        
        /// <remarks/>
        public string LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
            }
        }
        
        /// <remarks/>
        public string OccasionDate {
            get {
                return this.occasionDateField;
            }
            set {
                this.occasionDateField = value;
            }
        }
        
        /// <remarks/>
        public string CustomerName {
            get {
                return this.customerNameField;
            }
            set {
                this.customerNameField = value;
            }
        }
        
        /// <remarks/>
        public string PartnerName {
            get {
                return this.partnerNameField;
            }
            set {
                this.partnerNameField = value;
            }
        }
        
        /// <remarks/>
        public string AdditionalName {
            get {
                return this.additionalNameField;
            }
            set {
                this.additionalNameField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public Image Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        public decimal AverageRating {
            get {
                return this.averageRatingField;
            }
            set {
                this.averageRatingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AverageRatingSpecified {
            get {
                return this.averageRatingFieldSpecified;
            }
            set {
                this.averageRatingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalVotes {
            get {
                return this.totalVotesField;
            }
            set {
                this.totalVotesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalTimesRead {
            get {
                return this.totalTimesReadField;
            }
            set {
                this.totalTimesReadField = value;
            }
        }
        
        /// <remarks/>
        public Tags Tags {
            get {
                return this.tagsField;
            }
            set {
                this.tagsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ListItem")]
        public ListItem[] ListItem {
            get {
                return this.listItemField;
            }
            set {
                this.listItemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class ListItem {
        
        private string listItemIdField;
        
        private string dateAddedField;
        
        private string commentField;
        
        private string quantityDesiredField;
        
        private string quantityReceivedField;
        
        private string priorityField;
        
        private Item itemField;
        
        /// <remarks/>
        public string ListItemId {
            get {
                return this.listItemIdField;
            }
            set {
                this.listItemIdField = value;
            }
        }
        
        /// <remarks/>
        public string DateAdded {
            get {
                return this.dateAddedField;
            }
            set {
                this.dateAddedField = value;
            }
        }
        
        /// <remarks/>
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        /// <remarks/>
        public string QuantityDesired {
            get {
                return this.quantityDesiredField;
            }
            set {
                this.quantityDesiredField = value;
            }
        }
        
        /// <remarks/>
        public string QuantityReceived {
            get {
                return this.quantityReceivedField;
            }
            set {
                this.quantityReceivedField = value;
            }
        }
        
        /// <remarks/>
        public string Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public Item Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class TaggedGuides {
        
        private Guide guideField;
        
        private string distinctUsersField;
        
        private string totalUsagesField;
        
        private Tagging firstTaggingField;
        
        private Tagging lastTaggingField;
        
        /// <remarks/>
        public Guide Guide {
            get {
                return this.guideField;
            }
            set {
                this.guideField = value;
            }
        }
        
        /// <remarks/>
        public string DistinctUsers {
            get {
                return this.distinctUsersField;
            }
            set {
                this.distinctUsersField = value;
            }
        }
        
        /// <remarks/>
        public string TotalUsages {
            get {
                return this.totalUsagesField;
            }
            set {
                this.totalUsagesField = value;
            }
        }
        
        /// <remarks/>
        public Tagging FirstTagging {
            get {
                return this.firstTaggingField;
            }
            set {
                this.firstTaggingField = value;
            }
        }
        
        /// <remarks/>
        public Tagging LastTagging {
            get {
                return this.lastTaggingField;
            }
            set {
                this.lastTaggingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class Guide {
        
        private string guideIdField;
        
        /// <remarks/>
        public string GuideId {
            get {
                return this.guideIdField;
            }
            set {
                this.guideIdField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class ListmaniaListsListmaniaList {
        
        private string listIdField;
        
        private string listNameField;
        
        /// <remarks/>
        public string ListId {
            get {
                return this.listIdField;
            }
            set {
                this.listIdField = value;
            }
        }
        
        /// <remarks/>
        public string ListName {
            get {
                return this.listNameField;
            }
            set {
                this.listNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SearchInside {
        
        private string totalExcerptsField;
        
        private SearchInsideExcerpt excerptField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalExcerpts {
            get {
                return this.totalExcerptsField;
            }
            set {
                this.totalExcerptsField = value;
            }
        }
        
        /// <remarks/>
        public SearchInsideExcerpt Excerpt {
            get {
                return this.excerptField;
            }
            set {
                this.excerptField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SearchInsideExcerpt {
        
        private string checksumField;
        
        private string pageTypeField;
        
        private string pageNumberField;
        
        private string sequenceNumberField;
        
        private string textField;
        
        /// <remarks/>
        public string Checksum {
            get {
                return this.checksumField;
            }
            set {
                this.checksumField = value;
            }
        }
        
        /// <remarks/>
        public string PageType {
            get {
                return this.pageTypeField;
            }
            set {
                this.pageTypeField = value;
            }
        }
        
        /// <remarks/>
        public string PageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
            }
        }
        
        /// <remarks/>
        public string SequenceNumber {
            get {
                return this.sequenceNumberField;
            }
            set {
                this.sequenceNumberField = value;
            }
        }
        
        /// <remarks/>
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class ItemAlternateVersion {
        
        private string aSINField;
        
        private string titleField;
        
        private string bindingField;
        
        /// <remarks/>
        public string ASIN {
            get {
                return this.aSINField;
            }
            set {
                this.aSINField = value;
            }
        }
        
        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        
        /// <remarks/>
        public string Binding {
            get {
                return this.bindingField;
            }
            set {
                this.bindingField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class SearchBinSet {
        
        private Bin[] binField;
        
        private string narrowByField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Bin")]
        public Bin[] Bin {
            get {
                return this.binField;
            }
            set {
                this.binField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NarrowBy {
            get {
                return this.narrowByField;
            }
            set {
                this.narrowByField = value;
            }
        }
    }
}

#pragma warning restore 1591
