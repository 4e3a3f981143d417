using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>Request enable ONU User Traffic</summary>
    public class EnableOnuUserTrafficRequest : PackableNotifyBase, IMessageRequest, IEquatable<EnableOnuUserTrafficRequest>
    {
        /// <summary>ONU to enable</summary>
        private MacAddress onuMac;
        /// <summary>Initializes a new instance of the EnableOnuUserTrafficRequest class</summary>
        public EnableOnuUserTrafficRequest()
            : base()
        {
            // Starts with a default MAC so OnuMac is never null and Pack always has something to
            // write.
            onuMac = new MacAddress();
        }
        /// <summary>Initializes a new instance of the EnableOnuUserTrafficRequest class</summary>
        /// <param name="onuMac">Sets the initial value for OnuMac</param>
        public EnableOnuUserTrafficRequest(MacAddress onuMac)
            : this()
        {
            OnuMac = onuMac;
        }

        /// <summary>ONU to enable</summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                // Equal to the current value means no change and no notification; compared before
                // the null check.
                if (value == OnuMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Stores the caller's instance, so later changes to that MacAddress show through
                // here.
                this.onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        ushort IMessagePart.MessageID
        {
            // Must equal the 0x92 used by the descriptor and the response.
            get { return 0x92; }
        }

        /// <summary>Attempt to send this message to the given OLT and receive a response</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied for the reply to be unpacked into.
            return new SendResult(olt.Send(this, new EnableOnuUserTrafficResponse()));
        }
        /// <summary>Send this message to the given OLT and receive a response, throws exceptions on error</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Same as TrySend but turns an error result into an exception before returning.
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>Attempt to send this message to the given OLT and receive a response</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new EnableOnuUserTrafficResponse(), timeout));
        }
        /// <summary>Send this message to the given OLT and receive a response, throws exceptions on error</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeout">How long to wait for a response</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        /// <summary>Attempt to send this message to the given OLT and receive a response</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeoutMs">How long to wait for a response in milliseconds</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new EnableOnuUserTrafficResponse(), timeoutMs));
        }
        /// <summary>Send this message to the given OLT and receive a response, throws exceptions on error</summary>
        /// <param name="olt">The OLT to send this message to</param>
        /// <param name="timeoutMs">How long to wait for a response in milliseconds</param>
        /// <returns>SendResult object containing information on the receive originating and error condition, if any</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The EnableOnuUserTrafficRequest to compare with the current EnableOnuUserTrafficRequest</param>
        /// <returns>true if the specified EnableOnuUserTrafficRequest is the same as the current EnableOnuUserTrafficRequest</returns>
        public bool Equals(EnableOnuUserTrafficRequest other)
        {
            if (other == null)
                return false;
            // The ONU MAC is the only field, so it alone decides equality.
            return OnuMac.Equals(other.OnuMac);
       }

        /// <summary>Pack the fields of this message into the given BinaryWriter as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // The MAC is the whole payload, six bytes as counted by GetByteLength.
            OnuMac.Pack(writer);
        }

        /// <summary>Unpack the fields of this message from the given BinaryReader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                // Any read failure is reported against the OnuMac field.
                throw new MessageUnpackException("OnuMac");
            }
        }

        /// <summary>Get the number of bytes that this object would occupy when packed</summary>
        /// <returns>Retuns the number of bytes</returns>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            // A MAC address is six bytes.
            byteLength += 6;      //OnuMac bytes (Fixed Count)

            return byteLength;
        }
        /// <summary>Create a deep clone of this message</summary>
        /// <returns>Returns the cloned object</returns>
        public new EnableOnuUserTrafficRequest Clone()
        {
            EnableOnuUserTrafficRequest newObj = new EnableOnuUserTrafficRequest();
            // The MAC is cloned so the copy does not share it with this request.
            newObj.OnuMac = OnuMac.Clone();
            return newObj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>Send Result for this Request-Response pair</summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only on success, because a failed exchange may have no response to
                // compare.
                if (IsSuccess)
                {
                    // The reply must echo the requested MAC; a different MAC means it belongs to
                    // some other ONU.
                    if (!(Request.OnuMac.Equals(Response.OnuMac)))
                    {
                        // Thrown from the constructor, so even TrySend can throw when the MACs
                        // differ.
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                    }
                }
            }
            /// <summary>The request packet sent</summary>
            public new EnableOnuUserTrafficRequest Request { get { return (EnableOnuUserTrafficRequest)base.Request; } }
            /// <summary>The response received</summary>
            public new EnableOnuUserTrafficResponse Response { get { return (EnableOnuUserTrafficResponse)base.Response; } }
        }
    }
    internal class EnableOnuUserTrafficDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Binds 0x92 to this request/response pair in the OnuManagement category.
        /// </summary>
        public EnableOnuUserTrafficDescriptor()
            : base(typeof(EnableOnuUserTrafficRequest), typeof(EnableOnuUserTrafficResponse), 0x92, "EnableOnuUserTraffic", "Enable ONU User Traffic", "Allow user traffic for an ONU", Categories.OnuManagement)
        {
        }
        /// <summary>
        /// No conversions are offered for this message in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor(),
             };
        }
        /// <summary>
        /// OnuMac is the ID field, the value a response must echo, matching the check in
        /// SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor(),
             };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor(),
             };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor(),
             };
        }
    }
    /// <summary>
    /// One descriptor serves both message classes, since each carries the same OnuMac field.
    /// </summary>
    internal class EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, EnableOnuUserTrafficRequest, EnableOnuUserTrafficResponse>
    {
        public EnableOnuUserTraffic_IDField_OnuMacFieldDescriptor()
            : base("OnuMac", "ONU MAC", "ONU to affect")
        {
        }
        public override MacAddress GetValue(EnableOnuUserTrafficRequest parent) { return parent.OnuMac; }
        public override void SetValue(EnableOnuUserTrafficRequest parent, MacAddress value) { parent.OnuMac = value; }
        public override MacAddress GetValue(EnableOnuUserTrafficResponse parent) { return parent.OnuMac; }
        public override void SetValue(EnableOnuUserTrafficResponse parent, MacAddress value) { parent.OnuMac = value; }
    }
}
