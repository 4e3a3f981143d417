/*
 * Describes message 554 to the host message framework: it names the request and response types,
 * gives display names and a category, and lists which fields each side carries. Field access goes
 * through nested FieldDescriptor classes. Their GetValue and SetValue check the runtime type of
 * the parent object and read or write the matching property, so one descriptor serves every
 * message class that has that field. The session ID field works on both Get and both Set messages.
 * The options, device count and device list fields work only on the Get response and the Set
 * request. Two converters map the Get messages onto the Set messages, whose message ID is 555.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: the properties return fixed values and each method builds new descriptor
    /// objects on every call, so returned collections are not shared between callers.
    /// </summary>
    internal sealed class GetTftpSessionParametersDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Must stay consistent with MessageID, because GetTftpSessionParametersRequest reports 554
        /// from its IMessagePart.MessageID.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetTftpSessionParametersRequest); }
        }

        /// <summary>
        /// GetTftpSessionParametersResponse also reports 554, so request and reply share one
        /// message ID.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetTftpSessionParametersResponse); }
        }

        #region MessageDescriptor members
        /// <summary>
        /// This is the same value both Get classes return from IMessagePart.MessageID; changing it
        /// here alone would leave the descriptor and the messages disagreeing.
        /// </summary>
        public override ushort MessageID
        {
            get { return 554; }
        }

        public override string ShortName
        {
            get { return "GetTftpSessionParameters"; }
        }

        public override string LongName
        {
            get { return "Get TFTP Session Parameters"; }
        }

        public override string Description
        {
            get { return "Manage the parameters of a TFTP upgrade session"; }
        }

        public override ICategory Category
        {
            get { return Categories.Tftp; }
        }

        /// <summary>
        /// One converter, tagged with 555 (the message ID the Set classes report), turns a Get
        /// request into a Set response through ToSetResponse, which carries over only the session
        /// ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter<GetTftpSessionParametersRequest, SetTftpSessionParametersResponse>(
                        "To Set TFTP Session Parameters Response", 
                        (ushort)555, 
                        new MessagePartConverter<GetTftpSessionParametersRequest, SetTftpSessionParametersResponse>(ToSetResponse)),
                }
                ;
            }
        }

        /// <summary>
        /// Turns a Get response into a Set request with the same session ID and with cloned options
        /// and device list, so a read set of parameters can be written back. The 555 again matches
        /// the Set classes' message ID.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                    new MessageConverter<GetTftpSessionParametersResponse, SetTftpSessionParametersRequest>(
                        "To Set TFTP Session Parameters Request", 
                        (ushort)555, 
                        new MessagePartConverter<GetTftpSessionParametersResponse, SetTftpSessionParametersRequest>(ToSetRequest))
                
                }
                ;
            }
        }

        /// <summary>
        /// Adapter with the delegate signature MessagePartConverter expects; the copying itself is
        /// done by GetTftpSessionParametersRequest.ToSetResponse.
        /// </summary>
        private static SetTftpSessionParametersResponse ToSetResponse(GetTftpSessionParametersRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Adapter for the response converter; GetTftpSessionParametersResponse.ToSetRequest does
        /// the copying and cloning.
        /// </summary>
        private static SetTftpSessionParametersRequest ToSetRequest(GetTftpSessionParametersResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists the union of request and response fields in the order the response packs them:
        /// session ID, options, device count, devices. SessionID appears once even though both
        /// sides carry it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            List<IFieldDescriptor> fieldDescriptors = new List<IFieldDescriptor>();
            fieldDescriptors.Add(new SessionIDIDFieldDescriptor());
            fieldDescriptors.Add(new OptionsResponseFieldDescriptor());
            fieldDescriptors.Add(new DevicesCountResponseFieldDescriptor());
            fieldDescriptors.Add(new DevicesResponseFieldDescriptor());
            return fieldDescriptors;
        }

        /// <summary>
        /// SessionID is the only identifying field, and it is the value each request's SendResult
        /// compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new SessionIDIDFieldDescriptor()}
                ;

        }

        /// <summary>
        /// The Get request carries nothing but the session ID, matching its two-byte Pack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new SessionIDIDFieldDescriptor()}
            ;
        }

        /// <summary>
        /// The order matches what GetTftpSessionParametersResponse.Pack writes; DevicesCount is
        /// listed as its own field though its value comes from Devices.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new SessionIDIDFieldDescriptor(),
                new OptionsResponseFieldDescriptor(),
                new DevicesCountResponseFieldDescriptor(),
                new DevicesResponseFieldDescriptor()}
            ;
        }
        #endregion

        #region IFieldDescriptors

        /// <summary>
        /// Reads and writes SessionID on any of the four message classes, since all of them carry
        /// it.
        /// </summary>
        private class SessionIDIDFieldDescriptor : FieldDescriptor<ushort>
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

            /// <summary>
            /// Tests the parent against each message class in turn and casts to the first match.
            /// Because all four classes are sealed, IsAssignableFrom here amounts to an exact type
            /// check. Example: a SetTftpSessionParametersResponse fails the first three tests and
            /// returns its SessionID from the fourth.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(GetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersRequest)parent).SessionID;
                }
                else if (typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).SessionID;
                }
                else if (typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).SessionID;
                }
                else if (typeof(SetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersResponse)parent).SessionID;
                }
                else
                {
                    // Reached for any other object, including the options or label structures
                    // themselves.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Uses the same type chain as GetValue, so any parent whose SessionID can be read can
            /// also be written.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(GetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersRequest)parent).SessionID = value;
                }
                else if (typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersResponse)parent).SessionID = value;
                }
                else if (typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersRequest)parent).SessionID = value;
                }
                else if (typeof(SetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersResponse)parent).SessionID = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Only GetTftpSessionParametersResponse and SetTftpSessionParametersRequest have Options,
        /// so the other two message classes fall through to ArgumentException.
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

            /// <summary>
            /// Returns the options object the message holds, not a clone.
            /// </summary>
            public override TftpSessionOptionsBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).Options;
                }
                else if (typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).Options;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Assigns through the message's Options property, whose setter throws
            /// ArgumentNullException for null, so null cannot be stored this way.
            /// </summary>
            public override void SetValue(object parent, TftpSessionOptionsBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersResponse)parent).Options = value;
                }
                else if (typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersRequest)parent).Options = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Exposes DevicesCount, which both message classes compute from Devices.Count rather than
        /// store.
        /// </summary>
        private class DevicesCountResponseFieldDescriptor : FieldDescriptor<ushort>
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

            /// <summary>
            /// No SetValue override follows because the count is derived; to change it, change the
            /// Devices list instead.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).DevicesCount;
                }
                else if (typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).DevicesCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gives access to the whole device list as one value; it accepts the same two message
        /// classes as the options field.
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

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<TaggedLabelBase>(
                    null,
                    null,
                    new DevicesResponseFieldDescriptor(),
                    null);
            }

            /// <summary>
            /// Returns the list held by the message, not a copy, so edits to the result change the
            /// message.
            /// </summary>
            public override BoundedList<TaggedLabelBase> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetTftpSessionParametersResponse)parent).Devices;
                }
                else if (typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetTftpSessionParametersRequest)parent).Devices;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The message's Devices setter rejects null and any list whose MinimumEntries or
            /// MaximumEntries differ from the current list, so a replacement must be built with the
            /// same bounds.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TaggedLabelBase> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (typeof(GetTftpSessionParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetTftpSessionParametersResponse)parent).Devices = value;
                }
                else if (typeof(SetTftpSessionParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetTftpSessionParametersRequest)parent).Devices = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        #endregion
    }
}
