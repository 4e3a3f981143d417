/*
 * Describes legacy message 0x104, which returns the queue sizes configured for a link, to the
 * message framework, and ties it to the Set message 0x105. Besides listing fields by role, the
 * descriptor registers converters: a Get request becomes a Set response and a Get response becomes
 * a Set request, so a configuration read from the OLT can be sent back as a Set. Field descriptors
 * act on the request and response base types. Link is the identifying field shared by both, while
 * ReqQueueSizesCount and ReqQueueSizes belong to the response only.
 */
using Utilities;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
   internal class GetMulticastLinkConfigurationLegacyDescriptor : MessageDescriptor
   {
      /// <summary>
      /// Binds the Get request and response types to ID 0x104 under the OltManagement category; the
      /// converters below produce 0x105 messages instead.
      /// </summary>
      public GetMulticastLinkConfigurationLegacyDescriptor() : base(typeof(GetMulticastLinkConfigurationLegacyRequest), typeof(GetMulticastLinkConfigurationLegacyResponse), 0x104, "GetMulticastLinkConfigurationLegacy", "Get Multicast Link Configuration (Legacy)", "Control the allocation of multicast links", Categories.OltManagement) {
      }

      /// <summary>
      /// The only request converter; it produces a SetMulticastLinkConfigurationLegacyResponse from
      /// a Get request through ToSetResponse.
      /// </summary>
      public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
         get {
            return new Ixnedex.Host.MessageFramework.IMessageConverter[]{new Ixnedex.Host.MessageFramework.MessageConverter<GetMulticastLinkConfigurationLegacyRequest, SetMulticastLinkConfigurationLegacyResponse>("Set Multicast Link Configuration (Legacy) Response", 0x105, ToSetResponse)};
         }
      }

      /// <summary>
      /// The only response converter; it turns a received Get response into a Set request for
      /// 0x105, so a configuration that was read can be edited and written back.
      /// </summary>
      public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
         get {
            return new Ixnedex.Host.MessageFramework.IMessageConverter[]{new Ixnedex.Host.MessageFramework.MessageConverter<GetMulticastLinkConfigurationLegacyResponse, SetMulticastLinkConfigurationLegacyRequest>("Set Multicast Link Configuration (Legacy) Request", 0x105, ToSetRequest)};
         }
      }

      /// <summary>
      /// Static wrappers that fit the converter delegate signature and hand the work to the source
      /// message's own conversion method.
      /// </summary>
      static SetMulticastLinkConfigurationLegacyResponse ToSetResponse(GetMulticastLinkConfigurationLegacyRequest source)
      {
         return source.ToSetResponse();
      }

      static SetMulticastLinkConfigurationLegacyRequest ToSetRequest(GetMulticastLinkConfigurationLegacyResponse source)
      {
         return source.ToSetRequest();
      }

      /// <summary>
      /// Fields come in the order the persistent utility packs the same data: a 6-byte MAC, a
      /// ushort count, then one ushort per queue size.
      /// </summary>
      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
      {
         return new IFieldDescriptor[]{new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor(), new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesCountFieldDescriptor(), new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesFieldDescriptor()};
      }

      /// <summary>
      /// Link alone identifies which link the exchange concerns, and it is the only field the
      /// request carries.
      /// </summary>
      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
      {
         return new IFieldDescriptor[]{new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor()};
      }

      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
      {
         return new IFieldDescriptor[]{new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor()};
      }

      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
      {
         return new IFieldDescriptor[]{new GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor(), new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesCountFieldDescriptor(), new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesFieldDescriptor()};
      }

   }
   /// <summary>
   /// Typed on the request and response base classes, so one descriptor reaches Link on any
   /// subclass of either.
   /// </summary>
   internal class GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.MacAddress, GetMulticastLinkConfigurationLegacyRequestBase, GetMulticastLinkConfigurationLegacyResponseBase>
   {
      public GetMulticastLinkConfigurationLegacy_IDField_LinkFieldDescriptor() : base("Link", "Link", "Target OLT link"){}

      public override Utilities.MacAddress GetValue(GetMulticastLinkConfigurationLegacyRequestBase parent)
      {
         return parent.Link;
      }

      public override void SetValue(GetMulticastLinkConfigurationLegacyRequestBase parent, Utilities.MacAddress value)
      {
         parent.Link = value;
      }

      public override Utilities.MacAddress GetValue(GetMulticastLinkConfigurationLegacyResponseBase parent)
      {
         return parent.Link;
      }

      public override void SetValue(GetMulticastLinkConfigurationLegacyResponseBase parent, Utilities.MacAddress value)
      {
         parent.Link = value;
      }

   }
   internal class GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort, GetMulticastLinkConfigurationLegacyResponseBase>
   {
      public GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesCountFieldDescriptor() : base("ReqQueueSizesCount", "Req Queue Sizes Count", "Number of elements in Req Queue Sizes"){}

      /// <summary>
      /// Read-only, so framework code can only read the count; the list descriptor below names it
      /// as that list's count field.
      /// </summary>
      public override bool CanSetValue { get {return false;} }

      public override ushort GetValue(GetMulticastLinkConfigurationLegacyResponseBase parent)
      {
         return parent.ReqQueueSizesCount;
      }

   }
   internal class GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<ushort>, GetMulticastLinkConfigurationLegacyResponseBase>
   {
      public GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesFieldDescriptor() : base("ReqQueueSizes", "Req Queue Sizes", "Required queue sizes for link"){}

      /// <summary>
      /// Names ReqQueueSizesCount as the list's count field; both int? arguments and the final
      /// argument are passed as null.
      /// </summary>
      public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
      {
         return new Ixnedex.Host.MessageFramework.ListFieldInfo<ushort>(default(int?), default(int?), new GetMulticastLinkConfigurationLegacy_Response_ReqQueueSizesCountFieldDescriptor(), null);
      }

      public override Ixnedex.Host.MessageFramework.BoundedList<ushort> GetValue(GetMulticastLinkConfigurationLegacyResponseBase parent)
      {
         return parent.ReqQueueSizes;
      }

      /// <summary>
      /// Replaces the list as a whole through the response base's ReqQueueSizes property, the same
      /// property GetValue returns.
      /// </summary>
      public override void SetValue(GetMulticastLinkConfigurationLegacyResponseBase parent, Ixnedex.Host.MessageFramework.BoundedList<ushort> value)
      {
         parent.ReqQueueSizes = value;
      }

   }
}
