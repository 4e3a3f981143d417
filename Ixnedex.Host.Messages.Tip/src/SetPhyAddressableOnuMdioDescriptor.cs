/*
 * Describes the PHY-addressable ONU MDIO write exchange to the message framework and links it to
 * the matching read exchange. Five private field descriptors give typed get/set access by runtime
 * type. Onu, PhyAddr and Reg work on all four Get/Set request/response classes, while Mask and Val
 * work only on GetPhyAddressableOnuMdioResponse and SetPhyAddressableOnuMdioRequest. The field
 * lists follow that split: Mask and Val are among the request fields, and the response holds only
 * the three ID fields. Two converters use these matching shapes, turning a Set request into a Get
 * response and a Set response into a Get request.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Utilities;

    /// <summary>
    /// This descriptor holds no fields. Its members return constants or new arrays, or delegate to
    /// the message classes.
    /// </summary>
    [Serializable]
    internal sealed class SetPhyAddressableOnuMdioDescriptor : MessageFramework.MessageDescriptor
    {

        /// <summary>
        /// ONU
        /// </summary>
        private class OnuIDFieldDescriptor : MessageFramework.FieldDescriptor<MacAddress>
        {
            /// <summary>
            /// These are the names shown for the Onu field; the MacAddress type parameter shows
            /// that the ONU is addressed by MAC.
            /// </summary>
            public override string ShortName
            {
                get { return "Onu"; }
            }

            public override string LongName
            {
                get { return "ONU"; }
            }

            public override string Description
            {
                get { return "ONU"; }
            }

            /// <summary>
            /// Tries the four message types in turn and returns the Onu of the first match. Because
            /// all four carry this field, only a null parent or an unrelated one fails, with
            /// ArgumentNullException or ArgumentException respectively.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                // IsAssignableFrom on the runtime type also accepts subclasses of each listed
                // type.
                if((parent != null) && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioRequest)parent).Onu;
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioResponse)parent).Onu;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioRequest)parent).Onu;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioResponse)parent).Onu;
                        // Reached only when parent is none of the four message types.
                        throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue's type checks. The assignment goes through each class's Onu
            /// property, so whatever that setter enforces applies here too.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioRequest)parent).Onu = value;
                                return;
                }
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioResponse)parent).Onu = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioRequest)parent).Onu = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioResponse)parent).Onu = value;
                                return;
                }
                        // A parent of an unmatched type throws rather than being ignored, so using
                        // this descriptor on the wrong message fails at once.
                        throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Phy Addr
        /// </summary>
        private class PhyAddrIDFieldDescriptor : MessageFramework.FieldDescriptor<byte>
        {
            /// <summary>
            /// PhyAddr is a byte, so it holds 0 through 255; nothing here narrows that range
            /// further.
            /// </summary>
            public override string ShortName
            {
                get { return "PhyAddr"; }
            }

            public override string LongName
            {
                get { return "Phy Addr"; }
            }

            public override string Description
            {
                get { return "Phy Addr"; }
            }

            /// <summary>
            /// Uses the same four-way dispatch as the Onu descriptor but returns PhyAddr. A null
            /// parent is rejected before any type test.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioRequest)parent).PhyAddr;
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioResponse)parent).PhyAddr;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioRequest)parent).PhyAddr;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioResponse)parent).PhyAddr;
                        throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets PhyAddr on whichever of the four types parent is and returns at once, so at
            /// most one assignment happens per call.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioRequest)parent).PhyAddr = value;
                                return;
                }
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioResponse)parent).PhyAddr = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioRequest)parent).PhyAddr = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioResponse)parent).PhyAddr = value;
                                return;
                }
                        // Any other parent type ends here with ArgumentException.
                        throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reg
        /// </summary>
        private class RegIDFieldDescriptor : MessageFramework.FieldDescriptor<UInt16>
        {
            /// <summary>
            /// Reg is an ID field like Onu and PhyAddr, so it can be read and written on all four
            /// message types.
            /// </summary>
            public override string ShortName
            {
                get { return "Reg"; }
            }

            public override string LongName
            {
                get { return "Reg"; }
            }

            public override string Description
            {
                get { return "Register number"; }
            }

            /// <summary>
            /// Returns the 16-bit register number from the first message type that matches.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioRequest)parent).Reg;
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioResponse)parent).Reg;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioRequest)parent).Reg;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioResponse)parent).Reg;
                        throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Reg through the first matching type check. Parent types outside the four
            /// listed throw ArgumentException.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioRequest)parent).Reg = value;
                                return;
                }
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioResponse)parent).Reg = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioRequest)parent).Reg = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioResponse)parent).Reg = value;
                                return;
                }
                        throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Mask
        /// </summary>
        private class MaskResponseFieldDescriptor : MessageFramework.FieldDescriptor<UInt16>
        {
            /// <summary>
            /// Mask is handled only for GetPhyAddressableOnuMdioResponse and
            /// SetPhyAddressableOnuMdioRequest, the two types that carry register data alongside
            /// the ID fields.
            /// </summary>
            public override string ShortName
            {
                get { return "Mask"; }
            }

            public override string LongName
            {
                get { return "Mask"; }
            }

            public override string Description
            {
                get { return "Register bit mask"; }
            }

            /// <summary>
            /// Only two type tests are made, so asking for Mask on a Get request or a Set response
            /// throws ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                // As in each accessor in this descriptor, null is checked before the type tests.
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioResponse)parent).Mask;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioRequest)parent).Mask;
                        throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns Mask on a Get response or a Set request. Any other parent, including the
            /// other two message types, throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioResponse)parent).Mask = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioRequest)parent).Mask = value;
                                return;
                }
                        throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Val
        /// </summary>
        private class ValResponseFieldDescriptor : MessageFramework.FieldDescriptor<UInt16>
        {
            /// <summary>
            /// Val follows the same rule as Mask: it is handled for the Get response and the Set
            /// request only.
            /// </summary>
            public override string ShortName
            {
                get { return "Val"; }
            }

            public override string LongName
            {
                get { return "Val"; }
            }

            public override string Description
            {
                get { return "Register value"; }
            }

            /// <summary>
            /// Returns the 16-bit register value. For example, with a
            /// SetPhyAddressableOnuMdioResponse as parent, both type tests fail and
            /// ArgumentException is thrown.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                                return((GetPhyAddressableOnuMdioResponse)parent).Val;
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                                return((SetPhyAddressableOnuMdioRequest)parent).Val;
                        throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Val on a Get response or a Set request, the same pair that the
            /// RequestConverters entry converts between.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if(parent == null)
                       throw new ArgumentNullException("parent");
                if((parent != null) && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetPhyAddressableOnuMdioResponse)parent).Val = value;
                                return;
                }
                if((parent != null) && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetPhyAddressableOnuMdioRequest)parent).Val = value;
                                return;
                }
                        throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// The descriptor's own pair is the Set request and response. The Get types appear only
        /// through the field descriptors and the converters.
        /// </summary>
        public override Type RequestType { get { return typeof(SetPhyAddressableOnuMdioRequest); } }

        public override Type ResponseType { get { return typeof(SetPhyAddressableOnuMdioResponse); } }

        /// <summary>
        /// This is the message ID of the Set exchange; the converters pass a different value,
        /// 0x008F, alongside their Get target types.
        /// </summary>
        public override ushort MessageID { get { return 0x0090; } }

        /// <summary>
        /// ShortName matches the request class name without its Request suffix.
        /// </summary>
        public override string ShortName { get { return "SetPhyAddressableOnuMdio"; } }

        public override string LongName { get { return "Set PHY Addressable ONU MDIO"; } }

        public override string Description { get { return "ONU MDIO PHY addressable register read/write"; } }

        /// <summary>
        /// Filed under OnuLowLevel, unlike the enable-traffic descriptor's OnuManagement.
        /// </summary>
        public override MessageFramework.ICategory Category { get { return Categories.OnuLowLevel; } }

        /// <summary>
        /// A Set request carries the ONU, PHY address, register, mask and value, the same fields
        /// the descriptors accept on a Get response. That is why it can be turned into a Get
        /// response, and source.ToGetResponse() does the work.
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> RequestConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                    new MessageFramework.MessageConverter<SetPhyAddressableOnuMdioRequest, GetPhyAddressableOnuMdioResponse>("To Get PHY Addressable ONU MDIO Response", 0x008F, ToGetResponse)
                };
            }
        }

        /// <summary>
        /// A Set response holds only the three ID fields that all four types share, so it is
        /// converted into a Get request by source.ToGetRequest().
        /// </summary>
        public override IEnumerable<MessageFramework.IMessageConverter> ResponseConverters
        {
            get
            {
                return new MessageFramework.IMessageConverter[]
                {
                    new MessageFramework.MessageConverter<SetPhyAddressableOnuMdioResponse, GetPhyAddressableOnuMdioRequest>("To Get PHY Addressable ONU MDIO Request", 0x008F, ToGetRequest)
                };
            }
        }

        /// <summary>
        /// This static adapter is passed as the conversion method to MessageConverter; the
        /// conversion logic itself lives in the message class.
        /// </summary>
        private static GetPhyAddressableOnuMdioResponse ToGetResponse(SetPhyAddressableOnuMdioRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Uses the same adapter pattern for the response-side converter.
        /// </summary>
        private static GetPhyAddressableOnuMdioRequest ToGetRequest(SetPhyAddressableOnuMdioResponse source)
        {
            return source.ToGetRequest();
        }


        /// <summary>
        /// Fields are listed in the order Onu, PhyAddr, Reg, Mask, Val, and each call builds new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetAllFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new PhyAddrIDFieldDescriptor(),
                new RegIDFieldDescriptor(),
                new MaskResponseFieldDescriptor(),
                new ValResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Onu, PhyAddr and Reg, the three fields that all four message types support, form the ID.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetIDFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new PhyAddrIDFieldDescriptor(),
                new RegIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The request lists Mask and Val in addition to the ID fields, which matches the Set
        /// request being a valid source for a Get response.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetRequestFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new PhyAddrIDFieldDescriptor(),
                new RegIDFieldDescriptor(),
                new MaskResponseFieldDescriptor(),
                new ValResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// The response carries only the ID fields. The Mask and Val descriptors would throw if
        /// given a Set response.
        /// </summary>
        public override IEnumerable<MessageFramework.IFieldDescriptor> GetResponseFields()
        {
            return new MessageFramework.IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new PhyAddrIDFieldDescriptor(),
                new RegIDFieldDescriptor()
            };
        }
    }
}
