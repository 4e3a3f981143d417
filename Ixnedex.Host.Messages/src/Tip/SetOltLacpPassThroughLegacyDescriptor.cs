/*
 * Describes the set message for OLT LACP pass-through under message ID 243, tying its request and
 * response types to their field lists and to converters that map each side onto the get message
 * with ID 242. Each converter property builds a new one-element array on every read. Each
 * converter calls a static helper, which calls the conversion method on the source message.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
	internal class SetOltLacpPassThroughLegacyDescriptor : MessageDescriptor
	{
		public SetOltLacpPassThroughLegacyDescriptor() : base(typeof(SetOltLacpPassThroughLegacyRequest), typeof(SetOltLacpPassThroughLegacyResponse), 243, "SetOltLacpPassThroughLegacy", "Set OLT LACP Pass Through (Legacy)", "OLT port LACP pass-through configuration", Categories.Orphan)
		{
		}


		public override IEnumerable<IMessageConverter> RequestConverters { 
			get 
			{
				// A Set request maps to a Get response, not a Get request; the direction is
				// reversed in ResponseConverters below.
				return new IMessageConverter[1]{ new MessageConverter<SetOltLacpPassThroughLegacyRequest, GetOltLacpPassThroughLegacyResponse>("Get OLT LACP Pass Through (Legacy) Response", 242, ToGetResponse)};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters { 
			get 
			{
				// The Set response carries only Target, so this conversion yields a Get request
				// holding a clone of that Target and nothing else.
				return new IMessageConverter[1]{ new MessageConverter<SetOltLacpPassThroughLegacyResponse, GetOltLacpPassThroughLegacyRequest>("Get OLT LACP Pass Through (Legacy) Request", 242, ToGetRequest)};
			}
		}

		static private GetOltLacpPassThroughLegacyResponse ToGetResponse (SetOltLacpPassThroughLegacyRequest source)
		{
			return source.ToGetResponse();
		}

		static private GetOltLacpPassThroughLegacyRequest ToGetRequest (SetOltLacpPassThroughLegacyResponse source)
		{
			return source.ToGetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields ()
		{
			return new IFieldDescriptor[2]{ 
																new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor(),
																new GetOltLacpPassThroughLegacy_Response_ParamFieldDescriptor()};
		}

		/// <summary>
		/// Target alone identifies the message; GetResponseFields below returns the same single
		/// field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields ()
		{
			return new IFieldDescriptor[1]{ new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor()};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields ()
		{
			return new IFieldDescriptor[2]{ 
																new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor(),
																new GetOltLacpPassThroughLegacy_Response_ParamFieldDescriptor()};
		}

		/// <summary>
		/// Only Target is listed, matching the Set response, which packs nothing beyond its base
		/// type.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields ()
		{
			return new IFieldDescriptor[1]{ new GetOltLacpPassThroughLegacy_IDField_TargetFieldDescriptor()};
		}
	}
}
