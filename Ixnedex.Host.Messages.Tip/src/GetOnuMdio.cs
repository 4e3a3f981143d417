/*
 * Defines both halves of message 98, which reads an ONU MDIO register. The request carries a port
 * label and a register number, and the response echoes both and adds a mask and a value. Each part
 * writes its fields in declaration order with BinaryWriter and reads them back in the same order,
 * and GetByteLength must agree with what Pack writes. Send passes a fresh response to the OLT
 * connection and wraps the outcome in SendResult, which throws if a successful response's Port or
 * Reg differs from the request. The descriptor exposes the types, their fields and converters to
 * the SetOnuMdio parts (message 99), so a read result can become a write request.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request part of the GetOnuMdio message
    /// </summary>
    public sealed class GetOnuMdioRequest : PackableBase,
        IMessageRequest,
        ICloneable,
        IEquatable<GetOnuMdioRequest>
    {
        /// <summary>
        /// Backing field for Port. The constructor always sets it and the setter refuses null, so
        /// Pack, Unpack, Equals and Clone dereference it without checks.
        /// </summary>
        private PortLabel port;
        /// <summary>
        /// ONU port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        {
            get { return port; }
            // Null throws ArgumentNullException. Other values are stored by reference, so later
            // changes to the caller's PortLabel show through this request.
            set { if (value == null) throw new ArgumentNullException(); port = value; }
        }

        /// <summary>
        /// Sixteen-bit register number. Pack writes it as two bytes, little-endian as BinaryWriter
        /// always does.
        /// </summary>
        private UInt16 reg;
        /// <summary>
        /// Register number
        /// </summary>
        public UInt16 Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuMdioRequest()
        {
            // A fresh PortLabel keeps Port non-null from the start, which Unpack needs because it
            // fills this object in place rather than replacing it.
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            reg = 0;
        }

        /// <summary>
        /// Convenience constructor
        /// </summary>
        public GetOnuMdioRequest(Ixnedex.Host.Messages.Tip.Structures.PortLabel port, UInt16 reg) : this()
        {
            // Assigning through the properties means a null port throws ArgumentNullException,
            // even though this() has already built a default label.
            Port = port;
            Reg = reg;
        }

        /// <summary>
        /// Explicit interface member, so it is only visible through IMessagePart. The value 98 must
        /// match GetOnuMdioResponse and GetOnuMdioDescriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 98; }
        }

        /// <summary>
        /// Immutable object containing information about a call to Send()
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Request message sent to the OLT
            /// </summary>
            public new GetOnuMdioRequest Request
            {
                get
                {
                    // The cast throws InvalidCastException if the base result holds any other
                    // request type.
                    return (GetOnuMdioRequest)base.Request;
                }
            }

            /// <summary>
            /// Response message returned by the OLT
            /// </summary>
            public new GetOnuMdioResponse Response
            {
                get
                {
                    // Same cast rule as Request. The value is only checked against the request
                    // when IsSuccess is true.
                    return (GetOnuMdioResponse)base.Response;
                }
            }
            /// <summary>
            /// Port and Reg act as ID fields that a successful response must echo. For example, a
            /// request with Reg 3 answered with Reg 4 throws IDFieldMismatchException with "Reg
            /// value was 3, is now 4". Port is checked first, so if both differ only the Port
            /// mismatch is reported.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A failed send skips the comparison, so callers must test IsSuccess before
                // relying on Response.
                if (IsSuccess) // checking for mismatched ID fields
                {
                    if (!Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port) );
                    if (!Request.Reg.Equals(Response.Reg)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", Request.Reg, Response.Reg) );
                }
            }
        }

        /// <summary>
        /// Sends this request to the OLT. Uses a default timeout.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // An empty response is handed to olt.Send to be filled. Wrapping the result runs the
            // ID check at once, so a mismatch surfaces as an exception from Send itself.
            return new SendResult(olt.Send(this, new GetOnuMdioResponse()));
        }
        /// <summary>
        /// Sends this request to the OLT.
        /// </summary>
        /// <param name="timeout">The maximum time to wait for a response</param>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the default overload, but the wait is bounded by the given TimeSpan.
            return new SendResult(olt.Send(this, new GetOnuMdioResponse(), timeout));
        }
        /// <summary>
        /// Sends this request to the OLT
        /// </summary>
        /// <param name="timeoutMs">The maximum time to wait for a response in milliseconds</param>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same again, with the timeout given as a millisecond count.
            return new SendResult(olt.Send(this, new GetOnuMdioResponse(), timeoutMs));
        }

        /// <summary>
        /// Determines whether a message part is identical to this part
        /// </summary>
        /// <param name="other">Part to compare with this part</param>
        /// <returns>True if all fields of the other part are the same as this part</returns>
        public bool Equals(GetOnuMdioRequest other)
        {
            // A null argument gives false. Port is compared with PortLabel.Equals, then Reg by
            // value, stopping at the first difference.
            if (other == null) return false;
            if (!Port.Equals(other.Port)) return false;
            if (!Reg.Equals(other.Reg)) return false;
            return true;
        }

        /// <summary>
        /// Writes the message part to the output stream
        /// </summary>
        /// <param name="writer">Packed binary output writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Port comes before Reg, and Unpack reads in the same order. Reordering either method
            // alone would shift every later field on the wire.
            Port.Pack(writer);
            writer.Write(Reg);
        }

        /// <summary>
        /// Reads the message part from the input stream
        /// </summary>
        /// <param name="reader">Packed binary input reader</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Port reads into the existing label object. The next two bytes then become Reg.
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns the number of bytes used by the message part
        /// </summary>
        /// <returns>Number of bytes</returns>
        public Int32 GetByteLength()
        {
            // The total is the port label's own length plus two bytes for Reg. For example, a
            // four-byte label gives 6.
            Int32 result = 0;
            result += Port.GetByteLength();
            result += sizeof(UInt16); // register
            return result;
        }

        /// <summary>
        /// Creates a copy of the message part
        /// </summary>
        /// <returns>A copy of the message part</returns>
        public GetOnuMdioRequest Clone()
        {
            // Port is cloned, so editing the copy's label does not change this request.
            var clone = new GetOnuMdioRequest();
            clone.Port = Port.Clone();
            clone.Reg = Reg;
            return clone;
        }

        /// <summary>
        /// The untyped ICloneable form forwards to the typed Clone, so both return the same deep
        /// copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this message part to its response part
        /// </summary>
        public SetOnuMdioResponse ToSetResponse()
        {
            // Copies the two ID fields into a message 99 response, with Port cloned so the two
            // objects do not share a label.
            var temp = new SetOnuMdioResponse();
            temp.Port = Port.Clone();
            temp.Reg = Reg;
            return temp;
        }
    }
    /// <summary>
    /// Response part of the GetOnuMdio message
    /// </summary>
    public sealed class GetOnuMdioResponse : PackableBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetOnuMdioResponse>
    {
        /// <summary>
        /// Response copy of the ID port. SendResult compares it with the request's Port after a
        /// successful send.
        /// </summary>
        private PortLabel port;
        /// <summary>
        /// ONU port
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.PortLabel Port
        {
            get { return port; }
            set { if (value == null) throw new ArgumentNullException(); port = value; }
        }

        private UInt16 reg;
        /// <summary>
        /// Register number
        /// </summary>
        public UInt16 Reg
        {
            get { return reg; }
            set { reg = value; }
        }

        /// <summary>
        /// Sixteen-bit bit mask, carried only by the response. On the wire it sits between Reg and
        /// Val.
        /// </summary>
        private UInt16 mask;
        /// <summary>
        /// Register bit mask
        /// </summary>
        public UInt16 Mask
        {
            get { return mask; }
            set { mask = value; }
        }

        /// <summary>
        /// Sixteen-bit register value, the last field Unpack reads.
        /// </summary>
        private UInt16 val;
        /// <summary>
        /// Register value
        /// </summary>
        public UInt16 Val
        {
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuMdioResponse()
        {
            // Port starts as a new label so Unpack can fill it in place. All numeric fields start
            // at zero.
            port = new Ixnedex.Host.Messages.Tip.Structures.PortLabel();
            reg = 0;
            mask = 0;
            val = 0;
        }

        /// <summary>
        /// Must stay 98, matching the request part and the descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 98; }
        }

        /// <summary>
        /// Determines whether a message part is identical to this part
        /// </summary>
        /// <param name="other">Part to compare with this part</param>
        /// <returns>True if all fields of the other part are the same as this part</returns>
        public bool Equals(GetOnuMdioResponse other)
        {
            // Compares all four fields, unlike SendResult, which checks only Port and Reg.
            if (other == null) return false;
            if (!Port.Equals(other.Port)) return false;
            if (!Reg.Equals(other.Reg)) return false;
            if (!Mask.Equals(other.Mask)) return false;
            if (!Val.Equals(other.Val)) return false;
            return true;
        }

        /// <summary>
        /// Writes the message part to the output stream
        /// </summary>
        /// <param name="writer">Packed binary output writer</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order is Port, Reg, Mask, Val. Unpack and GetByteLength must follow the same
            // sequence.
            Port.Pack(writer);
            writer.Write(Reg);
            writer.Write(Mask);
            writer.Write(Val);
        }

        /// <summary>
        /// Reads the message part from the input stream
        /// </summary>
        /// <param name="reader">Packed binary input reader</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Reads the three UInt16 fields through their setters after filling Port in place.
            Port.Unpack(reader);
            Reg = reader.ReadUInt16();
            Mask = reader.ReadUInt16();
            Val = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns the number of bytes used by the message part
        /// </summary>
        /// <returns>Number of bytes</returns>
        public Int32 GetByteLength()
        {
            // The total is the label's length plus three two-byte fields. For example, a four-byte
            // label gives 10.
            Int32 result = 0;
            result += Port.GetByteLength();
            result += sizeof(UInt16); // register
            result += sizeof(UInt16); // mask
            result += sizeof(UInt16); // val
            return result;
        }

        /// <summary>
        /// Creates a copy of the message part
        /// </summary>
        /// <returns>A copy of the message part</returns>
        public GetOnuMdioResponse Clone()
        {
            // Deep copy: Port is cloned and the three numbers are copied by value.
            var clone = new GetOnuMdioResponse();
            clone.Port = Port.Clone();
            clone.Reg = Reg;
            clone.Mask = Mask;
            clone.Val = Val;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts this message part to its request part
        /// </summary>
        public SetOnuMdioRequest ToSetRequest()
        {
            // Produces a message 99 request with the same port, register, mask and value. Port is
            // cloned, so changing the new request leaves this response untouched.
            var temp = new SetOnuMdioRequest();
            temp.Port = Port.Clone();
            temp.Reg = Reg;
            temp.Mask = Mask;
            temp.Val = Val;
            return temp;
        }
    }

    /// <summary>
    /// Metadata for message 98 used by the message framework. It has no access modifier, so it is
    /// internal to this assembly.
    /// </summary>
    sealed class GetOnuMdioDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            // Must name the class whose MessageID is 98 on the request side.
            get { return typeof(GetOnuMdioRequest); }
        }
        public override Type ResponseType
        {
            // Must name the class that Send passes to the OLT connection to be filled.
            get { return typeof(GetOnuMdioResponse); }
        }
        
        public override UInt16 MessageID
        {
            // Must equal the MessageID of both GetOnuMdio parts.
            get { return 98; }
        }
        public override String ShortName
        {
            get { return "GetOnuMdio"; }
        }
        public override String LongName
        {
            get { return "Get ONU MDIO"; }
        }
        public override String Description
        {
            get { return "ONU MDIO register read/write"; }
        }
        public override ICategory Category
        {
            // Groups this message with the other low-level ONU messages.
            get { return Categories.OnuLowLevel; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A single converter that turns a request into a SetOnuMdio response. The 99
                // matches that target type's MessageID.
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuMdioRequest, SetOnuMdioResponse>("To Set ONU MDIO Response", 99, ToSetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A single converter that turns a response into a SetOnuMdio request that carries
                // the read mask and value.
                return new IMessageConverter[] {
                    new MessageConverter<GetOnuMdioResponse, SetOnuMdioRequest>("To Set ONU MDIO Request", 99, ToSetRequest),
                };
            }
        }

        /// <summary>
        /// Static wrappers give each converter a delegate of the right shape. They forward to the
        /// instance methods on the parts.
        /// </summary>
        private static SetOnuMdioResponse ToSetResponse(GetOnuMdioRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetOnuMdioRequest ToSetRequest(GetOnuMdioResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists ID fields first and response-only fields after, in the same order the response
        /// writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                    new PortIDFieldDescriptor(),
                    new RegIDFieldDescriptor(),
                    new MaskResponseFieldDescriptor(),
                    new ValResponseFieldDescriptor(),
                };
        }
        /// <summary>
        /// Port and Reg, the same pair SendResult checks for echo mismatches.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new RegIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// The request carries only the ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new RegIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// The response carries the ID fields plus Mask and Val.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new RegIDFieldDescriptor(),
                new MaskResponseFieldDescriptor(),
                new ValResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes Port on any of the four MDIO part types, since all of them carry it.
        /// </summary>
        private sealed class PortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            public override String ShortName
            {
                get { return "Port"; }
            }
            public override String LongName
            {
                get { return "Port"; }
            }
            
            public override String Description
            {
                get { return "ONU port"; }
            }
            
            public override PortLabel GetValue(object parent)
            {
                // A null parent throws ArgumentNullException, and a parent of any unlisted type
                // throws ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioRequest) return ((GetOnuMdioRequest)parent).Port;
                if (parent is GetOnuMdioResponse) return ((GetOnuMdioResponse)parent).Port;
                if (parent is SetOnuMdioRequest) return ((SetOnuMdioRequest)parent).Port;
                if (parent is SetOnuMdioResponse) return ((SetOnuMdioResponse)parent).Port;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through each part's Port setter, so a null value throws
            /// ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioRequest) ((GetOnuMdioRequest)parent).Port = value;
                else if (parent is GetOnuMdioResponse) ((GetOnuMdioResponse)parent).Port = value;
                else if (parent is SetOnuMdioRequest) ((SetOnuMdioRequest)parent).Port = value;
                else if (parent is SetOnuMdioResponse) ((SetOnuMdioResponse)parent).Port = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Handles Reg on the same four part types as the Port descriptor.
        /// </summary>
        private sealed class RegIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "Reg"; }
            }
            public override String LongName
            {
                get { return "Reg"; }
            }
            
            public override String Description
            {
                get { return "Register number"; }
            }
            
            /// <summary>
            /// Dispatches on the runtime type and returns the Reg of whichever of the four parts it
            /// finds.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioRequest) return ((GetOnuMdioRequest)parent).Reg;
                if (parent is GetOnuMdioResponse) return ((GetOnuMdioResponse)parent).Reg;
                if (parent is SetOnuMdioRequest) return ((SetOnuMdioRequest)parent).Reg;
                if (parent is SetOnuMdioResponse) return ((SetOnuMdioResponse)parent).Reg;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Reg on the matched part and throws ArgumentException for any other type.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioRequest) ((GetOnuMdioRequest)parent).Reg = value;
                else if (parent is GetOnuMdioResponse) ((GetOnuMdioResponse)parent).Reg = value;
                else if (parent is SetOnuMdioRequest) ((SetOnuMdioRequest)parent).Reg = value;
                else if (parent is SetOnuMdioResponse) ((SetOnuMdioResponse)parent).Reg = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Only GetOnuMdioResponse and SetOnuMdioRequest carry Mask. The other two MDIO parts fall
        /// through to ArgumentException.
        /// </summary>
        private sealed class MaskResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "Mask"; }
            }
            public override String LongName
            {
                get { return "Mask"; }
            }
            
            public override String Description
            {
                get { return "Register bit mask"; }
            }
            
            /// <summary>
            /// Null parent throws ArgumentNullException, and an unlisted type throws
            /// ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioResponse) return ((GetOnuMdioResponse)parent).Mask;
                if (parent is SetOnuMdioRequest) return ((SetOnuMdioRequest)parent).Mask;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same type rules as GetValue.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioResponse) ((GetOnuMdioResponse)parent).Mask = value;
                else if (parent is SetOnuMdioRequest) ((SetOnuMdioRequest)parent).Mask = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Val has the same two owners as Mask, GetOnuMdioResponse and SetOnuMdioRequest.
        /// </summary>
        private sealed class ValResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "Val"; }
            }
            public override String LongName
            {
                get { return "Val"; }
            }
            
            public override String Description
            {
                get { return "Register value"; }
            }
            
            /// <summary>
            /// Returns Val from either owning type. Any other parent throws.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioResponse) return ((GetOnuMdioResponse)parent).Val;
                if (parent is SetOnuMdioRequest) return ((SetOnuMdioRequest)parent).Val;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Val on either owning type. Any other parent throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOnuMdioResponse) ((GetOnuMdioResponse)parent).Val = value;
                else if (parent is SetOnuMdioRequest) ((SetOnuMdioRequest)parent).Val = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }

}
