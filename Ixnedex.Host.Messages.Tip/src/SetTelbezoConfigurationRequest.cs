namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using OltCommunicationLib;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;
    
    /// <summary>
    /// Body of the set-configuration message (ID 0x00ED). Its fields match the get response, and
    /// its reply is an empty SetTelbezoConfigurationResponse.
    /// </summary>
    public sealed class SetTelbezoConfigurationRequest : PackableBase, IMessageRequest, IEquatable<SetTelbezoConfigurationRequest>
    {
    #region Instance Variables
        private Boolean enabled;
        private Oui telbezoOui;
        private Byte reserved;
    #endregion
    #region Constructor
        /// <summary>
        /// Defaults are disabled, a fresh Oui, and reserved 0. TelbezoOui is never null from
        /// construction onwards.
        /// </summary>
        public SetTelbezoConfigurationRequest()
        {
            enabled = false;
            telbezoOui = new Oui();
            reserved = 0x00;
        }

        /// <summary>
        /// Runs this() first so the fields start at their defaults, then assigns through the
        /// properties so a null telbezoOui is rejected.
        /// </summary>
        public SetTelbezoConfigurationRequest(Boolean enabled, Oui telbezoOui, Byte reserved)
            : this()
        {
            Enabled = enabled;
            TelbezoOui = telbezoOui;
            Reserved = reserved;
        }
    #endregion
    #region Properties
        public Boolean Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        
        public Oui TelbezoOui
        {
            get { return telbezoOui; }
            // A null OUI would make Pack, Equals, Clone and GetByteLength throw, so it is refused
            // here.
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                telbezoOui = value; 
            }
        }
        
        public Byte Reserved
        {
            get { return reserved; }
            set { reserved = value; }
        }
        
        /// <summary>
        /// Gets the message ID of the object.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x00ED; }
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
            // Passes an empty response object for olt.Send to fill in. The result wrapper gives
            // typed access to the request and response.
            return new SendResult(olt.Send(this, new SetTelbezoConfigurationResponse()));
        }

        /// <summary>
        /// Sends this command to the OLT
        /// </summary>
        /// <param name="olt">OltCommunication object configured for communicating with the OLT</param>
        /// <param name="timeout">The amount of time to wait for a response</param>
        /// <returns>SendResult object for determing the outcome of the command</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezoConfigurationResponse(), timeout));
        }

        /// <summary>
        /// Sends this command to the OLT
        /// </summary>
        /// <param name="olt">OltCommunication object configured for communicating with the OLT</param>
        /// <param name="timeoutMs">The number of milliseconds to wait for a response</param>
        /// <returns>SendResult object for determing the outcome of the command</returns>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezoConfigurationResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Reads IsSuccess and discards the result. Unlike the ARP path request, this
                // message has no ID field to check against the response.
                Boolean success = IsSuccess;
            }

            public new SetTelbezoConfigurationRequest Request
            {
                get { return (SetTelbezoConfigurationRequest)base.Request; }
            }

            public new SetTelbezoConfigurationResponse Response
            {
                get { return (SetTelbezoConfigurationResponse)base.Response; }
            }
        }
    #endregion
    #region Comparison
        public bool Equals(SetTelbezoConfigurationRequest other)
        {
            if (other is null)
                return (false);

            return (Enabled.Equals(other.Enabled) 
                 && TelbezoOui.Equals(other.TelbezoOui)
                 && Reserved.Equals(other.Reserved));
        }
    #endregion
    #region Pack / Unpack
    
        /// <summary>
        /// The field order here must match Unpack and the get response: a boolean byte, then the
        /// OUI, then the reserved byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Enabled);
            TelbezoOui.Pack(writer);
            writer.Write(Reserved);
        }

        public override void Unpack(BinaryReader reader)
        {
            Enabled = reader.ReadBoolean();
            // Unpacks into the existing Oui instance instead of replacing it.
            TelbezoOui.Unpack(reader);
            Reserved = reader.ReadByte();
        }
    #endregion
    #region Object Overrides
    #endregion
    #region Class Methods
        /// <summary>
        /// Size is 1 byte for the boolean, plus the OUI's own length, plus 1 byte for reserved.
        /// </summary>
        public int GetByteLength()
        {
            var size = 0;
            size += sizeof(Boolean);
            size += TelbezoOui.GetByteLength();
            size += sizeof(Byte);

            return (size);
        }
        
        public SetTelbezoConfigurationRequest Clone()
        {
            var clone = new SetTelbezoConfigurationRequest();
            clone.Enabled = Enabled;
            // Clones the OUI so the copy and the original share no mutable structure.
            clone.TelbezoOui = TelbezoOui.Clone();
            clone.Reserved = Reserved;
            return (clone);
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    #endregion
    #region IMessageRequest Members

        /// <summary>
        /// Mirrors the set request as the matching get response, with a cloned OUI.
        /// </summary>
        public GetTelbezoConfigurationResponse ToGetResponse()
        {
            var response = new GetTelbezoConfigurationResponse();
            response.Enabled = Enabled;
            response.TelbezoOui = TelbezoOui.Clone();
            response.Reserved = Reserved;

            return response;
        }

        #endregion
    }
}
