using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region SetTelbezoEthernetPortResponse

	/// <summary>
    /// Response for the SetTelbezoEthernetPort request.
	/// </summary>
    public sealed class SetTelbezoEthernetPortResponse :
		PackableBase, IMessageResponse, IEquatable<SetTelbezoEthernetPortResponse>
	{
		#region Fields

		private TelbezoOnuPortLabel targetPort;

		#endregion

		#region Construction

		/// <summary>
		/// Default constructor.
		/// </summary>
		public SetTelbezoEthernetPortResponse()
		{
			// The port starts non-null so Pack and Equals work on a new response before it is
			// unpacked.
			targetPort = new TelbezoOnuPortLabel();
		}

		#endregion

		#region Properties

		/// <summary>
		/// ONU Ethernet TELBEZO port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				targetPort = value;
			}
		}


		#endregion

		#region IMessagePart Members

		/// <summary>
		/// The ID of this message.
		/// </summary>
		ushort IMessagePart.MessageID
		{
            // This must match the request's ID, 0x012b.
            get { return 0x012b; }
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
			// Only the port label is sent back. The flag values are not echoed, so only the port
			// can be checked against the request.
			TargetPort.Pack(writer);
		}

		/// <summary>
		/// Read serialized data from given reader.
		/// </summary>
		/// 
		/// <param name="reader"></param>
		public override void Unpack(BinaryReader reader)
		{
			TargetPort.Unpack(reader);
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

			// The length is the port label's length alone, matching the single field that Pack
			// writes.
			byteLength += TargetPort.GetByteLength();

			return byteLength;
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Make a duplicate copy of a SetTelbezoEthernetPortResponse message.
		/// </summary>
		/// 
		/// <returns>
		/// A copy of the message.
		/// </returns>
		public SetTelbezoEthernetPortResponse Clone()
		{
            var clone = new SetTelbezoEthernetPortResponse();

			// The port is cloned so the copy can be changed without affecting this response.
			clone.TargetPort = this.TargetPort.Clone();

			return clone;
		}

		/// <summary>
		/// Make a duplicate copy of a SetTelbezoEthernetPortResponse message.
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
        /// Check if two SetTelbezoEthernetPortResponse objects are the same.
        /// </summary>
        /// 
        /// <param name="other">
        /// SetTelbezoEthernetPortResponse to compare to.
        /// </param>
        /// 
        /// <returns>true if this object and other are equal, false otherwise.</returns>
        public bool Equals(SetTelbezoEthernetPortResponse other)
        {
			if (other == null)
				return false;

			// Do the obvious thing
			if (!TargetPort.Equals(other.TargetPort)) return false;

			return true;
        }

		#endregion
	}

	#endregion
}
