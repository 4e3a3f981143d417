/*
 * Response to message ID 357 that carries no data. It inherits the field-less body, so packing
 * writes nothing and its length is zero. Equality holds for any non-null response, and Clone and
 * ToGetRequest only create new empty instances.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;

using System;
using System.IO;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// VLAN options
	/// </summary>
	public class SetVlanStuffingOptionResponse
		: 
		GetVlanStuffingOptionRequestBase
		,
		IMessageResponse
		,
		ICloneable
		,
		IEquatable<SetVlanStuffingOptionResponse>
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetVlanStuffingOptionResponse() {}

        /// 
        /// [Internal]
        ///
		ushort IMessagePart.MessageID
		{
			get { return 357; }
		}

		public bool Equals(SetVlanStuffingOptionResponse other)
		{
			if (other == null) { return false; }
			return base.Equals(other)
				;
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
			var length = base.GetByteLength();
			return length;
		}

		public SetVlanStuffingOptionResponse Clone()
		{
			var result = new SetVlanStuffingOptionResponse();
			return result;
		}

		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Used by the descriptor's response converter. With nothing to copy, the get request comes
		/// back empty.
		/// </summary>
		public GetVlanStuffingOptionRequest ToGetRequest()
		{
			var result = new GetVlanStuffingOptionRequest();
			return result;
		}
	}
}
