/*
 * Describes message 0x013F to the message framework. It ties the request and response types to
 * that ID, display names and the Classification category. Its only field is Link, handled by a
 * nested descriptor that reads and writes the Link property on either message type. Link is the
 * whole of every field list, and no converters are offered in either direction.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal sealed class ClearAllOltDynamicMacTableForLinkDescriptor : MessageDescriptor
  {
    public override Type RequestType { get { return typeof(ClearAllOltDynamicMacTableForLinkRequest); } }
    public override Type ResponseType { get { return typeof(ClearAllOltDynamicMacTableForLinkResponse); } }
    public override UInt16 MessageID { get { return 0x013F; } }
    public override String ShortName { get { return "ClearAllOltDynamicMacTableForLink"; } }
    public override String LongName { get { return "Clear All OLT Dynamic MAC Table for Link"; } }
    public override String Description { get { return "Clear all dynamic entries for link"; } }
    public override ICategory Category { get { return Categories.Classification; } }
    /// <summary>
    /// Empty arrays rather than null, so enumerating either converter list yields no items.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }
    public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }

    /// <summary>
    /// Each of the four field-list methods builds a new array holding a new descriptor on every
    /// call. Link is at once the ID field, the request field and the response field.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new LinkIDFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        new LinkIDFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        new LinkIDFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new LinkIDFieldDescriptor()
      };
    }

    /// <summary>
    /// Typed as MacAddress, so the link is identified by a MAC address value.
    /// </summary>
    private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
    {
      public override String ShortName { get { return "Link"; } }
      public override String LongName { get { return "Link"; } }
      public override String Description { get { return "Link to clear entries for"; } }

      /// <summary>
      /// Checks the request type first, then the response type. A null parent throws
      /// ArgumentNullException and any other type throws ArgumentException, so using this
      /// descriptor on the wrong message fails instead of returning a default.
      /// </summary>
      public override MacAddress GetValue(Object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");

        if (parent != null && typeof(ClearAllOltDynamicMacTableForLinkRequest).IsAssignableFrom(parent.GetType())) return ((ClearAllOltDynamicMacTableForLinkRequest)parent).Link;
        if (parent != null && typeof(ClearAllOltDynamicMacTableForLinkResponse).IsAssignableFrom(parent.GetType())) return ((ClearAllOltDynamicMacTableForLinkResponse)parent).Link;

        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Same dispatch as GetValue: assigns value to Link on the matching message and returns at
      /// once, so the trailing throw is reached only for an unsupported type.
      /// </summary>
      public override void SetValue(Object parent, MacAddress value)
      {
        if (parent == null) throw new ArgumentNullException("parent");

        if (parent != null && typeof(ClearAllOltDynamicMacTableForLinkRequest).IsAssignableFrom(parent.GetType())) { ((ClearAllOltDynamicMacTableForLinkRequest)parent).Link = value; return; }
        if (parent != null && typeof(ClearAllOltDynamicMacTableForLinkResponse).IsAssignableFrom(parent.GetType())) { ((ClearAllOltDynamicMacTableForLinkResponse)parent).Link = value; return; }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}
