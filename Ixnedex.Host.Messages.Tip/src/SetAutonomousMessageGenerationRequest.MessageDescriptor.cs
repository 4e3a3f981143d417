/*
 * Registers message 532 with the message framework: its request and response types, names,
 * category, conversions back to message 531, and the fields a tool can read or write on a request.
 * Here the listed fields belong to the request side: GetAllFields and GetRequestFields yield the
 * same two descriptors, and no response fields are listed, matching a set response that packs no
 * bytes. Both nested descriptors accept a GetAutonomousMessageGenerationResponse or a
 * SetAutonomousMessageGenerationRequest as parent, so the descriptors work on either class that
 * holds the entry list. The converters forward to ToGetResponse and ToGetRequest on the message
 * classes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class SetAutonomousMessageGenerationDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetAutonomousMessageGenerationRequest); } }
        public override Type ResponseType { get { return typeof(SetAutonomousMessageGenerationResponse); } }
        /// <summary>
        /// Matches the IMessagePart.MessageID that both set classes report; the converters below
        /// target 531, the ID the get classes report.
        /// </summary>
        public override ushort MessageID { get { return 532; } }
        public override string ShortName { get { return "SetAutonomousMessageGeneration"; } }
        public override string LongName { get { return "Set Autonomous Message Generation"; } }
        public override string Description { get { return "Control what autonomous messages OLT sends"; } }
        public override ICategory Category { get { return Categories.OltManagement; } }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {

                // Maps a set request to a get response holding a clone of its entries, so the
                // result has the same content as a reply to a read but shares no list with the
                // request.
                yield return new MessageConverter<SetAutonomousMessageGenerationRequest, GetAutonomousMessageGenerationResponse>(
                    "To Get Autonomous Message Generation Response",
                    531,
                    new MessagePartConverter<SetAutonomousMessageGenerationRequest, GetAutonomousMessageGenerationResponse>(ToGetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {

                // Maps a set response to a get request; neither has fields, so the result is
                // always a new empty instance.
                yield return new MessageConverter<SetAutonomousMessageGenerationResponse, GetAutonomousMessageGenerationRequest>(
                    "To Get Autonomous Message Generation Request",
                    531,
                    new MessagePartConverter<SetAutonomousMessageGenerationResponse, GetAutonomousMessageGenerationRequest>(ToGetRequest));
            }
        }

        /// <summary>
        /// Static wrappers that give MessagePartConverter a delegate of the needed signature; each
        /// one calls the instance method on the source object.
        /// </summary>
        private static GetAutonomousMessageGenerationResponse ToGetResponse(SetAutonomousMessageGenerationRequest source) => source.ToGetResponse();
        private static GetAutonomousMessageGenerationRequest ToGetRequest(SetAutonomousMessageGenerationResponse source) => source.ToGetRequest();
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new SetAutonomousMessageGenerationDescriptor.EntriesCountResponseFieldDescriptor();
            yield return new SetAutonomousMessageGenerationDescriptor.EntriesResponseFieldDescriptor();
        }

        /// <summary>
        /// The count descriptor comes first, in the same order in which Pack writes the count ahead
        /// of the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new SetAutonomousMessageGenerationDescriptor.EntriesCountResponseFieldDescriptor();
            yield return new SetAutonomousMessageGenerationDescriptor.EntriesResponseFieldDescriptor();
        }
        public SetAutonomousMessageGenerationDescriptor() { }

        /// <summary>
        /// Read-only field whose value is always Entries.Count cast to UInt16; CanSetValue is false
        /// because the count follows the list.
        /// </summary>
        private class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "EntriesCount"; } }
            public override string LongName { get { return "Entries Count"; } }
            public override string Description { get { return "Number of elements in Entries"; } }
            public override Boolean CanSetValue { get { return false; } }
            /// <summary>
            /// Checks for the get response first and then for the set request; a null parent throws
            /// ArgumentNullException and any other type throws ArgumentException.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetAutonomousMessageGenerationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAutonomousMessageGenerationResponse)parent).EntriesCount;
                if (parent != null && typeof(SetAutonomousMessageGenerationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetAutonomousMessageGenerationRequest)parent).EntriesCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }


        }

        private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.AutoMsgGenerationEntry>>
        {
            public override string ShortName { get { return "Entries"; } }
            public override string LongName { get { return "Entries"; } }
            public override string Description { get { return "Per-message generation options"; } }
            /// <summary>
            /// The count field is EntriesCount, matching the get side.
            /// </summary>
            public override IListFieldInfo GetListInfo() => new ListFieldInfo<Structures.AutoMsgGenerationEntry>(null, null, new EntriesCountResponseFieldDescriptor(), null);

            /// <summary>
            /// Returns the message's own list rather than a copy, so edits made through it change
            /// the message.
            /// </summary>
            public override BoundedList<Structures.AutoMsgGenerationEntry> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetAutonomousMessageGenerationResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetAutonomousMessageGenerationResponse)parent).Entries;
                if (parent != null && typeof(SetAutonomousMessageGenerationRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetAutonomousMessageGenerationRequest)parent).Entries;
                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Assigns through the message's Entries setter, which throws on a null list or on one
            /// with different MinimumEntries or MaximumEntries.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.AutoMsgGenerationEntry> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetAutonomousMessageGenerationResponse).IsAssignableFrom(parent.GetType()))
                    ((GetAutonomousMessageGenerationResponse)parent).Entries = value;
                else if (parent != null && typeof(SetAutonomousMessageGenerationRequest).IsAssignableFrom(parent.GetType()))
                    ((SetAutonomousMessageGenerationRequest)parent).Entries = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
