/*
 * Describes a port's settings and status for the attribute-driven packer. Each public field marked
 * with MessageField is packed or unpacked by AutoPackMessage according to its flags, and this
 * class only chooses which message is sent. Each of the four mode setters pairs a message id with
 * a type flag combined with Here. This lets one instance act as a get, set, enable or disable
 * request on the port held in portToSet. Equals, the operators and GetHashCode look only at
 * portToSet, so two messages for the same port count as equal whatever their settings.
 */
using System;
using Utilities;
using AutoPacker;

namespace OltMessages
{
    public class PortManagementMessage :  AutoPackMessage, ISetMessage, IGetMessage, IPortLabel, IEnableMessage, IDisableMessage
    {
        [MessageField(PackAttributes.Optional | PackAttributes.BigEndian)]
        public byte speed;

        [MessageField(PackAttributes.Optional | PackAttributes.BigEndian)]
        public byte duplex;

        [MessageField(PackAttributes.Optional | PackAttributes.BigEndian)]
        public byte flowControl;
 
        [MessageField(PackAttributes.Optional | PackAttributes.BigEndian)]
        public byte autoNegotiation;

        [MessageField(PackAttributes.Optional | PackAttributes.BigEndian)]
        public byte reserved;

        /// <summary>
        /// Unlike the five settings above, portStatus and linkUpDown carry no Optional flag.
        /// </summary>
        [MessageField(PackAttributes.BigEndian)]
        public byte portStatus;

        [MessageField(PackAttributes.BigEndian)]
        public byte linkUpDown;

        /// <summary>
        /// The three trailing mode fields are Optional, and each also carries
        /// MessageContinueOnlyIfDataLeft(1).
        /// </summary>
        [MessageField(PackAttributes.BigEndian | PackAttributes.Optional)]
        [MessageContinueOnlyIfDataLeft(1)]
        public PortMdiMode mdiMode;

        [MessageField(PackAttributes.BigEndian | PackAttributes.Optional)]
        [MessageContinueOnlyIfDataLeft(1)]
        public PortFecMode upstreamFec;

        [MessageField(PackAttributes.BigEndian | PackAttributes.Optional)]
        [MessageContinueOnlyIfDataLeft(1)]
        public PortFecMode downstreamFec;

        /// <summary>
        /// This is the only field flagged Always; MyPortLabel reads and writes it for the
        /// IPortLabel interface.
        /// </summary>
        [MessageField(PackAttributes.Always | PackAttributes.BigEndian)]
        public PortLabel portToSet = PortLabel.Default;

        public PortManagementMessage()
        {
            portToSet = PortLabel.Default;
        }

        public PortManagementMessage(PortLabel portToSet)
        {
            this.portToSet = portToSet;
        }

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Here, MessageIds.GetPort);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set | MessageTypes.Here, MessageIds.SetPort);
        }

        public void SetToDisableMessage()
        {
            SetType(MessageTypes.Remote | MessageTypes.Here, MessageIds.DisablePort);
        }        

        public void SetToEnableMessage()
        {
            SetType(MessageTypes.Local | MessageTypes.Here, MessageIds.EnablePort);
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            PortManagementMessage objAsMsg = (PortManagementMessage)obj;
            return this.portToSet == objAsMsg.portToSet;
        }

        public static bool operator ==(PortManagementMessage a, PortManagementMessage b)
        {
            return object.Equals(a, b);
        }

        public static bool operator !=(PortManagementMessage a, PortManagementMessage b)
        {
            return !object.Equals(a, b);
        }

        public override int GetHashCode()
        {
            return portToSet.GetHashCode();
        }

        public Object Clone()
        {
            // The portToSet passed to the constructor is replaced in the initializer by the result
            // of its Clone, and every field listed above is copied across.
            return new PortManagementMessage(portToSet) { portToSet = portToSet.Clone(),
                autoNegotiation = autoNegotiation,
                duplex = duplex,
                flowControl = flowControl,
                reserved = reserved,
                speed = speed,
                mdiMode = mdiMode,
                upstreamFec = upstreamFec,
                downstreamFec = downstreamFec,
                portStatus = portStatus,
                linkUpDown = linkUpDown
            };
        }

        public PortLabel MyPortLabel
        {
            get { return portToSet; }
            set { portToSet = value; }
        }
    }
}
