using System;
using System.Linq;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Captured Frame To Host With Destination ID Message is an implementation of the DOMAIN_CP_ID_FRAME_CAPTURED
	/// Size is not known without a specific instance.
	/// </summary>
	[ToStringProperties("Source", "DomainDestID", "Frame")]
	public class CapturedFrameToHostWithDestinationIDMessage : PackableNotifyBase, IMessageResponse, IEquatable<CapturedFrameToHostWithDestinationIDMessage>
	{
		private TaggedLabelBase source;
		private ushort domainDestID;
		private BoundedList<byte> frame;

		/// <summary>
		/// Constructs a packable structure with all of the default fields.
		/// </summary>
		public CapturedFrameToHostWithDestinationIDMessage() : base()
        {
			// Initialize fields and property fields
			this.source = new TaggedLabelUnknown();
			this.domainDestID = 0;
			// An unbounded list, since the frame length is known only from the stream.
			this.frame = new BoundedList<byte>();
		}

		#region Property Fields

		/// <summary>
		/// Property backing field for Source.
		/// </summary>
		[TypeConverter(typeof(ExpandablePackableTypeConverter))]
		public TaggedLabelBase Source {
			get { return this.source; }
			set
            {
                if (value == this.Source) return;

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

				this.source = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Source"));
            }
		}

		/// <summary>
		/// Property backing field for DomainDestID.
		/// </summary>
		public ushort DomainDestID {
			get { return this.domainDestID; }
			set
            {
                if (value == this.DomainDestID) return;

				this.domainDestID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainDestID"));
            }
		}

		/// <summary>
		/// Property backing field for Frame.
		/// </summary>
		[TypeConverter(typeof(ExpandableCollectionTypeConverter))]
		public BoundedList<byte> Frame {
			get { return this.frame; }
			set
            {
                if (value == this.Frame) return;

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement must keep the same bounds as the current list.
                if (value.MinimumEntries != this.frame.MinimumEntries ||
                    value.MaximumEntries != this.frame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

				this.frame = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Frame"));
            }
		}

		#endregion

		#region IMessagePart Implementation

		ushort IMessagePart.MessageID
		{
			get
			{
				// The high bit set in 0x8024 sets this apart from request-and-response IDs such as
				// 0x29.
				return 0x8024;
			}
		}

		#endregion

		#region Generated Class Members

		/// <summary>Check equality between two CapturedFrameToHostWithDestinationIDMessage structures.</summary>
		public bool Equals(CapturedFrameToHostWithDestinationIDMessage other)
        {
            if (null == other) {
                return false;
            }

			return (this.Source.Equals(other.Source)
				&& this.DomainDestID.Equals(other.DomainDestID)
				&& this.Frame.EntriesEqual(other.Frame));
		}

        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack the object into</param>
		public override void Pack(BinaryWriter writer)
		{
			this.Source.Pack(writer);
			// Two bytes, written in BinaryWriter's little-endian order.
			writer.Write((UInt16)this.DomainDestID);
			for (int i = 0; i < this.Frame.Count; ++i)
			{
				writer.Write((byte)this.Frame[i]);
			}
		}

		/// <summary>
		/// Unpacks the data from the reader into this object.
		/// </summary>
		/// <param name="reader">Binary reader to unpack the object from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The label type is chosen while unpacking, so the Source instance is replaced
				// rather than filled in.
				this.Source = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// The inner failure path is kept so the error points into the label.
				throw new MessageUnpackException("Source", ex.FailurePath);
			}
			try
			{
				this.DomainDestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DomainDestID");
			}
			try
			{
				// Clearing first keeps an earlier frame's bytes from being mixed with the new
				// ones.
				this.Frame.Clear();
				// Frame has no length field and takes every byte left in the stream, so it must be
				// the last field.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte newItem = reader.ReadByte();
					this.Frame.Add(newItem);
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Frame");
			}
		}

        /// <summary>
        /// Returns the number of bytes this structure consists of.
        /// Excludes the length of the overall message.
        /// </summary>
        /// <returns>Number of bytes in the structure</returns>
        public virtual int GetByteLength()
		{
			int retVal = 0;

			retVal += this.Source.GetByteLength();
			retVal += 2;
			// Frame length is variable, so the total is the label length plus 2 plus the frame
			// byte count.
			retVal += this.Frame.Count;

			return retVal;
		}

		/// <summary>Clones the structure.</summary>
		public CapturedFrameToHostWithDestinationIDMessage Clone()
		{
			CapturedFrameToHostWithDestinationIDMessage clone = new CapturedFrameToHostWithDestinationIDMessage();

			// Source and Frame are cloned so the copy shares no mutable parts.
			clone.Source = (TaggedLabelBase)this.Source.Clone();
			clone.DomainDestID = this.DomainDestID;
			clone.Frame = this.Frame.Clone();

			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		#endregion

	}
}
