/*
 * Describes the L3 dynamic IP unbind notification to the message framework, pairing message ID
 * 32776 with L3DynamicIPUnbindMessage as its response type. Its field list and nested field
 * descriptors have the same shape as the bind descriptor's: four fields, Link, ClientMac, ClientIp
 * and Vid, in the message's pack order. Each nested descriptor takes an untyped parent, rejects
 * null with ArgumentNullException and any other type with ArgumentException, then reads or writes
 * one property of the unbind message. Nothing is cached: names and category come from constants,
 * and converter and field arrays are built anew on each call.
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
    /// Defines a layer 3 dynamic IP unbind notification.
    /// </summary>
    internal sealed class L3DynamicIPUnbindDescriptor : MessageDescriptor
    {

        /// <summary>
        /// There is no request class for this ID, so only the response side is described.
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
        /// Each field descriptor below casts to this same class, so every one of them must name
        /// L3DynamicIPUnbindMessage.
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                return (typeof(L3DynamicIPUnbindMessage));
            }
        }

        /// <summary>
        /// The value 32776 is one above the bind notification's 32775 and identical to
        /// IMessagePart.MessageID in L3DynamicIPUnbindMessage.
        /// </summary>
        public override UInt16 MessageID
        {
            get 
            {
                return (32776);
            }
        }

        public override String ShortName
        {
            get 
            {
                return ("L3DynamicIPUnbind");
            }
        }

        public override String LongName
        {
            get 
            {
                return ("L3 Dynamic IP Unbind");
            }
        }

        public override String Description
        {
            get 
            {
                return ("Sent by the OLT when a dynamic IP/MAC binding has been removed");
            }
        }

        /// <summary>
        /// Shares the Layer3 category with the bind descriptor.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.ICategory Category
        {
            get
            {
                return (Categories.Layer3);
            }
        }

        /// <summary>
        /// Returns an empty array rather than null, rebuilt on each read; there is no request side
        /// to convert.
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
        /// Likewise empty for the response side, so callers enumerate zero converters.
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
        /// Contains the same four descriptors as GetResponseFields, since every field of this
        /// message is a response field; edit both lists together.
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
        /// The array order follows the message's Pack order: Link, ClientMac, ClientIp, Vid.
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
        /// Maps the Link property of L3DynamicIPUnbindMessage onto a MacAddress-typed field with
        /// display names and a description.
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
            /// Checks run in the order null, then type, then read, and the result is the message's
            /// Link as stored.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    // Because L3DynamicIPUnbindMessage is sealed, this check accepts only that
                    // exact type. An L3DynamicIPBindMessage is refused even though its fields have
                    // the same names and types.
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPUnbindMessage)parent).Link);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// Writes through the Link setter, which throws ArgumentNullException for
            /// default(MacAddress) even when the parent is valid.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPUnbindMessage)parent).Link) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// ClientMac counterpart of the Link field, with identical parent checks.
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
            /// An unbind parent yields its ClientMac; any other object, such as a bind message,
            /// yields ArgumentException.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPUnbindMessage)parent).ClientMac);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// The message setter, not this method, refuses a default MacAddress.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPUnbindMessage)parent).ClientMac) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// Typed as IpAddress; the message counts 4 bytes for this field in GetByteLength.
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
            /// Reads ClientIp after the same null and type checks as the other fields.
            /// </summary>
            public override IpAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPUnbindMessage)parent).ClientIp);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// A default(IpAddress) value passes these checks and is then refused by the ClientIp
            /// setter with ArgumentNullException.
            /// </summary>
            public override void SetValue(Object parent, IpAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPUnbindMessage)parent).ClientIp) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// Covers the UInt16 range 0 to 65535, and no further limit is applied when reading or
        /// writing.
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
            /// Returns a copy of the UInt16, so the caller cannot change the message through it.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((L3DynamicIPUnbindMessage)parent).Vid);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// Any UInt16 is stored, since the Vid setter has no check.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(L3DynamicIPUnbindMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((L3DynamicIPUnbindMessage)parent).Vid) = value;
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
