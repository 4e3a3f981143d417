using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region DeleteAllowedLinkResponse

	/// <summary>
    /// Response for the DeleteAllowedLink request.
	/// </summary>
    public sealed class DeleteAllowedLinkResponse :
		PackableBase, IMessageResponse, IEquatable<DeleteAllowedLinkResponse>
	{
		#region Fields

		private PortLabel eponPort;

		#endregion

		#region Construction

		/// <summary>
		/// Default constructor.
		/// </summary>
		public DeleteAllowedLinkResponse()
		{
			// The port starts non-null so Pack and Equals never see null before a value is set.
			eponPort = new PortLabel();
		}

		#endregion

		#region Properties

		/// <summary>
		/// OLT EPON port
		/// </summary>
		public PortLabel EponPort
		{
			get { return eponPort; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				eponPort = value;
			}
		}


		#endregion

		#region IMessagePart Members

		/// <summary>
		/// The ID of this message.
		/// </summary>
		ushort IMessagePart.MessageID
		{
            // This must equal the request's ID so the descriptor can pair the two types.
            get { return 0x0128; }
		}

		#endregion

		#region IBytePackable Overrides

		/// <summary>
		/// Write serialized data to given writer.
		/// </summary>
		/// 
		/// <param name="writer"></param>
		public override void Pack(BinaryWriter writer)
		{
			// The response carries only the port label, which SendResult compares with the
			// request's port.
			EponPort.Pack(writer);
		}

		/// <summary>
		/// Read serialized data from given reader.
		/// </summary>
		/// 
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			EponPort.Unpack(reader);
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Determine the total number of bytes needed to unpack data
		/// </summary>
		/// 
		/// <returns>
		/// A non-negative integer, or -1 if the length cannot be determined yet.
		/// </returns>
		public int GetByteLength()
		{
			int byteLength = 0;

			byteLength += EponPort.GetByteLength();

			return byteLength;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Make a duplicate copy of a DeleteAllowedLinkResponse message.
		/// </summary>
		/// 
		/// <returns>
		/// A copy of the message.
		/// </returns>
		public DeleteAllowedLinkResponse Clone()
		{
            var clone = new DeleteAllowedLinkResponse();

			// The port is cloned so the copy shares no mutable state with this response.
			clone.EponPort = this.EponPort.Clone();

			return clone;
		}

		/// <summary>
		/// Make a duplicate copy of a DeleteAllowedLinkResponse message.
		/// </summary>
		/// 
		/// <returns>
		/// A copy of the message.
		/// </returns>
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IEquatable Members

        /// <summary>
        /// Check if two DeleteAllowedLinkResponse objects are the same.
        /// </summary>
        /// 
        /// <param name="other">
        /// DeleteAllowedLinkResponse to compare to.
        /// </param>
        /// 
        /// <returns>true if this object and other are equal, false otherwise.</returns>
        public bool Equals(DeleteAllowedLinkResponse other)
        {
			if (other == null)
				return false;

			// Do the obvious thing
			if (!EponPort.Equals(other.EponPort)) return false;

			return true;
        }

		#endregion

		#region Operations

		/// <summary>
		/// Convert from one message to another.
		/// </summary>
		/// 
		/// <returns></returns>
		public GetAllowedLinksRequest ToGetRequest()
		{
            var destination = new GetAllowedLinksRequest();

			// Only the port carries over, since the response has no MAC list.
			destination.EponPort = this.EponPort.Clone();

			return destination;
		}

		/// <summary>
		/// Convert from one message to another.
		/// </summary>
		/// 
		/// <returns></returns>
		public AddAllowedLinkResponse ToAddResponse()
		{
            var destination = new AddAllowedLinkResponse();

			destination.EponPort = this.EponPort.Clone();

			return destination;
		}


		#endregion
	}

	#endregion
}
