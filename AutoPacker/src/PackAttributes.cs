using System;

namespace AutoPacker
{
	/// <summary>
	/// Bit 0 is unused: pack bits run from 1 to 6 plus 13, unpack bits from 7 to 12 plus 14, and
	/// the rest are markers.
	/// </summary>
	[Flags]
	public enum PackAttributes
	{
		Never = 0x0,
		//This is for sizing and the likes. Should always be packed, 
		//but not unpacked (as we don't want to trash the current value and grab the next one off the wire)
		PackAlways = PackOnGet | PackOnSet | PackOnAdd | PackOnDelete | PackOnEnable | PackOnDisable | PackOnAct,
		//Not packed at all, but we want to read it off the wire. 
		//Anybody using sizing to skip bytes may want to use this to pass over the object.
		UnpackAlways = UnpackOnGet | UnpackOnSet | UnpackOnAdd | UnpackOnDelete | UnpackOnEnable | UnpackOnDisable | UnpackOnAct,
		/// <summary>
		/// Equals PackAlways together with UnpackAlways.
		/// </summary>
		AlwaysPackAndUnpack = PackAlways | UnpackOnGet | UnpackOnSet | UnpackOnAdd | UnpackOnDelete | UnpackOnEnable | UnpackOnDisable | UnpackOnAct,

		PackOnGet = 1<<1,
		PackOnSet = 1<<2,
		PackOnAdd = 1<<3,
		PackOnDelete = 1<<4,
		PackOnEnable = 1<<5,
		PackOnDisable = 1<<6,

		UnpackOnGet = 1<<7,
		UnpackOnSet = 1<<8,
		UnpackOnAdd = 1<<9,
		UnpackOnDelete = 1<<10,
		UnpackOnEnable = 1<<11,
		UnpackOnDisable = 1<<12,

		PackOnAct = 1<<13,
		UnpackOnAct = 1<<14,

		Id         = 1<<15,

		CountField =1<<16,
		/// <summary>
		/// Any preceding count field is ignored for this array; reading continues until the stream
		/// is exhausted.
		/// </summary>
		ContinuousStream =1<<17, //Don't use a count fields - read as much as we can. Should be the last field in your message.

		/// <summary>
		/// These width flags choose the size of the count written before the array.
		/// </summary>
		CountFieldU8 = 1<<18,
		CountFieldU16 = 1<<19,
		CountFieldU32 = 1<<20,

		//This field is for parsing messages. It is always packed and unpacked.
		IdField    = AlwaysPackAndUnpack | Id,
		//This field is for the TLV - typical 341 parameters.
		Param      = (PackAlways & ~(PackOnGet | PackOnDisable)) | UnpackOnGet,
		ParamCountU8 = Param | CountFieldU8,
		ParamCountU16 = Param | CountFieldU16,
		ParamCountU32 = Param | CountFieldU32,

		/// <summary>
		/// High bit kept apart from the pack and unpack ranges so MessageTypes can carry it.
		/// </summary>
		AutonomousFlag = 1<<28,

		// Names the message classes of other parts use (PrivaTo, OltMessages, SharedControls).

		// Names used by other parts for a field that is packed and unpacked in every message.
		ALL = AlwaysPackAndUnpack, All = AlwaysPackAndUnpack, AllFields = AlwaysPackAndUnpack,
		AllMask = AlwaysPackAndUnpack, Always = AlwaysPackAndUnpack, AlwaysInclude = AlwaysPackAndUnpack,
		AlwaysPackUnpack = AlwaysPackAndUnpack, AlwaysPacked = AlwaysPackAndUnpack,
		AlwaysPresent = AlwaysPackAndUnpack, Both = AlwaysPackAndUnpack,
		BothRequestAndResponse = AlwaysPackAndUnpack, PackUnpackValue = AlwaysPackAndUnpack,
		Required = AlwaysPackAndUnpack, RequiredFields = AlwaysPackAndUnpack,
		SendValueReturnUnPack = AlwaysPackAndUnpack,

		// Names for a field only sent (packed), never read back.
		Pack = PackAlways, PackInAll = PackAlways, Request = PackAlways, RequestOnly = PackAlways,
		Req = PackAlways, DONT_RESPOND = PackAlways, Write = PackAlways, TxInclude = PackAlways,
		TxSendValue = PackAlways,

		// Names for a field only read (unpacked), never sent.
		Unpack = UnpackAlways, UNPACK = UnpackAlways, UnpackInAll = UnpackAlways, Response = UnpackAlways,
		ResponseOnly = UnpackAlways, Rsp = UnpackAlways, Read = UnpackAlways, RxInclude = UnpackAlways,
		UnpackInOltResponseOnly = UnpackAlways,

		// Names for a field of get messages.
		Get = PackOnGet | UnpackOnGet, GETONLY = PackOnGet | UnpackOnGet, Gettable = PackOnGet | UnpackOnGet,

		// Names for a field of set messages.
		Set = PackOnSet | UnpackOnSet, Settable = PackOnSet | UnpackOnSet,

		// Names for a field of get and set messages.
		GetSet = PackOnGet | UnpackOnGet | PackOnSet | UnpackOnSet,
		SetGet = PackOnGet | UnpackOnGet | PackOnSet | UnpackOnSet,
		SETANDGETONLY = PackOnGet | UnpackOnGet | PackOnSet | UnpackOnSet,

		// Sent in get and set requests.
		SetGetRequest = PackOnGet | PackOnSet,

		// Sent in a set request, read from a get response.
		SetRequestGetResponse = PackOnSet | UnpackOnGet,

		// Sent in a get request.
		GetRequest = PackOnGet, TxGetKey = PackOnGet, TxGetValue = PackOnGet,

		// Sent in a set request.
		TxSetKey = PackOnSet, TxSetValue = PackOnSet,

		// Sent in an add request.
		TxAddValue = PackOnAdd,

		// Sent in a delete request.
		TxDeleteKey = PackOnDelete, TxDeleteValue = PackOnDelete,

		// Read from a get response.
		RxGetKey = UnpackOnGet,

		// Names for a count field: the array declared right after it takes its length from it.
		COUNT_FIELD = CountField, Count = CountField, Count16 = CountField, CounterField = CountField,
		ArrayCount = CountField, ListCount = CountField, ListCountPrefix = CountField,
		CountByFollowing = CountField, CountByPreceding = CountField, SetCount = CountField,
		TGIT_COUNT = CountField, FirstNonSerializedField = CountField,
		Read_2_Bytes_Equal_Count_Of_Objects = CountField,

		// Names for an array that takes the rest of the data.
		Rest = ContinuousStream, ListEofRemainder = ContinuousStream, AllRemainingObjects = ContinuousStream,
		LastContinuous = ContinuousStream, ArraySizeAny = ContinuousStream, TerminatingArray = ContinuousStream,
		CountedArray = ContinuousStream, Max_1024 = ContinuousStream, EofPad = ContinuousStream,

		// Flag sets message classes write as AllTogether, HostMac, AllowDerived (with
		// 'using static AutoPacker.PackAttributes;').
		AllTogether = AlwaysPackAndUnpack, HostMac = 1<<21, AllowDerived = 1<<21,

		// A count field that is neither packed nor unpacked on its own (see MessageFieldAttribute).
		NO_PACK = CountField | 1<<23,
		// Marks the identifier field a quick reference is matched against; kept apart from the other markers.
		AssocIdFieldByQuickRef = 1<<22,
		// The field is read only while data is left (as MessageContinueOnlyIfDataLeft(1)).
		ContinueOnlyIfDataLeft = 1<<24,

		// Names that describe how a field is typed, shown, ordered or checked elsewhere. The field type
		// decides the packed size, so they carry no pack or unpack bit: a field marked only with them is
		// packed and unpacked always (see MessageFieldAttribute).
		ADDRESS_QUERY_KEY = 1<<21, ARRAY_W_DEFINED_COUNT = 1<<21, Address = 1<<21, Addressable = 1<<21,
		AfterTagHeader = 1<<21, AllowAddresses = 1<<21, Ancillary = 1<<21, Array = 1<<21, ArrayLength = 1<<21,
		Auto = 1<<21, AutoObject = 1<<21, AutoPack = 1<<21, AutoResetOnRead = 1<<21, AutoSize = 1<<21,
		BigEndian = 1<<21, Bit16 = 1<<21, Bit8 = 1<<21, BitField = 1<<21, Boolean = 1<<21, Byte = 1<<21,
		ByteArray = 1<<21, CLEAR_CORRELATION_TAG = 1<<21, COUNT_INDEPENDENT_SIZE = 1<<21, CUSTOM = 1<<21,
		ClassificationWildcard = 1<<21, Classified = 1<<21, Classifier = 1<<21,
		CliPrintoutIsOnelinePostfix = 1<<21, CliPrintoutIsOnelinePrefix = 1<<21, Client = 1<<21, CommonU8 = 1<<21,
		ComparisonHard = 1<<21, Compressed = 1<<21, ConvertToBigEndian = 1<<21, CountFieldPrior = 1<<21,
		CountParsingList = 1<<21, CountPrefixedList = 1<<21, Data = 1<<21, Default = 1<<21,
		DefaultSignificant = 1<<21, DefaultedFields = 1<<21, Dflt = 1<<21, DisplayField = 1<<21,
		DntDisplay = 1<<21, DormantIfTrailing = 1<<21, DoubleWord = 1<<21, Dump = 1<<21, Dynamic = 1<<21,
		E16Bit = 1<<21, E16Size = 1<<21, E32Bit = 1<<21, E8Bit = 1<<21, EditReadWrite = 1<<21,
		EnableVbhUsage = 1<<21, EndOfGetSetOnly = 1<<21, Enum = 1<<21, EverythingButRelay = 1<<21,
		ExcludeFromImage = 1<<21, ExpandArray = 1<<21, Explicit = 1<<21, FIXED = 1<<21,
		FOLLOWING_UNPACK_VERIFY = 1<<21, FOUR_OCTETS = 1<<21, FieldHolds0xFF = 1<<21, FixedArrayByte = 1<<21,
		HAS_DEFAULT_VALUE = 1<<21, HasArrayLengthForDisplay = 1<<21, HasAutoTestValue = 1<<21, Header = 1<<21,
		HexDisplay = 1<<21, Hidden = 1<<21, HideFromAutoPacking = 1<<21, HideFromCliPrintout = 1<<21, Host = 1<<21,
		HostFormat = 1<<21, INPUT = 1<<21, IfNotDefaulted = 1<<21, IgnoreMsgLength = 1<<21, IgnoreOnSend = 1<<21,
		Image = 1<<21, InbandEth = 1<<21, Index = 1<<21, Initial = 1<<21, Inject = 1<<21, InnerStructure = 1<<21,
		Input = 1<<21, Integer = 1<<21, Interpreted = 1<<21, IsLabel = 1<<21, IsList = 1<<21, Key = 1<<21,
		Keyed = 1<<21, LENGTH_SIZE_IS_ARRAY_LENGTH = 1<<21, LINK_ADDRESS = 1<<21, LINK_LABEL = 1<<21,
		Label = 1<<21, LabelFollows = 1<<21, LastFieldInMessage = 1<<21, Length = 1<<21, Leu16 = 1<<21,
		Leu8 = 1<<21, LinkLabel = 1<<21, List = 1<<21, ListElementsClassifiedByOwned = 1<<21,
		ListIsFirmwareSize = 1<<21, LittleEndian = 1<<21, LocationLabel = 1<<21, Logical = 1<<21,
		LogicalWithCount16 = 1<<21, Lsb = 1<<21, MSG_FIELD_USED_AS_LENGTH_FOR_NEXT = 1<<21,
		MSG_LENGTH_SPECIAL_HANDLE = 1<<21, MSG_LENGTH_SPECIAL_HANDLE_3_OR_8 = 1<<21, MacAddress = 1<<21,
		ManagementByte = 1<<21, MarshalAsIndexedByte = 1<<21, MaxLength = 1<<21, MaxStructLen = 1<<21,
		MessageScope = 1<<21, MonitorPoll = 1<<21, MostSigFirst = 1<<21, Mutable = 1<<21,
		NETWORK_BYTE_ORDER = 1<<21, NETWORK_HOST_ORDER = 1<<21, NETWORK_ORDER = 1<<21, NO_ZERO_PAD = 1<<21,
		NTOHC = 1<<21, NTOHL = 1<<21, NTOHS = 1<<21, NTOHUS = 1<<21, Networkable = 1<<21,
		NoAutoTestException = 1<<21, NoLengthPrepend = 1<<21, NoMarshal = 1<<21, NoMismatchException = 1<<21,
		NoOnuLabel = 1<<21, NoPack = 1<<21, NoRequestDefaultToZero = 1<<21, NoUserDefined = 1<<21,
		Noactions = 1<<21, NonZeroStuff = 1<<21, None = 1<<21, NotInLength = 1<<21, Numeric = 1<<21, OMIT = 1<<21,
		ONE_OCTET = 1<<21, OUTPUT = 1<<21, OltEntity = 1<<21, OmitTrailing = 1<<21, OnuEntity = 1<<21,
		OnuMacAddr = 1<<21, OnuManagement = 1<<21, Optional = 1<<21, Oui = 1<<21, Out = 1<<21, Output = 1<<21,
		P1_DEFAULT_UNPACK = 1<<21, PACKABLE_ARRAY_W_DEFINED_COUNT = 1<<21, PORT_1 = 1<<21, PackEvenIfZero = 1<<21,
		PackNotDefault = 1<<21, PackNotFirst = 1<<21, PackOnlyIf0 = 1<<21, Pack_2_Bytes = 1<<21,
		Pack_4_Bytes = 1<<21, Pack_MultipleOf8 = 1<<21, Packable = 1<<21, Packed = 1<<21, PadAtEnd = 1<<21,
		Payload = 1<<21, PhysicalPortId = 1<<21, PortLabel = 1<<21, PreflightUInt16 = 1<<21, Print = 1<<21,
		PrintReadOnly = 1<<21, PrivilegedSave = 1<<21, Promote1To0 = 1<<21, Promote1To2 = 1<<21,
		Promote2To1 = 1<<21, Promote4To3 = 1<<21, RawArray = 1<<21, RawBytes = 1<<21, ReadOnly = 1<<21,
		Relay = 1<<21, RepeatIndefinitely = 1<<21, RequestAndClientResponse = 1<<21, SINGLE_FIELD = 1<<21,
		SIX_OCTETS = 1<<21, Serialized = 1<<21, Signed = 1<<21, Size0 = 1<<21, SizeBasedOnField = 1<<21,
		Skip = 1<<21, SkipForSimple = 1<<21, Stack = 1<<21, StackWithCount16 = 1<<21, State = 1<<21,
		Status = 1<<21, Structured = 1<<21, Symbol = 1<<21, TARGET = 1<<21, TEN_OCTETS = 1<<21,
		TGIT_OBJECT_ARRAY = 1<<21, TWO_OCTETS = 1<<21, TaggedOnuLabel = 1<<21,
		TelbezoDownstreamRateLimitingMode = 1<<21, TxClearKey = 1<<21, Type6 = 1<<21, Type7 = 1<<21, Type8 = 1<<21,
		UINT32 = 1<<21, UINT8 = 1<<21, UNSIGNED16 = 1<<21, UNSOLICITED_NOTIFICATION_FIELD = 1<<21, Uint16 = 1<<21,
		Uint32 = 1<<21, Uint64 = 1<<21, Uint8 = 1<<21, Unsigned = 1<<21, Unsigned16BitFlag = 1<<21,
		UnsignedByte = 1<<21, UnsignedInteger = 1<<21, UnsignedLong = 1<<21, UnsignedShort = 1<<21,
		Utc24Time = 1<<21, Utilities = 1<<21, VARIABLE_COUNT = 1<<21, VARIABLE_LENGTH = 1<<21, Value = 1<<21,
		VariableLength = 1<<21, VariableSize = 1<<21, VlanTag = 1<<21, WILDCARD_UNPACK = 1<<21, WantTlv = 1<<21,
		Word = 1<<21, normal = 1<<21, optionalField = 1<<21,

	}
}
