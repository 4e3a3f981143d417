/*
 * Describes message 303, which reads an ONU's NVS scratchpad, to the message framework. It names
 * the request and response types, gives display names and a category, and lists which fields the
 * request, the response and the ID carry. Two converters link it to message 304: a 303 request
 * becomes a 304 response, and a 303 response becomes a 304 request, each by calling a method on
 * the source object. The nested field descriptors read and write Onu and Data on any of the four
 * scratchpad message types by checking the runtime type.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetOnuNvsScratchpadDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof (GetOnuNvsScratchpadRequest); }
        }
        public override Type ResponseType
        {
            get { return typeof (GetOnuNvsScratchpadResponse); }
        }

        /// <summary>
        /// The converters below point at 304, the ID that SetOnuNvsScratchpadDescriptor reports,
        /// and that descriptor's converters point back at 303.
        /// </summary>
        public override UInt16 MessageID
        {
            get { return (UInt16) 303; }
        }
        public override string ShortName
        {
            get { return "GetOnuNvsScratchpad"; }
        }
        public override string LongName
        {
            get { return "Get ONU NVS Scratchpad"; }
        }
        public override string Description
        {
            get { return "ONU NVS scratchpad"; }
        }
        public override ICategory Category
        {
            get { return Categories.OnuLowLevel; }
        }

        /// <summary>
        /// A get request carries only the ONU address, which is all a 304 response holds, so it can
        /// be turned into a set response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<GetOnuNvsScratchpadRequest, SetOnuNvsScratchpadResponse>("To Set ONU NVS Scratchpad Response",
                            (UInt16) 304,
                            ToSetResponse)
                    };
            }
        }
        /// <summary>
        /// A get response holds both the ONU address and the scratchpad bytes, which is what a 304
        /// request needs, so a read result can be sent back as a write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                    {
                        new MessageConverter<GetOnuNvsScratchpadResponse, SetOnuNvsScratchpadRequest>("To Set ONU NVS Scratchpad Request",
                            (UInt16) 304,
                            ToSetRequest)
                    };
            }
        }

        /// <summary>
        /// Wraps the source's own conversion method so it fits the delegate that the
        /// MessageConverter constructor takes.
        /// </summary>
        private static SetOnuNvsScratchpadResponse ToSetResponse(GetOnuNvsScratchpadRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetOnuNvsScratchpadRequest ToSetRequest(GetOnuNvsScratchpadResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Each call builds new descriptor instances. The lists below split them into ID, request
        /// and response subsets, and Onu is the only field that the request and the ID carry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                    new DataResponseFieldDescriptor()
                };
        }
        /// <summary>
        /// Onu alone identifies which ONU the exchange concerns; Data is only payload.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor()
                };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor()
                };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new OnuIDFieldDescriptor(),
                    new DataResponseFieldDescriptor()
                };
        }

        /// <summary>
        /// Onu accessor for all four scratchpad types, so a value can be read from one message and
        /// written to its converted counterpart.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get { return "Onu"; }
            }
            public override string LongName
            {
                get { return "ONU"; }
            }
            public override string Description
            {
                get { return "ONU that has the I2c device"; }
            }

            /// <summary>
            /// Dispatches on the runtime type. A null parent throws ArgumentNullException, and any
            /// type other than the four scratchpad messages throws ArgumentException. The returned
            /// MacAddress is the object the message holds.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadRequest) { return ((GetOnuNvsScratchpadRequest) parent).Onu; }
                if (parent is GetOnuNvsScratchpadResponse) { return ((GetOnuNvsScratchpadResponse) parent).Onu; }
                if (parent is SetOnuNvsScratchpadRequest) { return ((SetOnuNvsScratchpadRequest) parent).Onu; }
                if (parent is SetOnuNvsScratchpadResponse) { return ((SetOnuNvsScratchpadResponse) parent).Onu; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through each message's Onu property, so that property's own checks apply; on
            /// the two set types a null value throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadRequest) { ((GetOnuNvsScratchpadRequest) parent).Onu = value; return; }
                if (parent is GetOnuNvsScratchpadResponse) { ((GetOnuNvsScratchpadResponse) parent).Onu = value; return; }
                if (parent is SetOnuNvsScratchpadRequest) { ((SetOnuNvsScratchpadRequest) parent).Onu = value; return; }
                if (parent is SetOnuNvsScratchpadResponse) { ((SetOnuNvsScratchpadResponse) parent).Onu = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Only GetOnuNvsScratchpadResponse and SetOnuNvsScratchpadRequest carry Data, so only
        /// those two are handled; passing a get request or a set response throws ArgumentException.
        /// </summary>
        private class DataResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override string ShortName
            {
                get { return "Data"; }
            }
            public override string LongName
            {
                get { return "Data"; }
            }
            public override string Description
            {
                get { return "Scratchpad data blob"; }
            }
            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.List; }
            }

            /// <summary>
            /// List display mode needs element info; each entry is a single byte.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Byte>();
            }

            public override BoundedList<Byte> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadResponse) { return ((GetOnuNvsScratchpadResponse) parent).Data; }
                if (parent is SetOnuNvsScratchpadRequest) { return ((SetOnuNvsScratchpadRequest) parent).Data; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// For a SetOnuNvsScratchpadRequest, the Data setter rejects a list whose
            /// MinimumEntries or MaximumEntries differ from those of the current list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Byte> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent is GetOnuNvsScratchpadResponse) { ((GetOnuNvsScratchpadResponse) parent).Data = value; return; }
                if (parent is SetOnuNvsScratchpadRequest) { ((SetOnuNvsScratchpadRequest) parent).Data = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
