using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// "Telbezo ONU Port Clear Multicast Vlan" utility class
    /// </summary>
    public class TelbezoOnuPortClearMulticastVlanUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuPortClearMulticastVlanUtil>
    {
        /// <summary>
        /// Holds an OLT connection and a target port so the clear request can be sent again without
        /// building a new request each time.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabel targetPort;

        /// <summary>
        /// The olt may be null, for example when the parameterless constructor is used;
        /// ReInitializeOltConnection must set it before any send.
        /// </summary>
        public TelbezoOnuPortClearMulticastVlanUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            targetPort = new TelbezoOnuPortLabel();
        }
        
        public TelbezoOnuPortClearMulticastVlanUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }

            set
            {
                if (value == TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Linkage point for creation tool to change what devices this points to
        /// </summary>
        /// <param name="olt">Olt communication object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt; 
        }
        
        /// <summary>
        /// Send the message with the set on this object, throw exceptions on problems
        /// </summary>
        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send the message with the set on this object, pack error info into the return value instead of throwing exception
        /// </summary>
        /// <returns>SendResult, which would contain error information</returns>
        public TelbezoOnuPortClearMulticastVlanRequest.SendResult TrySend()
        {
            TelbezoOnuPortClearMulticastVlanRequest request = new TelbezoOnuPortClearMulticastVlanRequest();
            // The utility's own port label instance is handed to the request, not a copy.
            request.TargetPort = this.TargetPort;
            TelbezoOnuPortClearMulticastVlanRequest.SendResult result = request.TrySend(olt);
            // On success the echoed port from the response replaces the stored one, so this object
            // reflects what the OLT returned.
            if (result.IsSuccess)
            {
                TargetPort = result.Response.TargetPort;
                return result;
            }
            return result;
        }
        
        /// <summary>
        /// Deep copy that also preserves the OLT object
        /// </summary>
        public new TelbezoOnuPortClearMulticastVlanUtil Clone()
        {
            // The clone keeps the same OLT connection but gets its own copy of the port.
            TelbezoOnuPortClearMulticastVlanUtil clone = new TelbezoOnuPortClearMulticastVlanUtil(olt);
            clone.TargetPort = TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <inheritdoc />
        public bool Equals(TelbezoOnuPortClearMulticastVlanUtil other)
        {
            if ((object)other == null) {
                return false;
            }

            // The OLT connection is left out of equality; only the target port is compared.
            return TargetPort.Equals(other.TargetPort);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }
    }
}
