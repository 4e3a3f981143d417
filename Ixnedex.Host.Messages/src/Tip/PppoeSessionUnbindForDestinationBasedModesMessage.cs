using System;
using System.ComponentModel;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// PPPoE Session Unbind (for Destination-based Modes)
    /// </summary>
    public class PppoeSessionUnbindForDestinationBasedModesMessage : PackableNotifyBase, IMessageResponse, IEquatable<PppoeSessionUnbindForDestinationBasedModesMessage>, ICloneable
    {
        private UInt16 destID;
        private DestPppoeEntry entry;

        /// <summary>
        /// Initializes a new instance of the PppoeSessionUnbindForDestinationBasedModesMessage class.
        /// </summary>
        public PppoeSessionUnbindForDestinationBasedModesMessage()
        {
            // A new message starts with destination ID zero and an empty entry, so Entry is never
            // null.
            destID = (UInt16)0;
            entry = new DestPppoeEntry();
        }
        /// <summary>
        /// Gets the Destination ID associated with the client.
        /// </summary>
        public UInt16 DestID
        {
            get
            {
                return destID;
            }
            set
            {
                if (value == DestID)
                {
                    return;
                }

                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        /// <summary>
        /// Gets the new PPPoE entry.
        /// </summary>
        public DestPppoeEntry Entry
        {
            get
            {
                return entry;
            }
            set
            {
                // An unchanged value returns before the null check, so no change event fires.
                if (value == Entry)
                {
                    return;
                }

                // Null is rejected because Pack, Equals and Clone dereference Entry without
                // checking.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                entry = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Entry"));
            }
        }
		/// <summary>
		/// This ID is registered by the descriptor as a response-only message.
		/// </summary>
		UInt16 IMessagePart.MessageID
        {
            get { return 0x8021; }
        }

        /// <summary>
        /// Check to see if this object is equal to some other.
        /// </summary>
        /// <param name="other"> 
        /// The object to compare against.
        /// </param>
        /// <returns>
        /// True if the objects are equal
        /// </returns>
        public bool Equals(PppoeSessionUnbindForDestinationBasedModesMessage other)
        {
            if (other == null)
            {
                return false;
            }

            // Both the destination ID and the entry must match for two messages to be equal.
            return DestID.Equals(other.DestID) && Entry.Equals(other.Entry);
        }

        /// <summary>
        /// Writes the object to a BinaryWriter using the standard EPON serialization.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter to write the serialization to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // DestID is written first as two bytes, then the entry; Unpack reads them in the same
            // order.
            writer.Write(DestID);
            Entry.Pack(writer);
        }

        /// <summary>
        /// Reads the object from a BinaryReader using the standard EPON serialization.
        /// </summary>
        /// <param name="reader">
        /// The BinaryReader to read the serialization from.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Any failure reading DestID is reported under that field name.
                throw new MessageUnpackException("DestID");
            }
            try
            {
                Entry.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Entry", ex.FailurePath);
            }
        }

        /// <summary>
        /// Gets the length of the object in bytes when serialized.
        /// </summary>
        /// <returns>
        /// The length of the object in bytes when serialized.
        /// </returns>
        public virtual int GetByteLength()
        {
            int ret = 0;

            ret += 2;
            // Two bytes of DestID plus twenty for the entry gives 22 bytes in all.
            ret += 20;
            return ret;
        }

		/// <summary>
        /// Creates a deep copy of the object.
        /// </summary>
        /// <returns>
        /// A copy of the object.
        /// </returns>
        public PppoeSessionUnbindForDestinationBasedModesMessage Clone()
        {
            PppoeSessionUnbindForDestinationBasedModesMessage result = new PppoeSessionUnbindForDestinationBasedModesMessage();
            
            result.DestID = DestID;
            // The entry is cloned so the copy does not share it with the original.
            result.Entry = Entry.Clone();
            
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
