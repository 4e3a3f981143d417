/*
 * Describes the GetOnuMdio message to the message framework. GetOnuMdioDescriptor links the
 * GetOnuMdioRequest and GetOnuMdioResponse types to message number 98, lists the fields each side
 * carries, and offers converters that turn a read into the matching SetOnuMdio message. The four
 * field descriptor classes give the framework typed get and set access to Port, Reg, Mask and Val
 * on the request and response base types. Port and Reg are the ID fields and appear on both sides.
 * Mask and Val exist only on the response.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip {

   internal class GetOnuMdioDescriptor : MessageDescriptor {

      /// <summary>
      /// The 98 passed here matches the MessageID that GetOnuMdioRequest and GetOnuMdioResponse
      /// report, so the descriptor and both messages refer to the same message number.
      /// </summary>
      public GetOnuMdioDescriptor() : base(
         typeof(GetOnuMdioRequest), 
         typeof(GetOnuMdioResponse), 
         98, 
         "GetOnuMdio", 
         "Get ONU MDIO", 
         @"ONU MDIO register read/write",
         Categories.OnuLowLevel
      ) {
      }

      /// <summary>
      /// Each read builds a new array. Its single converter maps a GetOnuMdioRequest to a
      /// SetOnuMdioResponse through ToSetResponse, which carries over only Port and Reg.
      /// </summary>
      public override IEnumerable<IMessageConverter> RequestConverters {
         get {
            return new IMessageConverter[] {
               new MessageConverter<GetOnuMdioRequest, SetOnuMdioResponse>(
                  "Set ONU MDIO Response",
                  99,
                  ToSetResponse)
            };
         }
      }

      /// <summary>
      /// Maps a GetOnuMdioResponse to a SetOnuMdioRequest holding all four values, so a register
      /// read can be turned into a write of the same Mask and Val.
      /// </summary>
      public override IEnumerable<IMessageConverter> ResponseConverters {
         get {
            return new IMessageConverter[] {
               new MessageConverter<GetOnuMdioResponse, SetOnuMdioRequest>(
                  "Set ONU MDIO Request",
                  99,
                  ToSetRequest)
            };
         }
      }

      /// <summary>
      /// Static adapters give the converters a method group to call; the copying itself is done by
      /// the message classes' own conversion methods.
      /// </summary>
      private static SetOnuMdioResponse ToSetResponse(GetOnuMdioRequest source) {
         return source.ToSetResponse();
      }

      private static SetOnuMdioRequest ToSetRequest(GetOnuMdioResponse source) {
         return source.ToSetRequest();
      }

      /// <summary>
      /// Every field-list method returns fresh descriptor instances on each call. The full list is
      /// identical to the response list, because the response carries every request field plus Mask
      /// and Val.
      /// </summary>
      public override IEnumerable<IFieldDescriptor> GetAllFields() {
         return new IFieldDescriptor[] {
            new GetOnuMdio_IDField_PortFieldDescriptor(),
            new GetOnuMdio_IDField_RegFieldDescriptor(),
            new GetOnuMdio_Response_MaskFieldDescriptor(),
            new GetOnuMdio_Response_ValFieldDescriptor(),
         };
      }

      /// <summary>
      /// These are the fields that GetOnuMdioRequest.SendResult compares between request and reply;
      /// a difference in either one raises IDFieldMismatchException.
      /// </summary>
      public override IEnumerable<IFieldDescriptor> GetIDFields() {
         return new IFieldDescriptor[] {
            new GetOnuMdio_IDField_PortFieldDescriptor(),
            new GetOnuMdio_IDField_RegFieldDescriptor(),
         };
      }

      /// <summary>
      /// The request carries only the ID fields; a read sends no Mask or Val.
      /// </summary>
      public override IEnumerable<IFieldDescriptor> GetRequestFields() {
         return new IFieldDescriptor[] {
            new GetOnuMdio_IDField_PortFieldDescriptor(),
            new GetOnuMdio_IDField_RegFieldDescriptor(),
         };
      }

      public override IEnumerable<IFieldDescriptor> GetResponseFields() {
         return new IFieldDescriptor[] {
            new GetOnuMdio_IDField_PortFieldDescriptor(),
            new GetOnuMdio_IDField_RegFieldDescriptor(),
            new GetOnuMdio_Response_MaskFieldDescriptor(),
            new GetOnuMdio_Response_ValFieldDescriptor(),
         };
      }
   }
}

namespace Ixnedex.Host.Messages.Tip {

   /// <summary>
   /// Generic over both base types, so one descriptor reads and writes Port on either a request or
   /// a response; each overload just forwards to the property.
   /// </summary>
   internal class GetOnuMdio_IDField_PortFieldDescriptor : FieldDescriptor<
      Utilities.PortLabel,
      Ixnedex.Host.Messages.Tip.GetOnuMdioRequestBase, 
      Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase
   > {

      public GetOnuMdio_IDField_PortFieldDescriptor() : base("Port","Port","ONU port") {
      }

      public override Utilities.PortLabel GetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioRequestBase parent) {
         return parent.Port;
      }

      public override void SetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioRequestBase parent, Utilities.PortLabel value) {
         parent.Port = value;
      }

      public override Utilities.PortLabel GetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent) {
         return parent.Port;
      }

      public override void SetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent, Utilities.PortLabel value) {
         parent.Port = value;
      }
   }
}

namespace Ixnedex.Host.Messages.Tip {

   /// <summary>
   /// Same pattern as the Port descriptor, applied to the 16-bit register number on both request
   /// and response.
   /// </summary>
   internal class GetOnuMdio_IDField_RegFieldDescriptor : FieldDescriptor<
      System.UInt16,
      Ixnedex.Host.Messages.Tip.GetOnuMdioRequestBase, 
      Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase
   > {

      public GetOnuMdio_IDField_RegFieldDescriptor() : base("Reg","Reg","Register number") {
      }

      public override System.UInt16 GetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioRequestBase parent) {
         return parent.Reg;
      }

      public override void SetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioRequestBase parent, System.UInt16 value) {
         parent.Reg = value;
      }

      public override System.UInt16 GetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent) {
         return parent.Reg;
      }

      public override void SetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent, System.UInt16 value) {
         parent.Reg = value;
      }
   }
}

namespace Ixnedex.Host.Messages.Tip {

   /// <summary>
   /// Bound only to the response base type, because Mask is not part of the request.
   /// </summary>
   internal class GetOnuMdio_Response_MaskFieldDescriptor : FieldDescriptor<
      System.UInt16,
      Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase
   > {

      public GetOnuMdio_Response_MaskFieldDescriptor() : base("Mask","Mask","Register bit mask") {
      }

      public override System.UInt16 GetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent) {
         return parent.Mask;
      }

      public override void SetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent, System.UInt16 value) {
         parent.Mask = value;
      }
   }
}

namespace Ixnedex.Host.Messages.Tip {

   /// <summary>
   /// Response-only, like Mask; Val carries the 16-bit register value that the reply returns.
   /// </summary>
   internal class GetOnuMdio_Response_ValFieldDescriptor : FieldDescriptor<
      System.UInt16,
      Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase
   > {

      public GetOnuMdio_Response_ValFieldDescriptor() : base("Val","Val","Register value") {
      }

      public override System.UInt16 GetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent) {
         return parent.Val;
      }

      public override void SetValue(Ixnedex.Host.Messages.Tip.GetOnuMdioResponseBase parent, System.UInt16 value) {
         parent.Val = value;
      }
   }
}
