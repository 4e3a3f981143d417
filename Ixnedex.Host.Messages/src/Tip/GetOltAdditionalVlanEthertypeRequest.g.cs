using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Allows host to get OLT VLAN parameters.
	/// 
	/// This is a one way message from the host to the OLT.
	/// </summary>
	public class GetOltAdditionalVlanEthertypeRequest : GetOltAdditionalVlanEthertypeRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltAdditionalVlanEthertypeRequest>
	{
		public GetOltAdditionalVlanEthertypeRequest() : base() {}

        ushort IMessagePart.MessageID { get { return 130; } }

		/// <summary>
		/// This method sends this GetOltAdditionalVlanEthertypeRequest message to the OLT.  The response to the
		/// message is handled internally by OltCommunication.
		/// 
		/// <returns>
		/// Returns a SendResult with the Request, Response, and Communication Result properties filled.  Always
		/// returns a result.
		/// </returns>
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new GetOltAdditionalVlanEthertypeResponse()));
		}

		/// <summary>
		/// This method sends this GetOltAdditionalVlanEthertypeRequest message to the OLT.  The response to the
		/// message is handled internally by OltCommunication.
		/// 
		/// <returns>
		/// Returns a SendResult with the Request, Response, and Communication Result properties filled.
		/// Throws an exception if any kind of error is seen.
		/// </returns>
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions(); 
			return result;
		}

		/// <summary>
		/// This method sends this GetOltAdditionalVlanEthertypeRequest message to the OLT.  The response to the
		/// message is handled internally by OltCommunication.
		/// 
		/// <returns>
		/// Returns a SendResult with the Request, Response, and Communication Result properties filled.  Always
		/// returns a result.
		/// </returns>
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new GetOltAdditionalVlanEthertypeResponse(), timeout));
		}

		/// <summary>
		/// This method sends this GetOltAdditionalVlanEthertypeRequest message to the OLT.  The response to the
		/// message is handled internally by OltCommunication.
		/// 
		/// <returns>
		/// Returns a SendResult with the Request, Response, and Communication Result properties filled.
		/// Throws an exception if any kind of error is seen.
		/// </returns>
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions(); 
			return result;
		}

		/// <summary>
		/// This method sends this GetOltAdditionalVlanEthertypeRequest message to the OLT.  The response to the
		/// message is handled internally by OltCommunication.
		/// 
		/// <returns>
		/// Returns a SendResult with the Request, Response, and Communication Result properties filled.  Always
		/// returns a result.
		/// </returns>
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send((IMessageRequest)this, new GetOltAdditionalVlanEthertypeResponse(), timeoutMs));
		}

		/// <summary>
		/// This method sends this GetOltAdditionalVlanEthertypeRequest message to the OLT.  The response to the
		/// message is handled internally by OltCommunication.
		/// 
		/// <returns>
		/// Returns a SendResult with the Request, Response, and Communication Result properties filled.
		/// Throws an exception if any kind of error is seen.
		/// </returns>
		/// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions(); 
			return result;
		}


		#region Equals
		
		/// <summary>
		/// Provides an equality comparison between two instances
		/// of GetOltAdditionalVlanEthertypeRequest.  Returns <c>true</c>
		/// if the property values of the two instances are equal.  This method
		/// is useful for creating collections of GetOltAdditionalVlanEthertypeRequest
		/// instances, as the collection will use this method to check
		/// equality between the items in the collection.
		/// </summary>
		/// <param name="other">
		/// The GetOltAdditionalVlanEthertypeRequest to compare to.
		/// </param>
		/// <returns>
		/// <c>true</c> if the property values are the same; <c>false</c> if otherwise.
		/// </returns>
		public new bool Equals(GetOltAdditionalVlanEthertypeRequest other)
		{
			if(other == null) return false;
			return base.Equals(other);
		}
		#endregion
		
        #region Packable Methods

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

		#endregion

		#region Descriptor Methods

		#endregion

		#region Clone
		/// <summary>
		/// Creates a new GetOltAdditionalVlanEthertypeRequest that is a deep
		/// copy of this instance.  The new un-packable items list will contain any deep-copied
		/// values.  The new arbitrary data will be a reference copy.
		/// </summary>
		/// <returns>
		/// The new GetOltAdditionalVlanEthertypeRequest object, cast as an object.
		/// </returns>
		public new GetOltAdditionalVlanEthertypeRequest Clone()
		{
			var tmp = new GetOltAdditionalVlanEthertypeRequest();
			return tmp;
		}

		object ICloneable.Clone() { return Clone(); }
		#endregion

		#region GenerateResponse

		public SetOltAdditionalVlanEthertypeResponse ToSetResponse()
		{
			var msg = new SetOltAdditionalVlanEthertypeResponse();
			return msg;
		}

		#endregion

		public new class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result) {}
			public new GetOltAdditionalVlanEthertypeRequest Request { get { return (GetOltAdditionalVlanEthertypeRequest)base.Request; } }
			public new GetOltAdditionalVlanEthertypeResponse Response { get { return (GetOltAdditionalVlanEthertypeResponse)base.Response; } }
		}
	}
}
