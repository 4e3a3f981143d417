/*
 * Describes the Get PHY Addressable ONU MDIO message pair to the message framework: its request
 * and response types, message ID, display names, category, the fields each side carries, and
 * converters that turn a Get message into the matching Set message. The framework receives nested
 * field descriptors. Each one reads or writes a single property on a message object, and picks the
 * cast by testing the object's runtime type. The three ID fields (Onu, PhyAddr, Reg) accept all
 * four Get and Set request and response types. Mask and Val accept only the Get response and the
 * Set request, which are the two types that carry them.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor Class

    /// <summary>
    /// Carries no state of its own. Every member returns a constant or builds new objects on each
    /// call, so callers can read the descriptor repeatedly and in any order.
    /// </summary>
    internal sealed class GetPhyAddressableOnuMdioDescriptor : MessageDescriptor
    {
        #region Protected Properties

        /// <summary>
        /// See base class
        /// </summary>
        public override Type RequestType
        {
            get
            {
                // The framework uses this type and ResponseType to know which concrete classes
                // belong to this descriptor's message pair.
                return typeof(GetPhyAddressableOnuMdioRequest);
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                // The Get response is the type that carries Mask and Val alongside the ID fields,
                // which is why the response field list is longer than the request field list.
                return typeof(GetPhyAddressableOnuMdioResponse);
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                // The Get pair is identified by 0x008F. The Set request and Set response classes
                // both report 0x0090 through IMessagePart.MessageID, so this value keeps the Get
                // pair distinct from them.
                return 0x008F;
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string ShortName
        {
            get
            {
                // ShortName is the compact identifier, and LongName is the spaced, human-readable
                // form of the same name.
                return "GetPhyAddressableOnuMdio";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Get PHY Addressable ONU MDIO";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string Description
        {
            get
            {
                return "ONU MDIO PHY addressable register read/write";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override ICategory Category
        {
            get
            {
                // Groups this message with the other ONU low-level messages wherever the framework
                // lists messages by category.
                return Categories.OnuLowLevel;
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array holding one converter is built on each access. The converter turns a
                // Get request into a Set response through ToSetResponse. Both messages carry only
                // the ID fields, so the Set response addresses the same ONU, PHY address and
                // register.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetPhyAddressableOnuMdioRequest, SetPhyAddressableOnuMdioResponse>
                        ("To Set PHY Addressable ONU MDIO Response", 
                        144, 
                        new MessagePartConverter<GetPhyAddressableOnuMdioRequest, SetPhyAddressableOnuMdioResponse>
                        (ToSetResponse)),
                };
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Turns a read result into a write: a Get response, which holds Mask and Val,
                // becomes a Set request through ToSetRequest. The read values can then be edited
                // and sent back to the same register.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetPhyAddressableOnuMdioResponse, SetPhyAddressableOnuMdioRequest>
                        ("To Set PHY Addressable ONU MDIO Request", 
                        144, 
                        new MessagePartConverter<GetPhyAddressableOnuMdioResponse, SetPhyAddressableOnuMdioRequest>
                        (ToSetRequest)),
                };
            }
        }

        /// <summary>
        /// Create a SetPhyAddressableOnuMdioResponse from a GetPhyAddressableOnuMdioRequest
        /// </summary>
        /// <param name="source">request</param>
        /// <returns>response</returns>
        private static SetPhyAddressableOnuMdioResponse ToSetResponse(GetPhyAddressableOnuMdioRequest source)
        {
            // Adapts the instance method on the request into the static delegate shape that
            // MessagePartConverter takes. A null source fails here with a NullReferenceException.
            return source.ToSetResponse();
        }

        /// <summary>
        /// Create a SetPhyAddressableOnuMdioRequest from a GetPhyAddressableOnuMdioResponse
        /// </summary>
        /// <param name="source">response</param>
        /// <returns>request</returns>
        private static SetPhyAddressableOnuMdioRequest ToSetRequest(GetPhyAddressableOnuMdioResponse source)
        {
            // This is the same adapter pattern as ToSetResponse, here applied to the Get
            // response's own conversion method.
            return source.ToSetRequest();
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists each distinct field exactly once, with the ID fields first and then the two
            // fields that appear only in the response. Each call returns fresh descriptor
            // instances, so callers never share descriptor objects.
            return new IFieldDescriptor[]
            {
                /* Request/Response ID fields*/
                new OnuIDFieldDescriptor(),
                new PhyAddrIDFieldDescriptor(),
                new RegIDFieldDescriptor(),

                /* Response fields */
                new MaskResponseFieldDescriptor(),
                new ValResponseFieldDescriptor(),

            };
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // These are the fields that identify which register is addressed. The Set pair's
            // SendResult checks the same three fields for equality between request and response.
            return new IFieldDescriptor[]
            {
                 new OnuIDFieldDescriptor(),
                 new PhyAddrIDFieldDescriptor(),
                 new RegIDFieldDescriptor(),


            };
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The Get request carries only the ID fields, so its field list is identical to
            // GetIDFields.
            return new IFieldDescriptor[]
            {
                 new OnuIDFieldDescriptor(),
                 new PhyAddrIDFieldDescriptor(),
                 new RegIDFieldDescriptor(),


            };
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response echoes the three ID fields and adds the register's Mask and Val. This
            // list matches GetAllFields in both content and order.
            return new IFieldDescriptor[]
            {
                 new OnuIDFieldDescriptor(),
                 new PhyAddrIDFieldDescriptor(),
                 new RegIDFieldDescriptor(),
                 new MaskResponseFieldDescriptor(),
                 new ValResponseFieldDescriptor(),
            };
        }

        #endregion

        #region Included FieldDescriptors
    /// <summary>
    /// Reads and writes the ONU MAC address on any of the four Get and Set message types, because
    /// every one of them has an Onu property.
    /// </summary>
    private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
        
        #region Protected Properties
    
        /// <summary>
        /// See base class
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "Onu";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string LongName
        { 
            get
            {
                return "ONU";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string Description
        {
            get
            {
                return "ONU";
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// See base class
        /// </summary>
        public override MacAddress GetValue(object parent)
        {
            // A null parent is rejected before the type checks, so callers get
            // ArgumentNullException instead of the generic ArgumentException used for an
            // unsupported type.
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }

            // IsAssignableFrom against the parent's runtime type picks the first matching message
            // type. The tests run in the order Get request, Get response, Set request, Set
            // response, and each branch casts to the type it tested.
            if (parent != null && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioRequest)parent).Onu;
            }
            else if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioResponse)parent).Onu;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioRequest)parent).Onu;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioResponse)parent).Onu;
            }
            else
            {
                // Any other object type, such as a message from an unrelated pair, ends up here
                // rather than yielding a default value.
                throw new ArgumentException("parent was not of correct type for this field");
            }

         }

        /// <summary>
        /// See base class
        /// </summary>
        public override void SetValue(object parent, MacAddress value)
        {
            // The setter applies the same null check and type dispatch as GetValue, so any object
            // that GetValue accepts can also be written.
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }
            // The value is stored through the message's Onu property setter, so a null MacAddress
            // is rejected by the message class and not by this descriptor.
            if (parent != null && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioRequest)parent).Onu = (MacAddress)value;
            }
            else if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioResponse)parent).Onu = (MacAddress)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioRequest)parent).Onu = (MacAddress)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioResponse)parent).Onu = (MacAddress)value;
            }
            else
            {
                // An unsupported parent type throws before anything is written, which leaves the
                // object unchanged.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
    /// <summary>
    /// Handles the one-byte PHY address on all four message types. The full 0 to 255 range passes
    /// through without any check here.
    /// </summary>
    private class PhyAddrIDFieldDescriptor : FieldDescriptor<byte>
        {
        
        #region Protected Properties
    
        /// <summary>
        /// See base class
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "PhyAddr";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string LongName
        { 
            get
            {
                return "Phy Addr";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string Description
        {
            get
            {
                return "Phy Addr";
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// See base class
        /// </summary>
        public override byte GetValue(object parent)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }

            // Dispatches in the same order as the Onu descriptor, which keeps the ID field
            // accessors consistent with one another.
            if (parent != null && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioRequest)parent).PhyAddr;
            }
            else if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioResponse)parent).PhyAddr;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioRequest)parent).PhyAddr;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioResponse)parent).PhyAddr;
            }
            else
            {
                // Any type outside the four message classes throws, matching the behaviour of the
                // other field descriptors.
                throw new ArgumentException("parent was not of correct type for this field");
            }

         }

        /// <summary>
        /// See base class
        /// </summary>
        public override void SetValue(object parent, byte value)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }
            // The assignment goes straight to the message's PhyAddr property, whose setter accepts
            // any byte.
            if (parent != null && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioRequest)parent).PhyAddr = (byte)value;
            }
            else if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioResponse)parent).PhyAddr = (byte)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioRequest)parent).PhyAddr = (byte)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioResponse)parent).PhyAddr = (byte)value;
            }
            else
            {
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
    /// <summary>
    /// Handles the 16-bit register number on all four message types. Any ushort value from 0 to
    /// 65535 is passed through unchanged.
    /// </summary>
    private class RegIDFieldDescriptor : FieldDescriptor<ushort>
        {
        
        #region Protected Properties
    
        /// <summary>
        /// See base class
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "Reg";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string LongName
        { 
            get
            {
                return "Reg";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string Description
        {
            get
            {
                return "Register number";
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// See base class
        /// </summary>
        public override ushort GetValue(object parent)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }

            // Dispatches by runtime type in the same order as the other ID field descriptors.
            if (parent != null && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioRequest)parent).Reg;
            }
            else if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioResponse)parent).Reg;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioRequest)parent).Reg;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioResponse)parent).Reg;
            }
            else
            {
                throw new ArgumentException("parent was not of correct type for this field");
            }

         }

        /// <summary>
        /// See base class
        /// </summary>
        public override void SetValue(object parent, ushort value)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }
            // Every branch writes the ushort unchanged through the message's Reg property.
            if (parent != null && typeof(GetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioRequest)parent).Reg = (ushort)value;
            }
            else if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioResponse)parent).Reg = (ushort)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioRequest)parent).Reg = (ushort)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioResponse)parent).Reg = (ushort)value;
            }
            else
            {
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
    /// <summary>
    /// Handles the 16-bit register bit mask. Only the Get response and the Set request have a Mask
    /// property, so only those two types are accepted.
    /// </summary>
    private class MaskResponseFieldDescriptor : FieldDescriptor<ushort>
        {
        
        #region Protected Properties
    
        /// <summary>
        /// See base class
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "Mask";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string LongName
        { 
            get
            {
                return "Mask";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string Description
        {
            get
            {
                return "Register bit mask";
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// See base class
        /// </summary>
        public override ushort GetValue(object parent)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }

            // The Get response is tested first and the Set request second. Both expose Mask as a
            // ushort.
            if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioResponse)parent).Mask;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioRequest)parent).Mask;
            }
            else
            {
                // A Get request or a Set response reaches this branch and throws, because neither
                // type carries a mask.
                throw new ArgumentException("parent was not of correct type for this field");
            }

         }

        /// <summary>
        /// See base class
        /// </summary>
        public override void SetValue(object parent, ushort value)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }
            // Writes are limited to the same two types as reads, so the field is symmetric for get
            // and set.
            if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioResponse)parent).Mask = (ushort)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioRequest)parent).Mask = (ushort)value;
            }
            else
            {
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
    /// <summary>
    /// Handles the 16-bit register value. Like Mask, it is accepted only on the Get response and
    /// the Set request.
    /// </summary>
    private class ValResponseFieldDescriptor : FieldDescriptor<ushort>
        {
        
        #region Protected Properties
    
        /// <summary>
        /// See base class
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "Val";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string LongName
        { 
            get
            {
                return "Val";
            }
        }

        /// <summary>
        /// See base class
        /// </summary>
        public override string Description
        {
            get
            {
                return "Register value";
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// See base class
        /// </summary>
        public override ushort GetValue(object parent)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }

            // The dispatch mirrors the Mask descriptor, because the same two message types carry
            // both fields.
            if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                return ((GetPhyAddressableOnuMdioResponse)parent).Val;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                return ((SetPhyAddressableOnuMdioRequest)parent).Val;
            }
            else
            {
                // A Get request or a Set response throws here, because neither carries a register
                // value.
                throw new ArgumentException("parent was not of correct type for this field");
            }

         }

        /// <summary>
        /// See base class
        /// </summary>
        public override void SetValue(object parent, ushort value)
        {
            if (parent == null)
            {
                 throw new ArgumentNullException("parent");
            }
            // Writes are allowed only on the two types that hold Val, which keeps GetValue and
            // SetValue symmetric.
            if (parent != null && typeof(GetPhyAddressableOnuMdioResponse).IsAssignableFrom(parent.GetType()))
            {
                ((GetPhyAddressableOnuMdioResponse)parent).Val = (ushort)value;
            }
            else if (parent != null && typeof(SetPhyAddressableOnuMdioRequest).IsAssignableFrom(parent.GetType()))
            {
                ((SetPhyAddressableOnuMdioRequest)parent).Val = (ushort)value;
            }
            else
            {
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
    #endregion
   }
   #endregion


}
