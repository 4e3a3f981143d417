/*
 * Describes message 138 to the message framework: which classes carry the request and the
 * response, the names and category shown for them, and how to read or write each field without
 * knowing the concrete message class. Each nested field descriptor checks the runtime type of the
 * object it is given and casts to the matching message class. Descriptors that list several
 * message classes work on a Get message and a Set message alike. The converter properties pair
 * this Set exchange with the Get exchange. Both converter methods hand the work to conversion
 * methods on the message objects themselves.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// MessageDescriptor for SetOnuIgmpSnoopingParametersRequest/SetOnuIgmpSnoopingParametersResponse.
    /// </summary>
    sealed class SetOnuIgmpSnoopingParametersDescriptor : MessageDescriptor
    {
        #region BaseMessageDescriptor overrides

        /// <summary>
        /// The type of message that represents a request to execute this command.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(SetOnuIgmpSnoopingParametersRequest); }
        }

        /// <summary>
        /// The type of the message that represents a response from this command.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(SetOnuIgmpSnoopingParametersResponse); }
        }

        /// <summary>
        /// The ID of the message in its raw byte[] format.
        /// </summary>
        public override UInt16 MessageID
        {
            // 138 is also what IMessagePart.MessageID returns on
            // SetOnuIgmpSnoopingParametersRequest and SetOnuIgmpSnoopingParametersResponse. All
            // three must keep the same number, or this descriptor would describe a different
            // message than the packets that carry it.
            get { return 138; }
        }

        /// <summary>
        /// ShortName of the message.
        /// </summary>
        public override String ShortName
        {
            get { return "SetOnuIgmpSnoopingParameters"; }
        }

        /// <summary>
        /// LongName of the message.
        /// </summary>
        public override String LongName
        {
            get { return "Set ONU IGMP Snooping Parameters"; }
        }

        /// <summary>
        /// Description of the message.
        /// </summary>
        public override String Description
        {
            get { return "ONU IGMP Snooping configuration"; }
        }

        /// <summary>
        /// Category the message belongs to.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        /// <summary>
        /// Request -> Response converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on every read of the property. The number
                // 137 passed here is also passed to the reverse converter below, and it differs
                // from this descriptor's 138. The conversion copies all seven request fields into
                // the Get response, so a Set request can serve as the expected result of a later
                // Get.
                return new IMessageConverter[] { new MessageConverter<SetOnuIgmpSnoopingParametersRequest, GetOnuIgmpSnoopingParametersResponse>("To Get ONU IGMP Snooping Parameters Response", 137, ToGetResponse) };
            }
        }

        /// <summary>
        /// Response -> Request converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A Set response holds only the Onu field, so the Get request this produces
                // carries only that ONU address. The Get request is built by ToGetRequest on the
                // response.
                return new IMessageConverter[] { new MessageConverter<SetOnuIgmpSnoopingParametersResponse, GetOnuIgmpSnoopingParametersRequest>("To Get ONU IGMP Snooping Parameters Request", 137, ToGetRequest) };
            }
        }

        /// <summary>
        /// Request -> Response converter method.
        /// </summary>
        /// <param name="source">The request to convert.</param>
        /// <returns>The corresponding response.</returns>
        static private GetOnuIgmpSnoopingParametersResponse ToGetResponse(SetOnuIgmpSnoopingParametersRequest source)
        {
            // Calls SetOnuIgmpSnoopingParametersRequest.ToGetResponse, which builds a new Get
            // response field by field and calls Clone on Onu and PortCfg rather than assigning
            // them directly. A null source throws NullReferenceException here, because no check
            // comes first.
            return source.ToGetResponse();
        }

        /// <summary>
        /// Response -> Request converter method.
        /// </summary>
        /// <param name="source">The response to convert.</param>
        /// <returns>The corresponding request.</returns>
        static private GetOnuIgmpSnoopingParametersRequest ToGetRequest(SetOnuIgmpSnoopingParametersResponse source)
        {
            // Calls SetOnuIgmpSnoopingParametersResponse.ToGetRequest, which sets only Onu on the
            // new request, from Onu.Clone(). Any other Get request fields keep that class's
            // defaults.
            return source.ToGetRequest();
        }
        /// <summary>
        /// This is the one field descriptor that accepts all four message classes. That is why
        /// GetIDFields and GetResponseFields can return it alone.
        /// </summary>
        class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get
                {
                    return "Onu";
                }
            }
            public override string LongName
            {
                get
                {
                    return "ONU";
                }
            }
            public override string Description
            {
                get
                {
                    return "Target ONU";
                }
            }
            public override MacAddress GetValue(Object parent)
            {
                // Null is rejected before any type test, so a null parent always yields
                // ArgumentNullException and never the ArgumentException at the end.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersRequest)parent).Onu;
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersResponse)parent).Onu;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersRequest)parent).Onu;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersResponse)parent).Onu;
                }
                else
                {
                    // Reached for any object that is none of the four message classes, for example
                    // a message of a different ID.
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Uses the same type dispatch as GetValue. On the two Set classes, the Onu setter
            /// itself throws ArgumentNullException when value is null, before the field is touched.
            /// </summary>
            public override void SetValue(Object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpSnoopingParametersRequest)parent).Onu = value;
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpSnoopingParametersResponse)parent).Onu = value;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpSnoopingParametersRequest)parent).Onu = value;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpSnoopingParametersResponse)parent).Onu = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Despite the name, this accepts a Get response and a Set request only. Passing a Get
        /// request or a Set response, which carry only Onu, falls through to the ArgumentException
        /// below.
        /// </summary>
        class RobustnessCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return "RobustnessCount";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Robustness Count";
                }
            }
            public override string Description
            {
                get
                {
                    return "Robustness count";
                }
            }
            /// <summary>
            /// Returns the byte exactly as stored. In the Set request it is written to the wire as
            /// a single byte right after the 6-byte ONU address.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersResponse)parent).RobustnessCount;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersRequest)parent).RobustnessCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Any value from 0 to 255 is stored without a range check. The Set request's property
            /// setter also accepts every byte.
            /// </summary>
            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpSnoopingParametersResponse)parent).RobustnessCount = value;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpSnoopingParametersRequest)parent).RobustnessCount = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the robustness count: it reads and writes a plain byte on
        /// the Get response or the Set request, and throws for any other class.
        /// </summary>
        class LastMemberQueryCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return "LastMemberQueryCount";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Last Member Query Count";
                }
            }
            public override string Description
            {
                get
                {
                    return "Last member query count";
                }
            }
            /// <summary>
            /// In the Set request this byte is packed directly after RobustnessCount. It is
            /// unpacked in the same order, so the two must not be swapped.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersResponse)parent).LastMemberQueryCount;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersRequest)parent).LastMemberQueryCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            public override void SetValue(Object parent, Byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpSnoopingParametersResponse)parent).LastMemberQueryCount = value;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpSnoopingParametersRequest)parent).LastMemberQueryCount = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// The count is never stored on its own. On the Set request, PortCfgCount is computed as
        /// (byte)PortCfg.Count, so a list of three entries reports 3. Because the list is bounded
        /// at 8, the value always fits in a byte.
        /// </summary>
        class PortCfgCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override string ShortName
            {
                get
                {
                    return "PortCfgCount";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Port Cfg Count";
                }
            }
            public override string Description
            {
                get
                {
                    return "Number of elements in Port Cfg";
                }
            }
            /// <summary>
            /// Reads the computed count from either class. On the Set request the value is always
            /// the current PortCfg list size at the time of the call.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersResponse)parent).PortCfgCount;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersRequest)parent).PortCfgCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// No SetValue override exists, and the framework is told the field is read-only. To
            /// change the count, change the PortCfg list. On receipt, Unpack reads the count byte
            /// from the wire and then adds that many entries to PortCfg.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Exposes the per-port list as a whole BoundedList. PortCfgCount is derived from this
        /// list, so editing it changes the count byte that Pack writes.
        /// </summary>
        class PortCfgResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuIgmpSnoopingPortCfg>>
        {
            public override string ShortName
            {
                get
                {
                    return "PortCfg";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Port Cfg";
                }
            }
            public override string Description
            {
                get
                {
                    return "Per-port snooping configuration";
                }
            }
            public override IListFieldInfo GetListInfo()
            {
                // The 8 equals the maximum passed to the BoundedList constructor in the Set
                // request's default constructor, which passes -1 as the minimum where this call
                // passes null. A new PortCfgResponseFieldDescriptor is passed in as an argument
                // alongside the 8.
                return new ListFieldInfo<OnuIgmpSnoopingPortCfg>((int?)null, 8, new PortCfgResponseFieldDescriptor(), null);
            }
            /// <summary>
            /// Returns the live list object held by the message, so changes made to the returned
            /// list show up in the message.
            /// </summary>
            public override BoundedList<OnuIgmpSnoopingPortCfg> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersResponse)parent).PortCfg;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersRequest)parent).PortCfg;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// On the Set request, assignment goes through the PortCfg setter. That setter throws
            /// ArgumentNullException for null, and ArgumentException when the new list's
            /// MinimumEntries or MaximumEntries differ from the current list's. A default request
            /// has bounds -1 and 8, so a list with other bounds is refused.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OnuIgmpSnoopingPortCfg> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpSnoopingParametersResponse)parent).PortCfg = value;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpSnoopingParametersRequest)parent).PortCfg = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// The forwarding mode is the enum OnuIgmpFwdWays. The Set request packs it as a UInt16
        /// after the port entries, and unpacks it by casting a UInt16 back to the enum.
        /// </summary>
        class FwdModeResponseFieldDescriptor : FieldDescriptor<OnuIgmpFwdWays>
        {
            public override string ShortName
            {
                get
                {
                    return "FwdMode";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Fwd Mode";
                }
            }
            public override string Description
            {
                get
                {
                    return "IGMP group forwarding qualifier bitmap";
                }
            }
            public override OnuIgmpFwdWays GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersResponse)parent).FwdMode;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersRequest)parent).FwdMode;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Stores the enum value as given, without checking it. A Set request is constructed
            /// with OnuIgmpFwdWays.None until this is set.
            /// </summary>
            public override void SetValue(Object parent, OnuIgmpFwdWays value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpSnoopingParametersResponse)parent).FwdMode = value;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpSnoopingParametersRequest)parent).FwdMode = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Snoop mode is the enum OnuIgmpSnoopingOpt. The Set request writes it as the last byte of
        /// the packet and reads it back with a single ReadByte.
        /// </summary>
        class SnoopModeResponseFieldDescriptor : FieldDescriptor<OnuIgmpSnoopingOpt>
        {
            public override string ShortName
            {
                get
                {
                    return "SnoopMode";
                }
            }
            public override string LongName
            {
                get
                {
                    return "Snoop Mode";
                }
            }
            public override string Description
            {
                get
                {
                    return "Options bitmap";
                }
            }
            public override OnuIgmpSnoopingOpt GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIgmpSnoopingParametersResponse)parent).SnoopMode;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuIgmpSnoopingParametersRequest)parent).SnoopMode;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Like the other setters, this accepts any enum value. A newly built Set request
            /// starts at OnuIgmpSnoopingOpt.None.
            /// </summary>
            public override void SetValue(Object parent, OnuIgmpSnoopingOpt value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null
                    && typeof(GetOnuIgmpSnoopingParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIgmpSnoopingParametersResponse)parent).SnoopMode = value;
                }
                else if (parent != null
                    && typeof(SetOnuIgmpSnoopingParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuIgmpSnoopingParametersRequest)parent).SnoopMode = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gets the fields from all of the request and response packet structures.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Builds seven new descriptors on every call. They come in the order the Set request's
            // Pack writes its fields: Onu, RobustnessCount, LastMemberQueryCount, PortCfgCount,
            // the PortCfg entries, FwdMode, SnoopMode. For a request with no port entries,
            // GetByteLength is 6 + 1 + 1 + 1 + 2 + 1 = 12 bytes.
            return new IFieldDescriptor[] {
                        new OnuIDFieldDescriptor()
                        , new RobustnessCountResponseFieldDescriptor()
                        , new LastMemberQueryCountResponseFieldDescriptor()
                        , new PortCfgCountResponseFieldDescriptor()
                        , new PortCfgResponseFieldDescriptor()
                        , new FwdModeResponseFieldDescriptor()
                        , new SnoopModeResponseFieldDescriptor()
                    };
        }

        /// <summary>
        /// Gets the fields from the request and response packet structure(s) that are the ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the only ID field. SendResult in the Set request compares Request.Onu with
            // Response.Onu after a successful send, and throws IDFieldMismatchException when they
            // differ.
            return new IFieldDescriptor[] {
                        new OnuIDFieldDescriptor()
                    };
        }

        /// <summary>
        /// Gets the fields from the request packet structure(s).
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Lists the same seven descriptors as GetAllFields, because the Set request carries
            // every field, including the read-only PortCfgCount.
            return new IFieldDescriptor[] {
                        new OnuIDFieldDescriptor()
                        , new RobustnessCountResponseFieldDescriptor()
                        , new LastMemberQueryCountResponseFieldDescriptor()
                        , new PortCfgCountResponseFieldDescriptor()
                        , new PortCfgResponseFieldDescriptor()
                        , new FwdModeResponseFieldDescriptor()
                        , new SnoopModeResponseFieldDescriptor()
                    };
        }

        /// <summary>
        /// Gets the fields from the response packet structure(s).
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The Set response packs and unpacks only the ONU address, and its GetByteLength is a
            // fixed 6. For that reason Onu is the only response field listed here.
            return new IFieldDescriptor[] {
                        new OnuIDFieldDescriptor()
                    };
        }

        #endregion
    }
}
