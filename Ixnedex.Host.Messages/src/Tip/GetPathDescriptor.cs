/*
 * Describes the GetPath message for generic tooling. It binds GetPathRequest and GetPathResponse
 * under ID 0x177, which is 375, the MessageID both classes return. It lists the fields of each
 * side and offers converters into the Set Path pair under ID 0x178. Field descriptors read and
 * write one property of a given parent object, so callers can handle fields without knowing the
 * concrete message type. Every property and method builds new arrays and descriptor instances on
 * each call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    #region Descriptor



    #region GetPath_Response_UsageCountFieldDescriptor

    /// <summary>
    /// Exposes GetPathResponse.UsageCount as a ushort field; the field exists only on the response,
    /// so the get request has no such field.
    /// </summary>
    internal class GetPath_Response_UsageCountFieldDescriptor : FieldDescriptor<ushort, GetPathResponse>
    {
        #region Public Constructors

        public GetPath_Response_UsageCountFieldDescriptor() : base("UsageCount", "Usage Count", "Usage count (included only in the get response)") {}

        #endregion

        #region Public Methods

        public override ushort GetValue(GetPathResponse parent)
        {
            return parent.UsageCount;
        }

        public override void SetValue(GetPathResponse parent, ushort value)
        {
            parent.UsageCount = value;
        }

        #endregion
    }

    #endregion

    #region GetPathDescriptor

    internal class GetPathDescriptor : MessageDescriptor
    {
        #region Public Constructors

        public GetPathDescriptor() : base(typeof(GetPathRequest), typeof(GetPathResponse), 0x177, "GetPath", "Get Path", "Manage user-defined path labels", Categories.Domain)
        {
        }

        #endregion

        #region Public Properties

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // Maps a get request to a Set Path response by delegating to
            // GetPathRequest.ToSetResponse, which copies only Id.
            get { return new IMessageConverter[] { new MessageConverter<GetPathRequest, SetPathResponse>("Set Path Response", 0x178, ToSetResponse) }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            // Maps a get response to a Set Path request through GetPathResponse.ToSetRequest,
            // which copies Id and clones both endpoints but drops UsageCount.
            get { return new IMessageConverter[] { new MessageConverter<GetPathResponse, SetPathRequest>("Set Path Request", 0x178, ToSetRequest) }; }
        }

        #endregion

        #region Public Methods
        #region Converter methods

        private static SetPathResponse ToSetResponse(GetPathRequest source) { return source.ToSetResponse(); }
        
        private static SetPathRequest ToSetRequest(GetPathResponse source) { return source.ToSetRequest(); }
        #endregion

        /// <summary>
        /// UsageCount comes first here, unlike GetResponseFields, which follows the wire order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetPath_Response_UsageCountFieldDescriptor(), new SetPath_IDField_IdFieldDescriptor(), new SetPath_Request_EndpointAFieldDescriptor(), new SetPath_Request_EndpointBFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Id is the only key field; GetPathRequest.SendResult checks that the reply repeats
            // it.
            return new IFieldDescriptor[] { new SetPath_IDField_IdFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The request body is only Id, matching what SetPathResponseBase packs.
            return new IFieldDescriptor[] { new SetPath_IDField_IdFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Ordered as GetPathResponse packs them: Id, EndpointA and EndpointB from the base,
            // then UsageCount.
            return new IFieldDescriptor[] { new SetPath_IDField_IdFieldDescriptor(), new SetPath_Request_EndpointAFieldDescriptor(), new SetPath_Request_EndpointBFieldDescriptor(), new GetPath_Response_UsageCountFieldDescriptor() };
        }

        #endregion
    }

    #endregion

    #endregion
}
