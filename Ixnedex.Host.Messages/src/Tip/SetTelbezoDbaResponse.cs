/*
 * Defines the response to message 227 and the descriptor that pairs it with SetTelbezoDbaRequest.
 * The response adds no fields of its own and defers equality, packing, unpacking and length to
 * GetTelbezoDbaRequestBase. The descriptor reuses the GetTelbezoDba field descriptors and
 * registers two converters to message 226. The set request converts to a get response, and this
 * response converts to a get request, each through a method on the source message.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{	
	/// <summary>
    /// SetTelbezoDbaResponse
	/// </summary>
	public class SetTelbezoDbaResponse : GetTelbezoDbaRequestBase, IMessageResponse, ICloneable, IEquatable<SetTelbezoDbaResponse>
	{ 
		/// <summary>
		/// 227 must match the ID registered in SetTelbezoDbaDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 227; } }

        public bool Equals(SetTelbezoDbaResponse other)
		{
			if (other == null)
				return false;
			// All field comparison is left to the base class, because this type declares no
			// fields.
			if(!base.Equals(other))
				return false;
			return true; 
		}

		public override void Pack(BinaryWriter writer)
		{
            base.Pack(writer);
		}

		/// <summary>
		/// Unpack this message from an existing stream.
		/// </summary>
		/// <param name="reader">A reader to unpack from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Adds nothing to the base length, so the packed size equals the base class's size.
		/// </summary>
		public override int GetByteLength()
		{
			int length=0; 
			length += base.GetByteLength();
			return length;
		}

		/// <summary>
		/// Copies only TargetMac, calling its Clone; it is the one member this method sets on the
		/// new instance.
		/// </summary>
		public SetTelbezoDbaResponse Clone()
		{
            SetTelbezoDbaResponse theClone = new SetTelbezoDbaResponse();
			theClone.TargetMac = this.TargetMac.Clone();
			return theClone;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

        /// <summary>
        /// Builds a get request that targets the same MAC. The descriptor's response converter
        /// calls this method to turn a set response into a message 226 request.
        /// </summary>
        public GetTelbezoDbaRequest ToGetRequest()
        {
            GetTelbezoDbaRequest request = new GetTelbezoDbaRequest();
            request.TargetMac = this.TargetMac.Clone();

	        return request;
        }
    }
    
	
    /// <summary>
    /// Pairs SetTelbezoDbaRequest with SetTelbezoDbaResponse under message ID 227, in the Telbezo category.
    /// </summary>
    internal class SetTelbezoDbaDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Passes ID 227 and the Telbezo category; the ID must agree with the MessageID of
		/// SetTelbezoDbaResponse.
		/// </summary>
		public SetTelbezoDbaDescriptor()
			: base(typeof(SetTelbezoDbaRequest), typeof(SetTelbezoDbaResponse),
				227,
				"SetTelbezoDba",
				"TELBEZO Set DBA",
				"Get/set TELBEZO DBA parameters per link",
				Categories.Telbezo)
		{
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Registers one converter from the set request to the message 226 get response,
				// delegating to the request's ToGetResponse.
				return new IMessageConverter[] 
				{
					new MessageConverter<SetTelbezoDbaRequest, GetTelbezoDbaResponse>(
						"TELBEZO Get DBA Response",
						226,
						new MessagePartConverter<SetTelbezoDbaRequest, GetTelbezoDbaResponse>(ToGetResponse)),
				};
			}
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] 
				{
					new MessageConverter<SetTelbezoDbaResponse, GetTelbezoDbaRequest>(
						"TELBEZO Get DBA Request",
						226,
						new MessagePartConverter<SetTelbezoDbaResponse, GetTelbezoDbaRequest>(ToGetRequest)),
				};
			}
		}

		
		/// <summary>
		/// This static wrapper and ToGetRequest below adapt instance methods on the message to the
		/// MessagePartConverter delegate form used by the converter lists.
		/// </summary>
		private static GetTelbezoDbaResponse ToGetResponse(SetTelbezoDbaRequest source)
		{
			return source.ToGetResponse();
		}

        private static GetTelbezoDbaRequest ToGetRequest(SetTelbezoDbaResponse source)
		{
			return source.ToGetRequest();
		}

		

		/// <summary>
		/// The fields reuse the GetTelbezoDba descriptors, so set and get messages present the same
		/// fields.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezoDba_IDField_TargetMacFieldDescriptor(),
				new GetTelbezoDba_Response_QSetsCountFieldDescriptor(),
				new GetTelbezoDba_Response_QSetsFieldDescriptor(),
			};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezoDba_IDField_TargetMacFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// The request side carries the target MAC plus the queue-set count and queue sets, named
		/// through the GetTelbezoDba descriptors.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezoDba_IDField_TargetMacFieldDescriptor(),
				new GetTelbezoDba_Response_QSetsCountFieldDescriptor(),
				new GetTelbezoDba_Response_QSetsFieldDescriptor(),
			};
		}		
		
		/// <summary>
		/// Only the target MAC appears on the response side, matching what SetTelbezoDbaResponse
		/// carries.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{
				new GetTelbezoDba_IDField_TargetMacFieldDescriptor(),
			};
		}
		
	}
	
}
