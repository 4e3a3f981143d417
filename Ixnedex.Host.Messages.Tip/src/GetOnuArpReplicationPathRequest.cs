namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;
    
    /// <summary>
    /// Get request for a subscriber unit's ARP replication path, keyed by OnuPort (ID 0x00EE). The
    /// response echoes the port.
    /// </summary>
    public sealed class GetOnuArpReplicationPathRequest : PackableBase, IMessageRequest, IEquatable<GetOnuArpReplicationPathRequest>
    {
    #region Instance Variables
        private PortLabel onuPort;
    #endregion
    #region Constructor
        /// <summary>
        /// Starts with an empty PortLabel so OnuPort is never null.
        /// </summary>
        public GetOnuArpReplicationPathRequest()
        {
            onuPort = new PortLabel();
        }

        /// <summary>
        /// Assigns through the property, so passing null throws ArgumentNullException.
        /// </summary>
        public GetOnuArpReplicationPathRequest(PortLabel onuPort)
            : this()
        {
            OnuPort = onuPort;
        }
    #endregion
    #region Properties
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                onuPort = value; 
            }
        }
        
        /// <summary>
        /// Gets the message ID of the object.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x00EE; }
        }
    #endregion
    #region Sending
        /// <summary>
        /// Sends this command to the OLT
        /// </summary>
        /// <param name="olt">OltCommunication object configured for communicating with the OLT</param>
        /// <returns>SendResult object for determing the outcome of the command</returns>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetOnuArpReplicationPathResponse()));
        }

        /// <summary>
        /// Sends this command to the OLT
        /// </summary>
        /// <param name="olt">OltCommunication object configured for communicating with the OLT</param>
        /// <param name="timeout">The amount of time to wait for a response</param>
        /// <returns>SendResult object for determing the outcome of the command</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuArpReplicationPathResponse(), timeout));
        }

        /// <summary>
        /// Sends this command to the OLT
        /// </summary>
        /// <param name="olt">OltCommunication object configured for communicating with the OLT</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response</param>
        /// <returns>SendResult object for determing the outcome of the command</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuArpReplicationPathResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, the response's port must equal the requested one. A mismatch means
                // the reply belongs to a different unit, so it throws IDFieldMismatchException
                // instead of returning wrong data. On failure the check is skipped, because the
                // response may not be filled in.
                if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", 
                        Request.OnuPort, Response.OnuPort));
            }

            public new GetOnuArpReplicationPathRequest Request
            {
                get { return (GetOnuArpReplicationPathRequest)base.Request; }
            }

            public new GetOnuArpReplicationPathResponse Response
            {
                get { return (GetOnuArpReplicationPathResponse)base.Response; }
            }
        }
    #endregion
    #region Comparison
        public bool Equals(GetOnuArpReplicationPathRequest other)
        {
            if (other is null)
                return (false);

            return (OnuPort.Equals(other.OnuPort));
        }
    #endregion
    #region Pack / Unpack
    
        /// <summary>
        /// The frame holds only the port label, in the PortLabel's own packed form.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            OnuPort.Unpack(reader);
        }
    #endregion
    #region Object Overrides
    #endregion
    #region Class Methods
        public int GetByteLength()
        {
            var size = 0;
            size += OnuPort.GetByteLength();

            return (size);
        }
        
        public GetOnuArpReplicationPathRequest Clone()
        {
            var clone = new GetOnuArpReplicationPathRequest();
            clone.OnuPort = OnuPort.Clone();
            return (clone);
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    #endregion
    #region IMessageRequest Members

        /// <summary>
        /// The set response carries only the port, which is cloned so the two messages stay
        /// independent.
        /// </summary>
        public SetOnuArpReplicationPathResponse ToSetResponse()
        {
            var response = new SetOnuArpReplicationPathResponse();
            response.OnuPort = OnuPort.Clone();
            return response;
        }

        #endregion
    }
}
