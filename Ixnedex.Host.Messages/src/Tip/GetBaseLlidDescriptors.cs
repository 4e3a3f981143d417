/*
 * Describes the get-base-LLID message pair (ID 651) to the message framework: which request and
 * response types it links, its display names and category, and which fields each side carries. The
 * PortLabel Default field is the ID field shared by request and response, while the UInt16
 * BaseLlid field exists only in the response. Converters turn a request into a Set response, and a
 * response into a Set request (ID 652), by calling the message types' own ToSetResponse and
 * ToSetRequest, which clone Default and copy BaseLlid.
 */
#region Imports

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Ixnedex.Host.Messages;
#endregion

namespace Ixnedex.Host.Messages.Tip
{
	internal class GetBaseLlidDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The number 651 must match the MessageID that both GetBaseLlidRequest and
		/// GetBaseLlidResponse return through IMessagePart.
		/// </summary>
		public GetBaseLlidDescriptor()
			: base(typeof(GetBaseLlidRequest),
				  typeof(GetBaseLlidResponse),
				  651,
				  "GetBaseLlid",
				  "Get Base LLID",
				  String.Empty,
				  Categories.OltManagement)
		{
		}

        #region Conversion Descriptors

        /// <summary>
        /// Each read builds a new array whose single converter maps a GetBaseLlidRequest onto a
        /// message-652 SetBaseLlidResponse that carries a cloned Default.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetBaseLlidRequest, SetBaseLlidResponse>("Set Base LLID Response", 652, ToSetResponse)
                };
            }
        }

        /// <summary>
        /// The mirror of the request converter: a response read from the OLT becomes a
        /// SetBaseLlidRequest with the same port and BaseLlid, so the value can be written back.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetBaseLlidResponse, SetBaseLlidRequest>("Set Base LLID Request", 652, ToSetRequest)
                };
            }
        }

        private static SetBaseLlidResponse ToSetResponse(GetBaseLlidRequest source)
        {
            return source.ToSetResponse();
        }

		private static SetBaseLlidRequest ToSetRequest(GetBaseLlidResponse source)
		{
			return source.ToSetRequest();
		}

        #endregion

		/// <summary>
		/// Default appears once here even though both sides carry it; BaseLlid is added from the
		/// response side.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetBaseLlid_IDField_DefaultFieldDescriptor(),
				new GetBaseLlid_Response_BaseLlidFieldDescriptor(),
			};
		}

		/// <summary>
		/// Default is the only ID field; the request's SendResult throws when a successful
		/// response's Default differs from the one sent.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetBaseLlid_IDField_DefaultFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetBaseLlid_IDField_DefaultFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetBaseLlid_IDField_DefaultFieldDescriptor(),
				new GetBaseLlid_Response_BaseLlidFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// Supplies accessors for both the request and response base types, so one descriptor serves
	/// the ID field on either side.
	/// </summary>
	internal class GetBaseLlid_IDField_DefaultFieldDescriptor : FieldDescriptor<PortLabel, GetBaseLlidRequestBase, GetBaseLlidResponseBase>
	{
		public GetBaseLlid_IDField_DefaultFieldDescriptor()
			: base("Default", "Default", String.Empty)
		{
		}

		public override PortLabel GetValue(GetBaseLlidRequestBase parent)
		{
			return parent.Default;
		}

		public override void SetValue(GetBaseLlidRequestBase parent, PortLabel value)
		{
			parent.Default = value;
		}

		public override PortLabel GetValue(GetBaseLlidResponseBase parent)
		{
			return parent.Default;
		}

		public override void SetValue(GetBaseLlidResponseBase parent, PortLabel value)
		{
			parent.Default = value;
		}
	}

	/// <summary>
	/// Bound only to the response base type, so requests carry no BaseLlid.
	/// </summary>
	internal class GetBaseLlid_Response_BaseLlidFieldDescriptor : FieldDescriptor<UInt16, GetBaseLlidResponseBase>
	{
		public GetBaseLlid_Response_BaseLlidFieldDescriptor()
			: base("BaseLlid", "Base LLID", String.Empty)
		{
		}

		public override UInt16 GetValue(GetBaseLlidResponseBase parent)
		{
			return parent.BaseLlid;
		}

		public override void SetValue(GetBaseLlidResponseBase parent, UInt16 value)
		{
			parent.BaseLlid = value;
		}
	}
}
