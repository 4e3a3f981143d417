/*
 * Registers message 531 with the message framework: its request and response types, names,
 * category, conversions to message 532, and the fields a tool can read or write on a reply.
 * GetAllFields and GetResponseFields yield the same two descriptors and no request fields are
 * listed, which matches a request that packs no bytes. Both nested descriptors accept a
 * GetAutonomousMessageGenerationResponse or a SetAutonomousMessageGenerationRequest as parent,
 * since both hold an Entries list of the same type. The converters forward to ToSetResponse and
 * ToSetRequest on the message classes.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetAutonomousMessageGenerationDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetAutonomousMessageGenerationRequest); } }
        public override Type ResponseType { get { return typeof(GetAutonomousMessageGenerationResponse); } }
        /// <summary>
        /// Matches the IMessagePart.MessageID that both the get request and get response classes
        /// report, while the converters below target 532, the ID the set classes report.
        /// </summary>
        public override ushort MessageID { get { return 531; } }
        public override string ShortName { get { return "GetAutonomousMessageGeneration"; } }
        public override string LongName { get { return "Get Autonomous Message Generation"; } }
        public override string Description { get { return "Control what autonomous messages OLT sends"; } }
        public override ICategory Category { get { return Categories.OltManagement; } }
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {

                // Maps a get request to a set response; ToSetResponse copies nothing because
                // neither message has any fields, so the result is always a new empty instance.
                yield return new MessageConverter<GetAutonomousMessageGenerationRequest, SetAutonomousMessageGenerationResponse>(
                    "To Set Autonomous Message Generation Response",
                    532,
                    new MessagePartConverter<GetAutonomousMessageGenerationRequest, SetAutonomousMessageGenerationResponse>(ToSetResponse));
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {

                // Maps a get reply to a set request that holds a clone of the reply's entries, so
                // later changes to the request's list do not reach the reply it came from.
                yield return new MessageConverter<GetAutonomousMessageGenerationResponse, SetAutonomousMessageGenerationRequest>(
                    "To Set Autonomous Message Generation Request",
                    532,
                    new MessagePartConverter<GetAutonomousMessageGenerationResponse, SetAutonomousMessageGenerationRequest>(ToSetRequest));
            }
        }

        /// <summary>
        /// These static wrappers give MessagePartConverter a delegate of the needed signature; each
        /// one just calls the instance method on the source object.
        /// </summary>
        private static SetAutonomousMessageGenerationResponse ToSetResponse(GetAutonomousMessageGenerationRequest source) => source.ToSetResponse();
        private static SetAutonomousMessageGenerationRequest ToSetRequest(GetAutonomousMessageGenerationResponse source) => source.ToSetRequest();
        /// <summary>
        /// Lists the count descriptor before the list descriptor, the same order in which Pack
        /// writes the count ahead of the entries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetAutonomousMessageGenerationDescriptor.EntriesCountResponseFieldDescriptor();
            yield return new GetAutonomousMessageGenerationDescriptor.EntriesResponseFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetAutonomousMessageGenerationDescriptor.EntriesCountResponseFieldDescriptor();
            yield return new GetAutonomousMessageGenerationDescriptor.EntriesResponseFieldDescriptor();
        }
        public GetAutonomousMessageGenerationDescriptor() { }

        /// <summary>
        /// Read-only field: its value is always Entries.Count cast to UInt16, so the count can
        /// change only when the list changes, never on its own.
        /// </summary>
        private class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "EntriesCount"; } }
            public override string LongName { get { return "Entries Count"; } }
            public override string Description { get { return "Number of elements in Entries"; } }
            public override Boolean CanSetValue { get { return false; } }
            /// <summary>
            /// Tests the parent's runtime type, get response first and then set request; a null
            /// parent throws ArgumentNullException, and a parent of any other type, such as a get
            /// request, throws ArgumentException.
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
            /// The count field passed in is EntriesCount, which holds the length of this list.
            /// </summary>
            public override IListFieldInfo GetListInfo() => new ListFieldInfo<Structures.AutoMsgGenerationEntry>(null, null, new EntriesCountResponseFieldDescriptor(), null);

            /// <summary>
            /// Returns the message's own list rather than a copy, so edits made through the
            /// returned list change the message.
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
            /// Both branches assign through the message's Entries setter, which throws on a null
            /// list or on one whose MinimumEntries or MaximumEntries differ from those of the
            /// current list.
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
