using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'IndustryCode'.<br />
    /// Select the account's primary industry for use in marketing segmentation and demographic analysis.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AccountIndustryCode
	{
		
		[EnumMember()]
		Accounting = 1,
		
		[EnumMember()]
		AgricultureandNonpetrolNaturalResourceExtraction = 2,
		
		[EnumMember()]
		BroadcastingPrintingandPublishing = 3,
		
		[EnumMember()]
		Brokers = 4,
		
		[EnumMember()]
		BuildingSupplyRetail = 5,
		
		[EnumMember()]
		BusinessServices = 6,
		
		[EnumMember()]
		Consulting = 7,
		
		[EnumMember()]
		ConsumerServices = 8,
		
		[EnumMember()]
		DesignDirectionandCreativeManagement = 9,
		
		[EnumMember()]
		DistributorsDispatchersandProcessors = 10,
		
		[EnumMember()]
		DoctorsOfficesandClinics = 11,
		
		[EnumMember()]
		DurableManufacturing = 12,
		
		[EnumMember()]
		EatingandDrinkingPlaces = 13,
		
		[EnumMember()]
		EntertainmentRetail = 14,
		
		[EnumMember()]
		EquipmentRentalandLeasing = 15,
		
		[EnumMember()]
		Financial = 16,
		
		[EnumMember()]
		FoodandTobaccoProcessing = 17,
		
		[EnumMember()]
		InboundCapitalIntensiveProcessing = 18,
		
		[EnumMember()]
		InboundRepairandServices = 19,
		
		[EnumMember()]
		Insurance = 20,
		
		[EnumMember()]
		LegalServices = 21,
		
		[EnumMember()]
		NonDurableMerchandiseRetail = 22,
		
		[EnumMember()]
		OutboundConsumerService = 23,
		
		[EnumMember()]
		PetrochemicalExtractionandDistribution = 24,
		
		[EnumMember()]
		ServiceRetail = 25,
		
		[EnumMember()]
		SIGAffiliations = 26,
		
		[EnumMember()]
		SocialServices = 27,
		
		[EnumMember()]
		SpecialOutboundTradeContractors = 28,
		
		[EnumMember()]
		SpecialtyRealty = 29,
		
		[EnumMember()]
		Transportation = 30,
		
		[EnumMember()]
		UtilityCreationandDistribution = 31,
		
		[EnumMember()]
		VehicleRetail = 32,
		
		[EnumMember()]
		Wholesale = 33,
	}
