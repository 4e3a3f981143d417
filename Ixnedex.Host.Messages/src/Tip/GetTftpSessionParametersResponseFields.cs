/*
 * Describes the three response-only fields of the TFTP session parameter query (Options,
 * DevicesCount and Devices). Each one is a descriptor that reads and writes one property of
 * GetTftpSessionParametersResponseBase. GetTftpSessionParametersDescriptor lists all three after
 * the SessionID descriptor in its response-fields and all-fields lists.
 */
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region Options

	class GetTftpSessionParameters_Response_OptionsFieldDescriptor : FieldDescriptor<TftpSessionOptionsBase, GetTftpSessionParametersResponseBase>
	{

		public GetTftpSessionParameters_Response_OptionsFieldDescriptor()
			: base("Options", "Options", "TFTP session options")
		{ }


		public override TftpSessionOptionsBase GetValue(GetTftpSessionParametersResponseBase parent)
		{
			return parent.Options;
		}

		public override void SetValue(GetTftpSessionParametersResponseBase parent, TftpSessionOptionsBase value)
		{
			parent.Options = value;
		}

	}
	#endregion

	#region DevicesCount

	class GetTftpSessionParameters_Response_DevicesCountFieldDescriptor : FieldDescriptor<ushort, GetTftpSessionParametersResponseBase>
	{

		public GetTftpSessionParameters_Response_DevicesCountFieldDescriptor()
			: base("DevicesCount", "Devices Count", "Number of elements in Devices")
		{ }

		/// <summary>
		/// The count has no SetValue override and reports itself as not settable, so it can only be
		/// read from parent.DevicesCount and cannot be edited separately from Devices.
		/// </summary>
		public override bool CanSetValue
		{
			get { return false; }
		}

		public override ushort GetValue(GetTftpSessionParametersResponseBase parent)
		{
			return parent.DevicesCount;
		}
	}
	#endregion

	#region Devices

	class GetTftpSessionParameters_Response_DevicesFieldDescriptor : FieldDescriptor<BoundedList<TaggedLabelBase>, GetTftpSessionParametersResponseBase>
	{

		public GetTftpSessionParameters_Response_DevicesFieldDescriptor()
			: base("Devices", "Devices", "All devices to upgrade in this session (tagged OLT or tagged ONU labels only)")
		{ }

		public override IListFieldInfo GetListInfo()
		{
			// Links the Devices list to a new DevicesCount descriptor, the field that holds its
			// element count; the other three arguments are left null.
			return new ListFieldInfo<TaggedLabelBase>(null, null, new GetTftpSessionParameters_Response_DevicesCountFieldDescriptor(), null);
		}

		public override BoundedList<TaggedLabelBase> GetValue(GetTftpSessionParametersResponseBase parent)
		{
			return parent.Devices;
		}

		public override void SetValue(GetTftpSessionParametersResponseBase parent, BoundedList<TaggedLabelBase> value)
		{
			parent.Devices = value;
		}

	}
	#endregion
}
