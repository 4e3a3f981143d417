/*
 * Reply to the ONU MDIO register read, sharing message number 98 with its request. The base type
 * supplies Port, Reg, Mask and Val along with packing and equality. Clone copies all four fields.
 * ToSetRequest turns the reply into a write request, which GetOnuMdioDescriptor exposes as its
 * response converter.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
   public class GetOnuMdioResponse : GetOnuMdioResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuMdioResponse> {

      public GetOnuMdioResponse() {
      }

      UInt16 IMessagePart.MessageID {
         get { return (UInt16) 98; }
      }

      #region Pack and Unpack

      public bool Equals(GetOnuMdioResponse other) {
         if ((object) other == null) return false;
         return base.Equals(other);
      }

      public override void Pack(System.IO.BinaryWriter writer) {
         base.Pack(writer);
      }

      public override void Unpack(System.IO.BinaryReader reader) {
         base.Unpack(reader);
      }

      public override int GetByteLength() {
         int length = base.GetByteLength();
         return length;
      }

      #endregion

      /// <summary>
      /// Port is copied through its Clone method; the three UInt16 fields are plain value copies.
      /// </summary>
      public GetOnuMdioResponse Clone() {
         GetOnuMdioResponse clone = new GetOnuMdioResponse();
         clone.Port = this.Port.Clone();
         clone.Reg = this.Reg;
         clone.Mask = this.Mask;
         clone.Val = this.Val;
         return clone;
      }

      object ICloneable.Clone() {
         return Clone();
      }

      /// <summary>
      /// Mask and Val are copied along with the ID fields, so the SetOnuMdioRequest carries exactly
      /// the Port, Reg, Mask and Val that were read.
      /// </summary>
      public SetOnuMdioRequest ToSetRequest() {
         SetOnuMdioRequest request = new SetOnuMdioRequest();
         request.Port = this.Port.Clone();
         request.Reg = this.Reg;
         request.Mask = this.Mask;
         request.Val = this.Val;
         return request;
      }
   }
}
