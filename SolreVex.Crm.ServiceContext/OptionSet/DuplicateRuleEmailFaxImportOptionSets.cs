/*
 * Defines integer-backed enumerations whose numbers are the option values for several fields. They
 * cover entity types matched by duplicate-detection rules, email notification reasons, email and
 * fax priorities, and a set of import mapping, file, status, log-phase and map settings. Each type
 * carries DataContractAttribute and each member EnumMemberAttribute with no Value, so
 * DataContractSerializer writes a member as its name and reads that name back to the number
 * declared here. The types have no methods or state. Their behavior comes only from these
 * attributes and the C# rules for enums, so a changed number or member name changes what is
 * written and read, while reordering members changes nothing.
 */
namespace SolreVex.Crm.ServiceContext
{
	namespace OptionSet
	{
		#region DuplicateRuleMatchingEntityTypeCode

		/// <summary>
		/// Gives each entity type a fixed integer code, running from Account = 1 up to
		/// TelephonyUserSetting = 10017. The members are not in numeric order, so Enum.GetValues
		/// returns them sorted by value rather than in the order written. No member has the value
		/// 0, so default(DuplicateRuleMatchingEntityTypeCode) and an unassigned field hold an
		/// unnamed value. DataContractSerializer rejects such a value when writing, as it rejects
		/// any integer not declared here; 11, for example, falls between BusinessUnit = 10 and
		/// SystemUserPrincipal = 14.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum DuplicateRuleMatchingEntityTypeCode
		{
			/// <summary>
			/// Because EnumMemberAttribute sets no Value, the serialized text is the member name
			/// itself. Renaming RoleTemplate therefore changes what is written, even though 1037
			/// stays the same.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			RoleTemplate = 1037,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			CaseResolution = 4206,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			PriceListItem = 1026,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			RelationshipRoleMap = 4501,

			/// <summary>
			/// The name is kept with its casing as written. Since the name is the serialized text,
			/// changing its casing would stop data serialized under the old spelling from mapping
			/// back to 35.
			/// </summary>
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

			/// <summary>
			/// ServiceBus is one of the members above 10000, along with TelephonyAttribute,
			/// TelephonenumberIndex and TelephonyUserSetting. The default int underlying type holds
			/// every value declared here, so no member needs a wider type.
			/// </summary>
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

			/// <summary>
			/// A cast such as (DuplicateRuleMatchingEntityTypeCode)4202 yields Email, and
			/// Email.ToString() returns "Email". Nearby codes like Activity = 4200, Appointment =
			/// 4201 and Fax = 4204 are distinct members, so an off-by-one number silently selects
			/// another type.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Email = 4202,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			SdkMessageProcessingStepImage = 4615,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			FixedMonthlyFiscalCalendar = 2004,

			/// <summary>
			/// The codes 1 through 10 are all named: Account 1, Contact 2, Opportunity 3, Lead 4,
			/// Note 5, BusinessUnitMap 6, Owner 7, User 8, Team 9, BusinessUnit 10. Any cast of a
			/// value in that range gives a named member.
			/// </summary>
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

			/// <summary>
			/// Clientupdate has a lowercase u as written. Enum.Parse is case-sensitive unless
			/// ignoreCase is true, so parsing "ClientUpdate" throws, while "Clientupdate" returns
			/// 36.
			/// </summary>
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

			/// <summary>
			/// SystemUserPrincipal = 14 follows BusinessUnit = 10 with no members for 11 to 13.
			/// Enum.IsDefined returns false for those numbers, and their ToString is the bare
			/// digits, for example "12".
			/// </summary>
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

			/// <summary>
			/// TelephonenumberIndex keeps a lowercase n. Text compared against the member name,
			/// whether from ToString or the serializer, must match that spelling exactly.
			/// </summary>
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

			/// <summary>
			/// RecurringAppointment = 4251 is the last member declared. The trailing comma after it
			/// is legal C#, so a member can be appended below without editing this line. Its number
			/// must not repeat one already used above, or two names would share one value.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			RecurringAppointment = 4251,
		}

		#endregion

		#region EmailNotifications

		/// <summary>
		/// Notifies user why email message was saved as a Draft - Message was saved as CRM email record, but some were not saved and/or truncated.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum EmailNotifications
		{
			/// <summary>
			/// None is 0, so default(EmailNotifications) and any unassigned field read as None and
			/// serialize without error. The type has no FlagsAttribute, so a combination such as 3
			/// is not a named value, and DataContractSerializer refuses to write it.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			None = 0,

			/// <summary>
			/// Because EnumMemberAttribute sets no Value, this whole identifier is the text written
			/// for 1. Shortening the name changes the serialized form, and data written under the
			/// long name would no longer read back.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ThemessagewassavedasaMicrosoftDynamicsCRMemailrecordbutnotalltheattachmentscouldbesavedwithitAnattachmentcannotbesavedifitisblockedorifitsfiletypeisinvalid = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Truncatedbody = 2,
		}

		#endregion

		#region EmailPriorityCode

		/// <summary>
		/// Specifies the priority of the email. Values can be Low, Normal or High.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum EmailPriorityCode
		{
			/// <summary>
			/// Low = 0 makes Low the default. An EmailPriorityCode that was never assigned reads as
			/// Low rather than Normal, even though Normal = 1 sits in the middle of the range.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Low = 0,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Normal = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			High = 2,
		}

		#endregion

		#region FaxPriorityCode

		/// <summary>
		/// Specifies the priority of the fax. Values can be Low, Normal or High.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum FaxPriorityCode
		{
			/// <summary>
			/// FaxPriorityCode repeats the numbers of EmailPriorityCode, but the two are separate
			/// types. Assigning one to the other needs an explicit cast, which keeps the number, so
			/// EmailPriorityCode.High cast to FaxPriorityCode is High, value 2.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Low = 0,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Normal = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			High = 2,
		}

		#endregion

		#region ImportEntityMappingDeDupe

		/// <summary>
		/// The members start at 1, so default(ImportEntityMappingDeDupe) is 0, which no member
		/// names. A field left unset must get Ignore or Eliminate before DataContractSerializer
		/// writes it, because the serializer rejects undeclared values.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportEntityMappingDeDupe
		{
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Ignore = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Eliminate = 2,
		}

		#endregion

		#region ImportEntityMappingProcessCode

		/// <summary>
		/// Uses the same three numbers as ImportFileProcessCode: 1 Process, 2 Ignore, 3 Internal. A
		/// cast from one type to the other through int keeps the meaning only while both types keep
		/// these numbers in step.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportEntityMappingProcessCode
		{
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Process = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Ignore = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Internal = 3,
		}

		#endregion

		#region ImportFileDataDelimiterCode

		/// <summary>
		/// Specify if field values might be enclosed in single or double quotes.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportFileDataDelimiterCode
		{
			/// <summary>
			/// None is 2, not 0, so default(ImportFileDataDelimiterCode) is an unnamed 0 rather
			/// than None. A test such as value == ImportFileDataDelimiterCode.None does not catch
			/// an unassigned field.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			DoubleQuote = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			None = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			SingleQuote = 3,
		}

		#endregion

		#region ImportFileFieldDelimiterCode

		/// <summary>
		/// Separates the values each record in the data file. Values can be comma (,), colon (:), tab ( ), or semicolon (;).
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportFileFieldDelimiterCode
		{
			/// <summary>
			/// The numbers do not follow the order the summary lists, which starts with comma;
			/// Colon is 1 and Comma is 2. Code that maps a character to a code should go through
			/// member names: ',' maps to Comma (2), ':' to Colon (1), a tab to Tab (3) and ';' to
			/// Semicolon (4). The default 0 has no name.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Colon = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Comma = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Tab = 3,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Semicolon = 4,
		}

		#endregion

		#region ImportFileFileTypeCode

		/// <summary>
		/// Select the source file format.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportFileFileTypeCode
		{
			/// <summary>
			/// CSV = 0 is the default, so an ImportFileFileTypeCode left unset reads as CSV.
			/// ToString for 1 returns "XMLSpreadsheet2003", the member name exactly as declared.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			CSV = 0,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			XMLSpreadsheet2003 = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Attachment = 2,
		}

		#endregion

		#region ImportFileProcessCode

		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportFileProcessCode
		{
			/// <summary>
			/// These numbers must match ImportEntityMappingProcessCode if values are cast between
			/// the two types. The default 0 is unnamed here too, because Process starts at 1.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Process = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Ignore = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Internal = 3,
		}

		#endregion

		#region ImportFileProcessingStatus

		/// <summary>
		/// Select the status code of the import file.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportFileProcessingStatus
		{
			/// <summary>
			/// NotStarted is 1 rather than 0, so an unset status is an unnamed 0 that differs from
			/// NotStarted. Enum.IsDefined tells the two apart, returning false for 0 and true for
			/// 1.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			NotStarted = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Parsing = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ParsingComplete = 3,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ComplexTransformation = 4,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			LookupTransformation = 5,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			PicklistTransformation = 6,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			OwnerTransformation = 7,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			TransformationComplete = 8,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ImportPass1 = 9,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ImportPass2 = 10,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ImportComplete = 11,

			/// <summary>
			/// PrimaryKeyTransformation = 12 is numerically above ImportComplete = 11. A range test
			/// such as status &gt;= ImportFileProcessingStatus.ImportComplete is therefore also
			/// true for PrimaryKeyTransformation, whereas an equality test matches only one stage.
			/// Values 1 to 12 cover exactly the declared members.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			PrimaryKeyTransformation = 12,
		}

		#endregion

		#region ImportLogLogPhaseCode

		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportLogLogPhaseCode
		{
			/// <summary>
			/// Parse = 0 is the default for ImportLogLogPhaseCode, so a log value never assigned
			/// reads as Parse. Values 0 to 3 cover exactly the four members, and any other number
			/// serializes as an error.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Parse = 0,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Transform = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ImportCreate = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			ImportUpdate = 3,
		}

		#endregion

		#region ImportMapEntitiesPerFile

		/// <summary>
		/// Select whether a source data file will include records for one or more than one CRM entity.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportMapEntitiesPerFile
		{
			/// <summary>
			/// The members are 1 and 2 with nothing at 0. An ImportMapEntitiesPerFile left at its
			/// default is neither SingleEntityPerFile nor MultipleEntitiesPerFile, and a two-way
			/// if/else on one member sends 0 down the other branch.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			SingleEntityPerFile = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			MultipleEntitiesPerFile = 2,
		}

		#endregion

		#region ImportMapImportMapType

		/// <summary>
		/// Select an import map type (standard, out-of-the-box, or in-process).
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportMapImportMapType
		{
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			Standard = 1,

			/// <summary>
			/// OutofBox keeps its casing as written, so ToString for 2 returns "OutofBox".
			/// Enum.Parse of "OutOfBox" fails unless ignoreCase is true.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			OutofBox = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			InProcess = 3,
		}

		#endregion

		#region ImportMapSourceType

		/// <summary>
		/// Select the type of out-of-the-box import map to create.
		/// </summary>
		[System.Runtime.Serialization.DataContractAttribute(), System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "5.0.9690.3739")]
		public enum ImportMapSourceType
		{
			/// <summary>
			/// Values 1 to 5 cover exactly the members of ImportMapSourceType.
			/// Enum.IsDefined(typeof(ImportMapSourceType), value) therefore matches a check that
			/// value lies between 1 and 5: 0 and 6 are rejected, and 3 gives
			/// MapForSalesForcecomContactandAccountReportExport.
			/// </summary>
			[System.Runtime.Serialization.EnumMemberAttribute()] 
			MapForSalesForcecomFullDataExport = 1,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			MapForSalesForcecomReportExport = 2,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			MapForSalesForcecomContactandAccountReportExport = 3,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			MicrosoftOfficeOutlook2010withBusinessContactManager = 4,

			[System.Runtime.Serialization.EnumMemberAttribute()] 
			GenericMapforContactandAccount = 5,
		}

		#endregion
	}
}
