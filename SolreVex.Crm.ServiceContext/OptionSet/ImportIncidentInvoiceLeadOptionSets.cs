#pragma warning disable CS1591

namespace SolreVex.Crm.ServiceContext.OptionSet
{
	/// <summary>
	/// 'ImportMapTargetEntity'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum ImportMapTargetEntity
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		RoleTemplate = 1037,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CaseResolution = 4206,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PriceListItem = 1026,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RelationshipRoleMap = 4501,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Trackinginformationfordeletedentities = 35,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DuplicateDetectionRule = 4414,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WebResource = 9333,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ImportLog = 4423,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EMailHash = 4023,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Attachment = 1002,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Dependency = 7105,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageRequest = 4609,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserEntityUISettings = 2500,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WebWizardAccessPrivilege = 4803,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TimeZoneLocalizedName = 4812,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ImportEntityMapping = 4428,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Task = 4212,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReplicationBacklog = 1140,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceBus = 10014,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PluginType = 4602,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RollupQuery = 9602,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SalesLiterature = 1038,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ImportJob = 9107,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Email = 4202,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageProcessingStepImage = 4615,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FixedMonthlyFiscalCalendar = 2004,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BusinessUnit = 10,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RelationshipRole = 4500,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CampaignActivity = 4402,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SubscriptionSynchronizationInformation = 33,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		License = 2027,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserSettings = 150,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Announcement = 132,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PostRegarding = 8002,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LookupMapping = 4419,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UnitGroup = 1056,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OrderClose = 4209,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Product = 1024,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Solution = 7100,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		StringMap = 1043,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		QuickCampaign = 4406,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TelephonyAttribute = 10015,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SchedulingGroup = 4005,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReportLink = 9104,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WorkflowWaitSubscription = 4702,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ResourceExpansion = 4010,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DuplicateRuleCondition = 4416,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Report = 9100,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AnnualFiscalCalendar = 2000,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TransformationParameterMapping = 4427,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InternalAddress = 1003,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Clientupdate = 36,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CampaignResponse = 4401,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ConnectionRole = 3231,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FilterTemplate = 30,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SalesProcessInstance = 32,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ConnectionRoleObjectTypeCode = 3233,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageProcessingStepSecureConfiguration = 4616,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Contract = 1010,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Organization = 1019,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BulkDeleteFailure = 4425,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ISVConfig = 4705,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageFilter = 4607,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Activity = 4200,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Like = 8006,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RibbonContextGroup = 1115,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SavedView = 4230,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		QuoteProduct = 1085,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageResponse = 4610,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ProcessConfiguration = 9650,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FieldPermission = 1201,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FacilityEquipment = 4000,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SolutionComponent = 7103,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EMailSearch = 4299,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ActivityParty = 135,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DisplayString = 4102,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SystemForm = 1030,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceActivity = 4214,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SystemJob = 4700,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OrganizationStatistic = 4708,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TransformationMapping = 4426,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessagePair = 4613,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PostRole = 8001,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ProcessDependency = 4704,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MarketingList = 4300,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Order = 1088,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Follow = 8003,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Team = 9,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MarketingListMember = 4301,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ProductAssociation = 1025,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Goal = 9600,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DataMap = 4411,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Calendar = 4003,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MailMergeTemplate = 9106,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Opportunity = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RollupField = 9604,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Unit = 1055,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserFiscalCalendar = 1086,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EmailTemplate = 2010,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		QueueItem = 2029,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ProductSubstitute = 1028,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ContractTemplate = 2011,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Commitment = 4215,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Subject = 129,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Case = 112,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Account = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DialogSession = 4710,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Appointment = 4201,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WizardPage = 4802,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Fax = 4204,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SiteMap = 4709,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Service = 4001,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Currency = 9105,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SecurityRole = 1036,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SemiannualFiscalCalendar = 2001,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceEndpoint = 4618,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Connection = 3234,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PublisherAddress = 7102,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		GoalMetric = 9603,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CampaignItem = 4403,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RecurrenceRule = 4250,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserEntityInstanceData = 2501,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReportVisibility = 9103,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PhoneCall = 4210,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PluginAssembly = 4605,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ApplicationRibbons = 1120,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Auditing = 4567,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RibbonDifference = 1130,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserChart = 1112,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EMailAttachment = 1001,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		IndexedArticle = 126,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ColumnMapping = 4417,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		StatusMap = 1075,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Competitor = 123,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FieldSecurityProfile = 1200,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Subscription = 29,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReportRelatedEntity = 9101,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		QuoteClose = 4211,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PrivilegeObjectTypeCode = 31,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UserDashboard = 1031,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SystemUserPrincipal = 14,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DiscountList = 1080,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Site = 4009,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CampaignActivityItem = 4404,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		MonthlyFiscalCalendar = 2003,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessage = 4606,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OwnerMapping = 4420,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageResponseField = 4611,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RibbonCommand = 1116,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UnresolvedAddress = 2012,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EntityMap = 4600,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ProcessLog = 4706,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageRequestField = 4614,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SubscriptionClients = 1072,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TimeZoneRule = 4811,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		User = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ListValueMapping = 4418,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RibbonRule = 1117,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Resource = 4002,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		IntegrationStatus = 3000,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ApplicationFile = 4707,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WebWizard = 4800,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ArticleComment = 1082,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Quote = 1084,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DataImport = 4410,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SystemUserBusinessUnitEntityMap = 42,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OpportunityRelationship = 4503,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Post = 8000,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OpportunityProduct = 1083,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OrderProduct = 1089,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CalendarRule = 4004,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SalesAttachment = 1070,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ArticleTemplate = 1016,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SharePointSite = 9502,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SubscriptionManuallyTrackedObject = 37,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ContractLine = 1011,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LeadAddress = 1017,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RibbonTabToCommandMapping = 1113,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TimeZoneDefinition = 4810,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Letter = 4207,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DuplicateRecord = 4415,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InvalidDependency = 7107,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AttributeMap = 4601,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Publisher = 7101,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Discount = 1013,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Campaign = 4400,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Article = 127,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DisplayStringMap = 4101,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Owner = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Lead = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		View = 1039,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ImportSourceFile = 4412,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BusinessUnitMap = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Queue = 2020,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SdkMessageProcessingStep = 4608,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Territory = 2013,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ResourceSpecification = 4006,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Address = 1071,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InterProcessLock = 4011,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DependencyNode = 7106,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OpportunityClose = 4208,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CompetitorAddress = 1004,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PriceList = 1022,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ReportRelatedCategory = 9102,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Comment = 8005,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		QuarterlyFiscalCalendar = 2002,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Privilege = 1023,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Notification = 4110,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OrganizationUI = 1021,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BulkDeleteOperation = 4424,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FieldSharing = 44,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ImportData = 4413,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TelephonenumberIndex = 10016,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Invoice = 1090,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ResourceGroup = 4007,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BulkOperationLog = 4405,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Contact = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CustomerRelationship = 4502,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TelephonyUserSetting = 10017,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InvoiceProduct = 1091,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Note = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Process = 4703,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TeamProfiles = 1203,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		CompetitorProduct = 1006,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DocumentLocation = 9508,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SystemChart = 1111,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PluginTypeStatistic = 4603,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		RecurringAppointment = 4251,
	}

	/// <summary>
	/// 'ImportModeCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum ImportModeCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Create = 0,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Update = 1,
	}

	/// <summary>
	/// 'Origin'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum IncidentCaseOriginCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Phone = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Email = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Web = 3,
	}

	/// <summary>
	/// 'Type'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum IncidentCaseTypeCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Question = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Problem = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Request = 3,
	}

	/// <summary>
	/// 'ContractServiceLevel'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum IncidentContractServiceLevelCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Gold = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Silver = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Bronze = 3,
	}

	/// <summary>
	/// 'CustomerSatisfaction'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum IncidentCustomerSatisfactionCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		VerySatisfied = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Satisfied = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Neutral = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Dissatisfied = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		VeryDissatisfied = 1,
	}

	/// <summary>
	/// 'Stage'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum IncidentIncidentStageCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'PriorityCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum IncidentPriorityCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		High = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Normal = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Low = 3,
	}

	/// <summary>
	/// 'SeverityCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum IncidentSeverityCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'InvoiceState'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum InvoiceDetailInvoiceStateCode
	{
		/// <summary>
		/// 'Active'.<br />
		/// Invoice is active.
		/// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Active = 0,

		/// <summary>
		/// 'Closed'.<br />
		/// Invoice is closed.
		/// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Closed_deprecated = 1,

		/// <summary>
		/// 'Paid'.<br />
		/// Invoice is paid.
		/// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Paid = 2,

		/// <summary>
		/// 'Canceled'.<br />
		/// Invoice is canceled.
		/// </summary>
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Canceled = 3,
	}

	/// <summary>
	/// 'FreightTerms'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum InvoiceDetailShipTo_FreightTermsCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		FOB = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		NoCharge = 2,
	}

	/// <summary>
	/// 'PaymentTermsCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum InvoicePaymentTermsCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Net30 = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		_210Net30 = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Net45 = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Net60 = 4,
	}

	/// <summary>
	/// 'PriorityCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum InvoicePriorityCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'FreightTerms'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum InvoiceShipTo_FreightTermsCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'ShippingMethodCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum InvoiceShippingMethodCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Airborne = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DHL = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FedEx = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UPS = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PostalMail = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FullLoad = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WillCall = 7,
	}

	/// <summary>
	/// 'AddressTypeCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadAddress1_AddressTypeCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'ShippingMethodCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadAddress1_ShippingMethodCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'AddressTypeCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadAddress2_AddressTypeCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'ShippingMethodCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadAddress2_ShippingMethodCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		DefaultValue = 1,
	}

	/// <summary>
	/// 'IndustryCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadIndustryCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Accounting = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		AgricultureandNonpetrolNaturalResourceExtraction = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BroadcastingPrintingandPublishing = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Brokers = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BuildingSupplyRetail = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		BusinessServices = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Consulting = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ConsumerServices = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DesignDirectionandCreativeManagement = 9,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DistributorsDispatchersandProcessors = 10,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DoctorsOfficesandClinics = 11,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		DurableManufacturing = 12,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EatingandDrinkingPlaces = 13,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EntertainmentRetail = 14,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EquipmentRentalandLeasing = 15,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Financial = 16,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		FoodandTobaccoProcessing = 17,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InboundCapitalIntensiveProcessing = 18,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		InboundRepairandServices = 19,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Insurance = 20,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		LegalServices = 21,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		NonDurableMerchandiseRetail = 22,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		OutboundConsumerService = 23,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PetrochemicalExtractionandDistribution = 24,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ServiceRetail = 25,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SIGAffiliations = 26,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SocialServices = 27,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SpecialOutboundTradeContractors = 28,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		SpecialtyRealty = 29,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Transportation = 30,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		UtilityCreationandDistribution = 31,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		VehicleRetail = 32,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Wholesale = 33,
	}

	/// <summary>
	/// 'LeadQualityCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadLeadQualityCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Hot = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Warm = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Cold = 3,
	}

	/// <summary>
	/// 'LeadSourceCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadLeadSourceCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Advertisement = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		EmployeeReferral = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		ExternalReferral = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Partner = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		PublicRelations = 5,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Seminar = 6,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		TradeShow = 7,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Web = 8,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		WordofMouth = 9,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Other = 10,
	}

	/// <summary>
	/// 'PreferredContactMethodCode'.<br />
	/// 
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
	public enum LeadPreferredContactMethodCode
	{
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Any = 1,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Email = 2,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Phone = 3,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Fax = 4,

		[System.Runtime.Serialization.EnumMemberAttribute()]
		Mail = 5,
	}
}
#pragma warning restore CS1591
