/*
 * Describes message 0x8f to the message framework: which request and response classes carry it,
 * how each converts into its Set counterpart (message 0x90), and which fields exist on which side.
 * The three ID fields Onu, PhyAddr and Reg are bound to both the request and response base
 * classes, while Mask and Val are bound only to the response base. The converters delegate to
 * ToSetResponse and ToSetRequest on the message classes, which clone Onu and copy the other
 * fields.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    internal class GetPhyAddressableOnuMdioDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x8f passed here is the same value the request and response return as their
        /// MessageID.
        /// </summary>
        public GetPhyAddressableOnuMdioDescriptor()
            : base(typeof(GetPhyAddressableOnuMdioRequest), typeof(GetPhyAddressableOnuMdioResponse), 0x8f, "GetPhyAddressableOnuMdio", "Get PHY Addressable ONU MDIO", "ONU MDIO PHY addressable register read/write", Categories.OnuLowLevel)
        {
        }

        /// <summary>
        /// Builds a new array on each read; the single converter turns a Get request into a Set
        /// response with ID 0x90.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<GetPhyAddressableOnuMdioRequest, SetPhyAddressableOnuMdioResponse>("Set PHY Addressable ONU MDIO Response", 0x90, ToSetResponse)
                    };
            }
        }

        /// <summary>
        /// Turns a read result into a Set request, so a register just read can be sent back as a
        /// write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<GetPhyAddressableOnuMdioResponse, SetPhyAddressableOnuMdioRequest>("Set PHY Addressable ONU MDIO Request", 0x90, ToSetRequest)
                    };
            }
        }

        /// <summary>
        /// Only Onu, PhyAddr and Reg are copied into the Set response, since the request has no
        /// Mask or Val to give.
        /// </summary>
        private static SetPhyAddressableOnuMdioResponse ToSetResponse(GetPhyAddressableOnuMdioRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Carries all five values, so the Set request writes back exactly the mask and value that
        /// were read.
        /// </summary>
        private static SetPhyAddressableOnuMdioRequest ToSetRequest(GetPhyAddressableOnuMdioResponse source)
        {
            return source.ToSetRequest();
        }
        
        /// <summary>
        /// Lists the three ID fields first, then the two response-only fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_MaskFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_ValFieldDescriptor()
            };
        }
        
        /// <summary>
        /// These are the three keys that the request's SendResult compares against the response; a
        /// successful exchange whose response differs in any of them throws
        /// IDFieldMismatchException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor()
            };
        }
        
        /// <summary>
        /// The request carries only the keys, which matches the request's Clone copying just Onu,
        /// PhyAddr and Reg.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor()
            };
        }
        
        /// <summary>
        /// The same five fields as GetAllFields, because every field appears in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
        new GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor(),
        new GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_MaskFieldDescriptor(),
        new GetPhyAddressableOnuMdio_Response_ValFieldDescriptor()
            };
        }
    }
    
    /// <summary>
    /// Reads and writes the Onu property through the shared base classes, so the same descriptor
    /// serves both request and response objects.
    /// </summary>
    internal class GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetPhyAddressableOnuMdioRequestBase , GetPhyAddressableOnuMdioResponseBase>
    {
        public GetPhyAddressableOnuMdio_IDField_OnuFieldDescriptor() : base ("Onu", "ONU", "ONU") { }
        public override MacAddress GetValue(GetPhyAddressableOnuMdioRequestBase parent) {return parent.Onu;}
        public override void SetValue(GetPhyAddressableOnuMdioRequestBase parent, MacAddress value) {parent.Onu = value;}
        public override MacAddress GetValue(GetPhyAddressableOnuMdioResponseBase parent) {return parent.Onu;}
        public override void SetValue(GetPhyAddressableOnuMdioResponseBase parent, MacAddress value) {parent.Onu = value;}
    }
    
    /// <summary>
    /// Binds PhyAddr as a single byte on both the request and response sides.
    /// </summary>
    internal class GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor : FieldDescriptor<byte, GetPhyAddressableOnuMdioRequestBase , GetPhyAddressableOnuMdioResponseBase>
    {
        public GetPhyAddressableOnuMdio_IDField_PhyAddrFieldDescriptor() : base ("PhyAddr", "Phy Addr", "Phy Addr") { }
        public override byte GetValue(GetPhyAddressableOnuMdioRequestBase parent) {return parent.PhyAddr;}
        public override void SetValue(GetPhyAddressableOnuMdioRequestBase parent, byte value) {parent.PhyAddr = value;}
        public override byte GetValue(GetPhyAddressableOnuMdioResponseBase parent) {return parent.PhyAddr;}
        public override void SetValue(GetPhyAddressableOnuMdioResponseBase parent, byte value) {parent.PhyAddr = value;}
    }
    
    /// <summary>
    /// Binds Reg as a 16-bit register number on both the request and response sides.
    /// </summary>
    internal class GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor : FieldDescriptor<UInt16, GetPhyAddressableOnuMdioRequestBase , GetPhyAddressableOnuMdioResponseBase>
    {
        public GetPhyAddressableOnuMdio_IDField_RegFieldDescriptor() : base ("Reg", "Reg", "Register number") { }
        public override UInt16 GetValue(GetPhyAddressableOnuMdioRequestBase parent) {return parent.Reg;}
        public override void SetValue(GetPhyAddressableOnuMdioRequestBase parent, UInt16 value) {parent.Reg = value;}
        public override UInt16 GetValue(GetPhyAddressableOnuMdioResponseBase parent) {return parent.Reg;}
        public override void SetValue(GetPhyAddressableOnuMdioResponseBase parent, UInt16 value) {parent.Reg = value;}
    }
    
    /// <summary>
    /// Has only a response-side binding, because Mask exists only on the response base class.
    /// </summary>
    internal class GetPhyAddressableOnuMdio_Response_MaskFieldDescriptor : FieldDescriptor<UInt16, GetPhyAddressableOnuMdioResponseBase>
    {
        public GetPhyAddressableOnuMdio_Response_MaskFieldDescriptor() : base ("Mask", "Mask", "Register bit mask") { }
        public override UInt16 GetValue(GetPhyAddressableOnuMdioResponseBase parent) {return parent.Mask;}
        public override void SetValue(GetPhyAddressableOnuMdioResponseBase parent, UInt16 value) {parent.Mask = value;}
    }
    
    /// <summary>
    /// Like Mask, Val is bound only on the response side and is not part of the request.
    /// </summary>
    internal class GetPhyAddressableOnuMdio_Response_ValFieldDescriptor : FieldDescriptor<UInt16, GetPhyAddressableOnuMdioResponseBase>
    {
        public GetPhyAddressableOnuMdio_Response_ValFieldDescriptor() : base ("Val", "Val", "Register value") { }
        public override UInt16 GetValue(GetPhyAddressableOnuMdioResponseBase parent) {return parent.Val;}
        public override void SetValue(GetPhyAddressableOnuMdioResponseBase parent, UInt16 value) {parent.Val = value;}
    }
}
