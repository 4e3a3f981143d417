/*
 * Describes message 556 to the message framework: it names the request and response types, the
 * message name, display name, description and category. It also lists which field descriptors make
 * up the ID, request, response and full field sets. SessionID belongs to both directions and is
 * the ID field, while the response adds a read-only device status count and the device status
 * list. Each field descriptor reads or writes one property of a request or response object, and
 * the list descriptor links the list to the count descriptor. Both converter lists are empty.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTftpSessionStatusDescriptor : MessageDescriptor
    {
        #region Constructors
        /// <summary>
        /// The number 556 must stay equal to the MessageID that GetTftpSessionStatusRequest and
        /// GetTftpSessionStatusResponse return, so the descriptor and the message classes change
        /// together.
        /// </summary>
        public GetTftpSessionStatusDescriptor()
            : base(typeof(GetTftpSessionStatusRequest), typeof(GetTftpSessionStatusResponse), 556, "GetTftpSessionStatus", "Get TFTP Session Status", "Inquire about the status of a particular TFTP upgrade session", Categories.Tftp)
        { }
        #endregion

        /// <summary>
        /// An empty array means no converters are applied to requests; ResponseConverters below
        /// does the same for responses.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        #region BuildFieldDescriptors
        /// <summary>
        /// Each call builds new descriptor instances, in the order SessionID, then the count, then
        /// the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetTftpSessionStatus_IDField_SessionIDFieldDescriptor(),
                new GetTftpSessionStatus_Response_DeviceStatusCountFieldDescriptor(),
                new GetTftpSessionStatus_Response_DeviceStatusFieldDescriptor(),
			};
        }
        /// <summary>
        /// SessionID is the only ID field, and it is the same value SendResult compares between
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetTftpSessionStatus_IDField_SessionIDFieldDescriptor(),
			};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetTftpSessionStatus_IDField_SessionIDFieldDescriptor(),
			};
        }
        /// <summary>
        /// The response field set repeats SessionID because the response carries it back next to
        /// the status data.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetTftpSessionStatus_IDField_SessionIDFieldDescriptor(),
                new GetTftpSessionStatus_Response_DeviceStatusCountFieldDescriptor(),
                new GetTftpSessionStatus_Response_DeviceStatusFieldDescriptor(),
			};
        }
        #endregion
    }
}

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Accessors exist for both the request and the response type, which is why this one descriptor
    /// can appear in the ID, request and response field sets.
    /// </summary>
    internal class GetTftpSessionStatus_IDField_SessionIDFieldDescriptor : FieldDescriptor<ushort, GetTftpSessionStatusRequest, GetTftpSessionStatusResponse>
    {
        #region Constructors

        public GetTftpSessionStatus_IDField_SessionIDFieldDescriptor()
            : base("SessionID", "Session I D", "Target TFTP session ID")
        { }

        #endregion

        #region FieldDescriptor<ushort, GetTftpSessionStatusRequest> Members

        public override ushort GetValue(GetTftpSessionStatusRequest parent) { return parent.SessionID; }
        public override void SetValue(GetTftpSessionStatusRequest parent, ushort value) { parent.SessionID = value; }

        #endregion

        #region FieldDescriptor<ushort,GetTftpSessionStatusResponse> Members

        public override ushort GetValue(GetTftpSessionStatusResponse parent) { return parent.SessionID; }
        public override void SetValue(GetTftpSessionStatusResponse parent, ushort value) { parent.SessionID = value; }

        #endregion
    }
}

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTftpSessionStatus_Response_DeviceStatusCountFieldDescriptor : FieldDescriptor<ushort, GetTftpSessionStatusResponse>
    {
        #region Constructors

        public GetTftpSessionStatus_Response_DeviceStatusCountFieldDescriptor()
            : base("DeviceStatusCount", "Device Status Count", "Number of elements in Device Status")
        { }

        #endregion

        #region FieldDescriptors Members
        /// <summary>
        /// The count comes from DeviceStatus.Count in the response and has no setter there, so it
        /// reports itself as not settable and overrides only GetValue.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        #endregion

        #region FieldDescriptor<ushort, GetTftpSessionStatusResponse> Members

        public override ushort GetValue(GetTftpSessionStatusResponse parent) { return parent.DeviceStatusCount; }

        #endregion
    }
}

namespace Ixnedex.Host.Messages.Tip
{
    internal class GetTftpSessionStatus_Response_DeviceStatusFieldDescriptor
        : FieldDescriptor<BoundedList<TftpSessionDeviceStatus>, GetTftpSessionStatusResponse>
    {
        #region Constructors
        public GetTftpSessionStatus_Response_DeviceStatusFieldDescriptor()
            : base("DeviceStatus", "Device Status", "Status of the TFTP session (dependant on the session type)")
        { }
        #endregion

        #region FieldDescriptor<BoundedList<TftpSessionDeviceStatus>, GetTftpSessionStatusResponse> Members

        public override IListFieldInfo GetListInfo()
        {
            // Pairs the list with a new count descriptor, whose value is derived from
            // DeviceStatus.Count; the other three arguments are null.
            return new ListFieldInfo<TftpSessionDeviceStatus>(null, null, new GetTftpSessionStatus_Response_DeviceStatusCountFieldDescriptor(), null);
        }
        public override BoundedList<TftpSessionDeviceStatus> GetValue(GetTftpSessionStatusResponse parent) { return parent.DeviceStatus; }
        /// <summary>
        /// The value goes through the response's DeviceStatus setter, which rejects null and any
        /// list whose MinimumEntries or MaximumEntries differ from the current list's.
        /// </summary>
        public override void SetValue(GetTftpSessionStatusResponse parent, BoundedList<TftpSessionDeviceStatus> value) { parent.DeviceStatus = value; }

        #endregion
    }
}
