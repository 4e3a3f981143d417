/*
 * Models the reply to a query of whether switch ONUs bypass software learning, and registers the
 * Get operation with the message framework. The response holds a MAC address identifying the
 * target ONU and a Bypass flag, and writes them in that order as 7 bytes.
 * GetOnuSwitchBypassSoftwareLearningDescriptor links the Get request and response types, supplies
 * names and a category, offers converters to the matching Set messages and lists field
 * descriptors. The nested field descriptors read and write OnuMac and Bypass on whichever message
 * object they are given, choosing the branch by its runtime type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to the Get request: it echoes the ONU MAC and reports the Bypass setting. Both fields
    /// start with defaults, a newly constructed MacAddress and false, so a fresh instance can be
    /// handed to Unpack.
    /// </summary>
    public sealed class GetOnuSwitchBypassSoftwareLearningResponse : PackableBase, IMessageResponse, IEquatable<GetOnuSwitchBypassSoftwareLearningResponse>
    {
        /// <summary>
        /// Not null after construction, because the constructor assigns it and the OnuMac setter
        /// rejects null. Pack, Unpack, Equals, Clone and ToSetRequest all call it without checking.
        /// </summary>
        private MacAddress onuMac;
        private bool bypass;

        /// <summary>
        /// Creates a new GetOnuSwitchBypassSoftwareLearningResponse
        /// </summary>
        public GetOnuSwitchBypassSoftwareLearningResponse()
        {
            onuMac = new MacAddress();
            bypass = false;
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
                    // Rejecting null here surfaces the error at assignment instead of as a
                    // NullReferenceException in a later Pack or Equals.
                    throw new ArgumentNullException();
                }
                onuMac = value;
            }
        }

        /// <summary>
        /// If set, software learning is disabled, boosting the learning rate but losing the capability for MAC access control
        /// </summary>
        public bool Bypass
        {
            get { return bypass; }
            set { bypass = value; }
        }

        #region IMessagePart Members

        /// <summary>
        /// Explicit implementation, so the ID is reachable only through an IMessagePart reference
        /// and not on the class's public surface.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return MessageId.OltProvisioning.GetOnuSwitchBypassSoftwareLearningResponse; }
        }
        #endregion
        #region IEquatable<GetOnuSwitchBypassSoftwareLearningResponse> Members

        /// <summary>
        /// Value equality. A null argument gives false; otherwise the result is true only when
        /// OnuMac compares equal through MacAddress.Equals and Bypass matches.
        /// </summary>
        public bool Equals(GetOnuSwitchBypassSoftwareLearningResponse other)
        {
            if (other == null)
            {
                return false;
            }

            if (!OnuMac.Equals(other.OnuMac))
            {
                return false;
            }

            if (!Bypass.Equals(other.Bypass))
            {
                return false;
            }

            return true;
        }
        #endregion
        #region IBytePackable Members

        /// <summary>
        /// Writes OnuMac first and Bypass second. Unpack must read in the same order and
        /// GetByteLength must count the same bytes, or the stream falls out of step.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            // BinaryWriter.Write(bool) emits a single byte: 1 for true, 0 for false.
            writer.Write(Bypass);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing OnuMac object instead of assigning a new one, so the
            // setter's null check is not involved.
            OnuMac.Unpack(reader);
            // ReadBoolean treats any nonzero byte as true and throws EndOfStreamException if the
            // stream has run out.
            Bypass = reader.ReadBoolean(); 
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Fixed size: 6 bytes counted for OnuMac plus 1 for Bypass gives 7 for every instance,
        /// whatever values it holds.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 6; // OnuMac
            length += 1; // Bypass
            return length;
        }
        #endregion
        #region ICloneable<GetOnuSwitchBypassSoftwareLearningResponse> Members

        /// <summary>
        /// Builds a new response through the default constructor and then overwrites both fields,
        /// giving it OnuMac.Clone() instead of the same MacAddress reference.
        /// </summary>
        public GetOnuSwitchBypassSoftwareLearningResponse Clone()
        {
            var clone = new GetOnuSwitchBypassSoftwareLearningResponse();
            clone.OnuMac = OnuMac.Clone();
            clone.Bypass = Bypass;
            return clone;
        }
        /// <summary>
        /// Non-generic ICloneable entry point. It delegates to the typed Clone, so both give the
        /// same result.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        /// <summary>
        /// Converts this message to a SetOnuSwitchBypassSoftwareLearningRequest
        /// </summary>
        /// <returns>The message as a SetOnuSwitchBypassSoftwareLearningRequest</returns>
        public SetOnuSwitchBypassSoftwareLearningRequest ToSetRequest()
        {
            // Turns the reported state into a Set request with the same MAC and Bypass value, so a
            // state that was read can be sent back as a Set. The descriptor's response converter
            // reaches this method through its static adapter.
            var converted = new SetOnuSwitchBypassSoftwareLearningRequest();
            converted.OnuMac = OnuMac.Clone();
            converted.Bypass = Bypass;
            return converted;
        }
    }

    /// <summary>
    /// Registers the Get operation: request and response types, message ID, display names, the
    /// SwitchProvisioning category, converters to the Set messages, and the fields each message
    /// carries.
    /// </summary>
    sealed class GetOnuSwitchBypassSoftwareLearningDescriptor : MessageDescriptor
    {
        #region MessageDescriptor Members

        public override System.Type RequestType
        {
            get
            {
                return typeof(GetOnuSwitchBypassSoftwareLearningRequest);
            }
        }

        public override System.Type ResponseType
        {
            get
            {
                return typeof(GetOnuSwitchBypassSoftwareLearningResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                return MessageId.OltProvisioning.GetOnuSwitchBypassSoftwareLearningResponse;
            }
        }

        public override string ShortName
        {
            get
            {
                return "GetOnuSwitchBypassSoftwareLearning";
            }
        }

        public override string LongName
        {
            get
            {
                return "Get ONU Switch Bypass Software Learning";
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
        /// Offers one converter that turns a Get request into a Set response through the static
        /// ToSetResponse below. The first argument is the converter's display name.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<GetOnuSwitchBypassSoftwareLearningRequest, SetOnuSwitchBypassSoftwareLearningResponse>("To Set ONU Switch Bypass Software Learning Response", MessageId.OltProvisioning.SetOnuSwitchBypassSoftwareLearningRequest, ToSetResponse);
            }
        }



        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Offers one converter that turns a received Get response into a Set request
                // carrying the same MAC and Bypass value, through the static ToSetRequest below.
                yield return new MessageConverter<GetOnuSwitchBypassSoftwareLearningResponse, SetOnuSwitchBypassSoftwareLearningRequest>("To Set ONU Switch Bypass Software Learning Request", MessageId.OltProvisioning.SetOnuSwitchBypassSoftwareLearningResponse, ToSetRequest);
            }
        }
        #region "Conversion Methods"

        /// <summary>
        /// Static adapters that fit the converter's delegate parameter. Each forwards to the
        /// conversion method on the source message.
        /// </summary>
        static SetOnuSwitchBypassSoftwareLearningResponse ToSetResponse(GetOnuSwitchBypassSoftwareLearningRequest source)
        {

            return source.ToSetResponse();
        }

        static SetOnuSwitchBypassSoftwareLearningRequest ToSetRequest(GetOnuSwitchBypassSoftwareLearningResponse source)
        {

            return source.ToSetRequest();
        }


        #endregion

        #endregion
        #region MessageDescriptor Members

        /// <summary>
        /// Every field the operation involves: OnuMac, the ID field shared by all four Get and Set
        /// messages, plus Bypass.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new OnuMacIDFieldDescriptor();
            yield return new BypassResponseFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new OnuMacIDFieldDescriptor();
        }

        /// <summary>
        /// The Get request is described by the ONU MAC alone, so Bypass is not listed here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {

            yield return new OnuMacIDFieldDescriptor();
        }



        /// <summary>
        /// The response adds Bypass to the MAC, matching what Pack writes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new OnuMacIDFieldDescriptor();
            yield return new BypassResponseFieldDescriptor();
        }

        #endregion
        /// <summary>
        /// Reads and writes OnuMac on any of the four Get and Set request and response types, since
        /// all of them expose that property.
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
            /// Tests the parent's runtime type against each message type in turn with
            /// IsAssignableFrom and casts on the first match. A null parent raises
            /// ArgumentNullException and any other type raises ArgumentException. For example, a
            /// SetOnuSwitchBypassSoftwareLearningResponse fails the first three tests and its
            /// OnuMac is returned by the fourth branch.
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
                    // Reached by any object that is none of the four message types, such as a
                    // string.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue and stores the value through the matched
            /// message's OnuMac setter. For the Get response and both Set messages, that setter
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
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
        /// <summary>
        /// Handles Bypass, which only the Get response and the Set request carry. A Get request or
        /// Set response passed as parent ends in ArgumentException.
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
            /// before the Set request, and the first matching type supplies Bypass.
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
            /// Accepts the same two types as GetValue and writes the flag through the matched
            /// message's Bypass property. Any other parent is rejected.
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
