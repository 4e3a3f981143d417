#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Shared state of the SNMP parameter request: only the target ONU MAC, packed as 6 bytes.
    /// </summary>
    public class GetTelbezo21OnuMxuSnmpParametersRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21OnuMxuSnmpParametersRequestBase>
    {
        private MacAddress targetOnu;
        public GetTelbezo21OnuMxuSnmpParametersRequestBase()
        {
                        targetOnu = new MacAddress();
        }
        
        /// <summary>
        /// Chains to this() first so targetOnu is already set. Passing null then throws
        /// ArgumentNullException from the setter.
        /// </summary>
        public GetTelbezo21OnuMxuSnmpParametersRequestBase(MacAddress targetOnu):this()
        {
            TargetOnu = targetOnu;
        }
          /// <summary>
        /// Get/set Target ONU
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown if set value is null.</exception>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // An equal value returns early without an event. Null is rejected after that
                // check.
                if (value == TargetOnu) return;
                if (value == null) { throw new System.ArgumentNullException();  }
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        /// <summary>
        /// Checks if another GetTelbezo21OnuMxuSnmpParametersRequestBase object has all of the same field values, and that the type of the object is equal.
        /// </summary>
        /// <param name="other">GetTelbezo21OnuMxuSnmpParametersRequestBase object to check against for equality.</param>
        /// <returns>True if parameter has equal values and class type with this object.</returns>
        public bool Equals(GetTelbezo21OnuMxuSnmpParametersRequestBase other)
        {
            if (other == null) return false;
            if (TargetOnu.Equals(other.TargetOnu))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Pack this message object into a binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack this object into.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Unpack this message object from a binary reader.
        /// </summary>
        /// <param name="reader">Binary reader to unpack this object from.</param>
        /// <exception cref="MessageUnpackException">Thrown if reader does not provide enough data to fully unpack.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
        }
        /// <summary>
        /// Gets the packed length of this object, useful for fragmentation.
        /// </summary>
        /// <returns>Length in bytes of this object when packed.</returns>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // Six bytes for the MAC, which must equal what MacAddress.Pack writes.
            byteLength += 6;
        
            return byteLength;
        }
                
    }

    /// <summary>
    /// Request message 596. It sends only the target MAC and expects a
    /// GetTelbezo21OnuMxuSnmpParametersResponse.
    /// </summary>
    public class GetTelbezo21OnuMxuSnmpParametersRequest : GetTelbezo21OnuMxuSnmpParametersRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezo21OnuMxuSnmpParametersRequest>
    {
        public GetTelbezo21OnuMxuSnmpParametersRequest() {}
        
        public GetTelbezo21OnuMxuSnmpParametersRequest(MacAddress targetOnu):this()
        {
            TargetOnu = targetOnu;
        }
          /// <summary>Explicit implementation of IMessagePart interface.</summary>
        ushort IMessagePart.MessageID
        {
            // This ID is what the OLT uses to tell this request apart from other messages, such as
            // 585.
            get { return 596; }
        }

        /// <summary>
        /// Try and Send GetTelbezo21OnuMxuSnmpParametersRequest (self) and return GetTelbezo21OnuMxuSnmpParametersResponse, return result
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in for the reply to be unpacked into. SendResult
            // then checks that the reply matches this request.
            return new SendResult(olt.Send(this, new GetTelbezo21OnuMxuSnmpParametersResponse()));
        }
        /// <summary>
        /// Send GetTelbezo21OnuMxuSnmpParametersRequest (self) and return GetTelbezo21OnuMxuSnmpParametersResponse
        /// </summary>
        /// <exception cref="OltCommunicationLib.OltNotConnectedException">Thrown if OLT Communication is not connected.</exception>
        /// <exception cref="OltCommunicationLib.ResponseTimeoutException">Thrown if OLT did not acknowledge the message in the specified timeout.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResponseException">Thrown if response is not received for any other reason.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // Wraps TrySend and turns a failed result into an exception. On success the result is
            // returned unchanged.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try and Send GetTelbezo21OnuMxuSnmpParametersRequest (self) and return GetTelbezo21OnuMxuSnmpParametersResponse, return result
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21OnuMxuSnmpParametersResponse(), timeout));
        }
        /// <summary>
        /// Send GetTelbezo21OnuMxuSnmpParametersRequest (self) and return GetTelbezo21OnuMxuSnmpParametersResponse
        /// </summary>
        /// <exception cref="OltCommunicationLib.OltNotConnectedException">Thrown if OLT Communication is not connected.</exception>
        /// <exception cref="OltCommunicationLib.ResponseTimeoutException">Thrown if OLT did not acknowledge the message in the specified timeout.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResponseException">Thrown if response is not received for any other reason.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Try and Send GetTelbezo21OnuMxuSnmpParametersRequest (self) and return GetTelbezo21OnuMxuSnmpParametersResponse, return result
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21OnuMxuSnmpParametersResponse(), timeoutMs));
        }
        /// <summary>
        /// Send GetTelbezo21OnuMxuSnmpParametersRequest (self) and return GetTelbezo21OnuMxuSnmpParametersResponse
        /// </summary>
        /// <exception cref="OltCommunicationLib.OltNotConnectedException">Thrown if OLT Communication is not connected.</exception>
        /// <exception cref="OltCommunicationLib.ResponseTimeoutException">Thrown if OLT did not acknowledge the message in the specified timeout.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResponseException">Thrown if response is not received for any other reason.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Checks if another GetTelbezo21OnuMxuSnmpParametersRequest object has all of the same field values, and that the type of the object is equal.
        /// </summary>
        /// <param name="other">GetTelbezo21OnuMxuSnmpParametersRequest object to check against for equality.</param>
        /// <returns>True if parameter has equal values and class type with this object.</returns>
        public bool Equals(GetTelbezo21OnuMxuSnmpParametersRequest other)
        {
            if (other == null) return false;
            // Equality is decided by the base class, which compares TargetOnu only.
            return base.Equals(other);
        }

        /// <summary>
        /// Pack this message object into a binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack this object into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack this message object from a binary reader.
        /// </summary>
        /// <param name="reader">Binary reader to unpack this object from.</param>
        /// <exception cref="MessageUnpackException">Thrown if reader does not provide enough data to fully unpack.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>
        /// Gets the packed length of this object, useful for fragmentation.
        /// </summary>
        /// <returns>Length in bytes of this object when packed.</returns>
        public override int GetByteLength()
        {
            // No extra fields, so the length is the base 6 bytes.
            int byteLength = base.GetByteLength();
        
            return byteLength;
        }
        /// <summary>
        /// Duplicates this object, returning a new instance.
        /// </summary>
        /// <returns>A new instance with same state as this instance.</returns>
        public GetTelbezo21OnuMxuSnmpParametersRequest Clone()
        {
            GetTelbezo21OnuMxuSnmpParametersRequest c = new GetTelbezo21OnuMxuSnmpParametersRequest();
            // The MAC is cloned so the new request does not share it with this one.
            c.TargetOnu = TargetOnu.Clone();
            return c;
        }

        /// <summary>Explicit implementation of ICloneable interface.</summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result):base(result)
            {
                // On success, a reply carrying a different ONU MAC is rejected with
                // IDFieldMismatchException. This keeps readings from one ONU from being taken as
                // another's. Failed sends skip the check.
                if(base.IsSuccess)
                {
                    if(!Request.TargetOnu.Equals(Response.TargetOnu))
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",Request.TargetOnu,Response.TargetOnu));
                    }
                }
            }
            public new GetTelbezo21OnuMxuSnmpParametersRequest Request
            {
                // The casts assume the base result holds the request and response objects passed
                // to olt.Send in TrySend.
                get { return (GetTelbezo21OnuMxuSnmpParametersRequest)base.Request; }
            }
            public new GetTelbezo21OnuMxuSnmpParametersResponse Response
            {
                get { return (GetTelbezo21OnuMxuSnmpParametersResponse)base.Response; }
            }
        }

        /// <summary>
        /// Only TargetOnu is copied into the set response. Its other fields keep whatever its
        /// constructor gives them.
        /// </summary>
        public SetTelbezo21OnuMxuSnmpParametersResponse ToSetResponse()
        {
            SetTelbezo21OnuMxuSnmpParametersResponse result = new SetTelbezo21OnuMxuSnmpParametersResponse();
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }
    }
}
