using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set Shaper Drop-down Weights
	/// </summary>
	internal class SetShaperDropDownWeightsDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
	{
		/// <summary>
		/// Create a new instance of the descriptor
		/// </summary>
		public SetShaperDropDownWeightsDescriptor()
			: base(typeof(SetShaperDropDownWeightsRequest), typeof(SetShaperDropDownWeightsResponse), 110, "SetShaperDropDownWeights", "Set Shaper Drop-down Weights", "Manage shaper drop-down weights", Categories.SlaControl)
		{
		}

		/// <summary>
		/// Dependent message conversions from request messages to other messages
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				// A new array is built on every read, so callers get fresh converter instances
				// each time.
				return new Ixnedex.Host.MessageFramework.IMessageConverter[]
				{
					 new Ixnedex.Host.MessageFramework.MessageConverter<SetShaperDropDownWeightsRequest, GetShaperDropDownWeightsResponse>("Get Shaper Drop-down Weights Response", 109,ToGetResponse)
				};
			}
		}

		/// <summary>
		/// Dependent message conversions from the response message to other messages
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
		{
			get
			{
				return new Ixnedex.Host.MessageFramework.IMessageConverter[]
				{
					 new Ixnedex.Host.MessageFramework.MessageConverter<SetShaperDropDownWeightsResponse, GetShaperDropDownWeightsRequest>("Get Shaper Drop-down Weights Request", 109,ToGetRequest)
				};
			}
		}

        /// <summary>
        /// Function to perform the conversion for Get Shaper Drop-down Weights Response
        /// </summary>
        private static GetShaperDropDownWeightsResponse ToGetResponse(SetShaperDropDownWeightsRequest source)
        {
            return source.ToGetResponse();
        }

		/// <summary>
		/// Function to perform the conversion for Get Shaper Drop-down Weights Request
		/// </summary>
		private static GetShaperDropDownWeightsRequest ToGetRequest(SetShaperDropDownWeightsResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Return a collection of all items used by this message
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
		{
			// The field order here follows the wire order: Dir first, then Weights.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetShaperDropDownWeights_IDField_DirFieldDescriptor()
				,new GetShaperDropDownWeights_Response_WeightsFieldDescriptor()
			};
		}

		/// <summary>
		/// Return a collection of all items used in IDs, or an empty collection if
		/// there are no ID fields
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetIDFields()
		{
			// Dir is the one field a response is checked against.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetShaperDropDownWeights_IDField_DirFieldDescriptor()
			};
		}

		/// <summary>
		/// Return a collection of all the items in a request, including ID fields
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetShaperDropDownWeights_IDField_DirFieldDescriptor()
				,new GetShaperDropDownWeights_Response_WeightsFieldDescriptor()
			};
		}

		/// <summary>
		/// Return a collection of all the items in a response, including ID fields
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			// The response lists only Dir, matching SetShaperDropDownWeightsResponse, which packs
			// a single byte.
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]
			{
				 new GetShaperDropDownWeights_IDField_DirFieldDescriptor()
			};
		}

	}
}
