/*
 * Builds and sends a request asking the OLT for the multicast switching configuration of one ONU,
 * which is named by a 6-byte MAC address. The base class holds TargetOnu, raises change
 * notifications and packs the address. The derived request adds the message ID, the send
 * overloads, cloning and conversion into the matching Set response. Each Send overload calls its
 * TrySend counterpart and then ThrowErrorExceptions. TrySend hands the channel a fresh, empty
 * response object to decode the reply into. On a successful exchange, SendResult checks that the
 * reply echoes the same TargetOnu.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Get TELBEZO ONU Multicast Switching.
    /// 
    /// This message will return the TELBEZO Multicast Switching configuration in the OLT for a particular ONU.
    /// </summary>
    public class GetTelbezoOnuMulticastSwitchingRequestBase : PackableNotifyBase, IEquatable<GetTelbezoOnuMulticastSwitchingRequestBase>
    {
        private MacAddress targetOnu;
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // Returning early when the new value compares equal to the current one stops
                // PropertyChanged from firing on an assignment that changes nothing.
                if (value == TargetOnu)
                {
                    return;
                }
                // Null is rejected, so TargetOnu stays non-null; Pack, Unpack, Equals and Clone
                // all call members on it without checking.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        public GetTelbezoOnuMulticastSwitchingRequestBase()
        {
            // Even the parameterless constructor, which Clone uses, starts with a real MacAddress
            // instance, so the non-null rule holds from construction on.
            targetOnu = new MacAddress();
        }

        public GetTelbezoOnuMulticastSwitchingRequestBase(MacAddress targetOnu)
            : this()
        {
            // The value goes through the setter rather than the field, so a null argument throws
            // ArgumentNullException.
            TargetOnu = targetOnu;
        }

        #region Equals
        public bool Equals(GetTelbezoOnuMulticastSwitchingRequestBase other)
        {
            if (other == null)
            {
                return false;                
            }
            if (!TargetOnu.Equals(other.TargetOnu))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try 
            {
                // The MAC is read into the existing instance and the setter is not called. Any
                // exception from the read is replaced by a MessageUnpackException that names the
                // field.
                TargetOnu.Unpack(reader);
            } 
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
        }

        public virtual int GetByteLength()
        {
            var size = 0;
            // The six bytes are the MAC address length and must match what TargetOnu.Pack writes,
            // because this method adds nothing else to the request.
            size += 6;         //TargetOnu
            return size;
       }
        #endregion  
    }

    /// <summary>
    /// Get TELBEZO ONU Multicast Switching.
    /// 
    /// This message will return the TELBEZO Multicast Switching configuration in the OLT for a particular ONU.
    /// </summary>
    public class GetTelbezoOnuMulticastSwitchingRequest : GetTelbezoOnuMulticastSwitchingRequestBase,
        IMessageRequest, IEquatable<GetTelbezoOnuMulticastSwitchingRequest>, ICloneable
    {
        public GetTelbezoOnuMulticastSwitchingRequest() 
            : base()
        {}

        public GetTelbezoOnuMulticastSwitchingRequest(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }

        #region IMessagePart
        ushort IMessagePart.MessageID => (ushort) MessageID.GetTelbezoOnuMulticastSwitching;

        public SendResult TrySend(OltCommunication olt)
        {
            // The empty response passed here is the object the reply is decoded into. SendResult
            // then wraps the outcome and gives it typed access.
            return new SendResult(olt.Send(this, new GetTelbezoOnuMulticastSwitchingResponse()));
        }

        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuMulticastSwitchingResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuMulticastSwitchingResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion

        #region API Level Methods
        /// <summary>Send result object, automatically decodes response.</summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result) 
            {
                // The echo check runs only on success, so a failed send is returned without it. If
                // the request names one MAC and the reply carries another, this constructor throws
                // IDFieldMismatchException, and TrySend throws instead of returning a result.
                if (base.IsSuccess)
                {
                    if (!Request.TargetOnu.Equals(Response.TargetOnu))
                    {
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",Request.TargetOnu, Response.TargetOnu));
                    }
                }
            }

            /// <summary>
            /// These casts assume the base response holds the same request and response objects
            /// that TrySend passed to olt.Send.
            /// </summary>
            public new GetTelbezoOnuMulticastSwitchingRequest Request => (GetTelbezoOnuMulticastSwitchingRequest) base.Request;
            public new GetTelbezoOnuMulticastSwitchingResponse Response => (GetTelbezoOnuMulticastSwitchingResponse) base.Response;
        }
        #endregion
        #region Equals
        public bool Equals(GetTelbezoOnuMulticastSwitchingRequest other)
        {
            if (other == null)
            {
                return false;                
            }
            if (!base.Equals(other))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var size = base.GetByteLength();
            return size;
        }
        #endregion
        #region Generic Copy Method
        public GetTelbezoOnuMulticastSwitchingRequest Clone()
        {
            var copy = new GetTelbezoOnuMulticastSwitchingRequest();
            // The MAC is copied through its own Clone rather than by assignment, so the copy and
            // the original do not share one address instance.
            copy.TargetOnu = this.TargetOnu.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Response from Request
        public SetTelbezoOnuMulticastSwitchingResponse ToSetResponse()
        {
            var result = new SetTelbezoOnuMulticastSwitchingResponse();
            // Only the ONU address carries over, because the Get request holds no other data to
            // convert.
            result.TargetOnu = this.TargetOnu.Clone();
            return result;
        }
        #endregion
    }
}
