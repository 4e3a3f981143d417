/*
 * Describes message 0x012E, which sets the OLT's NVS-enabled status for after the next boot. It
 * registers the request and response types, converters to the matching get messages under 0x012D,
 * and one field descriptor for the request's AfterNextBoot flag.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	internal class SetOltNvsEnabledDescriptor : MessageDescriptor
	{
		public SetOltNvsEnabledDescriptor()
			: base(typeof(SetOltNvsEnabledRequest), typeof(SetOltNvsEnabledResponse), 0x012E, "SetOltNvsEnabled", "Set OLT NVS Enabled", "Sets whether or not NVS is enabled for the OLT", Categories.OltManagement)
		{
		}

		#region Request Converters

		/// <summary>
		/// A set request can be converted into a 0x012D get response through the request's own
		/// ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return
					new[]
					{
						new MessageConverter<SetOltNvsEnabledRequest, GetOltNvsEnabledResponse>("Get OLT NVS Enabled Response", 0x012D, ToGetResponse)
					};
			}
		}

		private static GetOltNvsEnabledResponse ToGetResponse(SetOltNvsEnabledRequest source)
		{
			return source.ToGetResponse();
		}

		#endregion

		#region Response Converters

		/// <summary>
		/// A set response can be converted into a 0x012D get request through the response's own
		/// ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return
					new[]
					{
						new MessageConverter<SetOltNvsEnabledResponse, GetOltNvsEnabledRequest>("Get OLT NVS Enabled Request", 0x012D, ToGetRequest)
					};
			}
		}

		private static GetOltNvsEnabledRequest ToGetRequest(SetOltNvsEnabledResponse source)
		{
			return source.ToGetRequest();
		}

		#endregion

		/// <summary>
		/// AfterNextBoot is the only field listed, both here and in GetRequestFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			       	{
						new SetOltNvsEnabled_Request_AfterNextBootFieldDescriptor() ,
			       	};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			       	{
						new SetOltNvsEnabled_Request_AfterNextBootFieldDescriptor() ,
			       	};
		}
	}

	/// <summary>
	/// Gives the framework typed, named access to the AfterNextBoot flag on any
	/// SetOltNvsEnabledRequestBase, through the GetValue and SetValue pair.
	/// </summary>
	internal class SetOltNvsEnabled_Request_AfterNextBootFieldDescriptor : FieldDescriptor<bool, SetOltNvsEnabledRequestBase>
	{
		public SetOltNvsEnabled_Request_AfterNextBootFieldDescriptor()
			: base("AfterNextBoot", "After Next Boot", "OLT NVS enabled status after next boot")
		{
		}

		public override bool GetValue(SetOltNvsEnabledRequestBase parent)
		{
			return parent.AfterNextBoot;
		}

		public override void SetValue(SetOltNvsEnabledRequestBase parent, bool value)
		{
			parent.AfterNextBoot = value;
		}
	}
}
