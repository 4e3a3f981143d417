/*
 * Registers the framework description of the Get Host Cli message. It ties GetHostCliRequest and
 * GetHostCliResponse to ID 0x282 and marks the message as having a set counterpart. It supplies
 * converters that turn the get request or response into the matching set message, and exposes the
 * single Enable field through a typed field descriptor.
 */
#region
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
#endregion

/* Generated code, do not modify! If you need to change this file, make and register a 
 * MessageDescriptor extension in Ixnedex.Host.MessageFramework.HostMessageDescriptorRegistry.
 */

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetHostCliDescriptor : MessageDescriptor
  {
    /// <summary>
    /// The 0x282 passed here matches the MessageID that both GetHostCliRequest and
    /// GetHostCliResponse return. The description argument is left empty.
    /// </summary>
    public GetHostCliDescriptor() :
        base(typeof(GetHostCliRequest),typeof(GetHostCliResponse),0x282,
        "GetHostCli","Get Host Cli","",Categories.Developer)
    {
    }

    public override MessageOptions Options
    {
      get
      {
        return MessageOptions.HasSet;
      }
    }

    /// <summary>
    /// Each read builds a fresh array and converter, so callers never share converter instances.
    /// The converter is labelled with ID 0x283 and hands the copying to ToSetResponse below.
    /// </summary>
    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        return new IMessageConverter[]
        {
          new MessageConverter<GetHostCliRequest,SetHostCliResponse>(
          "Set Host Cli Response",0x283,ToSetResponse),
        };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
          new MessageConverter<GetHostCliResponse,SetHostCliRequest>(
          "Set Host Cli Request",0x283,ToSetRequest),
        };
      }
    }


    private static SetHostCliResponse ToSetResponse(GetHostCliRequest source)
    {
      return source.ToSetResponse();
    }

    private static SetHostCliRequest ToSetRequest(GetHostCliResponse source)
    {
      return source.ToSetRequest();
    }


    /// <summary>
    /// Enable is the only field and the request carries none, so GetAllFields and GetResponseFields
    /// list the same single descriptor.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      return new IFieldDescriptor[]
      {
        new GetHostCli_Response_EnableFieldDescriptor()
      };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
      {
        new GetHostCli_Response_EnableFieldDescriptor()
      };
    }

  }

  #region "Private Classes"

  /// <summary>
  /// Binds the Boolean Enable property of GetHostCliResponseBase to the name Enable, so generic
  /// code can read and write it without knowing the concrete response class.
  /// </summary>
  internal class GetHostCli_Response_EnableFieldDescriptor :
      FieldDescriptor<Boolean,GetHostCliResponseBase>
  {
    public GetHostCli_Response_EnableFieldDescriptor()
      : base("Enable","Enable","")
    {
    }

    public override Boolean GetValue(GetHostCliResponseBase parent)
    {
      return parent.Enable;
    }

    public override void SetValue(GetHostCliResponseBase parent,Boolean value)
    {
      parent.Enable = value;
    }
  }

  #endregion
}
