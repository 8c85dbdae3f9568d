namespace AmazonHelper.AmazonProductAdvtApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("WseWsdl3", "3.0.5305.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-03-31")]
    public class MerchantItemAttributes {
        
        private string[] actorField;

        private Address addressField;

        private DecimalWithUnits amazonMaximumAgeField;

        private DecimalWithUnits amazonMinimumAgeField;

        private string apertureModesField;

        private string[] artistField;

        private string aspectRatioField;

        private string assemblyInstructionsField;

        private string assemblyRequiredField;

        private string audienceRatingField;

        private string[] audioFormatField;

        private string[] authorField;

        private string backFindingField;

        private string bandMaterialTypeField;

        private string batteriesIncludedField;

        private string batteriesRequiredField;

        private NonNegativeIntegerWithUnits batteriesField;

        private string batteryDescriptionField;

        private string batteryTypeField;

        private string bezelMaterialTypeField;

        private string bindingField;

        private string brandField;

        private string calendarTypeField;

        private string[] cameraManualFeaturesField;

        private DecimalWithUnits caseDiameterField;

        private string caseMaterialTypeField;

        private DecimalWithUnits caseThicknessField;

        private string caseTypeField;

        private string catalogNumberField;

        private string cDRWDescriptionField;

        private string chainTypeField;

        private string claspTypeField;

        private string clothingSizeField;

        private string colorField;

        private string compatibilityField;

        private string computerHardwareTypeField;

        private string computerPlatformField;

        private string connectivityField;

        private DecimalWithUnits continuousShootingSpeedField;

        private string countryField;

        private string countryOfOriginField;

        private string cPUManufacturerField;

        private DecimalWithUnits cPUSpeedField;

        private string cPUTypeField;

        private MerchantItemAttributesCreator[] creatorField;

        private string cuisineField;

        private string customizableField;

        private DecimalWithUnits delayBetweenShotsField;

        private string deliveryOptionField;

        private string departmentField;

        private string descriptionField;

        private string deweyDecimalNumberField;

        private string dialColorField;

        private string dialWindowMaterialTypeField;

        private DecimalWithUnits digitalZoomField;

        private string[] directorField;

        private DecimalWithUnits displaySizeField;

        private string drumSetPieceQuantityField;

        private string dVDLayersField;

        private string dVDRWDescriptionField;

        private string dVDSidesField;

        private string dPCIField;

        private string eANField;

        private string editionField;

        private string eSRBAgeRatingField;

        private string externalDisplaySupportDescriptionField;

        private string fabricTypeField;

        private string faxNumberField;

        private string[] featureField;

        private StringWithUnits firstIssueLeadTimeField;

        private string floppyDiskDriveDescriptionField;

        private string[] formatField;

        private Price fixedShippingChargeField;

        private string gemTypeField;

        private string graphicsCardInterfaceField;

        private string graphicsDescriptionField;

        private DecimalWithUnits graphicsMemorySizeField;

        private string guitarAttributeField;

        private string guitarBridgeSystemField;

        private string guitarPickThicknessField;

        private string guitarPickupConfigurationField;

        private string hardDiskCountField;

        private NonNegativeIntegerWithUnits hardDiskSizeField;

        private bool hasAutoFocusField;

        private bool hasAutoFocusFieldSpecified;

        private bool hasBurstModeField;

        private bool hasBurstModeFieldSpecified;

        private bool hasInCameraEditingField;

        private bool hasInCameraEditingFieldSpecified;

        private bool hasRedEyeReductionField;

        private bool hasRedEyeReductionFieldSpecified;

        private bool hasSelfTimerField;

        private bool hasSelfTimerFieldSpecified;

        private bool hasTripodMountField;

        private bool hasTripodMountFieldSpecified;

        private bool hasVideoOutField;

        private bool hasVideoOutFieldSpecified;

        private bool hasViewfinderField;

        private bool hasViewfinderFieldSpecified;

        private string hazardousMaterialTypeField;

        private string hoursOfOperationField;

        private string includedSoftwareField;

        private bool includesMp3PlayerField;

        private bool includesMp3PlayerFieldSpecified;

        private string indicationsField;

        private string ingredientsField;

        private string[] ingredientsSetElementField;

        private string instrumentKeyField;

        private bool isAutographedField;

        private bool isAutographedFieldSpecified;

        private string iSBNField;

        private bool isEmailNotifyAvailableField;

        private bool isEmailNotifyAvailableFieldSpecified;

        private bool isFragileField;

        private bool isFragileFieldSpecified;

        private bool isLabCreatedField;

        private bool isLabCreatedFieldSpecified;

        private bool isMemorabiliaField;

        private bool isMemorabiliaFieldSpecified;

        private NonNegativeIntegerWithUnits iSOEquivalentField;

        private string issuesPerYearField;

        private MerchantItemAttributesItemDimensions itemDimensionsField;

        private string keyboardDescriptionField;

        private string labelField;

        private MerchantItemAttributesLanguage[] languagesField;

        private string legalDisclaimerField;

        private string lineVoltageField;

        private Price listPriceField;

        private string macroFocusRangeField;

        private string magazineTypeField;

        private string malletHardnessField;

        private string manufacturerField;

        private string manufacturerLaborWarrantyDescriptionField;

        private DecimalWithUnits manufacturerMaximumAgeField;

        private DecimalWithUnits manufacturerMinimumAgeField;

        private string manufacturerPartsWarrantyDescriptionField;

        private string materialTypeField;

        private DecimalWithUnits maximumApertureField;

        private string maximumColorDepthField;

        private DecimalWithUnits maximumFocalLengthField;

        private NonNegativeIntegerWithUnits maximumHighResolutionImagesField;

        private NonNegativeIntegerWithUnits maximumHorizontalResolutionField;

        private string maximumLowResolutionImagesField;

        private DecimalWithUnits maximumResolutionField;

        private DecimalWithUnits maximumShutterSpeedField;

        private NonNegativeIntegerWithUnits maximumVerticalResolutionField;

        private DecimalWithUnits maximumWeightRecommendationField;

        private string memorySlotsAvailableField;

        private string metalStampField;

        private string metalTypeField;

        private string miniMovieDescriptionField;

        private Price minimumAdvertisedPriceField;

        private DecimalWithUnits minimumFocalLengthField;

        private DecimalWithUnits minimumShutterSpeedField;

        private string modelField;

        private string modelYearField;

        private string modemDescriptionField;

        private DecimalWithUnits monitorSizeField;

        private DecimalWithUnits monitorViewableDiagonalSizeField;

        private string mouseDescriptionField;

        private string mPNField;

        private string musicalStyleField;

        private string nativeResolutionField;

        private string neighborhoodField;

        private string networkInterfaceDescriptionField;

        private string notebookDisplayTechnologyField;

        private string notebookPointingDeviceDescriptionField;

        private string numberOfDiscsField;

        private string numberOfIssuesField;

        private string numberOfItemsField;

        private string numberOfKeysField;

        private string numberOfPagesField;

        private string numberOfPearlsField;

        private string numberOfRapidFireShotsField;

        private string numberOfStonesField;

        private string numberOfStringsField;

        private string numberOfTracksField;

        private DecimalWithUnits opticalZoomField;

        private string originalReleaseDateField;

        private string outputWattageField;

        private MerchantItemAttributesPackageDimensions packageDimensionsField;

        private string pearlLustreField;

        private string pearlMinimumColorField;

        private string pearlShapeField;

        private string pearlStringingMethodField;

        private string pearlSurfaceBlemishesField;

        private string pearlTypeField;

        private string pearlUniformityField;

        private string phoneNumberField;

        private string[] photoFlashTypeField;

        private string[] pictureFormatField;

        private string[] platformField;

        private string priceRatingField;

        private string processorCountField;

        private string productGroupField;

        private string promotionalTagField;

        private string pOBoxShippingExcludedField;

        private string publicationDateField;

        private string publisherField;

        private string[] purchasingChannelField;

        private string readingLevelField;

        private string recorderTrackCountField;

        private string regionCodeField;

        private string regionOfOriginField;

        private string releaseDateField;

        private string[] returnMethodField;

        private string removableMemoryField;

        private string resolutionModesField;

        private string returnPolicyField;

        private string ringSizeField;

        private string safetyWarningField;

        private string salesRestrictionField;

        private NonNegativeIntegerWithUnits secondaryCacheSizeField;

        private string settingTypeField;

        private string sizeField;

        private string sKUField;

        private string soldInStoresField;

        private string sizePerPearlField;

        private string skillLevelField;

        private string soundCardDescriptionField;

        private string speakerCountField;

        private string speakerDescriptionField;

        private string[] specialFeaturesField;

        private string stoneClarityField;

        private string stoneColorField;

        private string stoneCutField;

        private string stoneShapeField;

        private DecimalWithUnits stoneWeightField;

        private string studioField;

        private NonNegativeIntegerWithUnits subscriptionLengthField;

        private string[] supportedImageTypeField;

        private DecimalWithUnits systemBusSpeedField;

        private DecimalWithUnits systemMemorySizeMaxField;

        private DecimalWithUnits systemMemorySizeField;

        private string systemMemoryTypeField;

        private string tellingPageIndicatorField;

        private string theatricalReleaseDateField;

        private string titleField;

        private DecimalWithUnits totalDiamondWeightField;

        private string totalExternalBaysFreeField;

        private string totalFirewirePortsField;

        private DecimalWithUnits totalGemWeightField;

        private string totalInternalBaysFreeField;

        private DecimalWithUnits totalMetalWeightField;

        private string totalNTSCPALPortsField;

        private string totalParallelPortsField;

        private string totalPCCardSlotsField;

        private string totalPCISlotsFreeField;

        private string totalSerialPortsField;

        private string totalSVideoOutPortsField;

        private string totalUSB2PortsField;

        private string totalUSBPortsField;

        private string totalVGAOutPortsField;

        private string uPCField;

        private string variationDenominationField;

        private string variationDescriptionField;

        private MerchantItemAttributesVendorRebate vendorRebateField;

        private string warrantyField;

        private string watchMovementTypeField;

        private string websiteBuyabilityField;

        private DecimalWithUnits waterResistanceDepthField;

        private string wirelessMicrophoneFrequencyField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Actor")]
        public string[] Actor {
            get {
                return this.actorField;
            }
            set {
                this.actorField = value;
            }
        }
        
        /// <remarks/>
        public Address Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits AmazonMaximumAge {
            get {
                return this.amazonMaximumAgeField;
            }
            set {
                this.amazonMaximumAgeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits AmazonMinimumAge {
            get {
                return this.amazonMinimumAgeField;
            }
            set {
                this.amazonMinimumAgeField = value;
            }
        }
        
        /// <remarks/>
        public string ApertureModes {
            get {
                return this.apertureModesField;
            }
            set {
                this.apertureModesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Artist")]
        public string[] Artist {
            get {
                return this.artistField;
            }
            set {
                this.artistField = value;
            }
        }
        
        /// <remarks/>
        public string AspectRatio {
            get {
                return this.aspectRatioField;
            }
            set {
                this.aspectRatioField = value;
            }
        }
        
        /// <remarks/>
        public string AssemblyInstructions {
            get {
                return this.assemblyInstructionsField;
            }
            set {
                this.assemblyInstructionsField = value;
            }
        }
        
        /// <remarks/>
        public string AssemblyRequired {
            get {
                return this.assemblyRequiredField;
            }
            set {
                this.assemblyRequiredField = value;
            }
        }
        
        /// <remarks/>
        public string AudienceRating {
            get {
                return this.audienceRatingField;
            }
            set {
                this.audienceRatingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AudioFormat")]
        public string[] AudioFormat {
            get {
                return this.audioFormatField;
            }
            set {
                this.audioFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Author")]
        public string[] Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }
        
        /// <remarks/>
        public string BackFinding {
            get {
                return this.backFindingField;
            }
            set {
                this.backFindingField = value;
            }
        }
        
        /// <remarks/>
        public string BandMaterialType {
            get {
                return this.bandMaterialTypeField;
            }
            set {
                this.bandMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        public string BatteriesIncluded {
            get {
                return this.batteriesIncludedField;
            }
            set {
                this.batteriesIncludedField = value;
            }
        }
        
        /// <remarks/>
        public string BatteriesRequired {
            get {
                return this.batteriesRequiredField;
            }
            set {
                this.batteriesRequiredField = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits Batteries {
            get {
                return this.batteriesField;
            }
            set {
                this.batteriesField = value;
            }
        }
        
        /// <remarks/>
        public string BatteryDescription {
            get {
                return this.batteryDescriptionField;
            }
            set {
                this.batteryDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string BatteryType {
            get {
                return this.batteryTypeField;
            }
            set {
                this.batteryTypeField = value;
            }
        }
        
        /// <remarks/>
        public string BezelMaterialType {
            get {
                return this.bezelMaterialTypeField;
            }
            set {
                this.bezelMaterialTypeField = value;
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
        
        /// <remarks/>
        public string Brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
            }
        }
        
        /// <remarks/>
        public string CalendarType {
            get {
                return this.calendarTypeField;
            }
            set {
                this.calendarTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CameraManualFeatures")]
        public string[] CameraManualFeatures {
            get {
                return this.cameraManualFeaturesField;
            }
            set {
                this.cameraManualFeaturesField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits CaseDiameter {
            get {
                return this.caseDiameterField;
            }
            set {
                this.caseDiameterField = value;
            }
        }
        
        /// <remarks/>
        public string CaseMaterialType {
            get {
                return this.caseMaterialTypeField;
            }
            set {
                this.caseMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits CaseThickness {
            get {
                return this.caseThicknessField;
            }
            set {
                this.caseThicknessField = value;
            }
        }
        
        /// <remarks/>
        public string CaseType {
            get {
                return this.caseTypeField;
            }
            set {
                this.caseTypeField = value;
            }
        }
        
        /// <remarks/>
        public string CatalogNumber {
            get {
                return this.catalogNumberField;
            }
            set {
                this.catalogNumberField = value;
            }
        }
        
        /// <remarks/>
        public string CDRWDescription {
            get {
                return this.cDRWDescriptionField;
            }
            set {
                this.cDRWDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string ChainType {
            get {
                return this.chainTypeField;
            }
            set {
                this.chainTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ClaspType {
            get {
                return this.claspTypeField;
            }
            set {
                this.claspTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ClothingSize {
            get {
                return this.clothingSizeField;
            }
            set {
                this.clothingSizeField = value;
            }
        }
        
        /// <remarks/>
        public string Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        /// <remarks/>
        public string Compatibility {
            get {
                return this.compatibilityField;
            }
            set {
                this.compatibilityField = value;
            }
        }
        
        /// <remarks/>
        public string ComputerHardwareType {
            get {
                return this.computerHardwareTypeField;
            }
            set {
                this.computerHardwareTypeField = value;
            }
        }
        
        /// <remarks/>
        public string ComputerPlatform {
            get {
                return this.computerPlatformField;
            }
            set {
                this.computerPlatformField = value;
            }
        }
        
        /// <remarks/>
        public string Connectivity {
            get {
                return this.connectivityField;
            }
            set {
                this.connectivityField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits ContinuousShootingSpeed {
            get {
                return this.continuousShootingSpeedField;
            }
            set {
                this.continuousShootingSpeedField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string CountryOfOrigin {
            get {
                return this.countryOfOriginField;
            }
            set {
                this.countryOfOriginField = value;
            }
        }
        
        /// <remarks/>
        public string CPUManufacturer {
            get {
                return this.cPUManufacturerField;
            }
            set {
                this.cPUManufacturerField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits CPUSpeed {
            get {
                return this.cPUSpeedField;
            }
            set {
                this.cPUSpeedField = value;
            }
        }
        
        /// <remarks/>
        public string CPUType {
            get {
                return this.cPUTypeField;
            }
            set {
                this.cPUTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Creator")]
        public MerchantItemAttributesCreator[] Creator {
            get {
                return this.creatorField;
            }
            set {
                this.creatorField = value;
            }
        }
        
        /// <remarks/>
        public string Cuisine {
            get {
                return this.cuisineField;
            }
            set {
                this.cuisineField = value;
            }
        }
        
        /// <remarks/>
        public string Customizable {
            get {
                return this.customizableField;
            }
            set {
                this.customizableField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits DelayBetweenShots {
            get {
                return this.delayBetweenShotsField;
            }
            set {
                this.delayBetweenShotsField = value;
            }
        }
        
        /// <remarks/>
        public string DeliveryOption {
            get {
                return this.deliveryOptionField;
            }
            set {
                this.deliveryOptionField = value;
            }
        }
        
        /// <remarks/>
        public string Department {
            get {
                return this.departmentField;
            }
            set {
                this.departmentField = value;
            }
        }
        
        /// <remarks/>
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string DeweyDecimalNumber {
            get {
                return this.deweyDecimalNumberField;
            }
            set {
                this.deweyDecimalNumberField = value;
            }
        }
        
        /// <remarks/>
        public string DialColor {
            get {
                return this.dialColorField;
            }
            set {
                this.dialColorField = value;
            }
        }
        
        /// <remarks/>
        public string DialWindowMaterialType {
            get {
                return this.dialWindowMaterialTypeField;
            }
            set {
                this.dialWindowMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits DigitalZoom {
            get {
                return this.digitalZoomField;
            }
            set {
                this.digitalZoomField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Director")]
        public string[] Director {
            get {
                return this.directorField;
            }
            set {
                this.directorField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits DisplaySize {
            get {
                return this.displaySizeField;
            }
            set {
                this.displaySizeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DrumSetPieceQuantity {
            get {
                return this.drumSetPieceQuantityField;
            }
            set {
                this.drumSetPieceQuantityField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DVDLayers {
            get {
                return this.dVDLayersField;
            }
            set {
                this.dVDLayersField = value;
            }
        }
        
        /// <remarks/>
        public string DVDRWDescription {
            get {
                return this.dVDRWDescriptionField;
            }
            set {
                this.dVDRWDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string DVDSides {
            get {
                return this.dVDSidesField;
            }
            set {
                this.dVDSidesField = value;
            }
        }
        
        /// <remarks/>
        public string DPCI {
            get {
                return this.dPCIField;
            }
            set {
                this.dPCIField = value;
            }
        }
        
        /// <remarks/>
        public string EAN {
            get {
                return this.eANField;
            }
            set {
                this.eANField = value;
            }
        }
        
        /// <remarks/>
        public string Edition {
            get {
                return this.editionField;
            }
            set {
                this.editionField = value;
            }
        }
        
        /// <remarks/>
        public string ESRBAgeRating {
            get {
                return this.eSRBAgeRatingField;
            }
            set {
                this.eSRBAgeRatingField = value;
            }
        }
        
        /// <remarks/>
        public string ExternalDisplaySupportDescription {
            get {
                return this.externalDisplaySupportDescriptionField;
            }
            set {
                this.externalDisplaySupportDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string FabricType {
            get {
                return this.fabricTypeField;
            }
            set {
                this.fabricTypeField = value;
            }
        }
        
        /// <remarks/>
        public string FaxNumber {
            get {
                return this.faxNumberField;
            }
            set {
                this.faxNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Feature")]
        public string[] Feature {
            get {
                return this.featureField;
            }
            set {
                this.featureField = value;
            }
        }
        
        /// <remarks/>
        public StringWithUnits FirstIssueLeadTime {
            get {
                return this.firstIssueLeadTimeField;
            }
            set {
                this.firstIssueLeadTimeField = value;
            }
        }
        
        /// <remarks/>
        public string FloppyDiskDriveDescription {
            get {
                return this.floppyDiskDriveDescriptionField;
            }
            set {
                this.floppyDiskDriveDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Format")]
        public string[] Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
            }
        }
        
        /// <remarks/>
        public Price FixedShippingCharge {
            get {
                return this.fixedShippingChargeField;
            }
            set {
                this.fixedShippingChargeField = value;
            }
        }
        
        /// <remarks/>
        public string GemType {
            get {
                return this.gemTypeField;
            }
            set {
                this.gemTypeField = value;
            }
        }
        
        /// <remarks/>
        public string GraphicsCardInterface {
            get {
                return this.graphicsCardInterfaceField;
            }
            set {
                this.graphicsCardInterfaceField = value;
            }
        }
        
        /// <remarks/>
        public string GraphicsDescription {
            get {
                return this.graphicsDescriptionField;
            }
            set {
                this.graphicsDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits GraphicsMemorySize {
            get {
                return this.graphicsMemorySizeField;
            }
            set {
                this.graphicsMemorySizeField = value;
            }
        }
        
        /// <remarks/>
        public string GuitarAttribute {
            get {
                return this.guitarAttributeField;
            }
            set {
                this.guitarAttributeField = value;
            }
        }
        
        /// <remarks/>
        public string GuitarBridgeSystem {
            get {
                return this.guitarBridgeSystemField;
            }
            set {
                this.guitarBridgeSystemField = value;
            }
        }
        
        /// <remarks/>
        public string GuitarPickThickness {
            get {
                return this.guitarPickThicknessField;
            }
            set {
                this.guitarPickThicknessField = value;
            }
        }
        
        /// <remarks/>
        public string GuitarPickupConfiguration {
            get {
                return this.guitarPickupConfigurationField;
            }
            set {
                this.guitarPickupConfigurationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string HardDiskCount {
            get {
                return this.hardDiskCountField;
            }
            set {
                this.hardDiskCountField = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits HardDiskSize {
            get {
                return this.hardDiskSizeField;
            }
            set {
                this.hardDiskSizeField = value;
            }
        }
        
        /// <remarks/>
        public bool HasAutoFocus {
            get {
                return this.hasAutoFocusField;
            }
            set {
                this.hasAutoFocusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasAutoFocusSpecified {
            get {
                return this.hasAutoFocusFieldSpecified;
            }
            set {
                this.hasAutoFocusFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasBurstMode {
            get {
                return this.hasBurstModeField;
            }
            set {
                this.hasBurstModeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasBurstModeSpecified {
            get {
                return this.hasBurstModeFieldSpecified;
            }
            set {
                this.hasBurstModeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasInCameraEditing {
            get {
                return this.hasInCameraEditingField;
            }
            set {
                this.hasInCameraEditingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasInCameraEditingSpecified {
            get {
                return this.hasInCameraEditingFieldSpecified;
            }
            set {
                this.hasInCameraEditingFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasRedEyeReduction {
            get {
                return this.hasRedEyeReductionField;
            }
            set {
                this.hasRedEyeReductionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasRedEyeReductionSpecified {
            get {
                return this.hasRedEyeReductionFieldSpecified;
            }
            set {
                this.hasRedEyeReductionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasSelfTimer {
            get {
                return this.hasSelfTimerField;
            }
            set {
                this.hasSelfTimerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasSelfTimerSpecified {
            get {
                return this.hasSelfTimerFieldSpecified;
            }
            set {
                this.hasSelfTimerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasTripodMount {
            get {
                return this.hasTripodMountField;
            }
            set {
                this.hasTripodMountField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasTripodMountSpecified {
            get {
                return this.hasTripodMountFieldSpecified;
            }
            set {
                this.hasTripodMountFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasVideoOut {
            get {
                return this.hasVideoOutField;
            }
            set {
                this.hasVideoOutField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasVideoOutSpecified {
            get {
                return this.hasVideoOutFieldSpecified;
            }
            set {
                this.hasVideoOutFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool HasViewfinder {
            get {
                return this.hasViewfinderField;
            }
            set {
                this.hasViewfinderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HasViewfinderSpecified {
            get {
                return this.hasViewfinderFieldSpecified;
            }
            set {
                this.hasViewfinderFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string HazardousMaterialType {
            get {
                return this.hazardousMaterialTypeField;
            }
            set {
                this.hazardousMaterialTypeField = value;
            }
        }
        
        /// <remarks/>
        public string HoursOfOperation {
            get {
                return this.hoursOfOperationField;
            }
            set {
                this.hoursOfOperationField = value;
            }
        }
        
        /// <remarks/>
        public string IncludedSoftware {
            get {
                return this.includedSoftwareField;
            }
            set {
                this.includedSoftwareField = value;
            }
        }
        
        /// <remarks/>
        public bool IncludesMp3Player {
            get {
                return this.includesMp3PlayerField;
            }
            set {
                this.includesMp3PlayerField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IncludesMp3PlayerSpecified {
            get {
                return this.includesMp3PlayerFieldSpecified;
            }
            set {
                this.includesMp3PlayerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string Indications {
            get {
                return this.indicationsField;
            }
            set {
                this.indicationsField = value;
            }
        }
        
        /// <remarks/>
        public string Ingredients {
            get {
                return this.ingredientsField;
            }
            set {
                this.ingredientsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("IngredientsSetElement")]
        public string[] IngredientsSetElement {
            get {
                return this.ingredientsSetElementField;
            }
            set {
                this.ingredientsSetElementField = value;
            }
        }
        
        /// <remarks/>
        public string InstrumentKey {
            get {
                return this.instrumentKeyField;
            }
            set {
                this.instrumentKeyField = value;
            }
        }
        
        /// <remarks/>
        public bool IsAutographed {
            get {
                return this.isAutographedField;
            }
            set {
                this.isAutographedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsAutographedSpecified {
            get {
                return this.isAutographedFieldSpecified;
            }
            set {
                this.isAutographedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string ISBN {
            get {
                return this.iSBNField;
            }
            set {
                this.iSBNField = value;
            }
        }
        
        /// <remarks/>
        public bool IsEmailNotifyAvailable {
            get {
                return this.isEmailNotifyAvailableField;
            }
            set {
                this.isEmailNotifyAvailableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEmailNotifyAvailableSpecified {
            get {
                return this.isEmailNotifyAvailableFieldSpecified;
            }
            set {
                this.isEmailNotifyAvailableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IsFragile {
            get {
                return this.isFragileField;
            }
            set {
                this.isFragileField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsFragileSpecified {
            get {
                return this.isFragileFieldSpecified;
            }
            set {
                this.isFragileFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IsLabCreated {
            get {
                return this.isLabCreatedField;
            }
            set {
                this.isLabCreatedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsLabCreatedSpecified {
            get {
                return this.isLabCreatedFieldSpecified;
            }
            set {
                this.isLabCreatedFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public bool IsMemorabilia {
            get {
                return this.isMemorabiliaField;
            }
            set {
                this.isMemorabiliaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsMemorabiliaSpecified {
            get {
                return this.isMemorabiliaFieldSpecified;
            }
            set {
                this.isMemorabiliaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits ISOEquivalent {
            get {
                return this.iSOEquivalentField;
            }
            set {
                this.iSOEquivalentField = value;
            }
        }
        
        /// <remarks/>
        public string IssuesPerYear {
            get {
                return this.issuesPerYearField;
            }
            set {
                this.issuesPerYearField = value;
            }
        }
        
        /// <remarks/>
        public MerchantItemAttributesItemDimensions ItemDimensions {
            get {
                return this.itemDimensionsField;
            }
            set {
                this.itemDimensionsField = value;
            }
        }
        
        /// <remarks/>
        public string KeyboardDescription {
            get {
                return this.keyboardDescriptionField;
            }
            set {
                this.keyboardDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string Label {
            get {
                return this.labelField;
            }
            set {
                this.labelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Language", IsNullable=false)]
        public MerchantItemAttributesLanguage[] Languages {
            get {
                return this.languagesField;
            }
            set {
                this.languagesField = value;
            }
        }
        
        /// <remarks/>
        public string LegalDisclaimer {
            get {
                return this.legalDisclaimerField;
            }
            set {
                this.legalDisclaimerField = value;
            }
        }
        
        /// <remarks/>
        public string LineVoltage {
            get {
                return this.lineVoltageField;
            }
            set {
                this.lineVoltageField = value;
            }
        }
        
        /// <remarks/>
        public Price ListPrice {
            get {
                return this.listPriceField;
            }
            set {
                this.listPriceField = value;
            }
        }
        
        /// <remarks/>
        public string MacroFocusRange {
            get {
                return this.macroFocusRangeField;
            }
            set {
                this.macroFocusRangeField = value;
            }
        }
        
        /// <remarks/>
        public string MagazineType {
            get {
                return this.magazineTypeField;
            }
            set {
                this.magazineTypeField = value;
            }
        }
        
        /// <remarks/>
        public string MalletHardness {
            get {
                return this.malletHardnessField;
            }
            set {
                this.malletHardnessField = value;
            }
        }
        
        /// <remarks/>
        public string Manufacturer {
            get {
                return this.manufacturerField;
            }
            set {
                this.manufacturerField = value;
            }
        }
        
        /// <remarks/>
        public string ManufacturerLaborWarrantyDescription {
            get {
                return this.manufacturerLaborWarrantyDescriptionField;
            }
            set {
                this.manufacturerLaborWarrantyDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits ManufacturerMaximumAge {
            get {
                return this.manufacturerMaximumAgeField;
            }
            set {
                this.manufacturerMaximumAgeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits ManufacturerMinimumAge {
            get {
                return this.manufacturerMinimumAgeField;
            }
            set {
                this.manufacturerMinimumAgeField = value;
            }
        }
        
        /// <remarks/>
        public string ManufacturerPartsWarrantyDescription {
            get {
                return this.manufacturerPartsWarrantyDescriptionField;
            }
            set {
                this.manufacturerPartsWarrantyDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string MaterialType {
            get {
                return this.materialTypeField;
            }
            set {
                this.materialTypeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MaximumAperture {
            get {
                return this.maximumApertureField;
            }
            set {
                this.maximumApertureField = value;
            }
        }
        
        /// <remarks/>
        public string MaximumColorDepth {
            get {
                return this.maximumColorDepthField;
            }
            set {
                this.maximumColorDepthField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MaximumFocalLength {
            get {
                return this.maximumFocalLengthField;
            }
            set {
                this.maximumFocalLengthField = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits MaximumHighResolutionImages {
            get {
                return this.maximumHighResolutionImagesField;
            }
            set {
                this.maximumHighResolutionImagesField = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits MaximumHorizontalResolution {
            get {
                return this.maximumHorizontalResolutionField;
            }
            set {
                this.maximumHorizontalResolutionField = value;
            }
        }
        
        /// <remarks/>
        public string MaximumLowResolutionImages {
            get {
                return this.maximumLowResolutionImagesField;
            }
            set {
                this.maximumLowResolutionImagesField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MaximumResolution {
            get {
                return this.maximumResolutionField;
            }
            set {
                this.maximumResolutionField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MaximumShutterSpeed {
            get {
                return this.maximumShutterSpeedField;
            }
            set {
                this.maximumShutterSpeedField = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits MaximumVerticalResolution {
            get {
                return this.maximumVerticalResolutionField;
            }
            set {
                this.maximumVerticalResolutionField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MaximumWeightRecommendation {
            get {
                return this.maximumWeightRecommendationField;
            }
            set {
                this.maximumWeightRecommendationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string MemorySlotsAvailable {
            get {
                return this.memorySlotsAvailableField;
            }
            set {
                this.memorySlotsAvailableField = value;
            }
        }
        
        /// <remarks/>
        public string MetalStamp {
            get {
                return this.metalStampField;
            }
            set {
                this.metalStampField = value;
            }
        }
        
        /// <remarks/>
        public string MetalType {
            get {
                return this.metalTypeField;
            }
            set {
                this.metalTypeField = value;
            }
        }
        
        /// <remarks/>
        public string MiniMovieDescription {
            get {
                return this.miniMovieDescriptionField;
            }
            set {
                this.miniMovieDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public Price MinimumAdvertisedPrice {
            get {
                return this.minimumAdvertisedPriceField;
            }
            set {
                this.minimumAdvertisedPriceField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MinimumFocalLength {
            get {
                return this.minimumFocalLengthField;
            }
            set {
                this.minimumFocalLengthField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MinimumShutterSpeed {
            get {
                return this.minimumShutterSpeedField;
            }
            set {
                this.minimumShutterSpeedField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ModelYear {
            get {
                return this.modelYearField;
            }
            set {
                this.modelYearField = value;
            }
        }
        
        /// <remarks/>
        public string ModemDescription {
            get {
                return this.modemDescriptionField;
            }
            set {
                this.modemDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MonitorSize {
            get {
                return this.monitorSizeField;
            }
            set {
                this.monitorSizeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits MonitorViewableDiagonalSize {
            get {
                return this.monitorViewableDiagonalSizeField;
            }
            set {
                this.monitorViewableDiagonalSizeField = value;
            }
        }
        
        /// <remarks/>
        public string MouseDescription {
            get {
                return this.mouseDescriptionField;
            }
            set {
                this.mouseDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string MPN {
            get {
                return this.mPNField;
            }
            set {
                this.mPNField = value;
            }
        }
        
        /// <remarks/>
        public string MusicalStyle {
            get {
                return this.musicalStyleField;
            }
            set {
                this.musicalStyleField = value;
            }
        }
        
        /// <remarks/>
        public string NativeResolution {
            get {
                return this.nativeResolutionField;
            }
            set {
                this.nativeResolutionField = value;
            }
        }
        
        /// <remarks/>
        public string Neighborhood {
            get {
                return this.neighborhoodField;
            }
            set {
                this.neighborhoodField = value;
            }
        }
        
        /// <remarks/>
        public string NetworkInterfaceDescription {
            get {
                return this.networkInterfaceDescriptionField;
            }
            set {
                this.networkInterfaceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string NotebookDisplayTechnology {
            get {
                return this.notebookDisplayTechnologyField;
            }
            set {
                this.notebookDisplayTechnologyField = value;
            }
        }
        
        /// <remarks/>
        public string NotebookPointingDeviceDescription {
            get {
                return this.notebookPointingDeviceDescriptionField;
            }
            set {
                this.notebookPointingDeviceDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfDiscs {
            get {
                return this.numberOfDiscsField;
            }
            set {
                this.numberOfDiscsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfIssues {
            get {
                return this.numberOfIssuesField;
            }
            set {
                this.numberOfIssuesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfItems {
            get {
                return this.numberOfItemsField;
            }
            set {
                this.numberOfItemsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfKeys {
            get {
                return this.numberOfKeysField;
            }
            set {
                this.numberOfKeysField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfPages {
            get {
                return this.numberOfPagesField;
            }
            set {
                this.numberOfPagesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfPearls {
            get {
                return this.numberOfPearlsField;
            }
            set {
                this.numberOfPearlsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfRapidFireShots {
            get {
                return this.numberOfRapidFireShotsField;
            }
            set {
                this.numberOfRapidFireShotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfStones {
            get {
                return this.numberOfStonesField;
            }
            set {
                this.numberOfStonesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfStrings {
            get {
                return this.numberOfStringsField;
            }
            set {
                this.numberOfStringsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string NumberOfTracks {
            get {
                return this.numberOfTracksField;
            }
            set {
                this.numberOfTracksField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits OpticalZoom {
            get {
                return this.opticalZoomField;
            }
            set {
                this.opticalZoomField = value;
            }
        }
        
        /// <remarks/>
        public string OriginalReleaseDate {
            get {
                return this.originalReleaseDateField;
            }
            set {
                this.originalReleaseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string OutputWattage {
            get {
                return this.outputWattageField;
            }
            set {
                this.outputWattageField = value;
            }
        }
        
        /// <remarks/>
        public MerchantItemAttributesPackageDimensions PackageDimensions {
            get {
                return this.packageDimensionsField;
            }
            set {
                this.packageDimensionsField = value;
            }
        }
        
        /// <remarks/>
        public string PearlLustre {
            get {
                return this.pearlLustreField;
            }
            set {
                this.pearlLustreField = value;
            }
        }
        
        /// <remarks/>
        public string PearlMinimumColor {
            get {
                return this.pearlMinimumColorField;
            }
            set {
                this.pearlMinimumColorField = value;
            }
        }
        
        /// <remarks/>
        public string PearlShape {
            get {
                return this.pearlShapeField;
            }
            set {
                this.pearlShapeField = value;
            }
        }
        
        /// <remarks/>
        public string PearlStringingMethod {
            get {
                return this.pearlStringingMethodField;
            }
            set {
                this.pearlStringingMethodField = value;
            }
        }
        
        /// <remarks/>
        public string PearlSurfaceBlemishes {
            get {
                return this.pearlSurfaceBlemishesField;
            }
            set {
                this.pearlSurfaceBlemishesField = value;
            }
        }
        
        /// <remarks/>
        public string PearlType {
            get {
                return this.pearlTypeField;
            }
            set {
                this.pearlTypeField = value;
            }
        }
        
        /// <remarks/>
        public string PearlUniformity {
            get {
                return this.pearlUniformityField;
            }
            set {
                this.pearlUniformityField = value;
            }
        }
        
        /// <remarks/>
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PhotoFlashType")]
        public string[] PhotoFlashType {
            get {
                return this.photoFlashTypeField;
            }
            set {
                this.photoFlashTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PictureFormat")]
        public string[] PictureFormat {
            get {
                return this.pictureFormatField;
            }
            set {
                this.pictureFormatField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Platform")]
        public string[] Platform {
            get {
                return this.platformField;
            }
            set {
                this.platformField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string PriceRating {
            get {
                return this.priceRatingField;
            }
            set {
                this.priceRatingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string ProcessorCount {
            get {
                return this.processorCountField;
            }
            set {
                this.processorCountField = value;
            }
        }
        
        /// <remarks/>
        public string ProductGroup {
            get {
                return this.productGroupField;
            }
            set {
                this.productGroupField = value;
            }
        }
        
        /// <remarks/>
        public string PromotionalTag {
            get {
                return this.promotionalTagField;
            }
            set {
                this.promotionalTagField = value;
            }
        }
        
        /// <remarks/>
        public string POBoxShippingExcluded {
            get {
                return this.pOBoxShippingExcludedField;
            }
            set {
                this.pOBoxShippingExcludedField = value;
            }
        }
        
        /// <remarks/>
        public string PublicationDate {
            get {
                return this.publicationDateField;
            }
            set {
                this.publicationDateField = value;
            }
        }
        
        /// <remarks/>
        public string Publisher {
            get {
                return this.publisherField;
            }
            set {
                this.publisherField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("PurchasingChannel")]
        public string[] PurchasingChannel {
            get {
                return this.purchasingChannelField;
            }
            set {
                this.purchasingChannelField = value;
            }
        }
        
        /// <remarks/>
        public string ReadingLevel {
            get {
                return this.readingLevelField;
            }
            set {
                this.readingLevelField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string RecorderTrackCount {
            get {
                return this.recorderTrackCountField;
            }
            set {
                this.recorderTrackCountField = value;
            }
        }
        
        /// <remarks/>
        public string RegionCode {
            get {
                return this.regionCodeField;
            }
            set {
                this.regionCodeField = value;
            }
        }
        
        /// <remarks/>
        public string RegionOfOrigin {
            get {
                return this.regionOfOriginField;
            }
            set {
                this.regionOfOriginField = value;
            }
        }
        
        /// <remarks/>
        public string ReleaseDate {
            get {
                return this.releaseDateField;
            }
            set {
                this.releaseDateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ReturnMethod")]
        public string[] ReturnMethod {
            get {
                return this.returnMethodField;
            }
            set {
                this.returnMethodField = value;
            }
        }
        
        /// <remarks/>
        public string RemovableMemory {
            get {
                return this.removableMemoryField;
            }
            set {
                this.removableMemoryField = value;
            }
        }
        
        /// <remarks/>
        public string ResolutionModes {
            get {
                return this.resolutionModesField;
            }
            set {
                this.resolutionModesField = value;
            }
        }
        
        /// <remarks/>
        public string ReturnPolicy {
            get {
                return this.returnPolicyField;
            }
            set {
                this.returnPolicyField = value;
            }
        }
        
        /// <remarks/>
        public string RingSize {
            get {
                return this.ringSizeField;
            }
            set {
                this.ringSizeField = value;
            }
        }
        
        /// <remarks/>
        public string SafetyWarning {
            get {
                return this.safetyWarningField;
            }
            set {
                this.safetyWarningField = value;
            }
        }
        
        /// <remarks/>
        public string SalesRestriction {
            get {
                return this.salesRestrictionField;
            }
            set {
                this.salesRestrictionField = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits SecondaryCacheSize {
            get {
                return this.secondaryCacheSizeField;
            }
            set {
                this.secondaryCacheSizeField = value;
            }
        }
        
        /// <remarks/>
        public string SettingType {
            get {
                return this.settingTypeField;
            }
            set {
                this.settingTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public string SKU {
            get {
                return this.sKUField;
            }
            set {
                this.sKUField = value;
            }
        }
        
        /// <remarks/>
        public string SoldInStores {
            get {
                return this.soldInStoresField;
            }
            set {
                this.soldInStoresField = value;
            }
        }
        
        /// <remarks/>
        public string SizePerPearl {
            get {
                return this.sizePerPearlField;
            }
            set {
                this.sizePerPearlField = value;
            }
        }
        
        /// <remarks/>
        public string SkillLevel {
            get {
                return this.skillLevelField;
            }
            set {
                this.skillLevelField = value;
            }
        }
        
        /// <remarks/>
        public string SoundCardDescription {
            get {
                return this.soundCardDescriptionField;
            }
            set {
                this.soundCardDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SpeakerCount {
            get {
                return this.speakerCountField;
            }
            set {
                this.speakerCountField = value;
            }
        }
        
        /// <remarks/>
        public string SpeakerDescription {
            get {
                return this.speakerDescriptionField;
            }
            set {
                this.speakerDescriptionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SpecialFeatures")]
        public string[] SpecialFeatures {
            get {
                return this.specialFeaturesField;
            }
            set {
                this.specialFeaturesField = value;
            }
        }
        
        /// <remarks/>
        public string StoneClarity {
            get {
                return this.stoneClarityField;
            }
            set {
                this.stoneClarityField = value;
            }
        }
        
        /// <remarks/>
        public string StoneColor {
            get {
                return this.stoneColorField;
            }
            set {
                this.stoneColorField = value;
            }
        }
        
        /// <remarks/>
        public string StoneCut {
            get {
                return this.stoneCutField;
            }
            set {
                this.stoneCutField = value;
            }
        }
        
        /// <remarks/>
        public string StoneShape {
            get {
                return this.stoneShapeField;
            }
            set {
                this.stoneShapeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits StoneWeight {
            get {
                return this.stoneWeightField;
            }
            set {
                this.stoneWeightField = value;
            }
        }
        
        /// <remarks/>
        public string Studio {
            get {
                return this.studioField;
            }
            set {
                this.studioField = value;
            }
        }
        
        /// <remarks/>
        public NonNegativeIntegerWithUnits SubscriptionLength {
            get {
                return this.subscriptionLengthField;
            }
            set {
                this.subscriptionLengthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("SupportedImageType")]
        public string[] SupportedImageType {
            get {
                return this.supportedImageTypeField;
            }
            set {
                this.supportedImageTypeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits SystemBusSpeed {
            get {
                return this.systemBusSpeedField;
            }
            set {
                this.systemBusSpeedField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits SystemMemorySizeMax {
            get {
                return this.systemMemorySizeMaxField;
            }
            set {
                this.systemMemorySizeMaxField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits SystemMemorySize {
            get {
                return this.systemMemorySizeField;
            }
            set {
                this.systemMemorySizeField = value;
            }
        }
        
        /// <remarks/>
        public string SystemMemoryType {
            get {
                return this.systemMemoryTypeField;
            }
            set {
                this.systemMemoryTypeField = value;
            }
        }
        
        /// <remarks/>
        public string TellingPageIndicator {
            get {
                return this.tellingPageIndicatorField;
            }
            set {
                this.tellingPageIndicatorField = value;
            }
        }
        
        /// <remarks/>
        public string TheatricalReleaseDate {
            get {
                return this.theatricalReleaseDateField;
            }
            set {
                this.theatricalReleaseDateField = value;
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
        public DecimalWithUnits TotalDiamondWeight {
            get {
                return this.totalDiamondWeightField;
            }
            set {
                this.totalDiamondWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalExternalBaysFree {
            get {
                return this.totalExternalBaysFreeField;
            }
            set {
                this.totalExternalBaysFreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalFirewirePorts {
            get {
                return this.totalFirewirePortsField;
            }
            set {
                this.totalFirewirePortsField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits TotalGemWeight {
            get {
                return this.totalGemWeightField;
            }
            set {
                this.totalGemWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalInternalBaysFree {
            get {
                return this.totalInternalBaysFreeField;
            }
            set {
                this.totalInternalBaysFreeField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits TotalMetalWeight {
            get {
                return this.totalMetalWeightField;
            }
            set {
                this.totalMetalWeightField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalNTSCPALPorts {
            get {
                return this.totalNTSCPALPortsField;
            }
            set {
                this.totalNTSCPALPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalParallelPorts {
            get {
                return this.totalParallelPortsField;
            }
            set {
                this.totalParallelPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalPCCardSlots {
            get {
                return this.totalPCCardSlotsField;
            }
            set {
                this.totalPCCardSlotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalPCISlotsFree {
            get {
                return this.totalPCISlotsFreeField;
            }
            set {
                this.totalPCISlotsFreeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalSerialPorts {
            get {
                return this.totalSerialPortsField;
            }
            set {
                this.totalSerialPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalSVideoOutPorts {
            get {
                return this.totalSVideoOutPortsField;
            }
            set {
                this.totalSVideoOutPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalUSB2Ports {
            get {
                return this.totalUSB2PortsField;
            }
            set {
                this.totalUSB2PortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalUSBPorts {
            get {
                return this.totalUSBPortsField;
            }
            set {
                this.totalUSBPortsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string TotalVGAOutPorts {
            get {
                return this.totalVGAOutPortsField;
            }
            set {
                this.totalVGAOutPortsField = value;
            }
        }
        
        /// <remarks/>
        public string UPC {
            get {
                return this.uPCField;
            }
            set {
                this.uPCField = value;
            }
        }
        
        /// <remarks/>
        public string VariationDenomination {
            get {
                return this.variationDenominationField;
            }
            set {
                this.variationDenominationField = value;
            }
        }
        
        /// <remarks/>
        public string VariationDescription {
            get {
                return this.variationDescriptionField;
            }
            set {
                this.variationDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public MerchantItemAttributesVendorRebate VendorRebate {
            get {
                return this.vendorRebateField;
            }
            set {
                this.vendorRebateField = value;
            }
        }
        
        /// <remarks/>
        public string Warranty {
            get {
                return this.warrantyField;
            }
            set {
                this.warrantyField = value;
            }
        }
        
        /// <remarks/>
        public string WatchMovementType {
            get {
                return this.watchMovementTypeField;
            }
            set {
                this.watchMovementTypeField = value;
            }
        }
        
        /// <remarks/>
        public string WebsiteBuyability {
            get {
                return this.websiteBuyabilityField;
            }
            set {
                this.websiteBuyabilityField = value;
            }
        }
        
        /// <remarks/>
        public DecimalWithUnits WaterResistanceDepth {
            get {
                return this.waterResistanceDepthField;
            }
            set {
                this.waterResistanceDepthField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string WirelessMicrophoneFrequency {
            get {
                return this.wirelessMicrophoneFrequencyField;
            }
            set {
                this.wirelessMicrophoneFrequencyField = value;
            }
        }
    }
}
