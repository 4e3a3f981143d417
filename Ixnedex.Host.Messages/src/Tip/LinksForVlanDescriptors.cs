/*
 * Describes message 0x51 to the message framework: which request and response types it pairs, and
 * how each named field is read from or written to them. Code holding only an IFieldDescriptor can
 * move NetworkVlan, LinksCount and Links without knowing the concrete classes. NetworkVlan exists
 * on both sides; LinksCount and Links exist only on the response, where the count is derived from
 * the list.
 */
using Utilities;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
   internal class GetLogicalLinksForVlanTagDescriptor : MessageDescriptor
   {
      /// <summary>
      /// Ties both message types to ID 0x51, the same value their IMessagePart.MessageID returns.
      /// </summary>
      public GetLogicalLinksForVlanTagDescriptor() : base(typeof(GetLogicalLinksForVlanTagRequest), typeof(GetLogicalLinksForVlanTagResponse), 0x51, "GetLogicalLinksForVlanTag", "Get Logical Links for VLAN Tag", "Get links associated with VLAN", Categories.Classification) {}

      /// <summary>
      /// An empty array rather than null, so callers can enumerate it; no conversion to another
      /// message type is offered in either direction.
      /// </summary>
      public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters {
         get {
            return new Ixnedex.Host.MessageFramework.IMessageConverter[]{};
         }
      }

      public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters {
         get {
            return new Ixnedex.Host.MessageFramework.IMessageConverter[]{};
         }
      }

      /// <summary>
      /// Fields come in wire order, matching the response's Pack: a 2-byte VLAN tag, a ushort
      /// count, then 6 bytes per MAC. Each call builds fresh descriptor instances.
      /// </summary>
      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
      {
         return new IFieldDescriptor[]{new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor(), new GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor(), new GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor()};
      }

      /// <summary>
      /// Only NetworkVlan identifies the exchange; SendResult throws IDFieldMismatchException when
      /// a successful response carries a different tag than the request.
      /// </summary>
      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
      {
         return new IFieldDescriptor[]{new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor()};
      }

      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
      {
         return new IFieldDescriptor[]{new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor()};
      }

      public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
      {
         return new IFieldDescriptor[]{new GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor(), new GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor(), new GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor()};
      }

   }
   /// <summary>
   /// One descriptor serves both message types through paired GetValue/SetValue overloads.
   /// </summary>
   internal class GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Utilities.VlanTag, GetLogicalLinksForVlanTagRequest, GetLogicalLinksForVlanTagResponse>
   {
      public GetLogicalLinksForVlanTag_IDField_NetworkVlanFieldDescriptor() : base("NetworkVlan", "Network Vlan", "Tag to get links for"){}

      public override Utilities.VlanTag GetValue(GetLogicalLinksForVlanTagRequest parent)
      {
         return parent.NetworkVlan;
      }

      /// <summary>
      /// The request's setter ignores the same instance and throws ArgumentNullException on null.
      /// </summary>
      public override void SetValue(GetLogicalLinksForVlanTagRequest parent, Utilities.VlanTag value)
      {
         parent.NetworkVlan = value;
      }

      public override Utilities.VlanTag GetValue(GetLogicalLinksForVlanTagResponse parent)
      {
         return parent.NetworkVlan;
      }

      public override void SetValue(GetLogicalLinksForVlanTagResponse parent, Utilities.VlanTag value)
      {
         parent.NetworkVlan = value;
      }

   }
   internal class GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort, GetLogicalLinksForVlanTagResponse>
   {
      public GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor() : base("LinksCount", "Links Count", "Number of elements in Links"){}

      /// <summary>
      /// Read-only because the response's LinksCount has no setter and reports (ushort)Links.Count,
      /// so three links read back as 3.
      /// </summary>
      public override bool CanSetValue { get {return false;} }

      public override ushort GetValue(GetLogicalLinksForVlanTagResponse parent)
      {
         return parent.LinksCount;
      }

   }
   internal class GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress>, GetLogicalLinksForVlanTagResponse>
   {
      public GetLogicalLinksForVlanTag_Response_LinksFieldDescriptor() : base("Links", "Links", "Links associated with tag"){}

      /// <summary>
      /// Names LinksCount as the count field for this list; both int? arguments and the last
      /// argument are passed as null.
      /// </summary>
      public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
      {
         return new Ixnedex.Host.MessageFramework.ListFieldInfo<Utilities.MacAddress>(default(int?), default(int?), new GetLogicalLinksForVlanTag_Response_LinksCountFieldDescriptor(), null);
      }

      public override Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress> GetValue(GetLogicalLinksForVlanTagResponse parent)
      {
         return parent.Links;
      }

      /// <summary>
      /// The response's setter throws ArgumentException unless the new list has the same
      /// MinimumEntries and MaximumEntries as the current one.
      /// </summary>
      public override void SetValue(GetLogicalLinksForVlanTagResponse parent, Ixnedex.Host.MessageFramework.BoundedList<Utilities.MacAddress> value)
      {
         parent.Links = value;
      }

   }

}
