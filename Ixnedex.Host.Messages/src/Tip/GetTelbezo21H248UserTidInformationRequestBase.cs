using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Base Message Class

    /// <summary>
    /// Base class for \ref Ixnedex::Host::Messages::Tip::GetTelbezo21H248UserTidInformationRequest "Get TELBEZO 2.1 H248 User TID Information Request" and related messages.<br />
    /// </summary>
    /// <remarks>Documentation for this class was generated from the following file:
    /// - /Tip/GetTelbezo21H248UserTidInformationRequest.cs</remarks>
    public class GetTelbezo21H248UserTidInformationRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21H248UserTidInformationRequestBase>
    {
        /// <summary>
        /// Default constructor.<br />
        /// </summary>
        public GetTelbezo21H248UserTidInformationRequestBase()
        {
            // A TelbezoOnuPortLabel21 is used as the starting port, so TargetPort is never null even
            // before it is set.
            targetPort = new TelbezoOnuPortLabel21();
        }

        /// <summary>
        /// Initializing constructor.<br />
        /// </summary>
        /// <param name="targetPort">Target Port</param>
        public GetTelbezo21H248UserTidInformationRequestBase(
            TelbezoOnuPortLabelBase targetPort) : this()
        {
            TargetPort = targetPort;
        }


        /// <summary>
        /// Access: Read-Write.<br/>
        /// TELBEZO ONU Port in Label Format
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Assigning the same instance again is a no-op, so no PropertyChanged event is
                // raised for it.
                if (Object.ReferenceEquals(value, this.TargetPort)) { return; }
                // Null is rejected, which keeps TargetPort non-null for Pack, Equals and
                // GetByteLength.
                if (value == null) { throw new ArgumentNullException(); }
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        private TelbezoOnuPortLabelBase targetPort;


        /// <summary>
        /// Returns if the message is equal to another message value.<br />
        /// </summary>
        ///
        /// <param name="other">Message to compare for equality.</param>
        public bool Equals(GetTelbezo21H248UserTidInformationRequestBase other)
        {
            if ((object)other == null) { return false; }

            // Equality compares only the port, since the port is the only field this message has.
            return TargetPort.Equals(other.TargetPort);
        }


        /// <summary>
        /// Packs the state into a binary writer.<br />
        /// </summary>
        ///
        /// <param name="writer">Binary writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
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
                // StaticUnpack returns a new label object instead of filling in the current one,
                // so the concrete label type comes from the wire data.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException mue)
            {
                // The failure is wrapped so that its path starts with "TargetPort", ahead of the
                // inner path.
                throw new MessageUnpackException("TargetPort", mue.FailurePath);
            }
        }


        /// <summary>
        /// Gets the serialized length of this request.<br />
        /// </summary>
        public virtual int GetByteLength()
        {
            int len = 0;
            // The length follows whatever label type is currently held, rather than a fixed size.
            len += TargetPort.GetByteLength();	// Target Port
            return len;
        }
    }

    #endregion
}
