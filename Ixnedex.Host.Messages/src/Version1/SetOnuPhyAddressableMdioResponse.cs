using System;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Set ONU PHY Addressable MDIO
	/// </summary>
	public class SetOnuPhyAddressableMdioResponse : GetOnuPhyAddressableMdioRequestBase, IMessageResponse, IEquatable<SetOnuPhyAddressableMdioResponse>
	{
		#region Constructors
		#region Default Constructor
		/// <summary>
		/// Default constructor.
		/// </summary>
		public SetOnuPhyAddressableMdioResponse()
		{
		}
		#endregion
		#endregion


		/// <summary>
		/// Same ID as SetOnuPhyAddressableMdioRequest; the response echoes only the ID fields.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0090; }
		}



		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(SetOnuPhyAddressableMdioResponse other)
		{
			if(other == null)
			{
				return false;
			}
			return base.Equals(other);
		}


		/// <summary>
		/// Packs the instance into the given BinaryWriter.
		/// </summary>
		/// <param name="writer">The BinaryWriter to write to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// The wire layout is Onu, PhyAddr, Reg only, with no Mask or Val, 9 bytes in all.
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
			bytes += base.GetByteLength();
			return bytes;
		}
		/// <summary>
		/// Returns a new SetOnuPhyAddressableMdioResponse that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuPhyAddressableMdioResponse that is a copy of this instance.</returns>
		public new SetOnuPhyAddressableMdioResponse Clone()
		{
			var result = new SetOnuPhyAddressableMdioResponse();
			// Only the three ID fields exist on this type, so nothing more is copied.
			result.Onu = Onu.Clone();
			result.PhyAddr = PhyAddr;
			result.Reg = Reg;
			return result;
		}
		/// <summary>
		/// Returns a new SetOnuPhyAddressableMdioResponse that is a copy of this instance.
		/// </summary>
		/// <returns>A new SetOnuPhyAddressableMdioResponse that is a copy of this instance.</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Creates a matching get request.
		/// </summary>
		/// <returns>A corresponding GetOnuPhyAddressableMdio request.</returns>
		public GetOnuPhyAddressableMdioRequest ToGetRequest()
		{
			var request = new GetOnuPhyAddressableMdioRequest();
			// The get request is built from the ID fields only, so it addresses the same register
			// that was just written.
			request.Onu = Onu.Clone();
			request.PhyAddr = PhyAddr;
			request.Reg = Reg;
			return request;
		}
	}
}
