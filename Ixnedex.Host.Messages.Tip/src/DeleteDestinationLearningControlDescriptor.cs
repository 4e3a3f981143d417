/*
 * Describes message 493 for the generic message framework: its request and response classes,
 * display names, category and fields. Every field list returns a fresh array holding one new
 * destination-ID field descriptor. The same DestID field therefore serves as the only ID field,
 * the request payload and the response payload. No converters are offered in either direction.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using UtilityMessage = Ixnedex.Host.Messages.Utility;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Deletes learning config for a destination
	/// </summary>
	internal sealed partial class DeleteDestinationLearningControlDescriptor : MessageDescriptor
	{

			public override Type RequestType
			{
				get { return typeof(DeleteDestinationLearningControlRequest); }
			}

			public override Type ResponseType
			{
				get { return typeof(DeleteDestinationLearningControlResponse); }
			}
	        
			/// <summary>
			/// DeleteDestinationLearningControlRequest.MessageID (0x01ED)
			/// </summary>
			public override ushort MessageID
			{
				// 493 is 0x01ED. The request and response classes return the same number from
				// their own MessageID, so all three must change together.
				get { return 493; }
			}

			public override string ShortName
			{
				get { return "DeleteDestinationLearningControl"; }
			}

			public override string LongName
			{
				get { return "Delete Destination Learning Control"; }
			}

			public override string Description
			{
				get { return "Deletes learning config for a destination"; }
			}

			public override ICategory Category
			{
				get { return Categories.Domain; }
			}

			public override IEnumerable<IFieldDescriptor> GetAllFields()
			{
				return new IFieldDescriptor[] { 
					new DestIDIDFieldDescriptor()
		};
			}

			public override IEnumerable<IFieldDescriptor> GetIDFields()
			{
				return new IFieldDescriptor[] { 
					new DestIDIDFieldDescriptor()
		};
			}

			public override IEnumerable<IFieldDescriptor> GetRequestFields()
			{
				return new IFieldDescriptor[] { 
					new DestIDIDFieldDescriptor()
		};
			}

			public override IEnumerable<IFieldDescriptor> GetResponseFields()
			{
				return new IFieldDescriptor[] { 
					new DestIDIDFieldDescriptor()
		};
			}
	    
			/// <summary>
			/// Returns empty arrays rather than null, so callers can enumerate them without a null
			/// check.
			/// </summary>
			public override IEnumerable<IMessageConverter> RequestConverters
			{
				get { return new IMessageConverter[0]; }
			}

			public override IEnumerable<IMessageConverter> ResponseConverters
			{
				get { return new IMessageConverter[0]; }
			}
	}
}
