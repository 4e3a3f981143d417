/*
 * Registers message 0x0140 with the framework: it names the Get request and response types, gives
 * display text and the Telbezo category, and defines two field descriptors. TargetOnu is read and
 * written on all four Get and Set multicast-mode messages. Mode is handled only on the Get
 * response and the Set request, the two types that carry a mode. Converters turn a Get request
 * into a Set response and a Get response into a Set request (ID 0x0141) by delegating to
 * ToSetResponse and ToSetRequest on those message classes.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal sealed class GetTelbezoMulticastModeDescriptor : MessageDescriptor
  {
    public override Type RequestType { get { return typeof(GetTelbezoMulticastModeRequest); } }
    public override Type ResponseType { get { return typeof(GetTelbezoMulticastModeResponse); } }
    public override UInt16 MessageID { get { return 0x0140; } }
    public override String ShortName { get { return "GetTelbezoMulticastMode"; } }
    public override String LongName { get { return "TELBEZO Get Multicast Mode"; } }
    public override String Description { get { return "Manage TELBEZO ONU multicast switching parameters"; } }
    public override ICategory Category { get { return Categories.Telbezo; } }
    /// <summary>
    /// A Get request and a Set response both hold only TargetOnu, so the conversion copies that
    /// address. The private static method is cast to the MessagePartConverter delegate type for the
    /// constructor.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { new MessageConverter<GetTelbezoMulticastModeRequest, SetTelbezoMulticastModeResponse>("To TELBEZO Set Multicast Mode Response", 0x0141, (MessagePartConverter<GetTelbezoMulticastModeRequest, SetTelbezoMulticastModeResponse>)ToSetResponse) }; } }
    /// <summary>
    /// A Get response holds TargetOnu and Mode, exactly the fields of a Set request, so a read-back
    /// mode becomes a request that would set the same mode on the same ONU.
    /// </summary>
    public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { new MessageConverter<GetTelbezoMulticastModeResponse, SetTelbezoMulticastModeRequest>("To TELBEZO Set Multicast Mode Request", 0x0141, (MessagePartConverter<GetTelbezoMulticastModeResponse, SetTelbezoMulticastModeRequest>)ToSetRequest) }; } }
    private static SetTelbezoMulticastModeResponse ToSetResponse(GetTelbezoMulticastModeRequest source) { return source.ToSetResponse(); }
    private static SetTelbezoMulticastModeRequest ToSetRequest(GetTelbezoMulticastModeResponse source) { return source.ToSetRequest(); }

    /// <summary>
    /// Field arrays are built fresh on each call. TargetOnu is the sole ID field and the only
    /// request field; the response list adds Mode, so GetAllFields matches the response list.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new TargetOnuIDFieldDescriptor(),
        new ModeResponseFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
      {
        new TargetOnuIDFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
      {
        new TargetOnuIDFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new TargetOnuIDFieldDescriptor(),
        new ModeResponseFieldDescriptor()
      };
    }

    /// <summary>
    /// Accepts all four Get and Set types, so converted messages can be read and written with the
    /// same descriptor.
    /// </summary>
    private class TargetOnuIDFieldDescriptor : FieldDescriptor<MacAddress>
    {
      public override String ShortName { get { return "TargetOnu"; } }
      public override String LongName { get { return "Target ONU"; } }
      public override String Description { get { return "Target ONU MAC address"; } }

      /// <summary>
      /// Tests the types in the order Get request, Get response, Set request, Set response. All
      /// four classes are sealed, so IsAssignableFrom matches exactly one of them. Null throws
      /// ArgumentNullException and any other type throws ArgumentException.
      /// </summary>
      public override MacAddress GetValue(Object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType())) return ((GetTelbezoMulticastModeRequest)parent).TargetOnu;
        if (parent != null && typeof(GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoMulticastModeResponse)parent).TargetOnu;
        if (parent != null && typeof(SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoMulticastModeRequest)parent).TargetOnu;
        if (parent != null && typeof(SetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType())) return ((SetTelbezoMulticastModeResponse)parent).TargetOnu;

        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Mirrors GetValue; each message's TargetOnu setter rejects a null value with
      /// ArgumentNullException.
      /// </summary>
      public override void SetValue(Object parent, MacAddress value)
      {
        if (parent == null) throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType())) { ((GetTelbezoMulticastModeRequest)parent).TargetOnu = value; return; }
        if (parent != null && typeof(GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoMulticastModeResponse)parent).TargetOnu = value; return; }
        if (parent != null && typeof(SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoMulticastModeRequest)parent).TargetOnu = value; return; }
        if (parent != null && typeof(SetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType())) { ((SetTelbezoMulticastModeResponse)parent).TargetOnu = value; return; }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }

    /// <summary>
    /// Named for the response, but also serves the Set request because both carry Mode. Passing a
    /// Get request or a Set response throws ArgumentException, since neither holds a mode.
    /// </summary>
    private class ModeResponseFieldDescriptor : FieldDescriptor<TelbezoOnuMulticastSwitchingMode>
    {
      public override String ShortName { get { return "Mode"; } }
      public override String LongName { get { return "Mode"; } }
      public override String Description { get { return "Multicast switching mode"; } }

      public override TelbezoOnuMulticastSwitchingMode GetValue(Object parent)
      {
        if (parent == null) throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoMulticastModeResponse)parent).Mode;
        if (parent != null && typeof(SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoMulticastModeRequest)parent).Mode;

        throw new ArgumentException("parent was not of correct type for this field");
      }

      /// <summary>
      /// Stores the enum value as given; the Mode setters do no range check.
      /// </summary>
      public override void SetValue(Object parent, TelbezoOnuMulticastSwitchingMode value)
      {
        if (parent == null) throw new ArgumentNullException("parent");

        if (parent != null && typeof(GetTelbezoMulticastModeResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoMulticastModeResponse)parent).Mode = value; return; }
        if (parent != null && typeof(SetTelbezoMulticastModeRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoMulticastModeRequest)parent).Mode = value; return; }

        throw new ArgumentException("parent was not of correct type for this field");
      }
    }
  }
}
