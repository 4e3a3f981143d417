/*
 * Models the reply to message 0x0121, whose only field is a one-byte GPIO Purpose, and the
 * descriptor that registers this message. The descriptor names SetOltGpioStateRequest and this
 * response as the pair for 0x0121. It also offers converters to the Get OLT GPIO State messages
 * (0x0120). Its field descriptors expose Purpose as the ID field on all four GPIO state message
 * classes. They expose State only on GetOltGpioStateResponse and SetOltGpioStateRequest, the two
 * classes that carry it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOltGpioStateResponse : PackableBase, IMessageResponse, IEquatable<SetOltGpioStateResponse>
    {
        public SetOltGpioStateResponse()
        {
            // A new response starts with Purpose set to OltGpioPurpose.Unused.
            _Purpose = OltGpioPurpose.Unused;
        }

        private OltGpioPurpose _Purpose;
        public OltGpioPurpose Purpose
        {
            get { return _Purpose; }
            set { _Purpose = value; }
        }

        ushort IMessagePart.MessageID
        {
            get { return 0x0121; }
        }

        /// <summary>
        /// Equality compares only Purpose, the single field.
        /// </summary>
        public bool Equals(SetOltGpioStateResponse other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }
            return Purpose.Equals(other.Purpose);
        }

        public override void Pack(BinaryWriter writer)
        {
            // The enum is cast to one byte for the wire. Unpack casts the byte straight back
            // without checking that it is a defined member, so any byte value from 0 to 255
            // round-trips.
            writer.Write((byte)Purpose);
        }

        public override void Unpack(BinaryReader reader)
        {
            Purpose = (OltGpioPurpose)reader.ReadByte();
        }

        /// <summary>
        /// Always 1, matching the single byte that Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int result = 0;
            result += 1;
            return result;
        }

        public SetOltGpioStateResponse Clone()
        {
            SetOltGpioStateResponse result = new SetOltGpioStateResponse
            {
                Purpose = Purpose
            };

            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies Purpose into a get request so the same GPIO can be read back after setting it.
        /// </summary>
        public GetOltGpioStateRequest ToGetRequest()
        {
            GetOltGpioStateRequest result = new GetOltGpioStateRequest()
            {
                Purpose = Purpose
            };
            return result;
        }
    }

    /// <summary>
    /// Links message ID 0x0121 to its request and response types, display names, category,
    /// converters and field descriptors.
    /// </summary>
    internal sealed class SetOltGpioStateDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetOltGpioStateRequest); } }

        public override Type ResponseType { get { return typeof(SetOltGpioStateResponse); } }

        public override ushort MessageID { get { return 0x0121; } }

        public override string ShortName { get { return "SetOltGpioState"; } }

        public override string LongName { get { return "Set OLT GPIO State"; } }

        public override string Description { get { return "OLT GPIO state"; } }

        public override ICategory Category { get { return Categories.OltLowLevel; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
        new MessageConverter<SetOltGpioStateRequest, GetOltGpioStateResponse>("To Get OLT GPIO State Response", 0x0120, ToGetResponse),
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
        new MessageConverter<SetOltGpioStateResponse, GetOltGpioStateRequest>("To Get OLT GPIO State Request", 0x0120, ToGetRequest),
                };
            }
        }

        /// <summary>
        /// These static wrappers adapt the instance conversion methods to the delegate shape
        /// MessageConverter takes.
        /// </summary>
        private static GetOltGpioStateResponse ToGetResponse(SetOltGpioStateRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOltGpioStateRequest ToGetRequest(SetOltGpioStateResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Purpose is the ID field on both directions. State appears among the request fields but
        /// not the response fields, matching this response, which has no State.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PurposeIDFieldDescriptor(),
                new StateResponseFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PurposeIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PurposeIDFieldDescriptor(),
                new StateResponseFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PurposeIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes Purpose on the get and set GPIO state requests and responses.
        /// </summary>
        private class PurposeIDFieldDescriptor : FieldDescriptor<OltGpioPurpose>
        {
            public override string ShortName
            {
                get { return "Purpose"; }
            }

            public override string LongName
            {
                get { return "Purpose"; }
            }

            public override string Description
            {
                get { return "Gpio Purpose"; }
            }

            public override OltGpioPurpose GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Types are tested in order and the first match wins; a parent of any other type
                // throws ArgumentException.
                if (parent != null && typeof(GetOltGpioStateRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltGpioStateRequest)parent).Purpose;
                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltGpioStateResponse)parent).Purpose;
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltGpioStateRequest)parent).Purpose;
                if (parent != null && typeof(SetOltGpioStateResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOltGpioStateResponse)parent).Purpose;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltGpioPurpose value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Writes go through each class's Purpose property; OltGpioPurpose is an enum, so
                // no null check applies.
                if (parent != null && typeof(GetOltGpioStateRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltGpioStateRequest)parent).Purpose = value;
                    return;
                }
                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltGpioStateResponse)parent).Purpose = value;
                    return;
                }
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltGpioStateRequest)parent).Purpose = value;
                    return;
                }
                if (parent != null && typeof(SetOltGpioStateResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltGpioStateResponse)parent).Purpose = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }



        }

        /// <summary>
        /// State is read and written only on GetOltGpioStateResponse and SetOltGpioStateRequest.
        /// GetOltGpioStateRequest and SetOltGpioStateResponse throw ArgumentException.
        /// </summary>
        private class StateResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get { return "State"; }
            }

            public override string LongName
            {
                get { return "State"; }
            }

            public override string Description
            {
                get { return "GPIO state"; }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltGpioStateResponse)parent).State;
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOltGpioStateRequest)parent).State;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                // Only the two classes that carry State are accepted; any other parent reaches the
                // final throw.
                if (parent != null && typeof(GetOltGpioStateResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltGpioStateResponse)parent).State = value;
                    return;
                }
                if (parent != null && typeof(SetOltGpioStateRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltGpioStateRequest)parent).State = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }



        }
    }
}
