using System;
using System.IO;
using Utilities;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Base Message Class

    /// <summary>
    /// Base class for \ref Ixnedex::Host::Messages::Tip::GetBaseLlidResponse "Get Base LLID Response" and related messages.<br />
    /// </summary>
    /// <remarks>Documentation for this class was generated from the following file:
    /// - /Tip/GetBaseLlidResponse.cs</remarks>
    public class GetBaseLlidResponseBase : MessageFramework.PackableNotifyBase, IEquatable<GetBaseLlidResponseBase>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public GetBaseLlidResponseBase()
        {
            // A new PortLabel stands in as the starting interface, so Default is never null.
            default_ = new PortLabel();
            baseLlid = 0;
        }

        /// <summary>
        /// Initializing constructor.<br />
        /// </summary>
        /// <param name="default_">Default</param>
        /// <param name="baseLlid">Base LLID</param>
        public GetBaseLlidResponseBase(
            PortLabel default_,
            UInt16 baseLlid) : this()
        {
            Default = default_;
            BaseLlid = baseLlid;
        }


        /// <summary>
        /// Access: Read-Write.<br/>
        /// Interface
        /// </summary>
        public PortLabel Default
        {
            get { return default_; }
            set
            {
                // Here == is used rather than ReferenceEquals. If PortLabel overloads ==, an equal
                // but different label is ignored and the field keeps the old instance.
                if (value == this.Default) { return; }
                // The equality check runs before the null check. A null assignment still throws,
                // unless == treats the current label as equal to null.
                if (value == null) { throw new ArgumentNullException(); }
                default_ = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Default"));
            }
        }

        private PortLabel default_;


        /// <summary>
        /// Access: Read-Write.<br/>
        /// Base LLID
        /// </summary>
        public UInt16 BaseLlid
        {
            get { return baseLlid; }
            set
            {
                // No event is raised when the value is unchanged.
                if (value == this.BaseLlid) { return; }
                baseLlid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BaseLlid"));
            }
        }

        private UInt16 baseLlid;


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(GetBaseLlidResponseBase other)
        {
            if ((object)other == null) { return false; }

            // Equality compares the interface and then the base LLID. Both must match.
            if (!Default.Equals(other.Default)) { return false; }
            if (!BaseLlid.Equals(other.BaseLlid)) { return false; }
            return true;
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        ///
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is the interface first and then the 16-bit base LLID, which BinaryWriter
            // writes little-endian.
            Default.Pack(writer);	// Interface
            writer.Write(BaseLlid);	// Base LLID
        }


        /// <summary>
        /// Unpacks state from a binary reader.<br />
        /// </summary>
        ///
        /// <param name="reader">Binary reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The existing label is filled in place. Its type is fixed by the constructor,
                // unlike the TELBEZO port, which is replaced.
                Default.Unpack(reader);	// Interface
            }
            catch (Exception ex)
            {
                // The inner exception and its path are dropped, so only "Default" is reported.
                throw new MessageFramework.MessageUnpackException("Default");
            }
            try
            {
                // This reads 2 bytes, little-endian. A truncated stream fails here and is reported
                // as "BaseLlid".
                BaseLlid = reader.ReadUInt16();	// Base LLID
            }
            catch (Exception ex)
            {
                throw new MessageFramework.MessageUnpackException("BaseLlid");
            }
        }


        /// <summary>
        /// Gets the serialized length of this response.<br />
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            // The interface is counted as a fixed 8 bytes. This must stay equal to what
            // PortLabel.Pack writes, or the length will disagree with the packed bytes.
            len += 8;	// Interface
            // Total is 8 + 2 = 10 bytes.
            len += 2;	// Base LLID
            return len;
        }
    }

    #endregion
}
