using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set ONU PHY Addressable MDIO
	/// </summary>
	public class SetOnuPhyAddressableMdioRequest : GetOnuPhyAddressableMdioResponseBase, IMessageRequest, IEquatable<SetOnuPhyAddressableMdioRequest>
	{
		#region Constructors
		#region Default Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SetOnuPhyAddressableMdioRequest()
		{
		}
		#endregion
		#region Full Constructor
		/// <summary>
		/// Constructor where all the properties are initialized.
		/// </summary>
		/// <param name="onu">Onu</param>
		/// <param name="phyAddr">PhyAddr</param>
		/// <param name="reg">Reg</param>
		/// <param name="mask">Mask</param>
		/// <param name="val">Val</param>
		public SetOnuPhyAddressableMdioRequest(MacAddress onu, byte phyAddr, UInt16 reg, UInt16 mask, UInt16 val) : this()
		{
			// The five setters run in field order; the Onu setter throws ArgumentNullException on
			// a null address, before the other fields are assigned.
			Onu = onu;
			PhyAddr = phyAddr;
			Reg = reg;
			Mask = mask;
			Val = val;
		}
		#endregion
		#endregion


		/// <summary>
		/// Shares ID 0x0090 with SetOnuPhyAddressableMdioResponse, so the pair is matched by this
		/// value; changing one side alone breaks the pairing.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0090; }
		}

		/// <summary>
		/// Except any error messages
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// ID fields are compared only after a successful exchange; a failed or empty
				// result skips the checks and keeps its own error state.
				if(IsSuccess)
				{
				    
					// Onu, PhyAddr and Reg are the ID fields and must come back unchanged; Mask
					// and Val are not echoed, so they are not checked.
					if(!this.Request.Onu.Equals(this.Response.Onu))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				    
					if(!this.Request.PhyAddr.Equals(this.Response.PhyAddr))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! PhyAddr value was {0}, is now {1}", Request.PhyAddr, Response.PhyAddr));
				    
					if(!this.Request.Reg.Equals(this.Response.Reg))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Reg value was {0}, is now {1}", Request.Reg, Response.Reg));
				    
				}
			}

			/// <summary>
			/// Strongly typed request.
			/// </summary>
			public new SetOnuPhyAddressableMdioRequest Request
			{
				// The cast holds because TrySend always passes this request type to the base
				// result.
				get { return (SetOnuPhyAddressableMdioRequest) base.Request; }
			}

			/// <summary>
			/// Strongly typed response.
			/// </summary>
			public new SetOnuPhyAddressableMdioResponse Response
			{
				// The cast holds because TrySend always supplies a
				// SetOnuPhyAddressableMdioResponse as the response to fill.
				get { return (SetOnuPhyAddressableMdioResponse) base.Response; }
			}
		}
		/// <summary>
		/// Send this request and wait for a response. It does not except any
		/// error from sending process and if no response is received from OLT,
		/// return an empty result.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed each time so that one send never reuses fields
			// unpacked by another.
			return new SendResult(olt.Send(this, new SetOnuPhyAddressableMdioResponse()));
		}
		/// <summary>
		/// Send this request and wait for a response. It does except any
		/// error from sending process. If no response is received from OLT,
		/// it throws an error.
		/// </summary>
		/// <param name="olt"></param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt)
		{
			// An ID field mismatch is thrown by the SendResult constructor, even before
			// ThrowErrorExceptions runs, so TrySend can throw too.
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Send this request and wait for a response. It does not except any
		/// error from sending process and if no response is received from OLT,
		/// return an empty result. If the receive time is longer than the given
		/// timeout value, return an empty result.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout">Total round trip timeout value.</param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuPhyAddressableMdioResponse(), timeout));
		}
		/// <summary>
		/// Send this request and wait for a response. It does except any
		/// error from sending process. If no response is received from OLT,
		/// it throws an error.  If the receive time is longer than the given
		/// timeout value, it throws an error.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeout">Total round trip timeout value.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Send this request and wait for a response. It does not except any
		/// error from sending process and if no response is received from OLT,
		/// return an empty result. If the receive time is longer than the given
		/// timeout value, return an empty result.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs">Total round trip timeout value in milliseconds.</param>
		/// <returns></returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuPhyAddressableMdioResponse(), timeoutMs));
		}
		/// <summary>
		/// Send this request and wait for a response. It does except any
		/// error from sending process. If no response is received from OLT,
		/// it throws an error.  If the receive time is longer than the given
		/// timeout value, it throws an error.
		/// </summary>
		/// <param name="olt"></param>
		/// <param name="timeoutMs">Total round trip timeout value in milliseconds.</param>
		/// <returns></returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(SetOnuPhyAddressableMdioRequest other)
		{
			if(other == null)
			{
				return false;
			}
			// Equality comes from the base class and so covers all five fields, Mask and Val
			// included.
			return base.Equals(other);
		}


		/// <summary>
		/// Packs the instance into the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire layout is the base layout: Onu, PhyAddr, Reg, Mask, Val.
			base.Pack(writer);
		}
		/// <summary>
		/// Unpacks the instance from the given BinaryReader.
		/// </summary>
		/// <param name="reader">The BinaryReader to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		/// <summary>
		/// Calculates the byte length of this instance.
		/// </summary>
		/// <returns>The byte length of this instance. Does not take into
		/// account the byte length prefix.</returns>
		public override int GetByteLength()
		{
			int bytes = 0;
			// Adds no bytes of its own; the size is the base size.
			bytes += base.GetByteLength();
			return bytes;
		}
		/// <summary>
		/// Returns a new SetOnuPhyAddressableMdioRequest that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuPhyAddressableMdioRequest that is a copy of this instance.</returns>
		public new SetOnuPhyAddressableMdioRequest Clone()
		{
			var result = new SetOnuPhyAddressableMdioRequest();
			// Onu is cloned so that the copy and the original do not share one mutable address
			// object.
			result.Onu = Onu.Clone();
			result.PhyAddr = PhyAddr;
			result.Reg = Reg;
			result.Mask = Mask;
			result.Val = Val;
			return result;
		}
		/// <summary>
		/// Returns a new SetOnuPhyAddressableMdioRequest that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuPhyAddressableMdioRequest that is a copy of this instance.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Creates a matching get response.
		/// </summary>
		/// <returns>A corresponding GetOnuPhyAddressableMdio response.</returns>
		public GetOnuPhyAddressableMdioResponse ToGetResponse()
		{
			var response = new GetOnuPhyAddressableMdioResponse();
			// The get response carries the same five values, so a set request can stand in for the
			// reply that reading the register back would give.
			response.Onu = Onu.Clone();
			response.PhyAddr = PhyAddr;
			response.Reg = Reg;
			response.Mask = Mask;
			response.Val = Val;
			return response;
		}
	}
}
