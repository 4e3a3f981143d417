/*
 * Describes the firmware restart message to the message framework. It pairs FirmwareRestartRequest
 * with FirmwareRestartResponse under ID 329 and supplies display names, a category and options. It
 * lists no converters, and since both message classes pack zero bytes, the message carries no
 * payload.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
  /// <summary>
  /// FirmwareRestartMessageDescriptor
  /// </summary>
  internal sealed class FirmwareRestartDescriptor : MessageDescriptor
  {
    public FirmwareRestartDescriptor()
    {

    }

    public override Type RequestType
    {
      get { return typeof(FirmwareRestartRequest); }
    }

    public override Type ResponseType
    {
      get { return typeof(FirmwareRestartResponse); }
    }

    public override ushort MessageID
    {
      // Must equal the 329 returned by IMessagePart.MessageID on both FirmwareRestartRequest and
      // FirmwareRestartResponse.
      get { return 329; }
    }

    public override string ShortName
    {
      get { return "FirmwareRestart"; }
    }

    public override string LongName
    {
      get { return "Firmware Restart"; }
    }

    public override string Description
    {
      get { return "Request OLT Firmware restart"; }
    }

    public override ICategory Category
    {
      get { return Categories.NetworkParams; }
    }

    public override MessageOptions Options
    {
      get { return MessageOptions.IDFieldsMatch; }
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // An empty array, so requests get no conversion; ResponseConverters below does the same
        // for responses.
        return new IMessageConverter[]
        {
        };
      }
    }

    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[]
        {
        };
      }
    }
  }
}
