using System;
using System.IO;
using Utilities;
using MessageFramework = Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Base Message Class

    /// <summary>
    /// Base class for \ref Ixnedex::Host::Messages::Tip::GetBaseLlidRequest "Get Base LLID Request" and related messages.<br />
    /// </summary>
    /// <remarks>Documentation for this class was generated from the following file:
    /// - /Tip/GetBaseLlidRequest.cs</remarks>
    public class GetBaseLlidRequestBase : MessageFramework.PackableNotifyBase, IEquatable<GetBaseLlidRequestBase>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public GetBaseLlidRequestBase()
        {
            // A new PortLabel stands in as the starting interface, so Default is never null.
            default_ = new PortLabel();
        }

        /// <summary>
        /// Initializing constructor.<br />
        /// </summary>
        /// <param name="default_">Default</param>
        public GetBaseLlidRequestBase(
            PortLabel default_) : this()
        {
            Default = default_;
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
                // Here == is used rather than ReferenceEquals, so if PortLabel overloads ==,
                // assigning an equal label is ignored.
                if (value == this.Default) { return; }
                // Null is rejected, which keeps Default usable in Pack, Unpack and Equals.
                if (value == null) { throw new ArgumentNullException(); }
                default_ = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Default"));
            }
        }

        private PortLabel default_;


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(GetBaseLlidRequestBase other)
        {
            if ((object)other == null) { return false; }

            // Equality compares only the interface.
            return Default.Equals(other.Default);
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        ///
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            Default.Pack(writer);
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
                // The label is unpacked in place. Any failure is reported only as "Default", and
                // the inner path is lost.
                Default.Unpack(reader);
            }
            catch (Exception ex)
            {
                throw new MessageFramework.MessageUnpackException("Default");
            }
        }


        /// <summary>
        /// Gets the serialized length of this request.<br />
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            // The interface is counted as a fixed 8 bytes and must match what PortLabel.Pack
            // writes.
            len += 8;	// Interface
            return len;
        }
    }

    #endregion
}
