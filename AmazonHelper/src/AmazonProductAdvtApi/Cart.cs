#pragma warning disable 1591

namespace AmazonHelper.AmazonProductAdvtApi {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class CartGetResponse {
        
        private OperationRequest operationRequestField;
        
        private Cart[] cartField;
        
        
        public OperationRequest OperationRequest {
            get {
                return ((OperationRequest)(this.operationRequestField));
            }
            set {
                this.operationRequestField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlElementAttribute("Cart")]
        public Cart[] Cart {
            get {
                return ((Cart[])(this.cartField));
            }
            set {
                this.cartField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class Cart {
        
        private Request requestField;
        
        private string cartIdField;
        
        private string hMACField;
        
        private string uRLEncodedHMACField;
        
        private string purchaseURLField;

        private Price subTotalField;
        
        private CartItems cartItemsField;
        
        private SavedForLaterItems savedForLaterItemsField;
        
        private SimilarProductsSimilarProduct[] similarProductsField;
        
        private TopSellersTopSeller[] topSellersField;
        
        private NewReleasesNewRelease[] newReleasesField;
        
        private SimilarViewedProductsSimilarViewedProduct[] similarViewedProductsField;
        
        private OtherCategoriesSimilarProductsOtherCategoriesSimilarProduct[] otherCategoriesSimilarProductsField;
        
        public Request Request {
            get {
                return ((Request)(this.requestField));
            }
            set {
                this.requestField = value;
            }
        }
        
        public string CartId {
            get {
                return ((string)(this.cartIdField));
            }
            set {
                this.cartIdField = value;
            }
        }
        
        public string HMAC {
            get {
                return ((string)(this.hMACField));
            }
            set {
                this.hMACField = value;
            }
        }
        
        public string URLEncodedHMAC {
            get {
                return ((string)(this.uRLEncodedHMACField));
            }
            set {
                this.uRLEncodedHMACField = value;
            }
        }
        
        public string PurchaseURL {
            get {
                return ((string)(this.purchaseURLField));
            }
            set {
                this.purchaseURLField = value;
            }
        }

        public Price SubTotal {
            get {
                return ((Price)(this.subTotalField));
            }
            set {
                this.subTotalField = value;
            }
        }
        
        public CartItems CartItems {
            get {
                return ((CartItems)(this.cartItemsField));
            }
            set {
                this.cartItemsField = value;
            }
        }
        
        public SavedForLaterItems SavedForLaterItems {
            get {
                return ((SavedForLaterItems)(this.savedForLaterItemsField));
            }
            set {
                this.savedForLaterItemsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SimilarProduct", IsNullable=false)]
        public SimilarProductsSimilarProduct[] SimilarProducts {
            get {
                return ((SimilarProductsSimilarProduct[])(this.similarProductsField));
            }
            set {
                this.similarProductsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("TopSeller", IsNullable=false)]
        public TopSellersTopSeller[] TopSellers {
            get {
                return ((TopSellersTopSeller[])(this.topSellersField));
            }
            set {
                this.topSellersField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("NewRelease", IsNullable=false)]
        public NewReleasesNewRelease[] NewReleases {
            get {
                return ((NewReleasesNewRelease[])(this.newReleasesField));
            }
            set {
                this.newReleasesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("SimilarViewedProduct", IsNullable=false)]
        public SimilarViewedProductsSimilarViewedProduct[] SimilarViewedProducts {
            get {
                return ((SimilarViewedProductsSimilarViewedProduct[])(this.similarViewedProductsField));
            }
            set {
                this.similarViewedProductsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("OtherCategoriesSimilarProduct", IsNullable=false)]
        public OtherCategoriesSimilarProductsOtherCategoriesSimilarProduct[] OtherCategoriesSimilarProducts {
            get {
                return ((OtherCategoriesSimilarProductsOtherCategoriesSimilarProduct[])(this.otherCategoriesSimilarProductsField));
            }
            set {
                this.otherCategoriesSimilarProductsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class CartItems {
        
        private Price subTotalField;
        
        private CartItem[] cartItemField;
        
        public Price SubTotal {
            get {
                return ((Price)(this.subTotalField));
            }
            set {
                this.subTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("CartItem")]
        public CartItem[] CartItem {
            get {
                return ((CartItem[])(this.cartItemField));
            }
            set {
                this.cartItemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class SavedForLaterItems {
        
        private Price subTotalField;
        
        private CartItem[] savedForLaterItemField;
        
        public Price SubTotal {
            get {
                return ((Price)(this.subTotalField));
            }
            set {
                this.subTotalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SavedForLaterItem")]
        public CartItem[] SavedForLaterItem {
            get {
                return ((CartItem[])(this.savedForLaterItemField));
            }
            set {
                this.savedForLaterItemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class SimilarViewedProductsSimilarViewedProduct {
        
        private string aSINField;
        
        private string titleField;
        
        public string ASIN {
            get {
                return ((string)(this.aSINField));
            }
            set {
                this.aSINField = value;
            }
        }
        
        public string Title {
            get {
                return ((string)(this.titleField));
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class OtherCategoriesSimilarProductsOtherCategoriesSimilarProduct {
        
        private string aSINField;
        
        private string titleField;
        
        public string ASIN {
            get {
                return ((string)(this.aSINField));
            }
            set {
                this.aSINField = value;
            }
        }
        
        public string Title {
            get {
                return ((string)(this.titleField));
            }
            set {
                this.titleField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class CartAdd {
        
        private string marketplaceDomainField;
        
        private string aWSAccessKeyIdField;
        
        private string subscriptionIdField;
        
        private string associateTagField;
        
        private string validateField;
        
        private string xMLEscapingField;
        
        private CartAddRequest sharedField;
        
        private CartAddRequest[] requestField;
        
        public string MarketplaceDomain {
            get {
                return ((string)(this.marketplaceDomainField));
            }
            set {
                this.marketplaceDomainField = value;
            }
        }
        
        public string AWSAccessKeyId {
            get {
                return ((string)(this.aWSAccessKeyIdField));
            }
            set {
                this.aWSAccessKeyIdField = value;
            }
        }
        
        public string SubscriptionId {
            get {
                return ((string)(this.subscriptionIdField));
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        public string AssociateTag {
            get {
                return ((string)(this.associateTagField));
            }
            set {
                this.associateTagField = value;
            }
        }
        
        public string Validate {
            get {
                return ((string)(this.validateField));
            }
            set {
                this.validateField = value;
            }
        }
        
        public string XMLEscaping {
            get {
                return ((string)(this.xMLEscapingField));
            }
            set {
                this.xMLEscapingField = value;
            }
        }
        
        public CartAddRequest Shared {
            get {
                return ((CartAddRequest)(this.sharedField));
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public CartAddRequest[] Request {
            get {
                return ((CartAddRequest[])(this.requestField));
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
    public partial class CartAddResponse {
        
        private OperationRequest operationRequestField;
        
        private Cart[] cartField;
        
        public OperationRequest OperationRequest {
            get {
                return ((OperationRequest)(this.operationRequestField));
            }
            set {
                this.operationRequestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Cart")]
        public Cart[] Cart {
            get {
                return ((Cart[])(this.cartField));
            }
            set {
                this.cartField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class CartCreate {
        
        private string marketplaceDomainField;
        
        private string aWSAccessKeyIdField;
        
        private string subscriptionIdField;
        
        private string associateTagField;
        
        private string validateField;
        
        private string xMLEscapingField;
        
        private CartCreateRequest sharedField;
        
        private CartCreateRequest[] requestField;
        
        public string MarketplaceDomain {
            get {
                return ((string)(this.marketplaceDomainField));
            }
            set {
                this.marketplaceDomainField = value;
            }
        }
        
        public string AWSAccessKeyId {
            get {
                return ((string)(this.aWSAccessKeyIdField));
            }
            set {
                this.aWSAccessKeyIdField = value;
            }
        }
        
        public string SubscriptionId {
            get {
                return ((string)(this.subscriptionIdField));
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        public string AssociateTag {
            get {
                return ((string)(this.associateTagField));
            }
            set {
                this.associateTagField = value;
            }
        }
        
        public string Validate {
            get {
                return ((string)(this.validateField));
            }
            set {
                this.validateField = value;
            }
        }
        
        public string XMLEscaping {
            get {
                return ((string)(this.xMLEscapingField));
            }
            set {
                this.xMLEscapingField = value;
            }
        }
        
        public CartCreateRequest Shared {
            get {
                return ((CartCreateRequest)(this.sharedField));
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public CartCreateRequest[] Request {
            get {
                return ((CartCreateRequest[])(this.requestField));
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
    public partial class CartCreateResponse {
        
        private OperationRequest operationRequestField;
        
        private Cart[] cartField;
        
        public OperationRequest OperationRequest {
            get {
                return ((OperationRequest)(this.operationRequestField));
            }
            set {
                this.operationRequestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Cart")]
        public Cart[] Cart {
            get {
                return ((Cart[])(this.cartField));
            }
            set {
                this.cartField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public partial class CartModify {
        
        private string marketplaceDomainField;
        
        private string aWSAccessKeyIdField;
        
        private string subscriptionIdField;
        
        private string associateTagField;
        
        private string validateField;
        
        private string xMLEscapingField;
        
        private CartModifyRequest sharedField;
        
        private CartModifyRequest[] requestField;
        
        public string MarketplaceDomain {
            get {
                return ((string)(this.marketplaceDomainField));
            }
            set {
                this.marketplaceDomainField = value;
            }
        }
        
        public string AWSAccessKeyId {
            get {
                return ((string)(this.aWSAccessKeyIdField));
            }
            set {
                this.aWSAccessKeyIdField = value;
            }
        }
        
        public string SubscriptionId {
            get {
                return ((string)(this.subscriptionIdField));
            }
            set {
                this.subscriptionIdField = value;
            }
        }
        
        public string AssociateTag {
            get {
                return ((string)(this.associateTagField));
            }
            set {
                this.associateTagField = value;
            }
        }
        
        public string Validate {
            get {
                return ((string)(this.validateField));
            }
            set {
                this.validateField = value;
            }
        }
        
        public string XMLEscaping {
            get {
                return ((string)(this.xMLEscapingField));
            }
            set {
                this.xMLEscapingField = value;
            }
        }
        
        public CartModifyRequest Shared {
            get {
                return ((CartModifyRequest)(this.sharedField));
            }
            set {
                this.sharedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Request")]
        public CartModifyRequest[] Request {
            get {
                return ((CartModifyRequest[])(this.requestField));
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
    public partial class CartModifyResponse {
        
        private OperationRequest operationRequestField;
        
        private Cart[] cartField;
        
        public OperationRequest OperationRequest {
            get {
                return ((OperationRequest)(this.operationRequestField));
            }
            set {
                this.operationRequestField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Cart")]
        public Cart[] Cart {
            get {
                return ((Cart[])(this.cartField));
            }
            set {
                this.cartField = value;
            }
        }
    }
}

#pragma warning restore 1591
