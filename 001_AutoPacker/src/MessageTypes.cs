using System;

namespace AutoPacker
{
	/// <summary>
	/// Each message type combines the pack and unpack bits of one PackAttributes kind, so ANDing
	/// with a field's flags shows whether the field applies.
	/// </summary>
	[Flags]
	public enum MessageTypes
	{
		None           = 0,
		//Reading a value (such as DS_V). Should never pack DS_V
		GetMessage     = (int)(PackAttributes.UnpackOnGet | PackAttributes.PackOnGet),
		//Setting a value. Should pack a key (such as DS_V) and a value (such as VOLTAGE)
		SetMessage     = (int)(PackAttributes.UnpackOnSet | PackAttributes.PackOnSet),

		ActMessage     = (int)(PackAttributes.PackOnAct | PackAttributes.UnpackOnAct),

		//Setting a value. Should pack a key (such as DS_V) and a value (such as VOLTAGE)
		AddMessage     = (int)(PackAttributes.UnpackOnAdd | PackAttributes.PackOnAdd),

		DeleteMessage  = (int)(PackAttributes.UnpackOnDelete | PackAttributes.PackOnDelete),
		EnableMessage  = (int)(PackAttributes.UnpackOnEnable | PackAttributes.PackOnEnable),
		DisableMessage = (int)(PackAttributes.UnpackOnDisable | PackAttributes.PackOnDisable),

		/// <summary>
		/// Covers every kind, which GetMsgDef treats as pack and unpack always.
		/// </summary>
		DefaultAction = GetMessage | SetMessage | AddMessage | DeleteMessage | EnableMessage | DisableMessage | ActMessage,
		OnlyUnpack = (int)(PackAttributes.UnpackAlways | PackAttributes.AutonomousFlag),
		OnlyPack = (int)(PackAttributes.PackAlways | PackAttributes.AutonomousFlag),
		/// <summary>
		/// Autonomous messages unpack like a get reply, with the autonomous bit added.
		/// </summary>
		AutoMessage = (int)(PackAttributes.AutonomousFlag | PackAttributes.UnpackOnGet),
		AutonomousFlag = (int)PackAttributes.AutonomousFlag,

		// Names the message classes of OltMessages use for these kinds. A kind that is only a request or
		// only a reply of no particular operation covers every kind, as DefaultAction.
		Get = GetMessage, GetRequest = GetMessage, GetResponse = GetMessage, GetReqMsg = GetMessage,
		GetMessageBits = GetMessage, ReadRequest = GetMessage, RespGetResult = GetMessage,
		Set = SetMessage, SetRequest = SetMessage, SetResponse = SetMessage, SetReqMsg = SetMessage,
		SetMessageBits = SetMessage, WriteRequest = SetMessage, OLT_SET_VALUE = SetMessage,
		Delete = DeleteMessage, Remove = DeleteMessage, ClearMessage = DeleteMessage, DeleteMessageBits = DeleteMessage,
		Add = AddMessage, Post = AddMessage, AddMessageBits = AddMessage,
		Action = ActMessage, Command = ActMessage, CmdrCommand = ActMessage, ActionMessageBits = ActMessage,
		Autonomous = AutoMessage, AutonomousMessage = AutoMessage, Unsolicited = AutoMessage, Asynch = AutoMessage,
		Notify = AutoMessage, Indication = AutoMessage, IndicationMessage = AutoMessage, Auto = AutoMessage,
		Automated = AutoMessage, MultiAuto = AutoMessage, AlarmMessageBits = AutoMessage, EventLogMessage = AutoMessage,
		AutonomousMessageBit = AutonomousFlag,
		Request = DefaultAction, RequestMessage = DefaultAction, SendMessage = DefaultAction,
		HostAndOltRequest = DefaultAction, MassMgmtRequest = DefaultAction, MassMgmtResponse = DefaultAction,
		MeldeRoUtilityToOlt = DefaultAction, OltToMeldeRoUtility = DefaultAction, ConfigMessage = DefaultAction,
		Response = DefaultAction, Reply = DefaultAction, OltResponse = DefaultAction, Acknowledgement = DefaultAction,
		Acknowledgment = DefaultAction, Confirmation = DefaultAction, ConfirmMessage = DefaultAction, Raw = DefaultAction,
		ONU_RESP_OP_B = DefaultAction, TK_OP_ONLY = DefaultAction,
		// Marks a message of the 16-bit CPU interface; it selects no kind of its own.
		CPU16 = None,
	}
}
