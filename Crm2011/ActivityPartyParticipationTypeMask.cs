using System.Runtime.Serialization;
using System.CodeDom.Compiler;

    /// <summary>
    /// 'ParticipationTypeMask'.<br />
    /// Select the participant type for the item.
    /// </summary>
    [GeneratedCode("CrmSvcUtil", "5.0.9690.2153")]
	[DataContract]
	public enum ActivityPartyParticipationTypeMask
	{
		
		[EnumMember()]
		Sender = 1,
		
		[EnumMember()]
		ToRecipient = 2,
		
		[EnumMember()]
		CCRecipient = 3,
		
		[EnumMember()]
		BCCRecipient = 4,
		
		[EnumMember()]
		Requiredattendee = 5,
		
		[EnumMember()]
		Optionalattendee = 6,
		
		[EnumMember()]
		Organizer = 7,
		
		[EnumMember()]
		Regarding = 8,
		
		[EnumMember()]
		Owner = 9,
		
		[EnumMember()]
		Resource = 10,
		
		[EnumMember()]
		Customer = 11,
	}
