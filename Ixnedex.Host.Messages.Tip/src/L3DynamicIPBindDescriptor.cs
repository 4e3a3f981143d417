/*
 * Describes the L3 dynamic IP bind notification to the message framework. It ties message ID 32775
 * to L3DynamicIPBindMessage as a response type with no request type, and gives it display names
 * and the Layer3 category. Each nested field descriptor reads or writes one property of an
 * L3DynamicIPBindMessage passed in as an untyped parent, after checking that the parent is
 * non-null and of that type. GetAllFields and GetResponseFields return the same four fields in the
 * order Link, ClientMac, ClientIp, Vid, which is also the order the message packs them. No state
 * is kept between calls, and every converter and field array is rebuilt on each call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region MessageDescriptor

    /// <summary>
    /// Defines a layer 3 dynamic IP bind notification.
    /// </summary>
    internal sealed class L3DynamicIPBindDescriptor : MessageDescriptor
    {

        /// <summary>
        /// Null marks the absence of a request class, so the whole payload is described from the
        /// response side through ResponseType and GetResponseFields.
        /// </summary>
        public override Type RequestType
        {
            get
            {
                // This message isn't a request.
                return (null);
            }
        }

        /// <summary>
        /// Every field descriptor below casts its parent to this same class, so a change here must
        /// be matched in each of them.
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                return (typeof(L3DynamicIPBindMessage));
            }
        }

        /// <summary>
        /// L3DynamicIPBindMessage returns the same 32775 from IMessagePart.MessageID, and the two
        /// values must stay equal for descriptor and message to describe one ID.
        /// </summary>
        public override UInt16 MessageID
        {
            get 
            {
                return (32775);
            }
        }

        public override String ShortName
        {
            get 
            {
                return ("L3DynamicIPBind");
            }
        }

        public override String LongName
        {
            get 
            {
                return ("L3 Dynamic IP Bind");
            }
        }

        public override String Description
        {
            get 
            {
                return ("Sent by the OLT when a dynamic IP/MAC binding has completed");
            }
        }

        /// <summary>
        /// Places this notification with the other layer 3 messages; the unbind descriptor uses the
        /// same category.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.ICategory Category
        {
            get
            {
                return (Categories.Layer3);
            }
        }

        /// <summary>
        /// Empty because there is no request type to convert. A new zero-length array, never null,
        /// is returned on each read, so callers can enumerate it without a null check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Nothing defined by default.

                return (new IMessageConverter[0]);
            }
        }

        /// <summary>
        /// No response converters are listed either, so enumerating the result yields nothing.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Nothing defined by default.

                return (new IMessageConverter[0]);
            }
        }

        
        /// <summary>
        /// Every field of this message is a response field, so this list equals GetResponseFields.
        /// Edit both together and keep the Link, ClientMac, ClientIp, Vid order that Pack writes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return (new IFieldDescriptor[]
            {
                new LinkResponseFieldDescriptor(),
                new ClientMacResponseFieldDescriptor(),
                new ClientIpResponseFieldDescriptor(),
                new VidResponseFieldDescriptor(),
            });
        }

        /// <summary>
        /// New descriptor instances are created on every call. They hold no state, so callers get
        /// independent but equivalent objects.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return (new IFieldDescriptor[]
            {
                new LinkResponseFieldDescriptor(),
                new ClientMacResponseFieldDescriptor(),
                new ClientIpResponseFieldDescriptor(),
                new VidResponseFieldDescriptor(),
            });
        }

        #region FieldDescriptors

        /// <summary>
        /// Exposes L3DynamicIPBindMessage.Link as a MacAddress-typed field. GetValue and SetValue
        /// take an untyped parent so that all fields share one signature.
        /// </summary>
        private class LinkResponseFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get
                {
                    return ("Link");
                }
            }

            public override String LongName
            {
                get
                {
                    return ("Link");
                }
            }

            public override String Description
            {
                get
                {
                    return ("OLT logical link associated with client");
                }
            }


            /// <summary>
            /// A null parent gives ArgumentNullException and a parent of any other type gives
            /// ArgumentException. Otherwise the message's Link is returned as stored.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    // IsAssignableFrom would also accept subclasses, but L3DynamicIPBindMessage is
                    // sealed, so only that exact type passes.
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPBindMessage)parent).Link);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// The assignment goes through the message's Link setter, so a default(MacAddress)
            /// value fails there with ArgumentNullException after the parent checks have passed.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPBindMessage)parent).Link) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same parent checks and casts as the Link field, but is bound to ClientMac.
        /// </summary>
        private class ClientMacResponseFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get
                {
                    return ("ClientMac");
                }
            }

            public override String LongName
            {
                get
                {
                    return ("Client MAC");
                }
            }

            public override String Description
            {
                get
                {
                    return ("Client MAC address");
                }
            }


            /// <summary>
            /// Returns the message's ClientMac after the null and type checks. A parent of the
            /// wrong type raises ArgumentException rather than an invalid-cast exception.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPBindMessage)parent).ClientMac);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// The assignment runs the ClientMac setter, which rejects default(MacAddress).
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPBindMessage)parent).ClientMac) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// Typed as IpAddress, matching the 4 bytes the message counts for ClientIp in
        /// GetByteLength.
        /// </summary>
        private class ClientIpResponseFieldDescriptor : FieldDescriptor<IpAddress>
        {
            public override String ShortName
            {
                get
                {
                    return ("ClientIp");
                }
            }

            public override String LongName
            {
                get
                {
                    return ("Client IP");
                }
            }

            public override String Description
            {
                get
                {
                    return ("Client IP address");
                }
            }


            /// <summary>
            /// Checks null first, so ArgumentNullException names the parameter, then checks the
            /// type, and only then reads ClientIp.
            /// </summary>
            public override IpAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPBindMessage)parent).ClientIp);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// A default(IpAddress) value passes the checks here but is refused by the ClientIp
            /// setter.
            /// </summary>
            public override void SetValue(Object parent, IpAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPBindMessage)parent).ClientIp) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// A UInt16 field, so any value from 0 to 65535 can be set; the message applies no further
        /// range check to Vid.
        /// </summary>
        private class VidResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get
                {
                    return ("Vid");
                }
            }

            public override String LongName
            {
                get
                {
                    return ("Vid");
                }
            }

            public override String Description
            {
                get
                {
                    return ("Network VLAN ID");
                }
            }


            /// <summary>
            /// Returns the Vid value itself; since UInt16 is a value type, changing the result does
            /// not alter the message.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPBindMessage)parent).Vid);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// Unlike the address fields, no value is rejected here, because the Vid setter just
            /// stores it.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPBindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPBindMessage)parent).Vid) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        #endregion
    }

    #endregion
}
