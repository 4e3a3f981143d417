/*
 * Describes the SetOltMdio message (ID 0x4C) to the message framework: its request and response
 * classes, names, category, converters back to the GetOltMdio message (ID 0x4B) and the fields it
 * exposes. Here the request carries Port, Reg and Val, and the response echoes only Port and Reg,
 * the mirror of GetOltMdioDescriptor. The nested field descriptors are private copies of the ones
 * in GetOltMdioDescriptor. They dispatch on the runtime type of the object they receive and throw
 * ArgumentException for any other type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    using PortLabel = Ixnedex.Host.Messages.Tip.Structures.PortLabel;

    internal sealed class SetOltMdioDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetOltMdioRequest); }
        }
        public override Type ResponseType
        {
            get { return typeof(SetOltMdioResponse); }
        }
        public override ushort MessageID
        {
            // Matches IMessagePart.MessageID on SetOltMdioRequest and SetOltMdioResponse, and the
            // 0x4C that GetOltMdioDescriptor's converters target.
            get { return 0x4C; }
        }
        public override String ShortName
        {
            get { return "SetOltMdio"; }
        }
        public override String LongName
        {
            get { return "Set OLT MDIO"; }
        }
        public override String Description
        {
            get { return "OLT MDIO register read/write"; }
        }

        
        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }

        /// <summary>
        /// A new array on each get, holding one converter from SetOltMdioRequest to
        /// GetOltMdioResponse under the Get message's ID 0x4B. The conversion copies Port (cloned),
        /// Reg and Val, so a write request turns into a read reply carrying the same three values.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            { 
                return new IMessageConverter[] {
                    new MessageConverter<SetOltMdioRequest, GetOltMdioResponse>("To Get OLT MDIO Response", 0x4B, ToGetResponse)
                }; 
            }
        }

        /// <summary>
        /// Turns a SetOltMdioResponse into a GetOltMdioRequest. The response has only Port and Reg,
        /// so those are the only values ToGetRequest sets on the new request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            { 
                return new IMessageConverter[] {
                    new MessageConverter<SetOltMdioResponse, GetOltMdioRequest>("To Get OLT MDIO Request", 0x4B, ToGetRequest)
                }; 
            }
        }

        /// <summary>
        /// Adapter matching the converter delegate; SetOltMdioRequest.ToGetResponse does the
        /// copying.
        /// </summary>
        static GetOltMdioResponse ToGetResponse(SetOltMdioRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// Adapter for SetOltMdioResponse.ToGetRequest, which builds a GetOltMdioRequest with a
        /// cloned Port and the same Reg.
        /// </summary>
        static GetOltMdioRequest ToGetRequest(SetOltMdioResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new RegIDFieldDescriptor(), new ValResponseFieldDescriptor() };
        }
        /// <summary>
        /// Port and Reg are the ID fields; SetOltMdioRequest.SendResult checks that the reply
        /// returns both unchanged.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new RegIDFieldDescriptor() };
        }
        /// <summary>
        /// A write needs the value, so Val is a request field here, unlike in GetOltMdioDescriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new RegIDFieldDescriptor(), new ValResponseFieldDescriptor() };
        }
        /// <summary>
        /// The reply has no Val; listing ValResponseFieldDescriptor here would make it throw
        /// ArgumentException on a SetOltMdioResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new RegIDFieldDescriptor() };
        }


        /// <summary>
        /// Port accessor for all four Get and Set message classes; a null parent throws
        /// ArgumentNullException before any type test runs.
        /// </summary>
        private sealed class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName { get { return "Port"; } }
            public override string LongName { get { return "Port"; } }
            public override string Description { get { return "Target OLT port"; } }

            public override PortLabel GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // IsAssignableFrom is checked class by class, and the first matching type picks
                // the cast and the return. An object of another type, such as a string, ends at
                // the ArgumentException.
                if (parent != null && typeof(GetOltMdioRequest).IsAssignableFrom(parent.GetType())) { return ((GetOltMdioRequest)parent).Port; }
                else if (parent != null && typeof(GetOltMdioResponse).IsAssignableFrom(parent.GetType())) { return ((GetOltMdioResponse)parent).Port; }
                else if (parent != null && typeof(SetOltMdioRequest).IsAssignableFrom(parent.GetType())) { return ((SetOltMdioRequest)parent).Port; }
                else if (parent != null && typeof(SetOltMdioResponse).IsAssignableFrom(parent.GetType())) { return ((SetOltMdioResponse)parent).Port; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Assignment passes through the target class's Port setter, which on the response
                // and Set classes throws ArgumentNullException when value is null.
                if (parent != null && typeof(GetOltMdioRequest).IsAssignableFrom(parent.GetType())) { ((GetOltMdioRequest)parent).Port = value; return; }
                else if (parent != null && typeof(GetOltMdioResponse).IsAssignableFrom(parent.GetType())) { ((GetOltMdioResponse)parent).Port = value; return; }
                else if (parent != null && typeof(SetOltMdioRequest).IsAssignableFrom(parent.GetType())) { ((SetOltMdioRequest)parent).Port = value; return; }
                else if (parent != null && typeof(SetOltMdioResponse).IsAssignableFrom(parent.GetType())) { ((SetOltMdioResponse)parent).Port = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// UInt16 register number, read and written on the same four message classes as Port.
        /// </summary>
        private sealed class RegIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Reg"; } }
            public override string LongName { get { return "Reg"; } }
            public override string Description { get { return "Register number"; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Example: a SetOltMdioResponse with Reg 0x10 fails the first three tests, and the
                // fourth branch returns 16.
                if (parent != null && typeof(GetOltMdioRequest).IsAssignableFrom(parent.GetType())) { return ((GetOltMdioRequest)parent).Reg; }
                else if (parent != null && typeof(GetOltMdioResponse).IsAssignableFrom(parent.GetType())) { return ((GetOltMdioResponse)parent).Reg; }
                else if (parent != null && typeof(SetOltMdioRequest).IsAssignableFrom(parent.GetType())) { return ((SetOltMdioRequest)parent).Reg; }
                else if (parent != null && typeof(SetOltMdioResponse).IsAssignableFrom(parent.GetType())) { return ((SetOltMdioResponse)parent).Reg; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOltMdioRequest).IsAssignableFrom(parent.GetType())) { ((GetOltMdioRequest)parent).Reg = value; return; }
                else if (parent != null && typeof(GetOltMdioResponse).IsAssignableFrom(parent.GetType())) { ((GetOltMdioResponse)parent).Reg = value; return; }
                else if (parent != null && typeof(SetOltMdioRequest).IsAssignableFrom(parent.GetType())) { ((SetOltMdioRequest)parent).Reg = value; return; }
                else if (parent != null && typeof(SetOltMdioResponse).IsAssignableFrom(parent.GetType())) { ((SetOltMdioResponse)parent).Reg = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Val is handled only on SetOltMdioRequest and GetOltMdioResponse, so there are just two
        /// branches. A SetOltMdioResponse or GetOltMdioRequest gets ArgumentException.
        /// </summary>
        private sealed class ValResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Val"; } }
            public override string LongName { get { return "Val"; } }
            public override string Description { get { return "Register value"; } }
            /// <summary>
            /// Shows the register value in hexadecimal; Port and Reg keep whatever DisplayMode the
            /// base class gives.
            /// </summary>
            public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (parent != null && typeof(GetOltMdioResponse).IsAssignableFrom(parent.GetType())) { return ((GetOltMdioResponse)parent).Val; }
                else if (parent != null && typeof(SetOltMdioRequest).IsAssignableFrom(parent.GetType())) { return ((SetOltMdioRequest)parent).Val; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                // Writing Val into a SetOltMdioRequest sets the value that a later Pack writes as
                // the last two bytes.
                if (parent != null && typeof(GetOltMdioResponse).IsAssignableFrom(parent.GetType())) { ((GetOltMdioResponse)parent).Val = value; return; }
                else if (parent != null && typeof(SetOltMdioRequest).IsAssignableFrom(parent.GetType())) { ((SetOltMdioRequest)parent).Val = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
