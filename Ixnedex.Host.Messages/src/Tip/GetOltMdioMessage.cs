/*
 * Defines the request and response for message 75. Both carry a Port and Reg pair, and the
 * response adds Val. A caller builds a request and calls Send or TrySend with an OltCommunication.
 * The call returns a SendResult that wraps the paired request and response and checks, when it is
 * built, that the response echoes the request's Port and Reg. Serialization and equality are left
 * to the base classes, while Clone and the To-Set conversions copy fields by hand and clone Port
 * so no PortLabel is shared with the source.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOltMdioRequest : GetOltMdioRequestBase, IMessageRequest, IEquatable<GetOltMdioRequest>
	{
		/// <summary>
		/// Typed view of a send outcome. Its constructor throws IDFieldMismatchException for a
		/// successful reply whose ID fields differ from the request's, so this check also runs on
		/// the TrySend path, which never calls ThrowErrorExceptions.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// Only a successful exchange has a response worth comparing; on failure the ID
				// check is skipped and the error is left for ThrowErrorExceptions to report.
				if(this.IsSuccess)
				{
					if(!this.Request.Port.Equals(this.Response.Port))
					{
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Port value was {0}, is now {1}",
								this.Request.Port, this.Response.Port));
					}
					
					if(!this.Request.Reg.Equals(this.Response.Reg))
					{
						throw new IDFieldMismatchException(
							string.Format("ID field mismatch! Reg value was {0}, is now {1}",
								this.Request.Reg, this.Response.Reg));
					}
					
				}

			}

			/// <summary>
			/// The TrySend overloads pass this request and a new GetOltMdioResponse to Send, which
			/// is what these two casts rely on.
			/// </summary>
			public new GetOltMdioRequest Request { get { return (GetOltMdioRequest)base.Request; } }
			public new GetOltMdioResponse Response { get { return (GetOltMdioResponse)base.Response; } }
		}
		
		public GetOltMdioRequest()
			:base()
		{}
		
		public GetOltMdioRequest(PortLabel port, ushort reg)
			:this()
		{
			this.Port = port;
			this.Reg = reg;
		}
		
		#region IMessagePart implementation
		
		ushort IMessagePart.MessageID { get { return 75; } }
		
		#endregion
		
		/// <summary>
		/// A new response object is handed to Send for each call. Transport errors stay inside the
		/// returned result, but an ID mismatch still throws from the SendResult constructor.
		/// </summary>
		public GetOltMdioRequest.SendResult TrySend(OltCommunication olt)
		{
			return
				new GetOltMdioRequest.SendResult(
					olt.Send(this, new GetOltMdioResponse())
				);
		}
		
		/// <summary>
		/// Same exchange as TrySend, then ThrowErrorExceptions turns a failed result into an
		/// exception, so a result returned from here has passed that check.
		/// </summary>
		public GetOltMdioRequest.SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public GetOltMdioRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return
				new GetOltMdioRequest.SendResult(
					olt.Send(this, new GetOltMdioResponse(), timeout)
				);
		}
		
		public GetOltMdioRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		
		public GetOltMdioRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return
				new GetOltMdioRequest.SendResult(
					olt.Send(this, new GetOltMdioResponse(), timeoutMs)
				);
		}
		
		public GetOltMdioRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		#region IEquatable implementation
		/// <summary>
		/// A null argument gives false; otherwise equality is whatever the base class compares.
		/// </summary>
		public bool Equals(GetOltMdioRequest other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public override int GetByteLength()
		{
			int __newLenCalc = base.GetByteLength();
			return __newLenCalc;
		}
		
		/// <summary>
		/// Port is cloned rather than shared, so changing the copy's PortLabel leaves this request
		/// untouched, while Reg is a value type and copies directly.
		/// </summary>
		public GetOltMdioRequest Clone()
		{
			var r = new GetOltMdioRequest();
			r.Port = this.Port.Clone();
			r.Reg = this.Reg;
			return r;
		}
		                                   
		#region ICloneable implementation
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		/// <summary>
		/// Returns a set response equivalent to this request.
		/// </summary>
		public SetOltMdioResponse ToSetResponse()
		{
			var r = new SetOltMdioResponse();
			r.Port = this.Port.Clone();
			r.Reg = this.Reg;
			return r;
		}
	}
	public class GetOltMdioResponse : GetOltMdioResponseBase, IMessageResponse, IEquatable<GetOltMdioResponse>
	{
		public GetOltMdioResponse()
			:base()
		{
		}
		
		#region IMessagePart implementation
		ushort IMessagePart.MessageID { get { return 75; } }
		#endregion
		
		#region IEquatable implementation
		public bool Equals(GetOltMdioResponse other)
		{
			if (other == null) return false;
			return base.Equals(other);
		}
		#endregion
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public override int GetByteLength()
		{
			int __newLenCalc = base.GetByteLength();
			return __newLenCalc;
		}
		
		/// <summary>
		/// Unlike the request's Clone, Val is copied along with the two ID fields.
		/// </summary>
		public GetOltMdioResponse Clone()
		{
			var r = new GetOltMdioResponse();
			r.Port = this.Port.Clone();
			r.Reg = this.Reg;
			r.Val = this.Val;
			return r;
		}
		                                   
		#region ICloneable implementation
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		
		/// <summary>
		/// Returns a set request equivalent to this response.
		/// </summary>
		public SetOltMdioRequest ToSetRequest()
		{
			// Copies Port, Reg and Val, so the set request holds the same values this response
			// carries.
			var r = new SetOltMdioRequest();
			r.Port = this.Port.Clone();
			r.Reg = this.Reg;
			r.Val = this.Val;
			return r;
		}
	}
}
