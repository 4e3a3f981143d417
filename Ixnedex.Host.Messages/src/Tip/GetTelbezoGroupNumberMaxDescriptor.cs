/*
 * Describes message 282, which reads the largest number of groups allowed to join one ONU port,
 * and pairs it with the set message 283 through converters. A get request can be turned into a set
 * response, and a get response into a set request, each by calling the conversion method on the
 * message object itself. The field descriptors are typed on the request and response base classes
 * and on TelbezoOnuPortLabelBase, so they work with any derived message or port label. TargetPort
 * is the ID field and the only request field; the response adds MaxGroups.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// TELBEZO Get Group Number Max
    /// </summary>
    /// <remarks>
    /// <para>
    /// Manage the maximum number of groups that can join a port
    /// </para>
    /// <para>
    /// Message ID: 282 (0x011a) - Request
    /// </para>
    /// <para>
    /// Message ID: 282 (0x011a) - Response
    /// </para>
    /// </remarks>
    internal class GetTelbezoGroupNumberMaxDescriptor : MessageDescriptor
    {
        public GetTelbezoGroupNumberMaxDescriptor() :
            base(typeof(GetTelbezoGroupNumberMaxRequest), typeof(GetTelbezoGroupNumberMaxResponse), 282, "GetTelbezoGroupNumberMax", "TELBEZO Get Group Number Max", "Manage the maximum number of groups that can join a port", Categories.Telbezo)
        {}

        public override IEnumerable<IMessageConverter> RequestConverters
        {
			get
			{
				// Converts to the set response with ID 283, using the private static ToSetResponse
				// as the conversion delegate.
				return new IMessageConverter[] { new MessageConverter<GetTelbezoGroupNumberMaxRequest, SetTelbezoGroupNumberMaxResponse>("TELBEZO Set Group Number Max Response", 283, ToSetResponse) };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The mirror case: a get response, which holds both TargetPort and MaxGroups,
				// becomes a set request for message 283.
				return new IMessageConverter[] { new MessageConverter<GetTelbezoGroupNumberMaxResponse, SetTelbezoGroupNumberMaxRequest>("TELBEZO Set Group Number Max Request", 283, ToSetRequest) };
			}
		}
		
		/// <summary>
		/// These static wrappers let MessageConverter take a method group while the conversion
		/// itself stays in the message classes.
		/// </summary>
		private static SetTelbezoGroupNumberMaxResponse ToSetResponse(GetTelbezoGroupNumberMaxRequest source) { return source.ToSetResponse(); }
		
		private static SetTelbezoGroupNumberMaxRequest ToSetRequest(GetTelbezoGroupNumberMaxResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// Creates fresh descriptor instances on each call; this list is the same as the response
        /// field list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor(), new GetTelbezoGroupNumberMax_Response_MaxGroupsFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor() };
        }

        /// <summary>
        /// Only the port identifies the request; MaxGroups comes back in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor(), new GetTelbezoGroupNumberMax_Response_MaxGroupsFieldDescriptor() };
        }
    }

    /// <summary>
    /// TELBEZO Get Group Number Max Request - Target Port
    /// </summary>
    /// <remarks>
    /// Target ONU port
    /// </remarks>
    internal class GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabelBase, GetTelbezoGroupNumberMaxRequestBase, GetTelbezoGroupNumberMaxResponseBase>
    {
        /// <summary>
        /// Typed on the base classes, so the same accessors serve every class derived from
        /// GetTelbezoGroupNumberMaxRequestBase or GetTelbezoGroupNumberMaxResponseBase.
        /// </summary>
        public GetTelbezoGroupNumberMax_IDField_TargetPortFieldDescriptor() :
            base("TargetPort", "Target Port", "Target ONU port")
        {}

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoGroupNumberMaxRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoGroupNumberMaxRequestBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
        
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoGroupNumberMaxResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoGroupNumberMaxResponseBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }
    
    /// <summary>
    /// TELBEZO Get Group Number Max Response - Max Groups
    /// </summary>
    /// <remarks>
    /// Max number of groups that can join this port simultaniously
    /// </remarks>
    internal class GetTelbezoGroupNumberMax_Response_MaxGroupsFieldDescriptor : FieldDescriptor<byte, GetTelbezoGroupNumberMaxResponseBase>
    {
        /// <summary>
        /// MaxGroups is a byte, so the value this descriptor carries is limited to 0 through 255.
        /// </summary>
        public GetTelbezoGroupNumberMax_Response_MaxGroupsFieldDescriptor() :
            base("MaxGroups", "Max Groups", "Max number of groups that can join this port simultaniously")
        {}

        public override byte GetValue(GetTelbezoGroupNumberMaxResponseBase parent)
        {
            return parent.MaxGroups;
        }

        public override void SetValue(GetTelbezoGroupNumberMaxResponseBase parent, byte value)
        {
            parent.MaxGroups = value;
        }
    }
}
