namespace AmazonHelper.AmazonProductAdvtApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class OfferListing {
        
        private string offerListingIdField;
        
        private string exchangeIdField;
        
        private Price priceField;
        
        private Price salePriceField;
        
        private Price amountSavedField;
        
        private string percentageSavedField;
        
        private string availabilityField;
        
        private OfferListingAvailabilityAttributes availabilityAttributesField;
        
        private string quantityField;
        
        private OfferListingQuantityRestriction quantityRestrictionField;

        private Address iSPUStoreAddressField;

        private string iSPUStoreHoursField;

        private bool isEligibleForSuperSaverShippingField;
        
        private bool isEligibleForSuperSaverShippingFieldSpecified;

        private bool isEligibleForPrimeField;
        
        private bool isEligibleForPrimeFieldSpecified;
        
        private bool isMapViolatedField;
        
        private bool isMapViolatedFieldSpecified;
        
        private string salesRestrictionField;

        private OfferListingShippingCharge[] shippingChargeField;

        public OfferListing() {
        }
        
        public string OfferListingId {
            get {
                return this.offerListingIdField;
            }
            set {
                this.offerListingIdField = value;
            }
        }
        
        public string ExchangeId {
            get {
                return this.exchangeIdField;
            }
            set {
                this.exchangeIdField = value;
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
        
        public Price SalePrice {
            get {
                return this.salePriceField;
            }
            set {
                this.salePriceField = value;
            }
        }
        
        public Price AmountSaved {
            get {
                return this.amountSavedField;
            }
            set {
                this.amountSavedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string PercentageSaved {
            get {
                return this.percentageSavedField;
            }
            set {
                this.percentageSavedField = value;
            }
        }
        
        public string Availability {
            get {
                return this.availabilityField;
            }
            set {
                this.availabilityField = value;
            }
        }
        
        public OfferListingAvailabilityAttributes AvailabilityAttributes {
            get {
                return this.availabilityAttributesField;
            }
            set {
                this.availabilityAttributesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public OfferListingQuantityRestriction QuantityRestriction {
            get {
                return this.quantityRestrictionField;
            }
            set {
                this.quantityRestrictionField = value;
            }
        }

        public Address ISPUStoreAddress {
            get {
                return this.iSPUStoreAddressField;
            }
            set {
                this.iSPUStoreAddressField = value;
            }
        }

        public string ISPUStoreHours {
            get {
                return this.iSPUStoreHoursField;
            }
            set {
                this.iSPUStoreHoursField = value;
            }
        }

        public bool IsEligibleForSuperSaverShipping {
            get {
                return this.isEligibleForSuperSaverShippingField;
            }
            set {
                this.isEligibleForSuperSaverShippingField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEligibleForSuperSaverShippingSpecified {
            get {
                return this.isEligibleForSuperSaverShippingFieldSpecified;
            }
            set {
                this.isEligibleForSuperSaverShippingFieldSpecified = value;
            }
        }

        public bool IsEligibleForPrime {
            get {
                return this.isEligibleForPrimeField;
            }
            set {
                this.isEligibleForPrimeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEligibleForPrimeSpecified {
            get {
                return this.isEligibleForPrimeFieldSpecified;
            }
            set {
                this.isEligibleForPrimeFieldSpecified = value;
            }
        }
        
        public bool IsMapViolated {
            get {
                return this.isMapViolatedField;
            }
            set {
                this.isMapViolatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMapViolatedSpecified {
            get {
                return this.isMapViolatedFieldSpecified;
            }
            set {
                this.isMapViolatedFieldSpecified = value;
            }
        }
        
        public string SalesRestriction {
            get {
                return this.salesRestrictionField;
            }
            set {
                this.salesRestrictionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ShippingCharge")]
        public OfferListingShippingCharge[] ShippingCharge {
            get {
                return this.shippingChargeField;
            }
            set {
                this.shippingChargeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class OfferListingAvailabilityAttributes {
        
        private string availabilityTypeField;
        
        private bool isPreorderField;
        
        private bool isPreorderFieldSpecified;
        
        private string minimumHoursField;
        
        private string maximumHoursField;
        
        public string AvailabilityType {
            get {
                return this.availabilityTypeField;
            }
            set {
                this.availabilityTypeField = value;
            }
        }
        
        public bool IsPreorder {
            get {
                return this.isPreorderField;
            }
            set {
                this.isPreorderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPreorderSpecified {
            get {
                return this.isPreorderFieldSpecified;
            }
            set {
                this.isPreorderFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string MinimumHours {
            get {
                return this.minimumHoursField;
            }
            set {
                this.minimumHoursField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string MaximumHours {
            get {
                return this.maximumHoursField;
            }
            set {
                this.maximumHoursField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class OfferListingQuantityRestriction {
        
        private string quantityLimitField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string QuantityLimit {
            get {
                return this.quantityLimitField;
            }
            set {
                this.quantityLimitField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class OfferListingShippingCharge {
        
        private string shippingTypeField;
        
        private bool isRateTaxInclusiveField;
        
        private Price shippingPriceField;

        public string ShippingType {
            get {
                return this.shippingTypeField;
            }
            set {
                this.shippingTypeField = value;
            }
        }
        
        public bool IsRateTaxInclusive {
            get {
                return this.isRateTaxInclusiveField;
            }
            set {
                this.isRateTaxInclusiveField = value;
            }
        }
        
        public Price ShippingPrice {
            get {
                return this.shippingPriceField;
            }
            set {
                this.shippingPriceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class LoyaltyPoints {
        
        private string pointsField;
        
        private Price typicalRedemptionValueField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string Points {
            get {
                return this.pointsField;
            }
            set {
                this.pointsField = value;
            }
        }
        
        public Price TypicalRedemptionValue {
            get {
                return this.typicalRedemptionValueField;
            }
            set {
                this.typicalRedemptionValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class Promotion {
        
        private PromotionSummary summaryField;
        
        private PromotionDetails detailsField;
        
        public PromotionSummary Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
        
        public PromotionDetails Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class PromotionSummary {
        
        private string promotionIdField;
        
        private string categoryField;
        
        private string startDateField;
        
        private string endDateField;
        
        private string eligibilityRequirementDescriptionField;
        
        private string benefitDescriptionField;
        
        private string termsAndConditionsField;
        
        public string PromotionId {
            get {
                return this.promotionIdField;
            }
            set {
                this.promotionIdField = value;
            }
        }
        
        public string Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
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
        
        public string EligibilityRequirementDescription {
            get {
                return this.eligibilityRequirementDescriptionField;
            }
            set {
                this.eligibilityRequirementDescriptionField = value;
            }
        }
        
        public string BenefitDescription {
            get {
                return this.benefitDescriptionField;
            }
            set {
                this.benefitDescriptionField = value;
            }
        }
        
        public string TermsAndConditions {
            get {
                return this.termsAndConditionsField;
            }
            set {
                this.termsAndConditionsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class PromotionDetails {

        private string merchantIdField;

        private string owningMerchantIdField;

        private string promotionIdField;

        private string promotionCategoryField;

        private string merchantPromotionIdField;

        private string groupClaimCodeField;

        private string couponCombinationTypeField;

        private string startDateField;

        private string endDateField;

        private string termsAndConditionsField;

        private PromotionEligibilityRequirement[] eligibilityRequirementsField;

        private PromotionBenefit[] benefitsField;

        private PromotionItemApplicability itemApplicabilityField;

        private string merchandisingMessageField;

        private string iconMediaIdField;

        private bool isIconMediaIdCustomField;

        private bool isIconMediaIdCustomFieldSpecified;
        
        public string MerchantId {
            get {
                return this.merchantIdField;
            }
            set {
                this.merchantIdField = value;
            }
        }
        
        public string OwningMerchantId {
            get {
                return this.owningMerchantIdField;
            }
            set {
                this.owningMerchantIdField = value;
            }
        }
        
        public string PromotionId {
            get {
                return this.promotionIdField;
            }
            set {
                this.promotionIdField = value;
            }
        }

        public string PromotionCategory {
            get {
                return this.promotionCategoryField;
            }
            set {
                this.promotionCategoryField = value;
            }
        }

        public string MerchantPromotionId {
            get {
                return this.merchantPromotionIdField;
            }
            set {
                this.merchantPromotionIdField = value;
            }
        }

        public string GroupClaimCode {
            get {
                return this.groupClaimCodeField;
            }
            set {
                this.groupClaimCodeField = value;
            }
        }

        public string CouponCombinationType {
            get {
                return this.couponCombinationTypeField;
            }
            set {
                this.couponCombinationTypeField = value;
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
        
        public string TermsAndConditions {
            get {
                return this.termsAndConditionsField;
            }
            set {
                this.termsAndConditionsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("EligibilityRequirement", IsNullable=false)]
        public PromotionEligibilityRequirement[] EligibilityRequirements {
            get {
                return this.eligibilityRequirementsField;
            }
            set {
                this.eligibilityRequirementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Benefit", IsNullable=false)]
        public PromotionBenefit[] Benefits {
            get {
                return this.benefitsField;
            }
            set {
                this.benefitsField = value;
            }
        }
        
        public PromotionItemApplicability ItemApplicability {
            get {
                return this.itemApplicabilityField;
            }
            set {
                this.itemApplicabilityField = value;
            }
        }
        
        public string MerchandisingMessage {
            get {
                return this.merchandisingMessageField;
            }
            set {
                this.merchandisingMessageField = value;
            }
        }
        
        public string IconMediaId {
            get {
                return this.iconMediaIdField;
            }
            set {
                this.iconMediaIdField = value;
            }
        }
        
        public bool IsIconMediaIdCustom {
            get {
                return this.isIconMediaIdCustomField;
            }
            set {
                this.isIconMediaIdCustomField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsIconMediaIdCustomSpecified {
            get {
                return this.isIconMediaIdCustomFieldSpecified;
            }
            set {
                this.isIconMediaIdCustomFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class VariationSummary {
        
        private Price lowestPriceField;
        
        private Price highestPriceField;
        
        private Price lowestSalePriceField;
        
        private Price highestSalePriceField;
        
        private string singleMerchantIdField;
        
        public Price LowestPrice {
            get {
                return this.lowestPriceField;
            }
            set {
                this.lowestPriceField = value;
            }
        }
        
        public Price HighestPrice {
            get {
                return this.highestPriceField;
            }
            set {
                this.highestPriceField = value;
            }
        }
        
        public Price LowestSalePrice {
            get {
                return this.lowestSalePriceField;
            }
            set {
                this.lowestSalePriceField = value;
            }
        }
        
        public Price HighestSalePrice {
            get {
                return this.highestSalePriceField;
            }
            set {
                this.highestSalePriceField = value;
            }
        }
        
        public string SingleMerchantId {
            get {
                return this.singleMerchantIdField;
            }
            set {
                this.singleMerchantIdField = value;
            }
        }
    }
}
