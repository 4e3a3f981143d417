/*
 * Keeps a TelbezoOnuPortLabel target and an OltCommunication connection together, so a caller can
 * set the target once and send a TelbezoOnuClearMulticastGroupsRequest repeatedly. TrySend builds
 * a new request from the stored target, sends it over the stored connection, and on success copies
 * the reply's TargetPort back; Send calls ThrowErrorExceptions on that result. Serialization,
 * cloning and equality cover only the target port, never the connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class TelbezoOnuClearMulticastGroupsUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuClearMulticastGroupsUtil>
    {
        /// <summary>
        /// Null when built with the parameterless constructor; ReInitializeOltConnection must
        /// provide a connection before Send or TrySend is called.
        /// </summary>
        private OltCommunication olt;

        public TelbezoOnuClearMulticastGroupsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.targetPort = new TelbezoOnuPortLabel();
        }

        public TelbezoOnuClearMulticastGroupsUtil() : this(null) { }
        private TelbezoOnuPortLabel targetPort;
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                // A value that is == to the stored one changes nothing and raises no event; null
                // throws.
                if (value == this.TargetPort)
                { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }
        public TelbezoOnuClearMulticastGroupsRequest.SendResult TrySend()
        {
            TelbezoOnuClearMulticastGroupsRequest request = new TelbezoOnuClearMulticastGroupsRequest();
            request.TargetPort = this.TargetPort;
            // The result type comes from TelbezoOnuClearMulticastGroupsRequest, so any checks it
            // makes on the reply run inside this call.
            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // Only a successful result updates the stored target; a failed one leaves it as it
                // was.
                this.TargetPort = result.Response.TargetPort;
            }
            return result;
        }

        public TelbezoOnuClearMulticastGroupsUtil Clone()
        {
            // The copy reuses this object's connection but takes a separate label from the label's
            // Clone.
            TelbezoOnuClearMulticastGroupsUtil clone = new TelbezoOnuClearMulticastGroupsUtil(this.olt);
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(TelbezoOnuClearMulticastGroupsUtil other)
        {

            if (other == null)
            {
                return false;
            }
            // Equality looks only at the target labels, not at the connection.
            return this.TargetPort.Equals(other.TargetPort);
        }



        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Unpack failures are rethrown tagged with the field name TargetPort; other
                // exception types propagate unchanged.
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }

        }
    }
}
