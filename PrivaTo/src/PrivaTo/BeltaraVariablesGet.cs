/*
 * Maps Beltara attribute leaves to get-response classes, each adding one value after the header
 * inherited from BeltaraExtGetResponse. The field type sets how many bytes follow: eight for each
 * frame or error counter, two for the LACP and ARP destination bitmaps and the learning table
 * size, and one for the aggregate MAC limit.
 */
using System;
using AutoPacker;
using Utilities;

namespace PrivaTo
{
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxUnicastFrames)]
	public class BeltaraExtGetResponseLeafRxUnicastFrames : BeltaraExtGetResponse
	{
		/// <summary>
		/// Eight bytes wide, like every counter in this file.
		/// </summary>
		[MessageField]
		public UInt64 rxUnicastFrames;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxPauseFrames)]
	public class BeltaraExtGetResponseLeafRxPauseFrames : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxPauseFrames;
	}


	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxOamFrame)]
	public class BeltaraExtGetResponseLeafRxOamFrame : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxOamFrame;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxMulticastFrames)]
	public class BeltaraExtGetResponseLeafRxMulticastFrames : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxMulticastFrames;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxMpcpRegister)]
	public class BeltaraExtGetResponseLeafRxMpcpRegister : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxMpcpRegister;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxFrame256_511)]
	public class BeltaraExtGetResponseLeafRxFrame256_511 : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxFrame256_511;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxAlignmentErr)]
	public class BeltaraExtGetResponseLeafRxAlignmentErr : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxAlignmentErr;
	}

	/// <summary>
	/// rxDelay is read as a 64-bit value, the same as the counters.
	/// </summary>
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxDelay)]
	public class BeltaraExtGetResponseLeafRxDelay : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxDelay;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrRxCrc8Errors)]
	public class BeltaraExtGetResponseLeafRxCrc8Errors : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 rxCrc8Errors;
	}

	/// <summary>
	/// Transmit counters use the same eight-byte form as receive counters.
	/// </summary>
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxMpcpRequests)]
	public class BeltaraExtGetResponseLeafTxMpcpRequests : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 txMpcpRequests;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrTxFrame1519Plus)]
	public class BeltaraExtGetResponseLeafTxFrame1519Plus : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt64 txFrame1519Plus;
	}

	/// <summary>
	/// LacpDest and ArpReplicateDest share the same field name and width, but each leaf has its own
	/// class because the classifier maps one leaf value to one type.
	/// </summary>
	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrLacpDest)]
	public class BeltaraExtGetResponseLeafLacpDest : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt16 destinationBitMap;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrOnuAggregateLimit)]
	public class BeltaraExtGetResponseLeafOnuAggr : BeltaraExtGetResponse
	{
		/// <summary>
		/// The aggregate limit is a single byte, so its values range from 0 to 255.
		/// </summary>
		[MessageField]
		public byte aggMacLimit;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrDynLearnTblSize)]
	public class BeltaraExtGetResponseLeafDynLearnTableSize : BeltaraExtGetResponse
	{
		/// <summary>
		/// Two bytes, the same width that BeltaraVarSetReqAttrDynLearnTblSize sends for size.
		/// </summary>
		[MessageField]
		public UInt16 tableSize;
	}

	[OamBeltaraVarGetResponseLeafClassifier(BeltaraLeafs.OamExtAttrArpReplicateDest)]
	public class BeltaraExtGetResponseLeafArpReplicateDest : BeltaraExtGetResponse
	{
		[MessageField]
		public UInt16 destinationBitMap;
	}

}
