/*
 * Describes message 70 (0x0046), the OLT register read, to the message framework and links it to
 * the register write messages, ID 71 (0x0047). Reg can be read and written on all four register
 * message types and is the ID field. Val exists only on the read response and the write request.
 * Converters turn a read request into a write response and a read response into a write request,
 * copying Reg and, where both sides have it, Val. Both fields display in hexadecimal.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOltRegisterDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOltRegisterRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOltRegisterResponse); }
        }

        public override ushort MessageID
        {
            get { return 70; } //0x0046
        }

        public override string ShortName
        {
            get { return "GetOltRegister"; }
        }

        public override string LongName
        {
            get { return "Get OLT Register"; }
        }

        public override string Description
        {
            get { return "OLT register read/write"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }

        /// <summary>
        /// Offers one conversion from a read request to a write response; 0x0047 matches the
        /// MessageID of 71 that SetOltRegisterResponse reports.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltRegisterRequest, SetOltRegisterResponse>("To Set OLT Register Response", 0x0047, ToSetResponse)
                };
            }
        }

        /// <summary>
        /// Delegates to GetOltRegisterRequest.ToSetResponse, which copies only Reg; e.g. a read of
        /// register 0x10 becomes a write response for register 0x10.
        /// </summary>
        private static SetOltRegisterResponse ToSetResponse(GetOltRegisterRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Offers one conversion from a read response to a write request for the same register and
        /// value, so a value just read can be sent back as a write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOltRegisterResponse, SetOltRegisterRequest>("To Set OLT Register Request", 0x0047, ToSetRequest)
                };
            }
        }

        /// <summary>
        /// Copies both Reg and Val; e.g. Reg 0x10 and Val 0xFF yield a SetOltRegisterRequest that
        /// packs them as two 4-byte values, 8 bytes in all.
        /// </summary>
        private static SetOltRegisterRequest ToSetRequest(GetOltRegisterResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Accessor for the register number, present on every register message; after a successful
        /// send, the SendResult of each request type compares request and response Reg and throws
        /// IDFieldMismatchException if they differ.
        /// </summary>
        private class RegIDFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return "Reg"; }
            }

            public override string LongName
            {
                get { return "Reg"; }
            }

            public override string Description
            {
                get { return "Register number"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            /// <summary>
            /// Tests the types in the order Get request, Get response, Set request, Set response;
            /// any other parent throws ArgumentException.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltRegisterRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltRegisterRequest)parent).Reg;

                if (parent != null && typeof(GetOltRegisterResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltRegisterResponse)parent).Reg;

                if (parent != null && typeof(SetOltRegisterRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltRegisterRequest)parent).Reg;

                if (parent != null && typeof(SetOltRegisterResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOltRegisterResponse)parent).Reg;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Each Reg property accepts any uint, so here only a null or wrong-typed parent can
            /// fail.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltRegisterRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltRegisterRequest)parent).Reg = value;
                    return;
                }

                if (parent != null && typeof(GetOltRegisterResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltRegisterResponse)parent).Reg = value;
                    return;
                }

                if (parent != null && typeof(SetOltRegisterRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltRegisterRequest)parent).Reg = value;
                    return;
                }

                if (parent != null && typeof(SetOltRegisterResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltRegisterResponse)parent).Reg = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the register value, present only on GetOltRegisterResponse and
        /// SetOltRegisterRequest; the read request and the write response carry no value.
        /// </summary>
        private class ValResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName
            {
                get { return "Val"; }
            }

            public override string LongName
            {
                get { return "Val"; }
            }

            public override string Description
            {
                get { return "Register value"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            /// <summary>
            /// A read request or write response parent throws ArgumentException instead of yielding
            /// 0, so callers must pass one of the two types that hold Val.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltRegisterResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltRegisterResponse)parent).Val;

                if (parent != null && typeof(SetOltRegisterRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltRegisterRequest)parent).Val;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Follows the same type rule as GetValue; the value is stored unchecked, since any
            /// uint is accepted.
            /// </summary>
            public override void SetValue(object parent, uint value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltRegisterResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltRegisterResponse)parent).Val = value;
                    return;
                }

                if (parent != null && typeof(SetOltRegisterRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltRegisterRequest)parent).Val = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reg followed by Val, the union of request and response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new RegIDFieldDescriptor(),
                    new ValResponseFieldDescriptor()
                };
        }

        /// <summary>
        /// Reg is the ID field, and the request SendResult types throw when a reply echoes a
        /// different register number.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new RegIDFieldDescriptor()
                };
        }

        /// <summary>
        /// A read request carries only the register number.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new RegIDFieldDescriptor()
                };
        }

        /// <summary>
        /// The read response returns the register number together with its value.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new RegIDFieldDescriptor(),
                    new ValResponseFieldDescriptor()
                };
        }
    }
}
