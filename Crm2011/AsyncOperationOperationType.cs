using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'OperationType'.<br />
    /// Operation type for the async operation.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum AsyncOperationOperationType
	{
		
		[EnumMember()]
		SystemEvent = 1,
		
		[EnumMember()]
		BulkEmail = 2,
		
		[EnumMember()]
		ImportFileParse = 3,
		
		[EnumMember()]
		TransformParseData = 4,
		
		[EnumMember()]
		Import = 5,
		
		[EnumMember()]
		ActivityPropagation = 6,
		
		[EnumMember()]
		DuplicateDetectionRulePublish = 7,
		
		[EnumMember()]
		BulkDuplicateDetection = 8,
		
		[EnumMember()]
		SQMDataCollection = 9,
		
		[EnumMember()]
		Workflow = 10,
		
		[EnumMember()]
		QuickCampaign = 11,
		
		[EnumMember()]
		MatchcodeUpdate = 12,
		
		[EnumMember()]
		BulkDelete = 13,
		
		[EnumMember()]
		DeletionService = 14,
		
		[EnumMember()]
		IndexManagement = 15,
		
		[EnumMember()]
		CollectOrganizationStatistics = 16,
		
		[EnumMember()]
		ImportSubprocess = 17,
		
		[EnumMember()]
		CalculateOrganizationStorageSize = 18,
		
		[EnumMember()]
		CollectOrganizationDatabaseStatistics = 19,
		
		[EnumMember()]
		CollectionOrganizationSizeStatistics = 20,
		
		[EnumMember()]
		DatabaseTuning = 21,
		
		[EnumMember()]
		CalculateOrganizationMaximumStorageSize = 22,
		
		[EnumMember()]
		BulkDeleteSubprocess = 23,
		
		[EnumMember()]
		UpdateStatisticIntervals = 24,
		
		[EnumMember()]
		OrganizationFullTextCatalogIndex = 25,
		
		[EnumMember()]
		Databaselogbackup = 26,
		
		[EnumMember()]
		UpdateContractStates = 27,
		
		[EnumMember()]
		DBCCSHRINKDATABASEmaintenancejob = 28,
		
		[EnumMember()]
		DBCCSHRINKFILEmaintenancejob = 29,
		
		[EnumMember()]
		Reindexallindicesmaintenancejob = 30,
		
		[EnumMember()]
		StorageLimitNotification = 31,
		
		[EnumMember()]
		Cleanupinactiveworkflowassemblies = 32,
		
		[EnumMember()]
		RecurringSeriesExpansion = 35,
		
		[EnumMember()]
		ImportSampleData = 38,
		
		[EnumMember()]
		GoalRollUp = 40,
		
		[EnumMember()]
		AuditPartitionCreation = 41,
		
		[EnumMember()]
		CheckForLanguagePackUpdates = 42,
		
		[EnumMember()]
		ProvisionLanguagePack = 43,
	}
