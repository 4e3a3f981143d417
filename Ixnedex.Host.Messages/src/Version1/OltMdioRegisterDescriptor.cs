/*
 * Registers message 75, the OLT MDIO register read, with the message framework by tying the
 * request and response classes to that ID, their names and the OltLowLevel category. The converter
 * lists let the framework turn a read request into a message-76 set response and a read response
 * into a set request, each through the message's own To... method. The field lists split the
 * fields by role: Port and Reg are ID fields carried by both sides, and Val only comes back in the
 * response. Each field descriptor reads and writes the property on the request or response base
 * class.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
  // Descriptor
  internal class GetOltMdioRegisterDescriptor : MessageDescriptor
  {
    /// <summary>
    /// The ID 75 passed here is the same value both message classes return from
    /// IMessagePart.MessageID, so descriptor and messages must change together.
    /// </summary>
    public GetOltMdioRegisterDescriptor()
      : base(typeof(GetOltMdioRegisterRequest),
             typeof(GetOltMdioRegisterResponse),
             75,
             "GetOltMdioRegister",
             "Get OLT MDIO Register",
             "OLT MDIO register read/write",
             Categories.OltLowLevel)
    {}

    public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Builds a new array on each read; the one converter maps a read request to the message-76
        // response by copying a clone of Port and the Reg value.
        return new IMessageConverter[] {
          new MessageConverter<GetOltMdioRegisterRequest, SetOltMdioRegisterResponse>(
            "Set OLT MDIO Register Response", 76,
              new MessagePartConverter<GetOltMdioRegisterRequest, SetOltMdioRegisterResponse>(ToSetResponse)),
        };
      }
    }

    public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
    {
      get  
      {
        // Copies Port (cloned), Reg and Val, so a value just read can be sent straight back as a
        // write request.
        return new IMessageConverter[] {
          new MessageConverter<GetOltMdioRegisterResponse, SetOltMdioRegisterRequest>(
            "Set OLT MDIO Register Request", 76,
              new MessagePartConverter<GetOltMdioRegisterResponse, SetOltMdioRegisterRequest>(ToSetRequest)),
        };
      }
    }

    /// <summary>
    /// Static adapters give the MessagePartConverter constructors a method of the matching shape;
    /// the copying itself happens in the message classes.
    /// </summary>
    private static SetOltMdioRegisterResponse ToSetResponse(GetOltMdioRegisterRequest source) {
      return source.ToSetResponse();
    }

    private static SetOltMdioRegisterRequest ToSetRequest(GetOltMdioRegisterResponse source) {
      return source.ToSetRequest();
    }

    /// <summary>
    /// Same fields and order as GetResponseFields: the two ID fields first, then Val.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[] {
        new GetOltMdioRegister_IDField_PortFieldDescriptor(),
        new GetOltMdioRegister_IDField_RegFieldDescriptor(), 
        new GetOltMdioRegister_Response_ValFieldDescriptor(), 
      };
    }

    /// <summary>
    /// Port and Reg are the fields SendResult compares between request and response, throwing
    /// IDFieldMismatchException when either differs.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[] {
        new GetOltMdioRegister_IDField_PortFieldDescriptor(),
        new GetOltMdioRegister_IDField_RegFieldDescriptor(), 
      };
    }

    /// <summary>
    /// The request carries only the ID fields; Val exists only on the response.
    /// </summary>
    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[] {
        new GetOltMdioRegister_IDField_PortFieldDescriptor(),
        new GetOltMdioRegister_IDField_RegFieldDescriptor(), 
      };
    }

    public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[] {
        new GetOltMdioRegister_IDField_PortFieldDescriptor(),
        new GetOltMdioRegister_IDField_RegFieldDescriptor(), 
        new GetOltMdioRegister_Response_ValFieldDescriptor(), 
      };
    }
  }

  // Field Descriptors

  internal class GetOltMdioRegister_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetOltMdioRegisterRequestBase, GetOltMdioRegisterResponseBase>
  {
    /// <summary>
    /// One descriptor serves both message sides through its two GetValue/SetValue pairs, one per
    /// parent base type.
    /// </summary>
    public GetOltMdioRegister_IDField_PortFieldDescriptor()
      : base("Port", "Port", "Register number")
    { }

    public override PortLabel GetValue(GetOltMdioRegisterRequestBase parent)
    {
      return parent.Port;
    }

    public override void SetValue(GetOltMdioRegisterRequestBase parent, PortLabel value)
    {
      parent.Port = value;
    }

    public override PortLabel GetValue(GetOltMdioRegisterResponseBase parent)
    {
      return parent.Port;
    }

    public override void SetValue(GetOltMdioRegisterResponseBase parent, PortLabel value)
    {
      parent.Port = value;
    }
  }

  internal class GetOltMdioRegister_IDField_RegFieldDescriptor : FieldDescriptor<UInt16, GetOltMdioRegisterRequestBase, GetOltMdioRegisterResponseBase>
  {
    public GetOltMdioRegister_IDField_RegFieldDescriptor()
      : base("Reg", "Reg", "Register number")
    { }

    public override UInt16 GetValue(GetOltMdioRegisterRequestBase parent)
    {
      return parent.Reg;
    }

    public override void SetValue(GetOltMdioRegisterRequestBase parent, UInt16 value)
    {
      parent.Reg = value;
    }

    public override UInt16 GetValue(GetOltMdioRegisterResponseBase parent)
    {
      return parent.Reg;
    }

    public override void SetValue(GetOltMdioRegisterResponseBase parent, UInt16 value)
    {
      parent.Reg = value;
    }
  }

  /// <summary>
  /// Bound only to the response base type, because the request has no Val.
  /// </summary>
  internal class GetOltMdioRegister_Response_ValFieldDescriptor : FieldDescriptor<UInt16, GetOltMdioRegisterResponseBase>
  {
    public GetOltMdioRegister_Response_ValFieldDescriptor()
      : base("Val", "Val", "Register value")
    { }

    /// <summary>
    /// Shows the register value in hexadecimal rather than decimal.
    /// </summary>
    public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hex; } }

    public override UInt16 GetValue(GetOltMdioRegisterResponseBase parent)
    {
      return parent.Val;
    }

    public override void SetValue(GetOltMdioRegisterResponseBase parent, UInt16 value)
    {
      parent.Val = value;
    }
  };
}
