/*
 * Registers the metadata for message 655 by binding its request and response types, name, display
 * name, empty description and Telbezo category. Link is the ID field carried by both directions.
 * ImageSize belongs only to the request and RpsCode only to the response, which matches the
 * properties each type packs.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
  internal class SendOnuImageTransferEndDescriptor : MessageDescriptor
  {
    public SendOnuImageTransferEndDescriptor()
      : base(typeof(SendOnuImageTransferEndRequest), typeof(SendOnuImageTransferEndResponse), (ushort)655, "SendOnuImageTransferEnd", "Send ONU Image Transfer End", "", Categories.Telbezo)
    {
    }

    public override IEnumerable<IMessageConverter> RequestConverters
    {
      get
      {
        // Empty arrays mean no conversion to another message is offered in either direction.
        return new IMessageConverter[] { };
      }
    }
    public override IEnumerable<IMessageConverter> ResponseConverters
    {
      get
      {
        return new IMessageConverter[] { };
      }
    }


    public override IEnumerable<IFieldDescriptor> GetAllFields()
    {
      // Each call builds new descriptor instances, so callers can hold or change them without
      // affecting other calls.
      return new IFieldDescriptor[]
        {
          new SendOnuImageTransferEnd_IDField_LinkFieldDescriptor(),
          new SendOnuImageTransferEnd_Request_ImageSizeFieldDescriptor(),
          new SendOnuImageTransferEnd_Response_RpsCodeFieldDescriptor()
        };
    }

    /// <summary>
    /// Link is the field SendResult compares between request and response on success.
    /// </summary>
    public override IEnumerable<IFieldDescriptor> GetIDFields()
    {
      return new IFieldDescriptor[]
        {
          new SendOnuImageTransferEnd_IDField_LinkFieldDescriptor()
        };
    }

    public override IEnumerable<IFieldDescriptor> GetRequestFields()
    {
      return new IFieldDescriptor[]
        {
          new SendOnuImageTransferEnd_IDField_LinkFieldDescriptor(),
          new SendOnuImageTransferEnd_Request_ImageSizeFieldDescriptor()
        };
    }

    public override IEnumerable<IFieldDescriptor> GetResponseFields()
    {
      return new IFieldDescriptor[]
        {
          new SendOnuImageTransferEnd_IDField_LinkFieldDescriptor(),
          new SendOnuImageTransferEnd_Response_RpsCodeFieldDescriptor()
        };
    }

    
  }
  



}
