using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Request the ONU perform a protection switch.
    /// </summary>
    public class ProtectionSwitchOnuUtil : PackableNotifyBase, ICloneable, IEquatable<ProtectionSwitchOnuUtil>
    {
        /// <summary>
        /// May be null when built with the parameterless constructor; a send before
        /// ReInitializeOltConnection passes null to the request's TrySend.
        /// </summary>
        private OltCommunication olt;

        private PortLabel onuPortLabel;

        /// <summary>
        /// Create an instance on the specified olt communications class instance.
        /// </summary>
        public ProtectionSwitchOnuUtil(OltCommunication olt)
        {
            // Only stores the connection; nothing is sent or checked here.
            ReInitializeOltConnection(olt);

            onuPortLabel = new PortLabel();
        }

        /// <summary>
        /// Create an instance.
        /// </summary>
        public ProtectionSwitchOnuUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Label for ONU port
        /// </summary>
        public PortLabel OnuPortLabel
        {
            get { return onuPortLabel; }
            set
            {
                if (value == OnuPortLabel) return;
                if (value == null) throw new ArgumentNullException();
                onuPortLabel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuPortLabel"));
            }
        }


    #region StronglyTypedSendOperation
        /// <summary>
        /// Changes the olt communications class instance the util class uses to send.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the request and throws MessageSendException on error.
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the request returning a SendResult instance.
        /// </summary>
        public ProtectionSwitchOnuRequest.SendResult TrySend()
        {
            ProtectionSwitchOnuRequest req = new ProtectionSwitchOnuRequest();
            // The label is shared by reference with the request rather than cloned.
            req.OnuPortLabel = OnuPortLabel;
            // Uses the overload without a timeout, so the connection's default timeout applies.
            ProtectionSwitchOnuRequest.SendResult retObj = req.TrySend(olt);
            return retObj;
        }

        #endregion

        /// <summary>
        /// Creates an exact copy of this ProtectionSwitchOnuUtil object.
        /// </summary>
        /// <returns>the ProtectionSwitchOnuUtil object this method creates, cast as an object</returns>
        public ProtectionSwitchOnuUtil Clone() 
        {

            // The copy keeps the same connection object, so both instances send through one OLT
            // link.
            ProtectionSwitchOnuUtil ret = new ProtectionSwitchOnuUtil(olt);

            ret.OnuPortLabel = (PortLabel)OnuPortLabel.Clone();

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        public bool Equals(ProtectionSwitchOnuUtil other)
        {
            if (other == null) return false;
            // The connection is not part of equality; only the port label is compared.
            return OnuPortLabel.Equals(other.OnuPortLabel);
        }
        #region IPackable Members
        public override void Pack(BinaryWriter writer)
        {
            OnuPortLabel.Pack(writer);
        }
        #endregion

        #region IPackable Members
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuPortLabel.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuPortLabel");
            }
        }
        #endregion
    }
}
