/*
 * Registers message 603 in the Telbezo category for SetTelbezo21MultiLlidAdminControlRequest and
 * its response, with TargetOnu as the ID field and NumLlids as a request-only field. Unlike the
 * Set descriptors that map onto Get messages, both converter lists are empty.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// Descriptor for message 603, grouped with the TELBEZO messages.
  /// </summary>
  internal class SetTelbezo21MultiLlidAdminControlDescriptor : MessageDescriptor
  {
    public SetTelbezo21MultiLlidAdminControlDescriptor()
      : base(typeof(SetTelbezo21MultiLlidAdminControlRequest),
             typeof(SetTelbezo21MultiLlidAdminControlResponse),
             603,
             "SetTelbezo21MultiLlidAdminControl",
             "Set TELBEZO 2.1 Multi-LLID Admin Control",
             "Set TELBEZO 2.1 Multi-LLID Admin Control",
             Categories.Telbezo)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // An empty array is returned rather than null, so enumerating it yields no converters.
        return new IMessageConverter[] {
                };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] {
                };
      }
    }

    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
                new SetTelbezo21MultiLlidAdminControl_IDField_TargetOnuFieldDescriptor(),
                new SetTelbezo21MultiLlidAdminControl_Request_NumLlidsFieldDescriptor(),
            };
    }

    /// <summary>
    /// TargetOnu is the only ID field, and the request's SendResult checks that the response echoes
    /// it.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] {
                new SetTelbezo21MultiLlidAdminControl_IDField_TargetOnuFieldDescriptor()
            };
    }

    /// <summary>
    /// The request lists both fields, TargetOnu first, matching the order Pack writes them.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
                new SetTelbezo21MultiLlidAdminControl_IDField_TargetOnuFieldDescriptor(),
                new SetTelbezo21MultiLlidAdminControl_Request_NumLlidsFieldDescriptor(),
            };
    }

    /// <summary>
    /// The response lists only TargetOnu because the response class packs nothing else.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] {
                new SetTelbezo21MultiLlidAdminControl_IDField_TargetOnuFieldDescriptor()
            };
    }

  } // class SetTelbezo21MultiLlidAdminControlDescriptor
} // namespace Ixnedex.Host.Messages.Tip
