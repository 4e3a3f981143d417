/*
 * Holds one captured frame together with its Source label and a 16-bit DestID, and converts it to
 * and from bytes. Pack writes Source, then DestID, then the raw frame bytes with no length prefix.
 * Unpack reads them back in that order and treats every remaining byte of the stream as frame
 * data. GetByteLength adds up the same parts, and Clone and Equals work property by property.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
 using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace  Ixnedex.Host.Messages.Tip
{
 ///<summary>
 ///A frame that was captured by the OLT and sent to the host (including destination info) Message
 ///</summary>
 public  sealed  class CapturedFrameFromHostWithDestinationIDMessage: PackableBase, IMessageResponse, IEquatable<CapturedFrameFromHostWithDestinationIDMessage>
 {
    #region Fields

	private TaggedLabelBase source;
	private ushort destID;
	private BoundedList<byte> frame;
 
	#endregion
	#region Constructors
	/// <summary>
	/// Starts with an unknown Source label, DestID 0 and an empty frame list. The bounds of the
	/// list created here are the bounds every later Frame value must match.
	/// </summary>
	public CapturedFrameFromHostWithDestinationIDMessage()
	{
		this.source = new TaggedLabelUnknown();
		this.destID = 0;
		frame = new BoundedList<byte>();
	}

	#endregion

	#region Properties
	
	///<summary>
	///The source of the frame
	///</summary>
	public TaggedLabelBase Source
	{
		get {
			return source;
		}
		set {
			if (value == null)
			{
				throw new ArgumentNullException();
			}

			source = value;
		}
	}
	
	///<summary>
	///The destination ID related to the frame
	///</summary>
	public ushort DestID
	{
		get {
			return destID;
		}
		set {
			destID = value;
		}
	}
	
	///<summary>
	///The frame that was captured
	///</summary>
	public BoundedList<byte> Frame
	{
		get {
			return frame;
		}
		set {
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// Only a list with the same bounds as the current one may replace it, which keeps the
			// frame list's limits fixed for the life of the message.
			if ((value.MinimumEntries != frame.MinimumEntries) || (value.MaximumEntries != frame.MaximumEntries))
			{
				throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			}

			frame = value;
		}
	}

	#endregion
	#region IMessagePart Members

	ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
	{
		get { return 0x8024; }
	}

	#endregion

	#region Equality Members

	public bool Equals(CapturedFrameFromHostWithDestinationIDMessage other)
	{
		if (other == null)
		{
			return false;
		}

		if (!(this.Source.Equals(other.Source)))
		{
			return false;
		}
		if (!(this.DestID.Equals(other.DestID)))
		{
			return false;
		}
		if (!(this.Frame.EntriesEqual(other.Frame))) {
			return false;
		}

		return true;
	}

	#endregion

	#region IBytePackable Members

	/// <summary>
	/// BinaryWriter writes little-endian, so DestID 0x0102 goes out as bytes 02 01, followed by
	/// each frame byte in list order.
	/// </summary>
	public override void Pack(BinaryWriter writer)
	{
     Source.Pack(writer);     writer.Write(DestID);     for( int i0 = 0; i0 < Frame.Count; i0++ )
     {
      writer.Write(Frame[i0]);
     }
	}

	public override void Unpack(BinaryReader reader)
	{
     Source = TaggedLabelBase.StaticUnpack(reader);
     DestID = reader.ReadUInt16();
  		Frame.Clear();
		// The frame has no count on the wire, so reading stops only at the end of the underlying
		// stream. That stream must support Length and Position, and nothing may follow this
		// message in it.
		while (reader.BaseStream.Position < reader.BaseStream.Length)
		{
			byte _item_Frame = reader.ReadByte();
			Frame.Add(_item_Frame);
		}
	}

	public  int GetByteLength()
	{
		int length = 0;
		length += Source.GetByteLength();
		length += 2; //sizeof DestID
		// Example: a 60-byte frame gives Source's own packed length plus 2 plus 60.
		length += Frame.Count; //sizeof Frame
		return length;
	}

	#endregion

	#region IMessagePart Members

	public CapturedFrameFromHostWithDestinationIDMessage Clone()
	{
		CapturedFrameFromHostWithDestinationIDMessage retval = new CapturedFrameFromHostWithDestinationIDMessage();
		// Copying through the setters runs the null and bounds checks again, so the cloned Frame
		// list must keep the original's bounds or the Frame setter throws.
		retval.Source = ((TaggedLabelBase)this.Source.Clone());
		retval.DestID = this.DestID;
		retval.Frame = this.Frame.Clone();
		return retval;
	}

	object ICloneable.Clone()
	{
		return Clone();
	}

	#endregion


 }
}
