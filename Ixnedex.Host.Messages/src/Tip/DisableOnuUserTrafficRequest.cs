/*
 * Defines the request and response for message 0x0093, whose only payload is an ONU MAC, and the
 * descriptor classes that register the pair with the message framework. A caller sets OnuMac on a
 * request and calls Send or TrySend. Each TrySend overload passes the request and a fresh response
 * to OltCommunication.Send and wraps the outcome in SendResult. On success, SendResult's
 * constructor checks that the response echoes the same OnuMac. Both message classes report a fixed
 * length of six bytes, and the descriptor marks OnuMac as the ID field shared by request and
 * response.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Disable ONU User Traffic: Disallow user traffic for an ONU
    /// </summary>
    public class DisableOnuUserTrafficRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DisableOnuUserTrafficRequest>
    {
        /// <summary>
        /// Never null: the constructor creates one and the setter rejects null, and Pack, Unpack,
        /// Equals and Clone all dereference it without checks.
        /// </summary>
        private MacAddress onuMac;

        public DisableOnuUserTrafficRequest()
        {
            this.onuMac = new MacAddress();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then routes the argument through the
        /// OnuMac setter, so a null argument reaches the setter's null check.
        /// </summary>
        public DisableOnuUserTrafficRequest(MacAddress onuMac) : this()
        {
            this.OnuMac = onuMac;
        }


        /// <summary>
        /// ONU MAC
        /// </summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                // An assignment that compares equal with == to the current value returns before
                // raising PropertyChanged, so setting the same value again does not notify.
                if (value == this.OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        /// <summary>
        /// Explicit interface member; the response and DisableOnuUserTrafficDescriptor carry the
        /// same 0x0093 value, which is what pairs the three.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 0x0093; }
        }

        /// <summary>
        /// Sends the message, returning the response.
        /// </summary>
        /// <param name="olt">The OLT transceiver object.</param>
        /// <returns>The response.</returns>
        public DisableOnuUserTrafficRequest.SendResult TrySend(OltCommunication olt)
        {
            // The fresh DisableOnuUserTrafficResponse goes to OltCommunication.Send with this
            // request, and SendResult later exposes it through its typed Response property. Even
            // this Try form can throw, because the SendResult constructor raises
            // IDFieldMismatchException when a successful reply carries a different OnuMac.
            return new DisableOnuUserTrafficRequest.SendResult(olt.Send(this, new DisableOnuUserTrafficResponse() ));
        }

        /// <summary>
        /// Sends the message, returning the response. Throws an exception if the communication fails.
        /// </summary>
        /// <param name="olt">The OLT transceiver object.</param>
        public DisableOnuUserTrafficRequest.SendResult Send(OltCommunication olt)
        {
            // Same flow as TrySend, followed by ThrowErrorExceptions on the result before it is
            // returned; the timeout overloads below repeat this pattern.
            DisableOnuUserTrafficRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message, returning the response.
        /// </summary>
        /// <param name="olt">The OLT transceiver object.</param>
        /// <param name="timeout">The time to wait before returning a timeout result</param>
        public DisableOnuUserTrafficRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new DisableOnuUserTrafficRequest.SendResult(olt.Send(this, new DisableOnuUserTrafficResponse() , timeout));
        }

        /// <summary>
        /// Sends the message, returning the response.
        /// </summary>
        /// <param name="olt">The OLT transceiver object.</param>
        /// <param name="timeout">The time to wait before returning a timeout result</param>
        public DisableOnuUserTrafficRequest.SendResult Send(OltCommunication olt,  TimeSpan timeout)
        {
            DisableOnuUserTrafficRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the message, returning the response.
        /// </summary>
        /// <param name="olt">The OLT transceiver object.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait before returning a timeout result</param>
        public DisableOnuUserTrafficRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Millisecond variant; the int goes through to OltCommunication.Send unchanged.
            return new DisableOnuUserTrafficRequest.SendResult(olt.Send(this, new DisableOnuUserTrafficResponse() , timeoutMs));
        }

        /// <summary>
        /// Sends the message, returning the response.
        /// </summary>
        /// <param name="olt">The OLT transceiver object.</param>
        /// <param name="timeoutMs">The number of milliseconds to wait before returning a timeout result</param>
        public DisableOnuUserTrafficRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            DisableOnuUserTrafficRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Equality rests on OnuMac alone, the only field; a null argument gives false.
        /// </summary>
        public bool Equals(DisableOnuUserTrafficRequest other)
        {
            if (other == null) return false;
            return this.OnuMac.Equals(other.OnuMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Writes the MAC as the entire payload; GetByteLength's fixed 6 has to match what
            // MacAddress.Pack writes.
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing MacAddress object rather than through the setter, so no
            // PropertyChanged is raised. Any failure is replaced by a MessageUnpackException
            // naming OnuMac, and the original exception is dropped.
            try
            {
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
        }

        public virtual int GetByteLength()
        {
            // Constant size: a single 6-byte MAC address field with no variable-length parts.
            int size = 0;
            size += 6;
            return size;
        }

        public DisableOnuUserTrafficRequest Clone()
        {
            // Starts from a default request, then assigns OnuMac.Clone() through the setter.
            DisableOnuUserTrafficRequest clone = new DisableOnuUserTrafficRequest();
            clone.OnuMac = this.OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Once received by the server, this becomes an immutable result object.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the framework's response. For successful sends only, it verifies that the
            /// reply's OnuMac Equals the request's, OnuMac being the ID field. On mismatch it
            /// throws IDFieldMismatchException quoting both values, so no SendResult is produced.
            /// Failed sends skip the check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac)) throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
            }

            /// <summary>
            /// Hides the base Request with a typed view; the cast relies on the request handed to
            /// OltCommunication.Send being of this type, as in each TrySend overload.
            /// </summary>
            public new DisableOnuUserTrafficRequest Request
            {
                get { return (DisableOnuUserTrafficRequest)base.Request; }
            }
            /// <summary>
            /// Typed view of the response; each TrySend supplies a DisableOnuUserTrafficResponse.
            /// </summary>
            public new DisableOnuUserTrafficResponse Response
            {
                get { return (DisableOnuUserTrafficResponse)base.Response; }
            }
        }
    }


    /// <summary>
    /// Disable ONU User Traffic: Disallow user traffic for an ONU
    /// </summary>
    public class DisableOnuUserTrafficResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DisableOnuUserTrafficResponse>
    {
        /// <summary>
        /// Same non-null rule as the request: created in the constructor, and null is rejected by
        /// the setter.
        /// </summary>
        private MacAddress onuMac;

        public DisableOnuUserTrafficResponse()
        {
            this.onuMac = new MacAddress();
        }

        /// <summary>
        /// ONU MAC
        /// </summary>
        public MacAddress OnuMac
        {
            get { return this.onuMac; }
            set
            {
                if (value == this.OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                onuMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x0093; }
        }

        /// <summary>
        /// Compares OnuMac only; SendResult calls OnuMac.Equals directly rather than this method.
        /// </summary>
        public bool Equals(DisableOnuUserTrafficResponse other)
        {
            if (other == null) return false;
            return this.OnuMac.Equals(other.OnuMac);
        }

        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Fills the existing MacAddress in place, so PropertyChanged subscribers are not
            // notified; failures surface as MessageUnpackException naming OnuMac.
            try
            {
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OnuMac");
            }
        }

        public virtual int GetByteLength()
        {
            int size = 0;
            size += 6;
            return size;
        }

        public DisableOnuUserTrafficResponse Clone()
        {
            DisableOnuUserTrafficResponse clone = new DisableOnuUserTrafficResponse();
            clone.OnuMac = this.OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

    }


    /// <summary>
    /// Registers the request and response types under message ID 0x0093, with display name,
    /// description and the OnuManagement category.
    /// </summary>
    internal class DisableOnuUserTrafficDescriptor : MessageDescriptor
    {
        public DisableOnuUserTrafficDescriptor() : base(typeof(DisableOnuUserTrafficRequest), typeof(DisableOnuUserTrafficResponse), 0x0093, "DisableOnuUserTraffic", "Disable ONU User Traffic", "Disallow user traffic for an ONU", Categories.OnuManagement) { }

        /// <summary>
        /// No converters are supplied for either direction; each access returns a new empty array.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }
        /// <summary>
        /// The single OnuMac field descriptor is listed as a request field, a response field and
        /// the ID field. The ID role matches the check in SendResult's constructor. Each call
        /// builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Gets and sets OnuMac on either message type. SetValue goes through the OnuMac setter, so
    /// null is rejected and an unchanged value raises no PropertyChanged.
    /// </summary>
    internal class DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor : FieldDescriptor<MacAddress, DisableOnuUserTrafficRequest, DisableOnuUserTrafficResponse>
    {
        public DisableOnuUserTraffic_IDField_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "ONU to affect") {}

        public override MacAddress GetValue(DisableOnuUserTrafficRequest parent)
        {
            return parent.OnuMac;
        }
        public override void SetValue(DisableOnuUserTrafficRequest parent, MacAddress value)
        {
            parent.OnuMac = value;
        }
        public override MacAddress GetValue(DisableOnuUserTrafficResponse parent)
        {
            return parent.OnuMac;
        }
        public override void SetValue(DisableOnuUserTrafficResponse parent, MacAddress value)
        {
            parent.OnuMac = value;
        }

    }
}
