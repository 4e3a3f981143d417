/*
 * Describes the vendor OAM PDU notification for the message framework. It ties message ID 32774 to
 * VendorOamPduMessage as its response type, with no request type, in the OltLowLevel category. It
 * publishes three fields, Link, Reserved and Frame, each through a nested descriptor that checks
 * its untyped parent for null and for the VendorOamPduMessage type before reading or writing one
 * property. Frame differs from the others: it is a variable-length BoundedList<Byte>, with its own
 * display mode and list information. Field and converter arrays are rebuilt on every call, and no
 * state is held.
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
    /// Defines a Vendor OAM PDU notification.
    /// </summary>
    internal sealed class VendorOamPduDescriptor : MessageDescriptor
    {

        /// <summary>
        /// A null request type means only the response side of this ID has a class.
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
        /// Each field descriptor casts its parent to VendorOamPduMessage, matching this type.
        /// </summary>
        public override Type ResponseType
        {
            get
            {
                return (typeof(VendorOamPduMessage));
            }
        }

        /// <summary>
        /// Differs from the 32775 and 32776 of the L3 bind and unbind descriptors.
        /// </summary>
        public override UInt16 MessageID
        {
            get 
            {
                return (32774);
            }
        }

        public override String ShortName
        {
            get 
            {
                return ("VendorOamPdu");
            }
        }

        public override String LongName
        {
            get 
            {
                return ("Vendor OAM PDU ");
            }
        }

        public override String Description
        {
            get 
            {
                return ("Sent by the OLT when it receives an OAM frame with non-Ixnedex OUI");
            }
        }

        /// <summary>
        /// Filed under OltLowLevel, unlike the L3 bind and unbind descriptors, which use Layer3.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.ICategory Category
        {
            get
            {
                return (Categories.OltLowLevel);
            }
        }

        /// <summary>
        /// Returns an empty array, never null, because there is no request side to convert.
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
        /// There are no response converters either, and the array is new on each call.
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
        /// Lists three fields in the order Link, Reserved, Frame. Keep it identical to
        /// GetResponseFields, since the message has only response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return (new IFieldDescriptor[]
            {
                new LinkResponseFieldDescriptor(),
                new ReservedResponseFieldDescriptor(),
                new FrameResponseFieldDescriptor(),
            });
        }

        /// <summary>
        /// Builds new, stateless descriptor instances on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return (new IFieldDescriptor[]
            {
                new LinkResponseFieldDescriptor(),
                new ReservedResponseFieldDescriptor(),
                new FrameResponseFieldDescriptor(),
            });
        }

        #region FieldDescriptors

        /// <summary>
        /// Binds the message's Link property to a MacAddress field.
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
                    return ("Logical link associated with the frame");
                }
            }


            /// <summary>
            /// A null parent raises ArgumentNullException, and a parent that is not a
            /// VendorOamPduMessage raises ArgumentException instead of an invalid cast.
            /// </summary>
            public override MacAddress GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(VendorOamPduMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((VendorOamPduMessage)parent).Link);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// After the checks, assigns through the message's Link property, so any rule in that
            /// setter applies.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(VendorOamPduMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((VendorOamPduMessage)parent).Link) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// A UInt32 field described as reserved; it is still read and written like any other field,
        /// so it stays in the field list.
        /// </summary>
        private class ReservedResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName
            {
                get
                {
                    return ("Reserved");
                }
            }

            public override String LongName
            {
                get
                {
                    return ("Reserved");
                }
            }

            public override String Description
            {
                get
                {
                    return ("Reserved -- ignore");
                }
            }


            /// <summary>
            /// Returns the message's Reserved value after the usual null and type checks.
            /// </summary>
            public override UInt32 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(VendorOamPduMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((VendorOamPduMessage)parent).Reserved);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// This method accepts any UInt32 from 0 to 4294967295 and passes it straight to the
            /// Reserved property.
            /// </summary>
            public override void SetValue(Object parent, UInt32 value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(VendorOamPduMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((VendorOamPduMessage)parent).Reserved) = value;
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }
        }

        /// <summary>
        /// Holds the PDU frame bytes as a BoundedList&lt;Byte&gt;. Unlike the fixed-size fields, it
        /// also supplies a display mode and list information.
        /// </summary>
        private class FrameResponseFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override String ShortName
            {
                get
                {
                    return ("Frame");
                }
            }

            public override String LongName
            {
                get
                {
                    return ("Frame");
                }
            }

            public override String Description
            {
                get
                {
                    return ("Vendor OAM PDU frame (variable length)");
                }
            }

            /// <summary>
            /// Selects FieldDisplayMode.ByteList for this field, while the Link and Reserved fields
            /// keep the base class's display mode.
            /// </summary>
            public override FieldDisplayMode DisplayMode
            {
                get
                {
                    return (FieldDisplayMode.ByteList);
                }
            }

            
            /// <summary>
            /// Passes null for all four ListFieldInfo&lt;Byte&gt; arguments and builds a new object
            /// on each call.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return(new ListFieldInfo<Byte>(null, null, null, null));
            }

            /// <summary>
            /// Returns the Frame list held by the message after the null and type checks.
            /// </summary>
            public override BoundedList<Byte> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(VendorOamPduMessage).IsAssignableFrom(parent.GetType())))
                    {
                        return (((VendorOamPduMessage)parent).Frame);
                    }
                    else
                    {
                        throw (new ArgumentException("parent was not of correct type for this field"));
                    }
                }
            }

            /// <summary>
            /// Stores the given list through the Frame property. The checks here cover only the
            /// parent, not the list's contents or length.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<Byte> value)
            {
                if (parent == null)
                {
                    throw (new ArgumentNullException("parent"));
                }
                else
                {
                    if ((parent != null) && (typeof(VendorOamPduMessage).IsAssignableFrom(parent.GetType())))
                    {
                        (((VendorOamPduMessage)parent).Frame) = value;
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
