// Generated Code

using System;
using System.IO;
using Utilities;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The response reuses the Get request layout, so it carries only Onu. Pack, Unpack and
	/// GetByteLength just call the base, so the wire format is identical.
	/// </summary>
	public class SetOnuIgmpSnoopingParametersResponse : GetOnuIgmpSnoopingParametersRequestBase, IMessageResponse, IEquatable<SetOnuIgmpSnoopingParametersResponse>
	{
	    public SetOnuIgmpSnoopingParametersResponse()
	    {
	    }
	    /// <summary>
	    /// 0x008A must match the value given to the descriptor below.
	    /// </summary>
	    ushort IMessagePart.MessageID
	    {
	        get
	        {
	            return 0x008A;
	        }
	    }
        /// <summary>
        /// The cast selects the base class's IEquatable overload, so only the inherited Onu decides
        /// equality.
        /// </summary>
        public bool Equals(SetOnuIgmpSnoopingParametersResponse other)
        {
            if (other == null)
			{
                return false;
			}
			else
			{
	            return base.Equals((GetOnuIgmpSnoopingParametersRequestBase)other);
			}
        }

		public override void Pack(BinaryWriter writer)
	    {
	        base.Pack(writer);
	    }
	    public override void Unpack(BinaryReader reader)
	    {
	        base.Unpack(reader);
	    }
	    public override int GetByteLength()
	    {
			int length = base.GetByteLength();
	        return length;
	    }
		/// <summary>
		/// The copy receives Onu.Clone() rather than the same Onu reference. A null Onu throws
		/// NullReferenceException here.
		/// </summary>
		public SetOnuIgmpSnoopingParametersResponse Clone()
		{
			SetOnuIgmpSnoopingParametersResponse ret = new SetOnuIgmpSnoopingParametersResponse();
			ret.Onu = Onu.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		 
		/// <summary>
		/// Builds the matching Get request, also with a cloned Onu. The descriptor's response
		/// converter calls this.
		/// </summary>
		public GetOnuIgmpSnoopingParametersRequest ToGetRequest()
		{
			var result = new GetOnuIgmpSnoopingParametersRequest();
			result.Onu = Onu.Clone();
			return result;
		}

	} // end class

	/// <summary>
	/// Registers the Set request and response types under ID 0x008A in the Igmp category.
	/// </summary>
	internal class SetOnuIgmpSnoopingParametersDescriptor : MessageDescriptor
	{
        public SetOnuIgmpSnoopingParametersDescriptor()
            : base(typeof(SetOnuIgmpSnoopingParametersRequest), typeof(SetOnuIgmpSnoopingParametersResponse), 0x008A, "SetOnuIgmpSnoopingParameters", "Set ONU IGMP Snooping Parameters", "ONU IGMP Snooping configuration", Categories.Igmp)
        {
        }

        /// <summary>
        /// Converts a Set request into a Get response (ID 0x0089) through the static helper below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
	            return new IMessageConverter[]
				{
					new MessageConverter<SetOnuIgmpSnoopingParametersRequest, GetOnuIgmpSnoopingParametersResponse>("Get ONU IGMP Snooping Parameters Response", 0x0089, ToGetResponse)
				};
			}
		}
		/// <summary>
		/// Converts a Set response into a Get request (ID 0x0089), so the Onu it echoes can be
		/// queried again.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
	            return new IMessageConverter[]
				{
					new MessageConverter<SetOnuIgmpSnoopingParametersResponse, GetOnuIgmpSnoopingParametersRequest>("Get ONU IGMP Snooping Parameters Request", 0x0089, ToGetRequest)
				};
			}
		}
        
        private static GetOnuIgmpSnoopingParametersResponse ToGetResponse(SetOnuIgmpSnoopingParametersRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuIgmpSnoopingParametersRequest ToGetRequest(SetOnuIgmpSnoopingParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The request carries Onu plus the six snooping parameters. Onu is the only ID field and
        /// the only response field, which matches the response class.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_PortCfgFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_FwdModeFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_RobustnessCountFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_LastMemberQueryCountFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_PortCfgCountFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_PortCfgFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_FwdModeFieldDescriptor(),
				new GetOnuIgmpSnoopingParameters_Response_SnoopModeFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOnuIgmpSnoopingParameters_IDField_OnuFieldDescriptor(),
				};
        }
	}
}
