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
		GET_MESSAGE = GetMessage, GET_REQ = GetMessage, SET_REQ = SetMessage, ADD_REQ = AddMessage,
		Clear = DeleteMessage, DEL_REQ = DeleteMessage, ACTION_MESSAGE = ActMessage, ACT_REQ = ActMessage,
		EnableMessageBits = EnableMessage, DisableMessageBits = DisableMessage,
		UNSOLICITED_NOTIFICATION_MESSAGE = AutoMessage, IMMEDIATE_MESSAGE = DefaultAction,
		// A mask that lets every kind through, autonomous included.
		MessageTypeMask = DefaultAction | AutonomousFlag,
		// More names of OltMessages, by the messages they are set on.
		Put = GetMessage, GetOrResponse = GetMessage, LOCAL_QUERY = GetMessage, QUERY = GetMessage,
		MSG_TYPE_GET = GetMessage, GET_C8_GET = GetMessage, GetReq = GetMessage, GetCommand = GetMessage,
		GetMessageType = GetMessage, Resource = GetMessage, Unsigned = GetMessage, Info = GetMessage,
		GetSet = SetMessage, SetOnePart = SetMessage, SetReq = SetMessage, LOCAL_SET = SetMessage,
		MSG_TYPE_SET = SetMessage, SET_A8_SET = SetMessage, SET = SetMessage, SET_MESSAGE = SetMessage,
		SetLink = SetMessage, SetCommand = SetMessage, SetMessageType = SetMessage, ConfigurationActionRequest = SetMessage,
		GetPut = DeleteMessage, LINK_SET = DeleteMessage, SetAck = DeleteMessage, DeleteOnuLink = DeleteMessage,
		MSG_TYPE_DELETE = DeleteMessage, DELETE = DeleteMessage, DELETE_A10_DELETE = DeleteMessage, DeleteRequest = DeleteMessage,
		Insert = AddMessage, ADD = AddMessage, ADD_A9_ADD = AddMessage, AddRequest = AddMessage, Collection = AddMessage,
		Enable = EnableMessage, ENABLE = EnableMessage, EnableMessageType = EnableMessage, Local = EnableMessage,
		Disable = DisableMessage, DISABLE = DisableMessage, DisableMessageType = DisableMessage, Remote = DisableMessage,
		IndicationNeedingAuthentication = DisableMessage,
		ResponseMessageType = ActMessage, General = ActMessage,
		TK_AUTO_MSG = AutoMessage,
		// Qualifiers OR-ed with a kind; they select no kind of their own.
		Host = None, OLTSpecific = None, ONUSpecific = None, Here = None, Header = None, Global = None, UseLE = None,
		// No original message.
		Invalid = None,
		// What the host packs of a request, and what it unpacks of what comes back.
		OLT_Message_Type_Mask = OnlyPack, ONU_Message_Type_Mask = OnlyUnpack,
		// Used by OltMessages as Tk message ids (cast to ushort); values free among the Tk ids.
		SetGetClearBoth = GetMessage | SetMessage | DeleteMessage, PathInfoExt = 0x1000,
		// Marks a message of the 16-bit CPU interface; it selects no kind of its own.
		CPU16 = None,
	}
}
