/*
 * Registers the metadata for message 333: the request and response classes that carry it, its
 * display names, its category and the field descriptors for its payload. It has no converters to
 * any other message type. The request fields are the three ID fields followed by the data to
 * write, while the response only echoes the three ID fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

// Version Number: 1
// This namespace needs to match the message container name for messages assembly loading
namespace Ixnedex.Host.Messages.Version1
{
    internal class SetLueDpWriteDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The number 333 here must equal the MessageID that SetLueDpWriteRequest and
        /// SetLueDpWriteResponse hard-code, or the classes and the descriptor would disagree; the
        /// empty string is the description.
        /// </summary>
        public SetLueDpWriteDescriptor()
            : base(
                typeof (SetLueDpWriteRequest), 
                typeof (SetLueDpWriteResponse), 
                (ushort) 333, 
                "SetLueDpWrite", 
                "Set Lue Dp Write",
                "", 
                Categories.Developer)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array rather than null, so enumerating the converters simply yields
                // nothing.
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
        /// All fields and request fields list the same four descriptors in the order
        /// SetLueDpWriteRequest.Pack writes them: table, ram, addr, then the data to write.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                        new SetLueDpWrite_IDField_TableFieldDescriptor(),
                        new SetLueDpWrite_IDField_RamFieldDescriptor(),
                        new SetLueDpWrite_IDField_AddrFieldDescriptor(),
                        new SetLueDpWrite_Request_ToWriteFieldDescriptor(),
                };
        }

        /// <summary>
        /// These are the fields SetLueDpWriteRequest.SendResult compares between request and
        /// response, so this list should stay in step with those checks.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                        new SetLueDpWrite_IDField_TableFieldDescriptor(),
                        new SetLueDpWrite_IDField_RamFieldDescriptor(),
                        new SetLueDpWrite_IDField_AddrFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                        new SetLueDpWrite_IDField_TableFieldDescriptor(),
                        new SetLueDpWrite_IDField_RamFieldDescriptor(),
                        new SetLueDpWrite_IDField_AddrFieldDescriptor(),
                        new SetLueDpWrite_Request_ToWriteFieldDescriptor(),
                };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                        new SetLueDpWrite_IDField_TableFieldDescriptor(),
                        new SetLueDpWrite_IDField_RamFieldDescriptor(),
                        new SetLueDpWrite_IDField_AddrFieldDescriptor(),
                };
        }
    }
}
