/*
 * Describes message 531, which reads which autonomous messages the OLT generates, to the message
 * framework. It supplies the request and response types, names and category, plus converters that
 * turn a get request into a set response and a get response into a set request for message 532.
 * The conversion itself is delegated to methods on the message objects. Field descriptors expose
 * the response's Entries list and its element count, and the list descriptor names the count
 * descriptor as its length source.
 */
namespace Ixnedex.Host.Messages.Tip
{
    #region Namespaces

    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    using Ixnedex.Host.Messages.Tip.Structures;
    #endregion

    /// <summary>
    /// Ties the get request and response types to message ID 531 so the framework can find, label
    /// and categorise this message.
    /// </summary>
    internal class GetAutonomousMessageGenerationDescriptor : MessageDescriptor
    {
        #region Constructors

        /// <summary>
        /// The base constructor receives the request type, the response type, the ID, an internal
        /// name, a display name, a description and the OLT management category.
        /// </summary>
        public GetAutonomousMessageGenerationDescriptor()
            : base(typeof(GetAutonomousMessageGenerationRequest),
                   typeof(GetAutonomousMessageGenerationResponse),
                   531,
                   "GetAutonomousMessageGeneration",
                   "Get Autonomous Message Generation",
                   "Control what autonomous messages OLT sends",
                   Categories.OltManagement)
        { }

        #endregion

        #region Methods

        /// <summary>
        /// Converters map between the get and set messages (ID 532) so a read value can be turned
        /// straight into a set.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {new MessageConverter<GetAutonomousMessageGenerationRequest, SetAutonomousMessageGenerationResponse>("Set Autonomous Message Generation Response", 532, ToSetResponse) }; } }

        /// <summary>
        /// Lets a response read from the device be reused directly as the body of a set request for
        /// message 532.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {new MessageConverter<GetAutonomousMessageGenerationResponse, SetAutonomousMessageGenerationRequest>("Set Autonomous Message Generation Request", 532, ToSetRequest) }; } }

        /// <summary>
        /// Holds no conversion logic of its own; the request object builds its matching set
        /// response.
        /// </summary>
        private static SetAutonomousMessageGenerationResponse ToSetResponse(GetAutonomousMessageGenerationRequest source)
        {
            return source.ToSetResponse();
        }

        /// <summary>
        /// Delegates to the response object, which builds the set request from its own values.
        /// </summary>
        private static SetAutonomousMessageGenerationRequest ToSetRequest(GetAutonomousMessageGenerationResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists only the two response descriptors, the same as GetResponseFields, so the request
        /// has no described fields; the count comes before the list it sizes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutonomousMessageGeneration_Response_EntriesCountFieldDescriptor(),new GetAutonomousMessageGeneration_Response_EntriesFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetAutonomousMessageGeneration_Response_EntriesCountFieldDescriptor(),new GetAutonomousMessageGeneration_Response_EntriesFieldDescriptor(),
            };
        }
        #endregion
    }

    /// <summary>
    /// Read-only: the count is derived from Entries, so CanSetValue is false.
    /// </summary>
    internal class GetAutonomousMessageGeneration_Response_EntriesCountFieldDescriptor : FieldDescriptor<ushort, GetAutonomousMessageGenerationResponseBase>
    {
        public GetAutonomousMessageGeneration_Response_EntriesCountFieldDescriptor()
            : base("EntriesCount", "Entries Count", "Number of elements in Entries")
        { }

        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Works on the response base type, so any response subclass can be read through this
        /// descriptor.
        /// </summary>
        public override ushort GetValue(GetAutonomousMessageGenerationResponseBase parent) { return parent.EntriesCount; }
    }

    /// <summary>
    /// Unlike the count, this field can be written, which is how a caller changes the entries
    /// before converting to a set.
    /// </summary>
    internal class GetAutonomousMessageGeneration_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<AutoMsgGenerationEntry>, GetAutonomousMessageGenerationResponseBase>
    {
        public GetAutonomousMessageGeneration_Response_EntriesFieldDescriptor()
            : base("Entries", "Entries", "Per-message generation options")
        { }

        /// <summary>
        /// Builds a new count descriptor on each call rather than sharing one instance.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            // No minimum or maximum bound on the list; its length comes from the count field.
            return new ListFieldInfo<AutoMsgGenerationEntry>(
              minLength: null,
              maxLength: null,
              countField: new GetAutonomousMessageGeneration_Response_EntriesCountFieldDescriptor(),
              delimiterValue: null);
        }

        public override BoundedList<AutoMsgGenerationEntry> GetValue(GetAutonomousMessageGenerationResponseBase parent) { return parent.Entries; }

        /// <summary>
        /// Replaces the response's Entries with the given list.
        /// </summary>
        public override void SetValue(GetAutonomousMessageGenerationResponseBase parent, BoundedList<AutoMsgGenerationEntry> value) { parent.Entries = value; }
    }
}
