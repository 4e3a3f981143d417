/*
 * Describes message 0x010D (269, the ID that both SetTelbezoDownstreamRateLimiting message types
 * report) to the message framework. It gives the paired request and response types, display names
 * and category, converters to the matching Get messages, and field descriptors for reading and
 * writing values by name. The request carries the port, Enabled, Cir and Pir, while the response
 * carries only the port, so the request field list has four entries and the response list has one.
 * Each field descriptor checks the runtime type of the object it is given against the message
 * classes that have that property, then casts to reach it.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetTelbezoDownstreamRateLimitingDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetTelbezoDownstreamRateLimitingRequest); } }
        public override Type ResponseType { get { return typeof(SetTelbezoDownstreamRateLimitingResponse); } }
        /// <summary>
        /// Must equal the IMessagePart.MessageID of the request and response types, which is 269.
        /// </summary>
        public override UInt16 MessageID { get { return 0x010D; } }
        public override string ShortName { get { return "SetTelbezoDownstreamRateLimiting"; } }
        public override string LongName { get { return "TELBEZO Set Downstream Rate Limiting"; } }
        public override string Description { get { return "Set TELBEZO ONU fast leave control"; } }
        public override ICategory Category { get { return Categories.Telbezo; } }

        /// <summary>
        /// A Set request converts into a Get response, because both hold the port together with
        /// Enabled, Cir and Pir. The number passed to the converter is 0x010C, one below this
        /// descriptor's own ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                    return new IMessageConverter[] {
                        new MessageConverter<SetTelbezoDownstreamRateLimitingRequest, GetTelbezoDownstreamRateLimitingResponse>("To TELBEZO Get Downstream Rate Limiting Response", 0x010C, ToGetResponse),
                    };
            }
        }

        /// <summary>
        /// A Set response holds only the port, so it converts into a Get request for that same
        /// port.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                    return new IMessageConverter[] {
                        new MessageConverter<SetTelbezoDownstreamRateLimitingResponse, GetTelbezoDownstreamRateLimitingRequest>("To TELBEZO Get Downstream Rate Limiting Request", 0x010C, ToGetRequest),
                    };
            }
        }

        /// <summary>
        /// Static adapters let the converters take method groups; each one delegates to the
        /// conversion method on the message itself.
        /// </summary>
        static GetTelbezoDownstreamRateLimitingResponse ToGetResponse(SetTelbezoDownstreamRateLimitingRequest source) { return source.ToGetResponse(); }
        static GetTelbezoDownstreamRateLimitingRequest ToGetRequest(SetTelbezoDownstreamRateLimitingResponse source) { return source.ToGetRequest(); }

        /// <summary>
        /// Every call returns new descriptor instances; the lists below differ only in which of
        /// these four they include.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                  new TargetPortIDFieldDescriptor(),
                  new EnabledResponseFieldDescriptor(),
                  new CirResponseFieldDescriptor(),
                  new PirResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// TargetPort is the only ID field. This matches the check in the request's SendResult,
        /// which throws IDFieldMismatchException when a successful reply names a different port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                  new TargetPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// All four fields travel in the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                  new TargetPortIDFieldDescriptor(),
                  new EnabledResponseFieldDescriptor(),
                  new CirResponseFieldDescriptor(),
                  new PirResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The response echoes only the port, so Enabled, Cir and Pir are absent here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                  new TargetPortIDFieldDescriptor(),
            };
        }

      #region Field descriptors
        /// <summary>
        /// Unlike the other three descriptors, this one accepts all four Set and Get message types,
        /// because each of them has a TargetPort.
        /// </summary>
        private sealed class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override string ShortName { get { return "TargetPort"; } }
            public override string LongName { get { return "Target Port"; } }
            public override string Description { get { return "Target ONU port"; } }
            
            /// <summary>
            /// Tests the parent against each type in turn and returns from the first match. A null
            /// parent throws ArgumentNullException, and any other type throws ArgumentException.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) return ((SetTelbezoDownstreamRateLimitingRequest)parent).TargetPort;
                if (parent is SetTelbezoDownstreamRateLimitingResponse) return ((SetTelbezoDownstreamRateLimitingResponse)parent).TargetPort;
                if (parent is GetTelbezoDownstreamRateLimitingRequest) return ((GetTelbezoDownstreamRateLimitingRequest)parent).TargetPort;
                if (parent is GetTelbezoDownstreamRateLimitingResponse) return ((GetTelbezoDownstreamRateLimitingResponse)parent).TargetPort;

                throw new ArgumentException("parent was not of correct type for this field");
            }
      
            /// <summary>
            /// Assigns through the property, so on the Set types a null value is rejected by the
            /// TargetPort setter.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).TargetPort = value; return; }
                if (parent is SetTelbezoDownstreamRateLimitingResponse) { ((SetTelbezoDownstreamRateLimitingResponse)parent).TargetPort = value; return; }
                if (parent is GetTelbezoDownstreamRateLimitingRequest) { ((GetTelbezoDownstreamRateLimitingRequest)parent).TargetPort = value; return; }
                if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).TargetPort = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only the Set request and the Get response carry Enabled; passing a Set response or a Get
        /// request throws ArgumentException.
        /// </summary>
        private sealed class EnabledResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override string ShortName { get { return "Enabled"; } }
            public override string LongName { get { return "Enabled"; } }
            public override string Description { get { return "Whether or not downstream rate limiting is enabled on this port"; } }
            
            public override Boolean GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) return ((SetTelbezoDownstreamRateLimitingRequest)parent).Enabled;
                if (parent is GetTelbezoDownstreamRateLimitingResponse) return ((GetTelbezoDownstreamRateLimitingResponse)parent).Enabled;

                throw new ArgumentException("parent was not of correct type for this field");
            }
      
            public override void SetValue(object parent, Boolean value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).Enabled = value; return; }
                if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).Enabled = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accepts the same two types as Enabled; the value is a UInt24, and its description gives
        /// the unit as Kbps.
        /// </summary>
        private sealed class CirResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName { get { return "Cir"; } }
            public override string LongName { get { return "Cir"; } }
            public override string Description { get { return "The committed information rate for this port in Kbps"; } }
            
            public override UInt24 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) return ((SetTelbezoDownstreamRateLimitingRequest)parent).Cir;
                if (parent is GetTelbezoDownstreamRateLimitingResponse) return ((GetTelbezoDownstreamRateLimitingResponse)parent).Cir;

                throw new ArgumentException("parent was not of correct type for this field");
            }
      
            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).Cir = value; return; }
                if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).Cir = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Mirrors the Cir descriptor for the Pir property and accepts the same two message types.
        /// </summary>
        private sealed class PirResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName { get { return "Pir"; } }
            public override string LongName { get { return "Pir"; } }
            public override string Description { get { return "The peak information rate for this port in Kbps"; } }
            
            public override UInt24 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) return ((SetTelbezoDownstreamRateLimitingRequest)parent).Pir;
                if (parent is GetTelbezoDownstreamRateLimitingResponse) return ((GetTelbezoDownstreamRateLimitingResponse)parent).Pir;

                throw new ArgumentException("parent was not of correct type for this field");
            }
      
            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent is SetTelbezoDownstreamRateLimitingRequest) { ((SetTelbezoDownstreamRateLimitingRequest)parent).Pir = value; return; }
                if (parent is GetTelbezoDownstreamRateLimitingResponse) { ((GetTelbezoDownstreamRateLimitingResponse)parent).Pir = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

      #endregion
    }
}
