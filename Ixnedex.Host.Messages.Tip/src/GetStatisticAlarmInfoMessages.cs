/*
 * Defines the response to message 373, which carries a target, a statistic ID, alarm info and a
 * variable-length list of additional-info entries. It also defines the descriptor that names,
 * categorises, converts and exposes that message's fields. Pack, GetByteLength and Unpack walk the
 * same four parts in the same order. The entry list is written without a count and read back until
 * the stream ends. Clone and ToSetRequest build their result from cloned parts rather than sharing
 * the source's part objects, and the nested field descriptors reach those parts by checking the
 * runtime type of the parent message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;



namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Represents a GetStatisticAlarmInfoResponse message.
    /// </summary>
    public sealed class GetStatisticAlarmInfoResponse : PackableBase, IMessageResponse, IEquatable<GetStatisticAlarmInfoResponse>
    {
        #region Private Fields

        /// <summary>
        /// Target, Stat, Info and the list are never null after construction, because the
        /// constructor fills all four and every setter rejects null.
        /// </summary>
        private TaggedLabelBase target;
        private StatId stat;
        private StatisticAlarmInfoBase info;
        /// <summary>
        /// The MinimumEntries and MaximumEntries of this list are fixed by the constructor, and
        /// they are the bounds that every replacement list must carry.
        /// </summary>
        private BoundedList<StatisticAlarmAdditionalInfoBase> additionalInfo;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new GetStatisticAlarmInfoResponse object with default parameters.
        /// </summary>
        public GetStatisticAlarmInfoResponse()
        {
            // The default parts give a freshly built message a complete set of non-null values
            // before Unpack or the setters supply real ones.
            target = new TaggedLabelUnknown();
            stat = new StatId();
            info = new StatisticAlarmInfoUnknown();
            // This list is created with the parameterless constructor, and the bounds it gets
            // become the ones the AdditionalInfo setter checks against.
            additionalInfo = new BoundedList<StatisticAlarmAdditionalInfoBase>();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Target device.
        /// </summary>
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                // Rejecting null keeps Pack, Equals and GetByteLength from dereferencing a missing
                // part. The field descriptors' SetValue assigns through this setter, so it gets
                // the same check.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }

        /// <summary>
        /// Statistic ID.
        /// </summary>
        public StatId Stat
        {
            get
            {
                return stat;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                stat = value;
            }
        }

        /// <summary>
        /// Statstic information.
        /// </summary>
        public StatisticAlarmInfoBase Info
        {
            get
            {
                return info;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                info = value;
            }
        }

        /// <summary>
        /// Additional information.
        /// </summary>
        public BoundedList<StatisticAlarmAdditionalInfoBase> AdditionalInfo
        {
            get
            {
                return additionalInfo;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only the list object may change, not its bounds. For example, if the current
                // list allows 0 to 10 entries, a replacement allowing 0 to 5 throws here. Clone
                // and ToSetRequest assign cloned lists through such a setter, so they succeed only
                // when the clone keeps the source's bounds.
                if (value.MinimumEntries != additionalInfo.MinimumEntries || 
                    value.MaximumEntries != additionalInfo.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                additionalInfo = value;
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// This explicit interface member is reached only through IMessagePart. It returns 373, the
        /// same value the descriptor's MessageID returns.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 373; }
        }

        #endregion

        #region IEquatable<GetStatisticAlarmInfoResponse> Members

        /// <summary>
        /// Determines whether the specified GetStatisticAlarmInfoResponse is equal to this instance.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>true if the specified GetStatisticAlarmInfoResponse is equal to this instance.</returns>
        public bool Equals(GetStatisticAlarmInfoResponse other)
        {
            // A null argument gives false rather than throwing.
            if (other == null) return false;
            // The fixed parts use their own Equals, while the list is compared entry by entry
            // through EntriesEqual rather than by reference. Equality therefore depends on the
            // list's contents, not on which list object is held.
            return Target.Equals(other.Target) && 
                Stat.Equals(other.Stat) && 
                Info.Equals(other.Info) && 
                AdditionalInfo.EntriesEqual(other.AdditionalInfo);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Serialize the data for this message to the supplied BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter object to be used for serialization.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The write order Target, Stat, Info, entries must match Unpack and GetByteLength. No
            // entry count is written, so the end of the data marks the end of the list.
            Target.Pack(writer);
            Stat.Pack(writer);
            Info.Pack(writer);
            // With an empty list, nothing follows Info.
            for (int i = 0; i < AdditionalInfo.Count; i++)
            {
                // Each entry writes itself, and its size is counted by the matching loop in
                // GetByteLength.
                AdditionalInfo[i].Pack(writer);
            }
        }

        /// <summary>
        /// De-serialize the data from the supplied BinaryReader into a new
        /// instance of this message part class.
        /// </summary>
        /// <param name="reader">The BinaryReader object to be used for de-serialization.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Target and Info are replaced with the objects their static StaticUnpack methods
            // return, assigned through the properties so the null check still applies. Stat is
            // instead read into the existing instance, so any outside reference to that StatId
            // object sees the new values.
            Target = TaggedLabelBase.StaticUnpack(reader);
            Stat.Unpack(reader);
            Info = StatisticAlarmInfoBase.StaticUnpack(reader);
            // Clearing first keeps a reused message from appending to entries left over from an
            // earlier Unpack.
            AdditionalInfo.Clear();
            // The loop takes every byte after Info as entries, so the reader's stream must end
            // exactly where this message body ends. The stream must also support Position and
            // Length, since a non-seekable stream throws NotSupportedException. For example, in a
            // 30-byte body whose fixed parts end at offset 20, entries are read until Position
            // reaches 30.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                // The loop ends only if each StaticUnpack call consumes at least one byte and
                // moves Position forward.
                StatisticAlarmAdditionalInfoBase item = StatisticAlarmAdditionalInfoBase.StaticUnpack(reader);
                AdditionalInfo.Add(item);
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the byte length of the serialized form of this object.
        /// Used to implement IHasByteLenth.
        /// </summary>
        /// <returns>The number of bytes in the serialized form of this message part.</returns>
        public int GetByteLength()
        {
            // Sums the sizes of the same parts Pack writes, in the same order, so any part added
            // to Pack must be added here too. For example, a 4-byte Target, a 2-byte Stat, a
            // 10-byte Info and two 3-byte entries give 4 + 2 + 10 + 6 = 22.
            int result = 0;
            result += Target.GetByteLength();
            result += Stat.GetByteLength();
            result += Info.GetByteLength();
            // An empty list adds nothing to the total.
            for (int i = 0; i < AdditionalInfo.Count; i++)
            {
                result += AdditionalInfo[i].GetByteLength();
            }
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new GetStatisticAlarmInfoResponse object that is a deep copy of this instance.
        /// </summary>
        /// <returns>A new GetStatisticAlarmInfoResponse object that is a copy of this instance.</returns>
        public GetStatisticAlarmInfoResponse Clone()
        {
            // Because the copy starts from a default instance, the cloned list must carry the
            // default bounds, which the AdditionalInfo setter compares against.
            GetStatisticAlarmInfoResponse result = new GetStatisticAlarmInfoResponse();
            // The casts are needed because Clone on these parts does not return TaggedLabelBase or
            // StatisticAlarmInfoBase directly, while Stat.Clone is assigned without one.
            result.Target = (TaggedLabelBase)Target.Clone();
            result.Stat = Stat.Clone();
            result.Info = (StatisticAlarmInfoBase)Info.Clone();
            result.AdditionalInfo = AdditionalInfo.Clone();
            return result;
        }

        /// <summary>
        /// The ICloneable implementation forwards to the typed Clone, so callers through the
        /// interface get the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a SetStatisticAlarmInfoRequest that would restore the current configuration.
        /// </summary>
        /// <returns>A SetStatisticAlarmInfoRequest object.</returns>
        public SetStatisticAlarmInfoRequest ToSetRequest()
        {
            // Builds a message 374 request from clones of each part instead of sharing this
            // response's part objects. SetStatisticAlarmInfoRequest.ToGetResponse performs the
            // reverse mapping with the same steps.
            SetStatisticAlarmInfoRequest request = new SetStatisticAlarmInfoRequest();
            request.Target = (TaggedLabelBase)Target.Clone();
            request.Stat = Stat.Clone();
            request.Info = (StatisticAlarmInfoBase)Info.Clone();
            // This assignment runs through the request's AdditionalInfo setter, which requires the
            // clone to have the same entry bounds as the request's default list.
            request.AdditionalInfo = AdditionalInfo.Clone();
            return request;
        }

        #endregion
    }
}


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Descriptor singleton class for the GetStatisticAlarmInfoMessage.
    /// </summary>
    internal sealed class GetStatisticAlarmInfoDescriptor : MessageDescriptor
    {

        #region MessageDescriptor overrides

        /// <summary>
        /// Type of the GetStatisticAlarmInfoRequest message class.
        /// </summary>
        public override Type RequestType
        {
            // Pairs the request type with the response type defined above under the one message
            // ID.
            get { return typeof(GetStatisticAlarmInfoRequest); }
        }

        /// <summary>
        /// Type of the GetStatisticAlarmInfoResponse message class.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetStatisticAlarmInfoResponse); }
        }

        /// <summary>
        /// The numeric ID of the GetStatisticAlarmInfo message class.
        /// </summary>
        public override ushort MessageID
        {
            // Same value the response returns from IMessagePart.MessageID.
            get { return 373; }
        }

        /// <summary>
        /// A short name to use when displaying or identifying the message API.
        /// </summary>
        public override string ShortName
        {
            get { return "GetStatisticAlarmInfo"; }
        }

        /// <summary>
        /// A longer description for use in labels or tooltips.
        /// </summary>
        public override string LongName
        {
            get { return "Get Statistic Alarm Info"; }
        }

        /// <summary>
        /// A full description of the GetStatisticAlarmInfo message class.
        /// </summary>
        public override string Description
        {
            get { return "Manage parameters for a particular statistic alarm"; }
        }

        /// <summary>
        /// The category of the GetStatisticAlarmInfo message class.
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Alarms; }
        }

        /// <summary>
        /// Gets converters that can change a GetStatisticAlarmInfoRequest
        /// int one of these other message types:
        ///     * SetStatisticAlarmInfoResponse
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A new array and converter are built on each read. The value 374 is the MessageID
                // of SetStatisticAlarmInfoRequest, and the conversion itself is delegated to the
                // private ToSetResponse below.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetStatisticAlarmInfoRequest, SetStatisticAlarmInfoResponse>(
                        "To Set Statistic Alarm Info Response",
                        (ushort)374,
                        ToSetResponse),
                };
            }
        }

        /// <summary>
        /// Gets converters that can change a GetStatisticAlarmInfoResponse
        /// int one of these other message types:
        ///     * SetStatisticAlarmInfoRequest
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Offers one conversion, from this response to a SetStatisticAlarmInfoRequest,
                // through ToSetRequest. The response's four parts map onto the request's
                // properties of the same names and types.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetStatisticAlarmInfoResponse, SetStatisticAlarmInfoRequest>(
                        "To Set Statistic Alarm Info Request",
                        (ushort)374,
                        ToSetRequest),
                };
            }
        }

        /// <summary>
        /// These static wrappers have the delegate shape the MessageConverter constructor takes,
        /// and each forwards to the instance method on the source message.
        /// </summary>
        private static SetStatisticAlarmInfoResponse ToSetResponse(
            GetStatisticAlarmInfoRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetStatisticAlarmInfoRequest ToSetRequest(
            GetStatisticAlarmInfoResponse source)
        {
            // The copied request keeps Target and Stat, which
            // SetStatisticAlarmInfoRequest.SendResult later checks against the reply's ID fields.
            return source.ToSetRequest();
        }

        /// <summary>
        /// Gets a list of all fields supported by this message class.
        /// </summary>
        /// <returns>A list of all field descriptors for this message class.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists the four parts in the same order Pack writes them.
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
                new StatIDFieldDescriptor(),
                new InfoResponseFieldDescriptor(),
                new AdditionalInfoResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets a list of fields of GetStatisticAlarmInfo that are considered IDs.
        /// </summary>
        /// <returns>A list of field descriptors identifying ID fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Target and Stat are the same two fields that SetStatisticAlarmInfoRequest.SendResult
            // requires to be equal between request and reply, throwing IDFieldMismatchException
            // when they differ.
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
                new StatIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets a list of fields of GetStatisticAlarmInfoRequest that can be edited.
        /// </summary>
        /// <returns>A list of field descriptors for editable fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Only the ID fields appear here. The Info and AdditionalInfo descriptors throw for
            // any parent other than a GetStatisticAlarmInfoResponse or
            // SetStatisticAlarmInfoRequest, so a GetStatisticAlarmInfoRequest could not use them.
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
                new StatIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets a list of fields of GetStatisticAlarmInfoResponse that can be seen.
        /// </summary>
        /// <returns>A list of field descriptors for viewable fields.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Matches GetAllFields, since a response carries all four parts.
            return new IFieldDescriptor[] {
                new TargetIDFieldDescriptor(),
                new StatIDFieldDescriptor(),
                new InfoResponseFieldDescriptor(),
                new AdditionalInfoResponseFieldDescriptor(),
            };
        }

        #endregion

        #region Inner classes defining fields

        /// <summary>
        /// Each nested descriptor reads or writes one property on whichever supported message type
        /// the parent turns out to be. A parent of any other type raises ArgumentException, and a
        /// null parent raises ArgumentNullException.
        /// </summary>
        private class TargetIDFieldDescriptor :
            FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return "Target device"; }
            }

            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                // IsAssignableFrom would also accept subclasses. For the sealed message classes
                // shown, it amounts to an exact type match, and the first matching branch returns.
                if (parent != null && typeof(GetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetStatisticAlarmInfoRequest)parent).Target;
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetStatisticAlarmInfoResponse)parent).Target;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetStatisticAlarmInfoRequest)parent).Target;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetStatisticAlarmInfoResponse)parent).Target;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value is assigned through the message's Target setter, so a null value throws
            /// ArgumentNullException from there rather than being stored.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetStatisticAlarmInfoRequest)parent).Target = value;
                    return;
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetStatisticAlarmInfoResponse)parent).Target = value;
                    return;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetStatisticAlarmInfoRequest)parent).Target = value;
                    return;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetStatisticAlarmInfoResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Uses the same dispatch as the Target descriptor, over the same four message types, for
        /// the Stat field.
        /// </summary>
        private class StatIDFieldDescriptor :
            FieldDescriptor<StatId>
        {
            public override string ShortName
            {
                get { return "Stat"; }
            }

            public override string LongName
            {
                get { return "Stat"; }
            }

            public override string Description
            {
                get { return "Statistic ID"; }
            }

            public override StatId GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetStatisticAlarmInfoRequest)parent).Stat;
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetStatisticAlarmInfoResponse)parent).Stat;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetStatisticAlarmInfoRequest)parent).Stat;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetStatisticAlarmInfoResponse)parent).Stat;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, StatId value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetStatisticAlarmInfoRequest)parent).Stat = value;
                    return;
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetStatisticAlarmInfoResponse)parent).Stat = value;
                    return;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetStatisticAlarmInfoRequest)parent).Stat = value;
                    return;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetStatisticAlarmInfoResponse)parent).Stat = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Info exists only on GetStatisticAlarmInfoResponse and SetStatisticAlarmInfoRequest, so
        /// those are the only two parents accepted.
        /// </summary>
        private class InfoResponseFieldDescriptor :
            FieldDescriptor<StatisticAlarmInfoBase>
        {
            public override string ShortName
            {
                get { return "Info"; }
            }

            public override string LongName
            {
                get { return "Info"; }
            }

            public override string Description
            {
                get { return "Statstic information"; }
            }

            public override StatisticAlarmInfoBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetStatisticAlarmInfoResponse)parent).Info;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetStatisticAlarmInfoRequest)parent).Info;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, StatisticAlarmInfoBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetStatisticAlarmInfoResponse)parent).Info = value;
                    return;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetStatisticAlarmInfoRequest)parent).Info = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles the entry list, which likewise is reached here only on the Get response and the
        /// Set request.
        /// </summary>
        private class AdditionalInfoResponseFieldDescriptor :
            FieldDescriptor<BoundedList<StatisticAlarmAdditionalInfoBase>>
        {
            public override string ShortName
            {
                get { return "AdditionalInfo"; }
            }

            public override string LongName
            {
                get { return "Additional Info"; }
            }

            public override string Description
            {
                get { return "Additional information"; }
            }

            /// <summary>
            /// Reports StatisticAlarmAdditionalInfoBase as the element type of this list field.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<StatisticAlarmAdditionalInfoBase>();
            }

            public override BoundedList<StatisticAlarmAdditionalInfoBase> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    // Returns the message's own list rather than a copy, so edits made through it
                    // change the parent message directly.
                    return ((GetStatisticAlarmInfoResponse)parent).AdditionalInfo;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetStatisticAlarmInfoRequest)parent).AdditionalInfo;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Replacing the list goes through the AdditionalInfo setter. A list whose
            /// MinimumEntries or MaximumEntries differ from the parent's current list therefore
            /// throws ArgumentException, and null throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<StatisticAlarmAdditionalInfoBase> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(GetStatisticAlarmInfoResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetStatisticAlarmInfoResponse)parent).AdditionalInfo = value;
                    return;
                }
                if (parent != null && typeof(SetStatisticAlarmInfoRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetStatisticAlarmInfoRequest)parent).AdditionalInfo = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }


        #endregion
    }
}
