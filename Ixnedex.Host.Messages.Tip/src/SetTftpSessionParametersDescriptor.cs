/*
 * Describes message 555 to the message framework: its request and response classes, names and
 * category, the fields each direction carries, and converters to the matching get message. Nested
 * field descriptors read and write one field on any message class that carries it. The session ID
 * works on all four get and set request and response types. Options, device count and device list
 * work on the set request and the get response, which share that payload. The converters delegate
 * to methods on the message classes to turn a set request into a get response and a set response
 * into a get request.
 */
namespace Ixnedex.Host.Messages.Tip
{
    #region Using Directives

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

    #endregion

    internal sealed class SetTftpSessionParametersDescriptor : MessageDescriptor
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
                // Tests run in order and the first matching type wins. Covering all four classes
                // lets this one descriptor read the ID from both this message and the related get
                // message.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersRequest)parent).SessionID;
                }
                else if (parent != null && typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).SessionID;
                }
                else if (parent != null && typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).SessionID;
                }
                else if (parent != null && typeof(SetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersResponse)parent).SessionID;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue over the same four types. Each branch returns after its write, so
            /// only unmatched types reach the ArgumentException.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersRequest)parent).SessionID = value;
                    return;
                }
                else if (parent != null && typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersResponse)parent).SessionID = value;
                    return;
                }
                else if (parent != null && typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersRequest)parent).SessionID = value;
                    return;
                }
                else if (parent != null && typeof(SetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersResponse)parent).SessionID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Serves the set request and the get response, the two classes that hold session options.
        /// Any other type, the set response included, throws ArgumentException.
        /// </summary>
        private class OptionsResponseFieldDescriptor : FieldDescriptor<TftpSessionOptionsBase>
        {
            public override string ShortName
            {
                get { return "Options"; }
            }

            public override string LongName
            {
                get { return "Options"; }
            }

            public override string Description
            {
                get { return "TFTP session options"; }
            }

            // Getting/setting the value:
            public override TftpSessionOptionsBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).Options;
                }
                else if (parent != null && typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).Options;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value goes unchanged to the Options property of whichever class is passed.
            /// </summary>
            public override void SetValue(object parent, TftpSessionOptionsBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersResponse)parent).Options = value;
                    return;
                }
                else if (parent != null && typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersRequest)parent).Options = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only view of the device list's length on the two classes that carry Devices.
        /// CanSetValue is false and no SetValue override is given, since the count follows the
        /// list.
        /// </summary>
        private class DevicesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DevicesCount"; }
            }

            public override string LongName
            {
                get { return "Devices Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Devices"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            // Getting/setting the value:
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).DevicesCount;
                }
                else if (parent != null && typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).DevicesCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

        }

        /// <summary>
        /// Gives access to the device label list on the set request and the get response; both
        /// accessors reject every other type.
        /// </summary>
        private class DevicesResponseFieldDescriptor : FieldDescriptor<BoundedList<TaggedLabelBase>>
        {
            public override string ShortName
            {
                get { return "Devices"; }
            }

            public override string LongName
            {
                get { return "Devices"; }
            }

            public override string Description
            {
                get { return "All devices to upgrade in this session (tagged OLT or tagged ONU labels only)"; }
            }

            /// <summary>
            /// Builds the list metadata from a new DevicesResponseFieldDescriptor, leaving the
            /// other ListFieldInfo arguments null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<TaggedLabelBase>(null, null, new DevicesResponseFieldDescriptor(), null);
            }

            // Getting/setting the value:
            public override BoundedList<TaggedLabelBase> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).Devices;
                }
                else if (parent != null && typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).Devices;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value goes unchanged to the Devices property of whichever class is passed.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TaggedLabelBase> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersResponse)parent).Devices = value;
                    return;
                }
                else if (parent != null && typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersRequest)parent).Devices = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType
        {
            get { return typeof(SetTftpSessionParametersRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetTftpSessionParametersResponse); }
        }

        public override ushort MessageID
        {
            get { return 555; }
        }

        public override String ShortName
        {
            get { return "SetTftpSessionParameters"; }
        }

        public override String LongName
        {
            get { return "Set TFTP Session Parameters"; }
        }

        public override String Description
        {
            get { return "Manage the parameters of a TFTP upgrade session"; }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Tftp;
            }
        }

        /// <summary>
        /// One conversion, labelled for display, turns a set request into a
        /// GetTftpSessionParametersResponse through ToGetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {

                return new IMessageConverter[]
                {
                    new MessageConverter<SetTftpSessionParametersRequest, GetTftpSessionParametersResponse>("To Get TFTP Session Parameters Response",
                        554, new MessagePartConverter<SetTftpSessionParametersRequest, GetTftpSessionParametersResponse>(ToGetResponse))

                };
            }
        }

        /// <summary>
        /// One conversion turns a set response into a GetTftpSessionParametersRequest through
        /// ToGetRequest below.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetTftpSessionParametersResponse, GetTftpSessionParametersRequest>("To Get TFTP Session Parameters Request",
                        554, new MessagePartConverter<SetTftpSessionParametersResponse, GetTftpSessionParametersRequest>(ToGetRequest))
                };
            }
        }

        /// <summary>
        /// Static adapters that fit the message classes' own conversion methods to the
        /// MessagePartConverter delegate. A null source throws NullReferenceException here.
        /// </summary>
        private static GetTftpSessionParametersResponse ToGetResponse(SetTftpSessionParametersRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTftpSessionParametersRequest ToGetRequest(SetTftpSessionParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// All four fields in declaration order, with new descriptor instances built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                // Request fields
                new SessionIDIDFieldDescriptor(),

                new OptionsResponseFieldDescriptor(),

                new DevicesCountResponseFieldDescriptor(),

                new DevicesResponseFieldDescriptor(),

            };
        }

        /// <summary>
        /// The session ID alone identifies which TFTP session the message targets.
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
        /// The request carries the full set payload: session ID, options, device count and devices.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                // Request fields
                new SessionIDIDFieldDescriptor(),

                new OptionsResponseFieldDescriptor(),

                new DevicesCountResponseFieldDescriptor(),

                new DevicesResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response echoes only the session ID and carries none of the options or devices.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                // Response fields
                new SessionIDIDFieldDescriptor(),
            };
        }
    }
}
