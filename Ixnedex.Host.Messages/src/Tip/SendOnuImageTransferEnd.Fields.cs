/*
 * Lets generic code read and write named fields of the end-of-image-transfer request and response
 * without knowing their types. Each descriptor pairs an internal name and a display label with a
 * getter and setter on the matching property. The Link descriptor binds both message types, while
 * ImageSize binds only the request and RpsCode only the response.
 */
using System;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal class SendOnuImageTransferEnd_IDField_LinkFieldDescriptor : FieldDescriptor<Utilities.MacAddress, SendOnuImageTransferEndRequest, SendOnuImageTransferEndResponse>
  {
    public SendOnuImageTransferEnd_IDField_LinkFieldDescriptor() : base("Link", "Link", "")
      { }

    public override Utilities.MacAddress GetValue(SendOnuImageTransferEndRequest parent) { return parent.Link; }
    /// <summary>
    /// Values go through the property setter, so null throws ArgumentNullException and a changed
    /// value raises PropertyChanged.
    /// </summary>
    public override void SetValue(SendOnuImageTransferEndRequest parent, Utilities.MacAddress value) { parent.Link = value; }
    public override Utilities.MacAddress GetValue(SendOnuImageTransferEndResponse parent) { return parent.Link; }
    public override void SetValue(SendOnuImageTransferEndResponse parent, Utilities.MacAddress value) { parent.Link = value; }
  }

  internal class SendOnuImageTransferEnd_Request_ImageSizeFieldDescriptor : FieldDescriptor<UInt32, SendOnuImageTransferEndRequest>
  {
    public SendOnuImageTransferEnd_Request_ImageSizeFieldDescriptor() : base("ImageSize", "Image Size", "")
      { }

    public override UInt32 GetValue(SendOnuImageTransferEndRequest parent) { return parent.ImageSize; }
    /// <summary>
    /// Any UInt32 is accepted, and setting the current value raises no notification.
    /// </summary>
    public override void SetValue(SendOnuImageTransferEndRequest parent, UInt32 value) { parent.ImageSize = value; }
  }

  internal class SendOnuImageTransferEnd_Response_RpsCodeFieldDescriptor : FieldDescriptor<Byte, SendOnuImageTransferEndResponse>
  {
    public SendOnuImageTransferEnd_Response_RpsCodeFieldDescriptor() : base("RpsCode", "RPS Code", "")
      { }

    public override Byte GetValue(SendOnuImageTransferEndResponse parent) { return parent.RpsCode; }
    public override void SetValue(SendOnuImageTransferEndResponse parent, Byte value) { parent.RpsCode = value; }
  }
}
