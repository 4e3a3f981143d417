/*
 * Models the acknowledgement of a Set request for an ONU's software-learning bypass, and registers
 * the Set operation with the message framework. The response carries only the ONU MAC, 6 bytes in
 * its packed form. After a successful send, SetOnuSwitchBypassSoftwareLearningRequest.SendResult
 * compares that MAC with the request's own and throws IDFieldMismatchException when they differ.
 * SetOnuSwitchBypassSoftwareLearningDescriptor ties the Set request and response types to a
 * message ID, names and a category, offers converters to the Get messages and lists field
 * descriptors. Its nested descriptors read and write OnuMac and Bypass on message objects by
 * testing their runtime type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to the Set request. It holds no Bypass value, so equality, packing, sizing and cloning
    /// concern the MAC alone.
    /// </summary>
    public sealed class SetOnuSwitchBypassSoftwareLearningResponse : PackableBase, IMessageResponse, IEquatable<SetOnuSwitchBypassSoftwareLearningResponse>
    {
        /// <summary>
        /// Not null after construction: the constructor assigns it and the setter rejects null,
        /// which lets Pack, Unpack, Equals, Clone and ToGetRequest use it without checks.
        /// </summary>
        private MacAddress onuMac;

        /// <summary>
        /// Creates a new SetOnuSwitchBypassSoftwareLearningResponse
        /// </summary>
        public SetOnuSwitchBypassSoftwareLearningResponse()
        {
            // Starting with a MacAddress object gives Unpack something to read into.
            onuMac = new MacAddress();
        }

        /// <summary>
        /// Target ONU MAC address
        /// </summary>
        public MacAddress OnuMac
        {
            get { return onuMac; }
            set
            {
                if (value == null)
                {
                    // Failing here reports a null at assignment instead of as a
                    // NullReferenceException inside a later Pack, Equals or Clone.
                    throw new ArgumentNullException();
                }
                onuMac = value;
            }
        }

        #region IMessagePart Members

        /// <summary>
        /// Explicit implementation: the response's ID is seen only through an IMessagePart
        /// reference.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return MessageId.OltProvisioning.SetOnuSwitchBypassSoftwareLearningResponse; }
        }
        #endregion
        #region IEquatable<SetOnuSwitchBypassSoftwareLearningResponse> Members

        /// <summary>
        /// A null argument gives false; otherwise the result is MacAddress.Equals on the two OnuMac
        /// values. Two responses naming the same ONU are therefore equal.
        /// </summary>
        public bool Equals(SetOnuSwitchBypassSoftwareLearningResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (!OnuMac.Equals(other.OnuMac))
            {
                return false;
            }

            return true;
        }
        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Only OnuMac is written. Unpack and GetByteLength must stay in step with this single
        /// field.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
        }

        /// <summary>
        /// Fills the existing OnuMac object from the stream, consuming the bytes Pack wrote.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            OnuMac.Unpack(reader);
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Always 6: the bytes counted for OnuMac, with no other field following.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6; // OnuMac
            return length;
        }
        #endregion
        #region ICloneable<SetOnuSwitchBypassSoftwareLearningResponse> Members

        /// <summary>
        /// Creates a fresh response and gives it OnuMac.Clone() instead of the same MacAddress
        /// reference.
        /// </summary>
        public SetOnuSwitchBypassSoftwareLearningResponse Clone()
        {
            var clone = new SetOnuSwitchBypassSoftwareLearningResponse();
            clone.OnuMac = OnuMac.Clone();
            return clone;
        }
        /// <summary>
        /// Non-generic ICloneable entry point that returns the typed Clone's result.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Converts this message to a GetOnuSwitchBypassSoftwareLearningRequest
        /// </summary>
        /// <returns>The message as a GetOnuSwitchBypassSoftwareLearningRequest</returns>
        public GetOnuSwitchBypassSoftwareLearningRequest ToGetRequest()
        {
            // Builds a Get request aimed at the same ONU, so the state can be read back after a
            // Set. The MAC is the only value copied.
            var converted = new GetOnuSwitchBypassSoftwareLearningRequest();
            converted.OnuMac = OnuMac.Clone();
            return converted;
        }
    }

    /// <summary>
    /// Registers the Set operation: request and response types, message ID, display names, the
    /// SwitchProvisioning category, converters to the Get messages, and the fields each message
    /// carries.
    /// </summary>
    sealed class SetOnuSwitchBypassSoftwareLearningDescriptor : MessageDescriptor
    {
        #region MessageDescriptor Members

        public override System.Type RequestType
        {
            get
            {
                return typeof(SetOnuSwitchBypassSoftwareLearningRequest);
            }
        }

        public override System.Type ResponseType
        {
            get
            {
                return typeof(SetOnuSwitchBypassSoftwareLearningResponse);
            }
        }

        /// <summary>
        /// The operation is identified by the Set request's message ID.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                return MessageId.OltProvisioning.SetOnuSwitchBypassSoftwareLearningRequest;
            }
        }

        public override string ShortName
        {
            get
            {
                return "SetOnuSwitchBypassSoftwareLearning";
            }
        }

        public override string LongName
        {
            get
            {
                return "Set ONU Switch Bypass Software Learning";
            }
        }

        public override string Description
        {
            get
            {
                return "Manage whether or not to bypass software learning on switch ONUs";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.SwitchProvisioning;
            }
        }

        #endregion
        #region MessageDescriptor Members


        /// <summary>
        /// Offers one converter that turns a Set request into a Get response with the same MAC and
        /// Bypass value, through the static ToGetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<SetOnuSwitchBypassSoftwareLearningRequest, GetOnuSwitchBypassSoftwareLearningResponse>("To Get ONU Switch Bypass Software Learning Response", MessageId.OltProvisioning.GetOnuSwitchBypassSoftwareLearningResponse, ToGetResponse);
            }
        }



        /// <summary>
        /// Offers one converter that turns a Set response into a Get request for the same ONU,
        /// through the static ToGetRequest below.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<SetOnuSwitchBypassSoftwareLearningResponse, GetOnuSwitchBypassSoftwareLearningRequest>("To Get ONU Switch Bypass Software Learning Request", MessageId.OltProvisioning.GetOnuSwitchBypassSoftwareLearningResponse, ToGetRequest);
            }
        }
        #region "Conversion Methods"

        /// <summary>
        /// Static adapters shaped for the converter's delegate parameter. Each forwards to the
        /// conversion method on the source message.
        /// </summary>
        static GetOnuSwitchBypassSoftwareLearningResponse ToGetResponse(SetOnuSwitchBypassSoftwareLearningRequest source)
        {

            return source.ToGetResponse();
        }

        static GetOnuSwitchBypassSoftwareLearningRequest ToGetRequest(SetOnuSwitchBypassSoftwareLearningResponse source)
        {

            return source.ToGetRequest();
        }


        #endregion

        #endregion
        #region MessageDescriptor Members

        /// <summary>
        /// All fields of the operation: OnuMac as the identifier, plus Bypass.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new OnuMacIDFieldDescriptor();
            yield return new BypassResponseFieldDescriptor();
        }

        /// <summary>
        /// OnuMac alone identifies the target, and it is the field SendResult compares between
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new OnuMacIDFieldDescriptor();
        }

        /// <summary>
        /// The Set request sends both the MAC and the new Bypass value, matching the two fields its
        /// Pack writes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {

            yield return new OnuMacIDFieldDescriptor();
            yield return new BypassResponseFieldDescriptor();
        }



        /// <summary>
        /// The Set response carries only the MAC, as its Pack shows.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new OnuMacIDFieldDescriptor();
        }

        #endregion
        /// <summary>
        /// Reads and writes OnuMac on any of the four Get and Set request and response types. This
        /// copy is separate from the one nested in the Get descriptor.
        /// </summary>
        class OnuMacIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override String ShortName
            {
                get
                {
                    return "OnuMac";
                }
            }
            public override String LongName
            {
                get
                {
                    return "ONU MAC";
                }
            }
            public override String Description
            {
                get
                {
                    return "Target ONU MAC address";
                }
            }
            /// <summary>
            /// Checks the parent against each message type in turn with IsAssignableFrom and casts
            /// on the first match. For example, a GetOnuSwitchBypassSoftwareLearningRequest passes
            /// the first test and returns at once. A null parent raises ArgumentNullException, and
            /// any unlisted type raises ArgumentException.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && (typeof(GetOnuSwitchBypassSoftwareLearningRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOnuSwitchBypassSoftwareLearningRequest)parent).OnuMac;

                }
                else if ((parent != null) && (typeof(GetOnuSwitchBypassSoftwareLearningResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOnuSwitchBypassSoftwareLearningResponse)parent).OnuMac;

                }
                else if ((parent != null) && (typeof(SetOnuSwitchBypassSoftwareLearningRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOnuSwitchBypassSoftwareLearningRequest)parent).OnuMac;

                }
                else if ((parent != null) && (typeof(SetOnuSwitchBypassSoftwareLearningResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOnuSwitchBypassSoftwareLearningResponse)parent).OnuMac;

                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Uses the same dispatch as GetValue and assigns through the matched message's OnuMac
            /// setter. For this file's response, the Get response and the Set request, that setter
            /// throws ArgumentNullException on a null value.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && (typeof(GetOnuSwitchBypassSoftwareLearningRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOnuSwitchBypassSoftwareLearningRequest)parent).OnuMac = value;
                }
                else if ((parent != null) && (typeof(GetOnuSwitchBypassSoftwareLearningResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOnuSwitchBypassSoftwareLearningResponse)parent).OnuMac = value;
                }
                else if ((parent != null) && (typeof(SetOnuSwitchBypassSoftwareLearningRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOnuSwitchBypassSoftwareLearningRequest)parent).OnuMac = value;
                }
                else if ((parent != null) && (typeof(SetOnuSwitchBypassSoftwareLearningResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOnuSwitchBypassSoftwareLearningResponse)parent).OnuMac = value;
                }
                else
                {
                    // Any parent outside the four message types ends here.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
        /// <summary>
        /// Handles Bypass, present only on the Get response and the Set request. A Set response or
        /// Get request passed as parent raises ArgumentException.
        /// </summary>
        class BypassResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override String ShortName
            {
                get
                {
                    return "Bypass";
                }
            }
            public override String LongName
            {
                get
                {
                    return "Bypass";
                }
            }
            public override String Description
            {
                get
                {
                    return "If set, software learning is disabled, boosting the learning rate but losing the capability for MAC access control";
                }
            }
            /// <summary>
            /// A null parent gives ArgumentNullException. Otherwise the Get response is tested
            /// first, then the Set request, and the matched message's Bypass is returned.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && (typeof(GetOnuSwitchBypassSoftwareLearningResponse).IsAssignableFrom(parent.GetType())))
                {
                    return ((GetOnuSwitchBypassSoftwareLearningResponse)parent).Bypass;

                }
                else if ((parent != null) && (typeof(SetOnuSwitchBypassSoftwareLearningRequest).IsAssignableFrom(parent.GetType())))
                {
                    return ((SetOnuSwitchBypassSoftwareLearningRequest)parent).Bypass;

                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Accepts the same two types as GetValue and writes the flag through the Bypass
            /// property. Every other type is rejected.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && (typeof(GetOnuSwitchBypassSoftwareLearningResponse).IsAssignableFrom(parent.GetType())))
                {
                    ((GetOnuSwitchBypassSoftwareLearningResponse)parent).Bypass = value;
                }
                else if ((parent != null) && (typeof(SetOnuSwitchBypassSoftwareLearningRequest).IsAssignableFrom(parent.GetType())))
                {
                    ((SetOnuSwitchBypassSoftwareLearningRequest)parent).Bypass = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
    }
}
