// Generated Code

using System;
using System.IO;
using Utilities;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The request reuses the field layout of the Get GPIO state response, which is Purpose plus
	/// State. Its Pack, Unpack and GetByteLength only call the base, so the wire format is
	/// identical.
	/// </summary>
	public class SetOltGpioStateRequest : GetOltGpioStateResponseBase, IMessageRequest, IEquatable<SetOltGpioStateRequest>
	{
	    public SetOltGpioStateRequest()
	    {
	    }
	    public SetOltGpioStateRequest(OltGpioPurpose purpose, bool state): this()
	    {
			this.Purpose = purpose;
			this.State = state;
		}
	    /// <summary>
	    /// Explicit interface implementation. The same 0x0121 appears in the response class and the
	    /// descriptor and must stay the same in all three.
	    /// </summary>
	    ushort IMessagePart.MessageID
	    {
	        get
	        {
	            return 0x0121;
	        }
	    }
		
		/// <summary>
		/// Sends this request paired with an empty response object for olt.Send to fill, then wraps
		/// the outcome. The SendResult constructor can still throw IDFieldMismatchException on a
		/// successful send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltGpioStateResponse()));
		}
		/// <summary>
		/// Same as TrySend, but ThrowErrorExceptions is then called on the result before it is
		/// returned.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();

			return result;
		}
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltGpioStateResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();

			return result;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltGpioStateResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();

			return result;
		}

        /// <summary>
        /// The cast picks the base class's IEquatable overload, so equality is decided only by the
        /// inherited fields.
        /// </summary>
        public bool Equals(SetOltGpioStateRequest other)
        {
            if (other == null)
			{
                return false;
			}
			else
			{
	            return base.Equals((GetOltGpioStateResponseBase)other);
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
		/// Copies the two inherited values, Purpose and State, into a new request.
		/// </summary>
		public SetOltGpioStateRequest Clone()
		{
			SetOltGpioStateRequest ret = new SetOltGpioStateRequest();
			ret.Purpose = Purpose;
			ret.State = State;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Builds the Get response that carries the same Purpose and State. The descriptor's
		/// request converter calls this.
		/// </summary>
		public GetOltGpioStateResponse ToGetResponse()
		{
			var result = new GetOltGpioStateResponse();
			result.Purpose = Purpose;
			result.State = State;
			return result;
		}
		
		/// <summary>
		/// Wraps the framework's send response and exposes Request and Response as the concrete Set
		/// types.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				//Validate ID Fields for success messages
				if (IsSuccess)
				{
					// On success, the response must echo the request's Purpose. For example, a
					// request for one purpose answered with a different purpose throws, and the
					// message shows both values.
					if (!Request.Purpose.Equals(Response.Purpose))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Purpose value was {0}, is now {1}", Request.Purpose, Response.Purpose));
					
				}
			}
			
			/// <summary>
			/// Hides the base property with a typed cast. The cast holds because TrySend always
			/// passes a SetOltGpioStateRequest and a SetOltGpioStateResponse.
			/// </summary>
			public new SetOltGpioStateRequest Request
			{
				get
				{
					return (SetOltGpioStateRequest)base.Request;
				}
			}
			public new SetOltGpioStateResponse Response
			{
				get
				{
					return (SetOltGpioStateResponse)base.Response;
				}
			}
		}
	} // end class
	
	/// <summary>
	/// The response reuses the Get request layout, so it carries only Purpose, the ID field that
	/// SendResult checks.
	/// </summary>
	public class SetOltGpioStateResponse : GetOltGpioStateRequestBase, IMessageResponse, IEquatable<SetOltGpioStateResponse>
	{
	    public SetOltGpioStateResponse()
	    {
	    }
	    ushort IMessagePart.MessageID
	    {
	        get
	        {
	            return 0x0121;
	        }
	    }
        public bool Equals(SetOltGpioStateResponse other)
        {
            if (other == null)
			{
                return false;
			}
			else
			{
	            return base.Equals((GetOltGpioStateRequestBase)other);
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
		/// Only Purpose is copied, because it is the only field this type carries.
		/// </summary>
		public SetOltGpioStateResponse Clone()
		{
			SetOltGpioStateResponse ret = new SetOltGpioStateResponse();
			ret.Purpose = Purpose;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		 
		public GetOltGpioStateRequest ToGetRequest()
		{
			var result = new GetOltGpioStateRequest();
			result.Purpose = Purpose;
			return result;
		}

	} // end class

	/// <summary>
	/// Registers the request and response types under ID 0x0121, together with their display texts
	/// and category.
	/// </summary>
	internal class SetOltGpioStateDescriptor : MessageDescriptor
	{
        public SetOltGpioStateDescriptor()
            : base(typeof(SetOltGpioStateRequest), typeof(SetOltGpioStateResponse), 0x0121, "SetOltGpioState", "Set OLT GPIO State", "OLT GPIO state", Categories.OltLowLevel)
        {
        }

        /// <summary>
        /// Lets a Set request be viewed as a Get response (ID 0x0120) through the static helper
        /// below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
	            return new IMessageConverter[]
				{
					new MessageConverter<SetOltGpioStateRequest, GetOltGpioStateResponse>("Get OLT GPIO State Response", 0x0120, ToGetResponse)
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
	            return new IMessageConverter[]
				{
					new MessageConverter<SetOltGpioStateResponse, GetOltGpioStateRequest>("Get OLT GPIO State Request", 0x0120, ToGetRequest)
				};
			}
		}
        
        private static GetOltGpioStateResponse ToGetResponse(SetOltGpioStateRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOltGpioStateRequest ToGetRequest(SetOltGpioStateResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// All fields and request fields are Purpose plus State. The ID field and response fields
        /// are Purpose only, which matches the two classes' layouts.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOltGpioState_IDField_PurposeFieldDescriptor(),
				new GetOltGpioState_Response_StateFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOltGpioState_IDField_PurposeFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOltGpioState_IDField_PurposeFieldDescriptor(),
				new GetOltGpioState_Response_StateFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
			return new IFieldDescriptor[]
			{
				new GetOltGpioState_IDField_PurposeFieldDescriptor(),
				};
        }
	}
}
