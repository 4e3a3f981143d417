/*
 * Defines message 235, which asks for the serial number of the ONU with a given MAC. The request
 * packs only that MAC; the response packs the same MAC followed by serial-number parameters. On a
 * successful send, the SendResult constructor compares the request and response MACs and throws
 * IDFieldMismatchException if they differ. A descriptor class exposes names, category and
 * per-field accessors so generic code can read and set TargetMac on either message and Param on
 * the response.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Utilities;
using System.Collections;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    #region Request

    public sealed class GetTelbezoOnuSerialNumberRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoOnuSerialNumberRequest>
    {
        #region fields

        /// <summary>
        /// Never null: the constructor allocates it and the setter rejects null.
        /// </summary>
        MacAddress targetMac;

        #endregion

        #region public metohds

        public GetTelbezoOnuSerialNumberRequest()
        {
            targetMac = new MacAddress();
        }
        /// <summary>
        /// Chains to the parameterless constructor, then assigns through the TargetMac setter, so
        /// passing null throws ArgumentNullException.
        /// </summary>
        public GetTelbezoOnuSerialNumberRequest(MacAddress targetMac)
            : this()
        {
            TargetMac = targetMac;
        }

        #endregion

        #region properties

        public MacAddress TargetMac
        {
            get
            {
                return targetMac;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                targetMac = value;
            }
        }

        #endregion

        #region IMessagePart

        /// <summary>
        /// Same ID, 235, as the response and the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 235; } }

        #endregion

        #region send

        public SendResult Send(OltCommunication olt)
        {
            // A fresh empty response is built for each call. Because the SendResult constructor
            // can throw, a send can end in an exception even when the transport reports success.
            return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse()));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse(), timeout));
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezoOnuSerialNumberResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Compares only when IsSuccess is true, using MacAddress.Equals. For example, a
                // request for one MAC answered with a different MAC throws here, before the caller
                // receives a result. On failure the result is returned without any comparison.
                if (IsSuccess && !Request.TargetMac.Equals(Response.TargetMac))
                {
                    throw new IDFieldMismatchException(
                        string.Format("ID field mismatch! TargetMac value was {0}, is now {1}",
                            Request.TargetMac, Response.TargetMac)
                        );
                }
            }

            /// <summary>
            /// These casting accessors are also used by the constructor above, so the base must
            /// hold these concrete types or the cast throws.
            /// </summary>
            public new GetTelbezoOnuSerialNumberRequest Request { get { return (GetTelbezoOnuSerialNumberRequest)base.Request; } }
            public new GetTelbezoOnuSerialNumberResponse Response { get { return (GetTelbezoOnuSerialNumberResponse)base.Response; } }
        }

        #endregion

        #region equality

        public bool Equals(GetTelbezoOnuSerialNumberRequest other)
        {
            if ((object)other == null) { return false; }
            // Only the target MAC is compared.
            return this.TargetMac.Equals(other.TargetMac);
        }

        #endregion

        #region pack

        public override void Pack(System.IO.BinaryWriter writer)
        {
            TargetMac.Pack(writer);
        }

        #endregion

        #region unpack

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Reads into the existing MacAddress in place, which is why the constructor allocates
            // it.
            TargetMac.Unpack(reader);
        }

        #endregion

        public int GetByteLength()
        {
            int length = 0;
            // Counts a fixed 6 bytes for the MAC instead of asking TargetMac, so it agrees with
            // Pack only while a packed MacAddress is 6 bytes long.
            length = length + 6;
            return length;
        }

        #region clone

        public GetTelbezoOnuSerialNumberRequest Clone()
        {
            GetTelbezoOnuSerialNumberRequest result = new GetTelbezoOnuSerialNumberRequest();
            // The MAC is cloned, so the copy does not share it with this request.
            result.TargetMac = this.TargetMac.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    #endregion

    #region Response

    public sealed class GetTelbezoOnuSerialNumberResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoOnuSerialNumberResponse>
    {
        #region fields

        MacAddress targetMac;
        TelbezoOnuSerialNumberParams param;

        #endregion

        #region public metohds

        public GetTelbezoOnuSerialNumberResponse()
        {
            // Both members are allocated here because Unpack fills them in place, and Pack, Equals
            // and Clone dereference them.
            targetMac = new MacAddress();
            param = new TelbezoOnuSerialNumberParams();
        }

        #endregion

        #region properties

        public MacAddress TargetMac
        {
            get
            {
                return targetMac;
            }
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                targetMac = value;
            }
        }
        public TelbezoOnuSerialNumberParams Param
        {
            get
            {
                return param;
            }
            set
            {
                // Null is rejected so that Pack, Unpack, Equals and Clone can use Param without
                // checks.
                if (value == null) { throw new ArgumentNullException(); }
                param = value;
            }
        }

        #endregion

        #region IMessagePart

        UInt16 IMessagePart.MessageID { get { return 235; } }

        #endregion

        #region equality

        public bool Equals(GetTelbezoOnuSerialNumberResponse other)
        {
            if ((object)other == null) { return false; }
            // Equal only when both the MAC and the parameters match.
            return
                this.TargetMac.Equals(other.TargetMac) &&
                this.Param.Equals(other.Param);
        }

        #endregion

        #region pack

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order is the MAC, then Param; Unpack must read them in the same order.
            TargetMac.Pack(writer);
            Param.Pack(writer);
        }

        #endregion

        #region unpack

        public override void Unpack(System.IO.BinaryReader reader)
        {
            TargetMac.Unpack(reader);
            Param.Unpack(reader);
        }

        #endregion

        public int GetByteLength()
        {
            int length = 0;
            length = length + 6;
            // 6 bytes for the MAC plus whatever Param reports, so a Param of n bytes gives n + 6.
            length = length + Param.GetByteLength();
            return length;
        }

        #region clone

        public GetTelbezoOnuSerialNumberResponse Clone()
        {
            GetTelbezoOnuSerialNumberResponse result = new GetTelbezoOnuSerialNumberResponse();
            result.TargetMac = this.TargetMac.Clone();
            // Both members are cloned, so the copy shares no objects with this response.
            result.Param = this.Param.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    #endregion

    #region Descriptor

    /// <summary>
    /// Metadata and accessors for message 235, the same ID the request and response report.
    /// </summary>
    internal sealed class GetTelbezoOnuSerialNumberDescriptor : MessageDescriptor
    {
        #region field class(es)

        /// <summary>
        /// Accessor for TargetMac on either message type, with the request type checked first.
        /// </summary>
        private sealed class TargetMacIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "TargetMac"; }
            }
            public override string LongName
            {
                get { return "Target MAC"; }
            }
            public override string Description
            {
                get { return @"Target ONU MAC address"; }
            }
            /// <summary>
            /// Null throws ArgumentNullException; an object of neither message type throws
            /// ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuSerialNumberRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuSerialNumberRequest)parent).TargetMac;
                }
                if ((parent != null) && typeof(GetTelbezoOnuSerialNumberResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuSerialNumberResponse)parent).TargetMac;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through the TargetMac property, so a null value throws ArgumentNullException
            /// from that setter.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuSerialNumberRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuSerialNumberRequest)parent).TargetMac = value;
                }
                else
                {
                    if ((parent != null) && typeof(GetTelbezoOnuSerialNumberResponse).IsAssignableFrom(parent.GetType()))
                    {
                        ((GetTelbezoOnuSerialNumberResponse)parent).TargetMac = value;
                    }
                    else
                    {
                        throw new ArgumentException("parent was not of correct type for this field");
                    }
                }
            }
        }

        /// <summary>
        /// Param is matched only on the response type; a request parent throws ArgumentException.
        /// </summary>
        private sealed class ParamResponseFieldDescriptor : FieldDescriptor<TelbezoOnuSerialNumberParams>
        {
            public override string ShortName
            {
                get { return "Param"; }
            }
            public override string LongName
            {
                get { return "Param"; }
            }
            public override string Description
            {
                get { return @"Serial number parameters"; }
            }
            public override TelbezoOnuSerialNumberParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuSerialNumberResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTelbezoOnuSerialNumberResponse)parent).Param;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// A null value is rejected by the response's Param setter, not here.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuSerialNumberParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetTelbezoOnuSerialNumberResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTelbezoOnuSerialNumberResponse)parent).Param = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        #endregion

        #region properties

        public override Type RequestType { get { return typeof(GetTelbezoOnuSerialNumberRequest); } }
        public override Type ResponseType { get { return typeof(GetTelbezoOnuSerialNumberResponse); } }
        public override UInt16 MessageID { get { return 235; } }
        public override string ShortName { get { return "GetTelbezoOnuSerialNumber"; } }
        public override string LongName { get { return @"TELBEZO Get ONU Serial Number"; } }
        public override string Description { get { return @"Get ONU TELBEZO serial number"; } }
        public override ICategory Category { get { return Categories.Telbezo; } }
        /// <summary>
        /// No converters in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        #endregion

        #region methods

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new TargetMacIDFieldDescriptor(), new ParamResponseFieldDescriptor() };
        }
        /// <summary>
        /// TargetMac is the single ID field, the same value SendResult compares between request and
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new TargetMacIDFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new TargetMacIDFieldDescriptor() };
        }
        /// <summary>
        /// The ID field comes first, then Param.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new TargetMacIDFieldDescriptor(), new ParamResponseFieldDescriptor() };
        }

        #endregion
    }

    #endregion
}
