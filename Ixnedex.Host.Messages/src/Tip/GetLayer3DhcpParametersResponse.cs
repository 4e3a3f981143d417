using System;
using System.Linq;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Uses message id 166, the same as its request, so the two are paired as one exchange.
	/// </summary>
	public class GetLayer3DhcpParametersResponse : GetLayer3DhcpParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetLayer3DhcpParametersResponse>
	{

		/// <summary>
		/// Returns the message id associated with this response message
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 166; } }

		#region Accessors

		/// <summary>
		/// Get the length of this message if it were to be packed to bytes.
		/// This method does not require that any packing is performed
		/// and therefore has little overhead.
		/// </summary>
		/// <returns>The length of this message if it were to be packed to bytes</returns>
        public override Int32 GetByteLength()
        {
			Int32 byteLength = base.GetByteLength();
			return (byteLength);
		}

		#region IEquatable<GetLayer3DhcpParametersResponse> Methods

        public Boolean Equals(GetLayer3DhcpParametersResponse other)
        {
            if ((Object)other == null) return false;
            return base.Equals(other);
		}

		#endregion	// IEquatable<GetLayer3DhcpParametersResponse> Methods

		#region ICloneable Methods

		/// <summary>
		/// RelayAgentSa is cloned so the copy does not share the address object; the other fields
		/// are values or enums and are simply copied.
		/// </summary>
		public GetLayer3DhcpParametersResponse Clone()
		{
			GetLayer3DhcpParametersResponse clone = new GetLayer3DhcpParametersResponse();
			clone.Mode = this.Mode;
			clone.MaxLearnedIps = this.MaxLearnedIps;
			clone.TimerInterval = this.TimerInterval;
			clone.RespTimerTicks = this.RespTimerTicks;
			clone.ArpRetryTicks = this.ArpRetryTicks;
			clone.RelayAgentSa = this.RelayAgentSa.Clone();
			clone.MaxLeaseTime = this.MaxLeaseTime;
			clone.ExtOptions = this.ExtOptions;
			clone.Reserved = this.Reserved;
			return clone;
		}

		Object ICloneable.Clone() { return this.Clone(); }

		#endregion	// ICloneable Methods

		#endregion	// Accessors

		#region Unpack/Pack

		/// <summary>
		/// Pack this message into a byte array
		/// </summary>
		/// <param name="writer"><see cref="BinaryWriter"/> to write the byte array</param>
        public override void Pack(BinaryWriter writer)
        {
			// Pack base-class fields
			base.Pack(writer);
		}

		/// <summary>
		/// Unpack this message from a byte array.
		/// </summary>
		/// <param name="reader"><see cref="BinaryReader"/> used to read the byte array</param>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack base-class fields
			base.Unpack(reader);
		}

		#endregion	// Unpack/Pack

        #region Set Methods

		/// <summary>
		/// Builds a Set request that would write back the same parameters that were read, with its
		/// own copy of the relay address.
		/// </summary>
		public SetLayer3DhcpParametersRequest ToSetRequest()
		{
            SetLayer3DhcpParametersRequest request = new SetLayer3DhcpParametersRequest();
			
			request.Mode = this.Mode;
            request.MaxLearnedIps = this.MaxLearnedIps;
            request.TimerInterval = this.TimerInterval;
            request.RespTimerTicks = this.RespTimerTicks;
            request.ArpRetryTicks = this.ArpRetryTicks;
            request.RelayAgentSa = this.RelayAgentSa.Clone();
            request.MaxLeaseTime = this.MaxLeaseTime;
            request.ExtOptions = this.ExtOptions;
            request.Reserved = this.Reserved;

			return request;
		}

		#endregion	// Set Methods
	}
}
