/*
 * Represents one attribute TLV of an OAM PDU: a 16-bit leaf code, a one-byte width, then
 * leaf-specific value bytes that subclasses parse and measure. There are two ways to decode one.
 * Unpack fills an existing instance. StaticUnpack reads the header itself, picks the concrete
 * subclass from the leaf, and falls back to an unknown-leaf type when no branch matches. Both
 * paths read the leaf, then the width byte, then rebuild the reader over a ConstrainedStream sized
 * from that width before calling the subclass's UnpackClassifiedFields, so those three steps must
 * stay in that order. Encoding writes the leaf and a width that Width derives from unparsedBytes
 * plus GetSpecificByteLength, where 128 content bytes go on the wire as 0.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// OAMPDU Tlv that is a Ixnedex Attribute:  a Leaf followed by a Value
	/// </summary>
	public abstract class TekAttributeValueBase : PackableNotifyBase, ICustomType, IBytePackable, ICloneable, IEquatable<TekAttributeValueBase>
	{
		/// <summary>
		/// Backing store for Leaf. Only the constructor writes it directly, so that assignment
		/// raises no PropertyChanged; every other write in this class goes through the setter.
		/// </summary>
		private TekLeafAttribute leaf;
		/// <summary>
		/// Holds the raw width byte from the last unpack, or whatever the Width setter stored. The
		/// Width getter returns it only when it is 128 or above; any smaller value, including this
		/// default 0, makes the getter recompute from the content instead. It is protected so that
		/// StaticUnpack can fill it on the subclass instance it creates.
		/// </summary>
		protected byte widthCache = 0;

		/// <summary>
		/// A fresh instance has leaf code 0, widthCache 0 and an empty unparsedBytes, so its Width
		/// is just whatever GetSpecificByteLength reports.
		/// </summary>
		public TekAttributeValueBase()
		{
			// Writes the field rather than the property, so constructing an instance never raises
			// PropertyChanged.
			leaf = 0;
		}

		/// <summary>
		/// The leaf field specifies the attribute of the PDU. There are required and optional fields that will comprise the data 
		/// portion of the TLV<br/>
		/// This is the "type" field which is "Type of read error" in the case of TekLeaf.RdOnuFail
		/// </summary>
		public virtual TekLeafAttribute Leaf
		{
			get { return leaf; }
			set 
			{
				// Skipping an equal value means unpacking a message with the same leaf raises no
				// event. The comparison reads through the virtual getter, so an override of Leaf
				// decides what the current value is.
				if (value == Leaf)
					return;
				leaf = value;
				// Raised only after the field holds the new value, so handlers that read Leaf see
				// the update. The string has to match the property name for listeners that filter
				// on PropertyName.
				OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
			}
		}

		/// <summary>
		/// The width indicates the octet width of the attribute value that follows.
		/// </summary>
		public byte Width
		{
			// Gives the on-wire width of the value part, excluding the 3 header bytes. Example: 2
			// unparsed bytes plus a GetSpecificByteLength of 4 gives 6. 100 plus 28 gives 128,
			// which is returned as 0, and 100 plus 29 throws.
			get{
                // A cached width of 128 to 255 is returned unchanged, with no recomputation or
                // range check. Such a value can only come from an unpacked width byte or the
                // setter. Cached values below 128 fall through to the computation, so an unpacked
                // width of 1 to 127 is never echoed back directly.
                if (widthCache >= 128)
                {
                    return widthCache;
                }
                // Content length is the leftover raw bytes kept in unparsedBytes plus whatever the
                // subclass reports for its parsed fields; both must be current before Width is
                // read.
                int myWidth = unparsedBytes.Count;
                myWidth += GetSpecificByteLength();
                if (myWidth > 128)
                {
                    // Content over 128 bytes cannot be expressed in one width byte under the
                    // 0-means-128 rule. Reading Width, and with it Pack, therefore fails with this
                    // exception instead of truncating the count.
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                }
                if (myWidth == 128)
                {
                    // This matches the unpack side, which turns a width byte of 0 into a
                    // ConstrainedStream length of 128.
                    return 0;  // magic number.  A width of 128 is encoded as 0.
                }
                // Values 1 to 127 fit the byte directly. Empty content with no unparsed bytes also
                // yields 0 here, the same byte that a 128-byte value produces.
                return (byte)myWidth;
            }
            set
            {
                // Accepts any byte, but only values of 128 and above change what the getter
                // returns; storing 0 to 127 leaves Width computed from the content.
                widthCache = value;
            }
		}

        /// <summary>
        /// Value bytes that were not decoded into subclass fields. The list starts empty and its
        /// Count is included in both Width and GetCommonByteLength. Nothing in this class fills it.
        /// Because the read-only wrapper rejects writes, changing it means assigning a new
        /// collection to this protected field.
        /// </summary>
        protected ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[]{});
        /// <summary>
        /// Returns the stored collection itself typed as IList rather than a copy. Add, Remove or
        /// indexer writes through it throw NotSupportedException because the wrapper is read-only.
        /// </summary>
        public System.Collections.Generic.IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        /// <summary>
        /// Two attributes count as equal when their leaf codes match, regardless of width, unparsed
        /// bytes or subclass fields. A null argument gives false. The method is virtual, so a
        /// subclass can add its own value comparison on top.
        /// </summary>
        public virtual bool Equals(TekAttributeValueBase other)
        {
            if (null == other)
            {
                return false;
            }
            return Leaf.Equals(other.Leaf);
        }

        /// <summary>
        /// Writes only the 3 header bytes: the leaf as a UInt16 using the writer's own UInt16
        /// encoding, then the width byte. Reading Width can throw InvalidOperationException for
        /// content over 128 bytes, and by then the two leaf bytes are already in the writer.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((UInt16)Leaf);
            writer.Write(Width);
        }

        /// <summary>
        /// Decodes into this existing instance, unlike StaticUnpack, which picks the type from the
        /// leaf. The leaf read from the stream replaces this instance's Leaf with no check that it
        /// belongs to this subclass.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // The reader is passed by ref so that this local variable is replaced by the reader
            // bound to the ConstrainedStream. Without ref, the next call would read the subclass
            // fields through the original, unconstrained reader.
            UnpackCommonFields(ref reader);
            // Runs only after the leaf and widthCache are set, so the subclass sees both and reads
            // from the width-bound reader.
            UnpackClassifiedFields(reader);
        }

		/// <summary>
		/// Unpack those fields which are Width/Value format
		/// </summary>
		/// <param name="reader"></param>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			// Any failure reading the two leaf bytes, such as the stream ending, is reported as a
			// MessageUnpackException naming Leaf. The original exception object is not passed on.
			try
			{
				// The enum cast accepts any 16-bit value, including codes with no named member.
				// Setting through the property raises PropertyChanged when the decoded leaf
				// differs from the current one.
				Leaf = (TekLeafAttribute) reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Leaf");
			}

            // The 0 is used only to satisfy definite assignment; if the read below fails, the
            // method throws before using it.
            byte wid = 0;

            // A failure to read the width byte and a failure to build the new reader both surface
            // as a MessageUnpackException naming Width.
            try
            {
                wid = reader.ReadByte();
                // Creates a new reader of the caller's runtime type, which needs a public
                // constructor taking one stream argument; otherwise CreateInstance throws and the
                // catch reports Width. The ConstrainedStream wraps the same base stream, so bytes
                // already read stay consumed. Its length maps the width byte as follows: 0 gives
                // 128, 1 to 127 give themselves, and 128 to 255 give 0. Example: a width byte of
                // 12 gives 12, and 200 gives 0.
                reader = (BinaryReader)(Activator.CreateInstance(reader.GetType(),
                    new object[]{new ConstrainedStream(reader.BaseStream, wid != 0 ? (wid < 128 ? (uint)wid : 0u) : 128u)}));
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Width");
            }

            // Stored only after the reader swap succeeds, so a failure leaves widthCache at its
            // old value. A raw 128 to 255 stored here is what Width later reports; smaller values
            // leave Width to recompute.
            widthCache = wid;
		}

        /// <summary>
        /// Reads the Leaf type and then passes the input to the appropriate Tlv type.
        /// 
        /// This method returns the correct type of TekAttributeValue* based on the Leaf
        /// field of the Attribute Value which is passed in.
        /// </summary>
        /// <param name="reader">Reader input containing the TekAttributeValue</param>
        /// <returns>the correct type of TekAttributevalue</returns>
        public static TekAttributeValueBase StaticUnpack(System.IO.BinaryReader reader)
        {
        	// Overwritten by the read below; a failed read throws before this initial value is
        	// ever used.
        	TekLeafAttribute theLeaf = 0;
        	// This header parsing repeats UnpackCommonFields step for step, including the
        	// exception names and the width-to-length mapping. A change to one needs the same
        	// change in the other.
        	try
        	{
        		theLeaf = (TekLeafAttribute)reader.ReadUInt16();
        	}
        	catch (Exception)
        	{
        		throw new MessageUnpackException("Leaf");
        	}

            byte wid = 0;
            try
            {
                wid = reader.ReadByte();
                // Here the parameter itself is reassigned, so every branch below hands the
                // width-bound reader to the subclass, not the caller's reader.
                reader = (BinaryReader)(Activator.CreateInstance(reader.GetType(),
                    new object[] { new ConstrainedStream(reader.BaseStream, wid != 0 ? (wid < 128 ? (uint)wid : 0u) : 128u) }));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }

            // The leaf alone picks the concrete class: each known code is tested in turn and the
            // first match returns. A code with no branch reaches the unknown-leaf type at the end,
            // so the method never returns null for a header it could read.
            if (theLeaf == TekLeafAttribute.StdMacFramesTxOk)
        	{
        		// Each branch builds its instance with the parameterless constructor, then copies
        		// in the leaf and raw width from the header before any value bytes are read.
        		TekAttributeValueStdMacFramesTxOk temp = new TekAttributeValueStdMacFramesTxOk();
        		// Set through the property, so PropertyChanged fires on the new object when the
        		// decoded code differs from the leaf its constructor left in place.
        		temp.Leaf = theLeaf;
        		// widthCache is protected, yet this compiles because the code sits in the
        		// declaring class and the instance's type derives from it. The raw width byte is
        		// stored here, not the mapped stream length.
        		temp.widthCache = wid;
        		// Reads the value fields from the width-bound reader. Any exception it throws
        		// propagates out of StaticUnpack without being wrapped.
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacSingleCollFrames)
        	{
        		TekAttributeValueStdMacSingleCollFrames temp = new TekAttributeValueStdMacSingleCollFrames();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacMultipleCollFrames)
        	{
        		BeltaraAttributeValueStdMacMultipleCollFrames temp = new BeltaraAttributeValueStdMacMultipleCollFrames();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacFramesRxOk)
        	{
        		BeltaraAttributeValueStdMacFramesRxOk temp = new BeltaraAttributeValueStdMacFramesRxOk();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacFcsErr)
        	{
        		TekAttributeValueStdMacFcsErr temp = new TekAttributeValueStdMacFcsErr();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacAlignErr)
        	{
        		TekAttributeValueStdMacAlignErr temp = new TekAttributeValueStdMacAlignErr();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacOctetsTxOk)
        	{
        		BeltaraAttributeValueStdMacOctetsTxOk temp = new BeltaraAttributeValueStdMacOctetsTxOk();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacLateCollisions)
        	{
        		TekAttributeValueStdMacLateCollisions temp = new TekAttributeValueStdMacLateCollisions();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacExcessiveCollisions)
        	{
        		BeltaraAttributeValueStdMacExcessiveCollisions temp = new BeltaraAttributeValueStdMacExcessiveCollisions();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacOctetsRxOk)
        	{
        		TekAttributeValueStdMacOctetsRxOk temp = new TekAttributeValueStdMacOctetsRxOk();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacMcastFramesTxOk)
        	{
        		BeltaraAttributeValueStdMacMcastFramesTxOk temp = new BeltaraAttributeValueStdMacMcastFramesTxOk();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacBcastFramesTxOk)
        	{
        		TekAttributeValueStdMacBcastFramesTxOk temp = new TekAttributeValueStdMacBcastFramesTxOk();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacMcastFramesRxOk)
        	{
        		TekAttributeValueStdMacMcastFramesRxOk temp = new TekAttributeValueStdMacMcastFramesRxOk();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacBcastFramesRxOk)
        	{
        		TekAttributeValueStdMacBcastFramesRxOk temp = new TekAttributeValueStdMacBcastFramesRxOk();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacInRangeLenErr)
        	{
        		TekAttributeValueStdMacInRangeLenErr temp = new TekAttributeValueStdMacInRangeLenErr();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacFrameTooLong)
        	{
        		TekAttributeValueStdMacFrameTooLong temp = new TekAttributeValueStdMacFrameTooLong();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacEnableStatus)
        	{
        		TekAttributeValueStdMacEnableStatus temp = new TekAttributeValueStdMacEnableStatus();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdPhySymbolErrDuringCarrier)
        	{
        		TekAttributeValueStdPhySymbolErrDuringCarrier temp = new TekAttributeValueStdPhySymbolErrDuringCarrier();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacCtrlPauseTx)
        	{
        		BeltaraAttributeValueStdMacCtrlPauseTx temp = new BeltaraAttributeValueStdMacCtrlPauseTx();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMacCtrlPauseRx)
        	{
        		BeltaraAttributeValueStdMacCtrlPauseRx temp = new BeltaraAttributeValueStdMacCtrlPauseRx();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdOamLocalErrFrameSecsEvent)
        	{
        		TekAttributeValueStdOamLocalErrFrameSecsEvent temp = new TekAttributeValueStdOamLocalErrFrameSecsEvent();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdOamEmulCrc8Err)
        	{
        		TekAttributeValueStdOamEmulCrc8Err temp = new TekAttributeValueStdOamEmulCrc8Err();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMpcpMacCtrlFramesTx)
        	{
        		TekAttributeValueStdMpcpMacCtrlFramesTx temp = new TekAttributeValueStdMpcpMacCtrlFramesTx();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMpcpMacCtrlFramesRx)
        	{
        		TekAttributeValueStdMpcpMacCtrlFramesRx temp = new TekAttributeValueStdMpcpMacCtrlFramesRx();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMpcpTxRegAck)
        	{
        		TekAttributeValueStdMpcpTxRegAck temp = new TekAttributeValueStdMpcpTxRegAck();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMpcpTxRegRequest)
        	{
        		BeltaraAttributeValueStdMpcpTxRegRequest temp = new BeltaraAttributeValueStdMpcpTxRegRequest();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMpcpTxReport)
        	{
        		BeltaraAttributeValueStdMpcpTxReport temp = new BeltaraAttributeValueStdMpcpTxReport();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMpcpRxGate)
        	{
        		BeltaraAttributeValueStdMpcpRxGate temp = new BeltaraAttributeValueStdMpcpRxGate();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.StdMpcpRxRegister)
        	{
        		BeltaraAttributeValueStdMpcpRxRegister temp = new BeltaraAttributeValueStdMpcpRxRegister();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.DynLearnTblSize)
        	{
        		TekAttributeValueDynLearnTblSize temp = new TekAttributeValueDynLearnTblSize();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.DynLearnAgeLimit)
        	{
        		TekAttributeValueDynLearnAgeLimit temp = new TekAttributeValueDynLearnAgeLimit();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxUnicastFrames)
        	{
        		TekAttributeValueRxUnicastFrames temp = new TekAttributeValueRxUnicastFrames();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxUnicastFrames)
        	{
        		TekAttributeValueTxUnicastFrames temp = new TekAttributeValueTxUnicastFrames();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrameTooShort)
        	{
        		BeltaraAttributeValueRxFrameTooShort temp = new BeltaraAttributeValueRxFrameTooShort();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrame64)
        	{
        		BeltaraAttributeValueRxFrame64 temp = new BeltaraAttributeValueRxFrame64();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrame65To127)
        	{
        		BeltaraAttributeValueRxFrame65To127 temp = new BeltaraAttributeValueRxFrame65To127();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrame128To255)
        	{
        		TekAttributeValueRxFrame128To255 temp = new TekAttributeValueRxFrame128To255();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrame256To511)
        	{
        		BeltaraAttributeValueRxFrame256To511 temp = new BeltaraAttributeValueRxFrame256To511();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrame512To1023)
        	{
        		TekAttributeValueRxFrame512To1023 temp = new TekAttributeValueRxFrame512To1023();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrame1024To1518)
        	{
        		TekAttributeValueRxFrame1024To1518 temp = new TekAttributeValueRxFrame1024To1518();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFrame1519Plus)
        	{
        		BeltaraAttributeValueRxFrame1519Plus temp = new BeltaraAttributeValueRxFrame1519Plus();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFrame64)
        	{
        		TekAttributeValueTxFrame64 temp = new TekAttributeValueTxFrame64();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFrame65To127)
        	{
        		TekAttributeValueTxFrame65To127 temp = new TekAttributeValueTxFrame65To127();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFrame128To255)
        	{
        		TekAttributeValueTxFrame128To255 temp = new TekAttributeValueTxFrame128To255();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFrame256To511)
        	{
        		TekAttributeValueTxFrame256To511 temp = new TekAttributeValueTxFrame256To511();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFrame512To1023)
        	{
        		BeltaraAttributeValueTxFrame512To1023 temp = new BeltaraAttributeValueTxFrame512To1023();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFrame1024To1518)
        	{
        		TekAttributeValueTxFrame1024To1518 temp = new TekAttributeValueTxFrame1024To1518();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFrame1519Plus)
        	{
        		BeltaraAttributeValueTxFrame1519Plus temp = new BeltaraAttributeValueTxFrame1519Plus();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxDelayThreshold)
        	{
        		TekAttributeValueTxDelayThreshold temp = new TekAttributeValueTxDelayThreshold();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxDelay)
        	{
        		TekAttributeValueTxDelay temp = new TekAttributeValueTxDelay();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxFramesDropped)
        	{
        		TekAttributeValueTxFramesDropped temp = new TekAttributeValueTxFramesDropped();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxBytesDropped)
        	{
        		TekAttributeValueTxBytesDropped temp = new TekAttributeValueTxBytesDropped();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxBytesDelayed)
        	{
        		BeltaraAttributeValueTxBytesDelayed temp = new BeltaraAttributeValueTxBytesDelayed();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.TxBytesUnused)
        	{
        		BeltaraAttributeValueTxBytesUnused temp = new BeltaraAttributeValueTxBytesUnused();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxDelayThreshold)
        	{
        		BeltaraAttributeValueRxDelayThreshold temp = new BeltaraAttributeValueRxDelayThreshold();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxDelay)
        	{
        		TekAttributeValueRxDelay temp = new TekAttributeValueRxDelay();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxFramesDropped)
        	{
        		TekAttributeValueRxFramesDropped temp = new TekAttributeValueRxFramesDropped();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxBytesDropped)
        	{
        		BeltaraAttributeValueRxBytesDropped temp = new BeltaraAttributeValueRxBytesDropped();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.RxBytesDelayed)
        	{
        		TekAttributeValueRxBytesDelayed temp = new TekAttributeValueRxBytesDelayed();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.PortStatThreshold)
        	{
        		BeltaraAttributeValuePortStatThreshold temp = new BeltaraAttributeValuePortStatThreshold();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.LinkStatThreshold)
        	{
        		TekAttributeValueLinkStatThreshold temp = new TekAttributeValueLinkStatThreshold();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.EncryptKeyExpiryTime)
        	{
        		BeltaraAttributeValueEncryptKeyExpiryTime temp = new BeltaraAttributeValueEncryptKeyExpiryTime();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.LenErrorDiscard)
        	{
        		TekAttributeValueLenErrorDiscard temp = new TekAttributeValueLenErrorDiscard();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.DynMacTbl)
        	{
        		TekAttributeValueDynMacTbl temp = new TekAttributeValueDynMacTbl();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.VlanEthertype)
        	{
        		BeltaraAttributeValueVlanEthertype temp = new BeltaraAttributeValueVlanEthertype();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.PortCapability)
        	{
        		TekAttributeValuePortCapability temp = new TekAttributeValuePortCapability();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.NewDnFilterTbl)
        	{
        		TekAttributeValueNewDnFilterTbl temp = new TekAttributeValueNewDnFilterTbl();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.NewUpFilterTbl)
        	{
        		TekAttributeValueNewUpFilterTbl temp = new TekAttributeValueNewUpFilterTbl();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.ArpReplicateDest)
        	{
        		TekAttributeValueArpReplicateDest temp = new TekAttributeValueArpReplicateDest();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.LacpDest)
        	{
        		TekAttributeValueLacpDest temp = new TekAttributeValueLacpDest();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.OnuIgmpVlan)
        	{
        		TekAttributeValueOnuIgmpVlan temp = new TekAttributeValueOnuIgmpVlan();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.DynLearningMode)
        	{
        		TekAttributeValueDynLearningMode temp = new TekAttributeValueDynLearningMode();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.MinMacLimit)
        	{
        		TekAttributeValueMinMacLimit temp = new TekAttributeValueMinMacLimit();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.OnuAggregateLimit)
        	{
        		TekAttributeValueOnuAggregateLimit temp = new TekAttributeValueOnuAggregateLimit();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.NvsScratchpad)
        	{
        		BeltaraAttributeValueNvsScratchpad temp = new BeltaraAttributeValueNvsScratchpad();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.FloodUnknown)
        	{
        		TekAttributeValueFloodUnknown temp = new TekAttributeValueFloodUnknown();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.LocalSwitching)
        	{
        		TekAttributeValueLocalSwitching temp = new TekAttributeValueLocalSwitching();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.DownBurstToll)
        	{
        		BeltaraAttributeValueDownBurstToll temp = new BeltaraAttributeValueDownBurstToll();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.FecMode)
        	{
        		TekAttributeValueFecMode temp = new TekAttributeValueFecMode();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.PowerMonTemperature)
        	{
        		BeltaraAttributeValuePowerMonTemperature temp = new BeltaraAttributeValuePowerMonTemperature();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.PowerMonVcc)
        	{
        		BeltaraAttributeValuePowerMonVcc temp = new BeltaraAttributeValuePowerMonVcc();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.PowerMonTxBias)
        	{
        		TekAttributeValuePowerMonTxBias temp = new TekAttributeValuePowerMonTxBias();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.PowerMonTxPower)
        	{
        		TekAttributeValuePowerMonTxPower temp = new TekAttributeValuePowerMonTxPower();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.PowerMonRxPower)
        	{
        		BeltaraAttributeValuePowerMonRxPower temp = new BeltaraAttributeValuePowerMonRxPower();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.NetworkPonMap)
        	{
        		TekAttributeValueNetworkPonMap temp = new TekAttributeValueNetworkPonMap();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.VlanDestinations)
        	{
        		TekAttributeValueVlanDestinations temp = new TekAttributeValueVlanDestinations();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.SleMode)
        	{
        		TekAttributeValueSleMode temp = new TekAttributeValueSleMode();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}
        	else
        		if (theLeaf == TekLeafAttribute.LearnTableMode)
        	{
        		TekAttributeValueLearnTableMode temp = new TekAttributeValueLearnTableMode();
        		temp.Leaf = theLeaf;
        		temp.widthCache = wid;
        		temp.UnpackClassifiedFields(reader);
        		return temp;
        	}

            // Fallback for leaf codes that no branch above handles. It still receives the leaf and
            // raw width, and its own UnpackClassifiedFields decides what to read from the
            // width-bound reader.
            BeltaraAttributeValueUnknown temp2 = new BeltaraAttributeValueUnknown();
        	temp2.Leaf = theLeaf;
        	temp2.widthCache = wid;
        	temp2.UnpackClassifiedFields(reader);
        	return temp2;
        }

		/// <summary>
		/// Unpack the data fields specific to this Leaf type.  Override this method in each subclass to unpack
		/// the specific subfields.
		/// </summary>
		/// <param name="reader"></param>
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        
        /// <summary>
        /// Abstract, so each concrete attribute decides how to copy itself, including whether
        /// widthCache and unparsedBytes carry over to the copy.
        /// </summary>
        public abstract object Clone();

        /// <summary>
        /// Counts everything outside the subclass's parsed fields: the unparsed bytes, the leaf and
        /// the width byte. Those last two are the header that Pack writes.
        /// </summary>
        protected int GetCommonByteLength()
		{
			//our byte length is our class specific lengths + our parent class byte lengths
			int retVal = 0;

			retVal += unparsedBytes.Count;
			// The leaf code, written as a UInt16.
			retVal += 2;
			// The single width byte that follows the leaf.
			retVal += 1;

			return retVal;
		}

		/// <summary>
		/// This method will tell you how many bytes are in this object
		/// </summary>
		/// <returns></returns>
		public int GetByteLength()
		{
			// Gives the full encoded size. For content under 128 bytes this is Width plus 3; for
			// example, 4 value bytes and no unparsed bytes give Width 4 and a byte length of 7.
			// For exactly 128 content bytes it returns 131 while Width reports 0. Unlike Width, it
			// neither throws above 128 nor consults widthCache.
			return GetCommonByteLength() + GetSpecificByteLength();
		}
        /// <summary>
        /// Returns the size of the subclass's parsed value fields only, excluding the header and
        /// unparsedBytes. Both Width and GetByteLength call it, so it has to agree with the bytes
        /// the subclass actually reads and writes.
        /// </summary>
        protected abstract int GetSpecificByteLength();
    }
}
