/*
 * Describes message 556 to the message framework: which classes form its request and response, its
 * names and category, and the fields each side carries. Nested field descriptors read and write
 * one field on whichever message object they are given, choosing by its type. The session ID works
 * on both request and response, while the entry count and the device status list exist only on the
 * response. The count is read-only because it is derived from the list. Neither direction offers a
 * converter to another message.
 */
namespace Ixnedex.Host.Messages.Tip
{
    #region Using Directives

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

    #endregion

    internal sealed class GetTftpSessionStatusDescriptor : MessageDescriptor
    {
        // Request fields
        private class SessionIDIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "SessionID"; }
            }

            public override string LongName
            {
                get { return "Session I D"; }
            }

            public override string Description
            {
                get { return "Target TFTP session ID"; }
            }

            // Getting/setting the value:
            public override UInt16 GetValue(object parent)
            {
                // Both message classes are sealed, so these IsAssignableFrom tests match exactly
                // the request or the response. Any other object falls through to the
                // ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionStatusRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionStatusRequest)parent).SessionID;
                }
                else if (parent != null && typeof(GetTftpSessionStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionStatusResponse)parent).SessionID;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the ID into whichever of the two message types is passed, so one descriptor
            /// instance serves both sides of the exchange. The early returns keep a successful
            /// write from reaching the final throw.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionStatusRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionStatusRequest)parent).SessionID = value;
                    return;
                }
                else if (parent != null && typeof(GetTftpSessionStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionStatusResponse)parent).SessionID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the response's list length as a field of its own. It reports CanSetValue false
        /// and gives no SetValue override, because the count comes from the DeviceStatus list
        /// rather than being stored.
        /// </summary>
        private class DeviceStatusCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DeviceStatusCount"; }
            }

            public override string LongName
            {
                get { return "Device Status Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Device Status"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            // Getting/setting the value:
            public override UInt16 GetValue(object parent)
            {
                // Only a response carries the count, so passing a request throws
                // ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionStatusResponse)parent).DeviceStatusCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        private class DeviceStatusResponseFieldDescriptor : FieldDescriptor<BoundedList<TftpSessionDeviceStatus>>
        {
            public override string ShortName
            {
                get { return "DeviceStatus"; }
            }

            public override string LongName
            {
                get { return "Device Status"; }
            }

            public override string Description
            {
                get { return "Status of the TFTP session (dependant on the session type)"; }
            }

            /// <summary>
            /// Builds the list metadata from a new instance of this same descriptor, with the other
            /// ListFieldInfo arguments left null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<TftpSessionDeviceStatus>(null, null, new DeviceStatusResponseFieldDescriptor(), null);
            }

            // Getting/setting the value:
            public override BoundedList<TftpSessionDeviceStatus> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionStatusResponse)parent).DeviceStatus;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value goes through the response's DeviceStatus setter. That setter rejects null,
            /// and it rejects any list whose MinimumEntries or MaximumEntries differ from the
            /// current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TftpSessionDeviceStatus> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionStatusResponse)parent).DeviceStatus = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// These two types, together with MessageID below, tie the descriptor to the concrete
        /// classes for each direction.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetTftpSessionStatusRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetTftpSessionStatusResponse); }
        }

        public override ushort MessageID
        {
            // Same value that the request and response report through IMessagePart.MessageID.
            get { return 556; }
        }

        public override String ShortName
        {
            get { return "GetTftpSessionStatus"; }
        }

        public override String LongName
        {
            get { return "Get TFTP Session Status"; }
        }

        public override String Description
        {
            get { return "Inquire about the status of a particular TFTP upgrade session"; }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Tftp;
            }
        }

        /// <summary>
        /// Empty arrays: this message converts into no other message type in either direction.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {

                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances. The descriptors keep no state of their own,
        /// so fresh instances behave the same as shared ones.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                // Request fields
                new SessionIDIDFieldDescriptor(),

                new DeviceStatusCountResponseFieldDescriptor(),

                new DeviceStatusResponseFieldDescriptor(),

            };
        }

        /// <summary>
        /// SessionID is the only ID field. It is also the value that the request's SendResult
        /// compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                // Request fields
                new SessionIDIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries only the session ID, matching the two bytes that
        /// GetTftpSessionStatusRequest packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                // Request fields
                new SessionIDIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Listed in the order GetTftpSessionStatusResponse packs them: session ID, entry count,
        /// then the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                // Response fields
                new SessionIDIDFieldDescriptor(),

                new DeviceStatusCountResponseFieldDescriptor(),

                new DeviceStatusResponseFieldDescriptor(),
            };
        }
    }
}
