/*
 * Describes the get-field-selectors message so generic tooling can list, read, write and convert
 * it without knowing its concrete classes. It names the request and response types and takes its
 * ID from Ids (0x9b). It hands out fresh nested field descriptors whose GetValue and SetValue pick
 * a message property by testing the runtime type of the object passed in. The port descriptor
 * works on all four get and set message types, while the count and selector-list descriptors work
 * only on the get response and the set request. Converters pair each side with its counterpart in
 * the set message through methods on the message classes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetOnuLueFieldSelectorsDescriptor : MessageDescriptor
    {
        public override Type RequestType {get{return typeof(GetOnuLueFieldSelectorsRequest);}}
        public override Type ResponseType {get{return typeof(GetOnuLueFieldSelectorsResponse);}}
        /// <summary>
        /// Ids.GetOnuLueFieldSelectors is 0x9b, while both converters below are registered under
        /// Ids.SetOnuLueFieldSelectors, 0x9c, the ID of the message they produce.
        /// </summary>
        public override ushort MessageID {get{return Ids.GetOnuLueFieldSelectors;}}
        public override System.String ShortName {get{return "GetOnuLueFieldSelectors";}}
        public override System.String LongName {get{return "Get ONU LUE Field Selectors";}}
        public override System.String Description {get{return "Changes the field selectors on the LUE of an ONU";}}
        public override ICategory Category {get {return Categories.OnuManagement;}}
        /// <summary>
        /// A get request's only field here is the port, which is also the set response's only
        /// field, so one converts into the other.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {get {
            return new IMessageConverter[]
            {
new MessageConverter<GetOnuLueFieldSelectorsRequest, SetOnuLueFieldSelectorsResponse>("To Set ONU LUE Field Selectors Response", Ids.SetOnuLueFieldSelectors, ToSetResponse),
            };
        }}
        /// <summary>
        /// The get response lists the same port, count and selector fields that the set request
        /// packs, so it converts into a set request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {get {
            return new IMessageConverter[]
            {
new MessageConverter<GetOnuLueFieldSelectorsResponse, SetOnuLueFieldSelectorsRequest>("To Set ONU LUE Field Selectors Request", Ids.SetOnuLueFieldSelectors, ToSetRequest),
            };
        }}
        
/// <summary>
/// These static method groups give each MessageConverter a typed delegate; the conversion itself is
/// done by the message classes' own methods.
/// </summary>
static SetOnuLueFieldSelectorsResponse ToSetResponse(GetOnuLueFieldSelectorsRequest source) {return source.ToSetResponse();}
static SetOnuLueFieldSelectorsRequest ToSetRequest(GetOnuLueFieldSelectorsResponse source) {return source.ToSetRequest();}
        /// <summary>
        /// Fields come in the order SetOnuLueFieldSelectorsRequest.Pack writes them: port, one
        /// count byte, then the selectors.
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
        /// The port is the only ID field, matching SetOnuLueFieldSelectorsRequest.SendResult, which
        /// compares only Port between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// A get request is described by the port alone; the count and the list appear only on the
        /// response side.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new FieldsCountResponseFieldDescriptor(),
                new FieldsResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// Type tests run in order and the first match wins; a null parent raises
        /// ArgumentNullException and any other type raises ArgumentException, for reads and writes
        /// alike.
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
        /// The count has CanSetValue false and no SetValue override because the messages expose
        /// FieldsCount as a getter only; on the set request it is Fields.Count cast to byte, so a
        /// three-entry list reads 3.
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
                // Only the get response and the set request carry a count, so a get request or set
                // response here raises ArgumentException.
                if(parent is GetOnuLueFieldSelectorsResponse) return ((GetOnuLueFieldSelectorsResponse)parent).FieldsCount;
                if(parent is SetOnuLueFieldSelectorsRequest) return ((SetOnuLueFieldSelectorsRequest)parent).FieldsCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        class FieldsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuFieldSelector>>
        {
            public override System.String ShortName {get{return "Fields";}}
            public override System.String LongName {get{return "Fields";}}
            public override System.String Description {get{return "LUE Field selectors";}}
            public override IListFieldInfo GetListInfo(){ return new ListFieldInfo<OnuFieldSelector>(null, null, new FieldsResponseFieldDescriptor(), null); }
            public override BoundedList<OnuFieldSelector> GetValue(object parent)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent is GetOnuLueFieldSelectorsResponse) return ((GetOnuLueFieldSelectorsResponse)parent).Fields;
                if(parent is SetOnuLueFieldSelectorsRequest) return ((SetOnuLueFieldSelectorsRequest)parent).Fields;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assignment goes through the message's Fields setter; on the set request that setter
            /// rejects null and any list whose MinimumEntries or MaximumEntries differ from the
            /// current list.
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
}
