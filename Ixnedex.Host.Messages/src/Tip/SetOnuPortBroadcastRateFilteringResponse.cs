using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	using MessageFramework;
	using System;
	using System.IO;

	/// <summary>Set Onu Port Broadcast Rate Filtering Response</summary>
	public class SetOnuPortBroadcastRateFilteringResponse : GetOnuPortBroadcastRateFilteringRequestBase, IMessageResponse, IEquatable<SetOnuPortBroadcastRateFilteringResponse>
	{/// <summary>Basic constructor.</summary>
		/// <summary>
		/// The type derives from the Get request base, so the response carries the port identifier
		/// and no rate.
		/// </summary>
		public SetOnuPortBroadcastRateFilteringResponse(){}

		/// <summary>Explicit interface implementation for <see cref="IMessagePart.MessageID"/>.</summary>
		/// <returns>The message ID.</returns>
		ushort IMessagePart.MessageID { get { return 574; } }

        /// <summary>Indicates whether this instance is equal to another instance.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public new bool Equals(SetOnuPortBroadcastRateFilteringResponse other)
        {
            if (ReferenceEquals(other, null)) return false;
            if (!base.Equals(other)) return false;
            
            return true;
        }

		/// <summary>Writes the message structure using a BinaryWriter.</summary>
        /// <param name="writer">The BinaryWriter to write data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The wire layout is the base layout alone, sharing ID 574 with the request.
            base.Pack(writer);
        }

		/// <summary>Reads the message structure using a BinaryReader.</summary>
        /// <param name="reader">The BinaryReader to read data from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>Gets the total byte length of the object once packed.</summary>
        /// <returns>Byte length.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
		}

        /// <summary>Creates a new copy of this <see cref="SetOnuPortBroadcastRateFilteringResponse"/> instance.</summary>
        /// <returns>A copy of this message instance.</returns>
        public SetOnuPortBroadcastRateFilteringResponse Clone()
        {
            SetOnuPortBroadcastRateFilteringResponse result = new SetOnuPortBroadcastRateFilteringResponse();
            // Only UniPort is copied, because it is the only field this response carries.
            result.UniPort = UniPort.Clone();
            return result;
        }

		/// <summary>Creates a new copy of this <see cref="SetOnuPortBroadcastRateFilteringResponse"/> instance boxed as an object.</summary>
        /// <returns>A copy of this <see cref="SetOnuPortBroadcastRateFilteringResponse"/> instance boxed as an object.</returns>
		object ICloneable.Clone() { return Clone(); }

	    /// <summary>
	    /// Returns a copy of this message instance with its relevant fields and type set to the <see cref="GetOnuPortBroadcastRateFilteringRequest"/> equivalent
	    /// </summary>
	    /// <returns>A copy of this message instance converted to a <see cref="GetOnuPortBroadcastRateFilteringRequest"/></returns>
	    public GetOnuPortBroadcastRateFilteringRequest ToGetRequest()
	    {
	        GetOnuPortBroadcastRateFilteringRequest result = new GetOnuPortBroadcastRateFilteringRequest();
	        // The port is copied so the Get request that is produced can read back the rate just
	        // set.
	        result.UniPort = UniPort.Clone();
	        return result;
	    }
	}
}
