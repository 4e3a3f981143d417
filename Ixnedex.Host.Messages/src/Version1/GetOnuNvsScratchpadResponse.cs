using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	#pragma warning disable 1591 // XML Code Comments: Ignore missing documentation warning
	/// <summary>
	/// NvsScratchpad GetOnuNvsScratchpad Response Message
	/// </summary>
	public class GetOnuNvsScratchpadResponse : GetOnuNvsScratchpadResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuNvsScratchpadResponse>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="GetOnuNvsScratchpadResponse"/> class.
		/// </summary>
		public GetOnuNvsScratchpadResponse()
		{
		}
		

		#pragma warning restore 1591 // Enable missing comment warnings

		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		/// <summary>
		/// This must match the request's message ID of 303 so that the reply can be paired with the
		/// request.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 303; } }
		#pragma warning restore 1591 // Enable missing comment warnings
		#pragma warning restore 1591 // Enable missing comment warnings

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The other object to check for equality.</param>
		public bool Equals(GetOnuNvsScratchpadResponse other)
		{
			if (other == null)
			{
				return false;
			}

			// There are no fields at this level; the base class compares the ONU and the data.
			return base.Equals(other);
		}

		/// <summary>
		/// Packs the instance's data into the specified binary writer object.
		/// </summary>
		/// <param name="writer">The writer object to pack the data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the instance's data from the specified binary reader object.
		/// </summary>
		/// <param name="reader">The reader object to unpack the data from.</param>
		/// <exception cref="MessageUnpackException">An error occurred while unpacking the data.</exception>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the length required to store all the data in the parent structure.
		/// </summary>
		/// <returns>The required length, in bytes.</returns>
		public override int GetByteLength()
		{
			// This adds nothing to the base length, because all the packed content lives in the
			// base class.
			int byteLength = base.GetByteLength() + 0;
	
			return byteLength;
		}
		
		/// <summary>
		/// Generates a copy of this classes parent message with all fields populated from this class.
		/// </summary>
		/// <returns>The generated message object.</returns>
		public GetOnuNvsScratchpadResponse Clone()
		{
			GetOnuNvsScratchpadResponse output = new GetOnuNvsScratchpadResponse();
			output.Onu = Onu.Clone();
			// The data is cloned so that the copy and the original never share the same buffer.
			output.Data = Data.Clone();
			return output;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#pragma warning restore 1591 // Restore missing documentation warnings; these are self-documenting.
		#pragma warning restore 1591 // Restore Missing documentation warnings; these are self-documenting.



		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.


		#pragma warning restore 1591 // Enable missing comment warnings
		#pragma warning restore 1591 // Enable missing comment warnings

		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.
		#pragma warning disable 1591 // Ignore missing documentation warnings; these are self-documenting.

		#pragma warning restore 1591 // Enable missing comment warnings;
		#pragma warning restore 1591 // Enable missing comment warnings

		/// <summary>
		/// Generates a corresponding SetOnuNvsScratchpadRequest object from this response.
		/// </summary>
		public SetOnuNvsScratchpadRequest ToSetRequest()
		{
			SetOnuNvsScratchpadRequest output = new SetOnuNvsScratchpadRequest();
			output.Onu = Onu.Clone();
			// This turns data that was read into a Set request that writes the same contents back
			// to the same ONU, with its own copies of both values.
			output.Data = Data.Clone();
			return output;
		}
	}
}
