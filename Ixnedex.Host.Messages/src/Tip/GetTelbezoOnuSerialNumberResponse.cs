/*
 * Carries the OLT's reply to GetTelbezoOnuSerialNumberRequest and registers that request and reply
 * with the message framework. GetTelbezoOnuSerialNumberResponse holds the ONU's MAC and a
 * TelbezoSerialNumberTlv. Pack writes the MAC and then the TLV, and Unpack reads them back in that
 * order. GetTelbezoOnuSerialNumberDescriptor ties both message types to one ID and lists their
 * fields through two field descriptors: one reads TargetMac from either message, and the other
 * reads Param from the response. The field descriptors only call the message properties, so the
 * null and change rules of those setters apply to them as well.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Utilities;

    public class GetTelbezoOnuSerialNumberResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoOnuSerialNumberResponse>
    {
        private MacAddress targetMac;
        private TelbezoSerialNumberTlv param;

        public GetTelbezoOnuSerialNumberResponse()
        {
            this.targetMac = new MacAddress();
            // Param starts as an empty TLV so Unpack can fill it in place, and the setter keeps it
            // non-null afterwards.
            this.param = new TelbezoSerialNumberTlv();
        }

        public MacAddress TargetMac
        {
            get
            {
                return this.targetMac;
            }

            set
            {
                if (value == this.TargetMac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetMac = value;

                OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
        }

        public TelbezoSerialNumberTlv Param
        {
            get
            {
                return this.param;
            }

            set
            {
                // Uses a reference comparison, unlike the MAC setter, so assigning a distinct but
                // equal TLV still replaces the field and raises PropertyChanged.
                if (object.ReferenceEquals(value, this.Param))
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.param = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        ushort IMessagePart.MessageID { get { return 235; } }

        public bool Equals(GetTelbezoOnuSerialNumberResponse other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }

            // TLV equality is delegated to TelbezoSerialNumberTlv.Equals.
            return this.TargetMac.Equals(other.TargetMac) && this.Param.Equals(other.Param);
        }

        public override void Pack(BinaryWriter writer)
        {
            this.TargetMac.Pack(writer);
            // No length or count is written here between the MAC and the TLV, so readers depend on
            // this fixed order.
            this.Param.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any exception while reading the MAC becomes a MessageUnpackException that names
                // TargetMac.
                this.TargetMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }

            try
            {
                // Only MessageUnpackException is caught here, and its FailurePath is nested under
                // Param so the error points inside the TLV. Other exception types from the TLV
                // pass through unchanged.
                this.Param.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Param", ex.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            int ret = 0;
            // 6 bytes for the MAC and 38 for the TLV, 44 in total. The 38 must change if the size
            // of TelbezoSerialNumberTlv changes.
            ret += 6;
            // Together with the 6 MAC bytes above, this gives 6 + 38 = 44.
            ret += 38;
            return ret;
        }

        public GetTelbezoOnuSerialNumberResponse Clone()
        {
            GetTelbezoOnuSerialNumberResponse ret = new GetTelbezoOnuSerialNumberResponse();
            ret.TargetMac = this.TargetMac.Clone();
            // Both fields are given their own Clone results rather than this response's objects.
            ret.Param = this.Param.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Registers the request and response pair under ID 235, with its display names and the Telbezo
    /// category.
    /// </summary>
    class GetTelbezoOnuSerialNumberDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Hands MessageDescriptor the request type, the response type, the ID, a short name, a
        /// display name, a description and the Telbezo category, in that order.
        /// </summary>
        public GetTelbezoOnuSerialNumberDescriptor()
            : base(typeof(GetTelbezoOnuSerialNumberRequest),
                typeof(GetTelbezoOnuSerialNumberResponse),
                (ushort)235,
                "GetTelbezoOnuSerialNumber",
                "TELBEZO Get ONU Serial Number",
                "Get ONU TELBEZO serial number",
                Categories.Telbezo)
        {
        }

        /// <summary>
        /// Neither side has converters: an empty array is returned here and for responses below,
        /// and each call builds a new array.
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

        /// <summary>
        /// TargetMac is listed once even though both messages carry it, and Param comes from the
        /// response only.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Concat all fields from all message types, with
            // no duplicates
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor(),
                new GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetMac is the only ID field, and it is the same value that SendResult checks between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries only the MAC.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor(),
                new GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor(),
            };
        }
    }

        /// <summary>
        /// One descriptor serves both message types, with a GetValue and a SetValue overload for
        /// each.
        /// </summary>
        class GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor : FieldDescriptor<MacAddress,
            GetTelbezoOnuSerialNumberRequest,
            GetTelbezoOnuSerialNumberResponse>
        {
            public GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor()
                : base("TargetMac",
                    "Target MAC",
                    "Target ONU MAC address")
            {
            }

            public override MacAddress GetValue(GetTelbezoOnuSerialNumberRequest parent)
            {
                return parent.TargetMac;
            }

            public override void SetValue(GetTelbezoOnuSerialNumberRequest parent, MacAddress value)
            {
                // Goes through the message's setter, so a null value throws ArgumentNullException.
                parent.TargetMac = value;
            }

            public override MacAddress GetValue(GetTelbezoOnuSerialNumberResponse parent)
            {
                return parent.TargetMac;
            }

            public override void SetValue(GetTelbezoOnuSerialNumberResponse parent, MacAddress value)
            {
                parent.TargetMac = value;
            }
        }

            /// <summary>
            /// A response-only field: FieldDescriptor is given just the response type, so only the
            /// response overloads exist.
            /// </summary>
            class GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor : FieldDescriptor<TelbezoSerialNumberTlv,
                GetTelbezoOnuSerialNumberResponse>
            {
                public GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor()
                    : base("Param",
                        "Param",
                        "Serial number parameters")
                {
                }

                public override TelbezoSerialNumberTlv GetValue(GetTelbezoOnuSerialNumberResponse parent)
                {
                    return parent.Param;
                }

                public override void SetValue(GetTelbezoOnuSerialNumberResponse parent, TelbezoSerialNumberTlv value)
                {
                    // The setter compares by reference, so any new TLV instance raises
                    // PropertyChanged, and null throws.
                    parent.Param = value;
                }
            }
}
