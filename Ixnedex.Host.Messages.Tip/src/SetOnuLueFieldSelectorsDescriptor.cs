using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message IDs shared by both descriptors; the request and response classes repeat these values
    /// as literals, so a change here must be made there too.
    /// </summary>
    static class Ids
    {
        public const ushort SetOnuLueFieldSelectors = 0x9c;
        public const ushort GetOnuLueFieldSelectors = 0x9b;
    }
    
#if NEVER_DEFINED_DUPLICATE
    /// <summary>
    /// Describes the set message so generic tooling can show, edit and convert it without knowing
    /// the concrete request and response types.
    /// </summary>
    sealed class SetOnuLueFieldSelectorsDescriptor : MessageDescriptor
    {
        public override Type RequestType {get{return typeof(SetOnuLueFieldSelectorsRequest);}}
        public override Type ResponseType {get{return typeof(SetOnuLueFieldSelectorsResponse);}}
        public override ushort MessageID {get{return Ids.SetOnuLueFieldSelectors;}}
        public override System.String ShortName {get{return "SetOnuLueFieldSelectors";}}
        public override System.String LongName {get{return "Set ONU LUE Field Selectors";}}
        public override System.String Description {get{return "Changes the field selectors on the LUE of an ONU";}}
        public override ICategory Category {get {return Categories.OnuManagement;}}
        /// <summary>
        /// A set request carries the same port and selector list as a get response, so it can be
        /// turned into one directly.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {get {
            return new IMessageConverter[]
            {
new MessageConverter<SetOnuLueFieldSelectorsRequest, GetOnuLueFieldSelectorsResponse>("To Get ONU LUE Field Selectors Response", Ids.GetOnuLueFieldSelectors, ToGetResponse),
            };
        }}
        /// <summary>
        /// A set response holds only the port, which is all a get request needs, so it converts
        /// without losing data.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {get {
            return new IMessageConverter[]
            {
new MessageConverter<SetOnuLueFieldSelectorsResponse, GetOnuLueFieldSelectorsRequest>("To Get ONU LUE Field Selectors Request", Ids.GetOnuLueFieldSelectors, ToGetRequest),
            };
        }}
        static GetOnuLueFieldSelectorsResponse ToGetResponse(SetOnuLueFieldSelectorsRequest source) {return source.ToGetResponse();}
        
static GetOnuLueFieldSelectorsRequest ToGetRequest(SetOnuLueFieldSelectorsResponse source) {return source.ToGetRequest();}
        /// <summary>
        /// Fields are listed in wire order: port, then the one-byte count, then the selectors.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new FieldsCountResponseFieldDescriptor(),
                new FieldsResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The port is the only ID field; the send result compares it between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new FieldsCountResponseFieldDescriptor(),
                new FieldsResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The set response echoes only the port and carries no selector list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// Shared by all four message types so a port value can be read or written on any of them
        /// through one descriptor.
        /// </summary>
        class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override System.String ShortName {get{return "Port";}}
            public override System.String LongName {get{return "Port";}}
            public override System.String Description {get{return "Target ONU port";}}
            public override PortLabel GetValue(object parent)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent is GetOnuLueFieldSelectorsRequest) return ((GetOnuLueFieldSelectorsRequest)parent).Port;
                if(parent is GetOnuLueFieldSelectorsResponse) return ((GetOnuLueFieldSelectorsResponse)parent).Port;
                if(parent is SetOnuLueFieldSelectorsRequest) return ((SetOnuLueFieldSelectorsRequest)parent).Port;
                if(parent is SetOnuLueFieldSelectorsResponse) return ((SetOnuLueFieldSelectorsResponse)parent).Port;
                // Any other object type is rejected rather than ignored, so a descriptor attached
                // to the wrong message fails loudly.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, PortLabel value)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent is GetOnuLueFieldSelectorsRequest){((GetOnuLueFieldSelectorsRequest)parent).Port = value; return;}
                if(parent is GetOnuLueFieldSelectorsResponse){((GetOnuLueFieldSelectorsResponse)parent).Port = value; return;}
                if(parent is SetOnuLueFieldSelectorsRequest){((SetOnuLueFieldSelectorsRequest)parent).Port = value; return;}
                if(parent is SetOnuLueFieldSelectorsResponse){((SetOnuLueFieldSelectorsResponse)parent).Port = value; return;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The count is read-only because it is always derived from the list length, never stored
        /// on its own.
        /// </summary>
        class FieldsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override System.String ShortName {get{return "FieldsCount";}}
            public override System.String LongName {get{return "Fields Count";}}
            public override System.String Description {get{return "Number of elements in Fields";}}
            public override bool CanSetValue { get { return false; } }
            public override byte GetValue(object parent)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                // Only the two message types that carry a selector list expose a count.
                if(parent is GetOnuLueFieldSelectorsResponse) return ((GetOnuLueFieldSelectorsResponse)parent).FieldsCount;
                if(parent is SetOnuLueFieldSelectorsRequest) return ((SetOnuLueFieldSelectorsRequest)parent).FieldsCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Only the set request and the get response carry the selector list.
        /// </summary>
        class FieldsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuFieldSelector>>
        {
            public override System.String ShortName {get{return "Fields";}}
            public override System.String LongName {get{return "Fields";}}
            public override System.String Description {get{return "LUE Field selectors";}}
            /// <summary>
            /// The count descriptor passed here ties the list length to FieldsCount.
            /// </summary>
            public override IListFieldInfo GetListInfo(){ return new ListFieldInfo<OnuFieldSelector>(null, null, new FieldsCountResponseFieldDescriptor(), null); }
            public override BoundedList<OnuFieldSelector> GetValue(object parent)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent is GetOnuLueFieldSelectorsResponse) return ((GetOnuLueFieldSelectorsResponse)parent).Fields;
                if(parent is SetOnuLueFieldSelectorsRequest) return ((SetOnuLueFieldSelectorsRequest)parent).Fields;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assignment goes through the message's Fields setter, which rejects lists whose entry
            /// bounds differ from the current list.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuFieldSelector> value)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent is GetOnuLueFieldSelectorsResponse){((GetOnuLueFieldSelectorsResponse)parent).Fields = value; return;}
                if(parent is SetOnuLueFieldSelectorsRequest){((SetOnuLueFieldSelectorsRequest)parent).Fields = value; return;}
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
#endif
}
