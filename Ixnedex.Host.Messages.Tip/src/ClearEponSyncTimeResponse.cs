/*
 * Holds the reply to message 0x0221, which carries the same single PortLabel target as the request
 * and is filled by Unpack. The constructor sets a default target and the setter rejects null, so
 * equality, packing, length and cloning always find a target to work on.
 */
using System;
using Utilities;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class ClearEponSyncTimeResponse : PackableBase, IMessageResponse, IEquatable<ClearEponSyncTimeResponse>
	{
		PortLabel target;
	
		public ClearEponSyncTimeResponse()
		{
			target = new PortLabel();
		}
		
		public PortLabel Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
		
		ushort IMessagePart.MessageID { get { return 0x0221; } }

		public bool Equals(ClearEponSyncTimeResponse other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			Target.Unpack(reader);
		}
		
		public int GetByteLength()
		{
			int result = 0;
			result += Target.GetByteLength();
			return result;
		}
		
		public ClearEponSyncTimeResponse Clone()
		{
			// The copy gets the result of Target.Clone() instead of sharing this reply's PortLabel
			// reference.
			ClearEponSyncTimeResponse result = new ClearEponSyncTimeResponse();
			result.Target = Target.Clone();
			return result;
		}
		
		object ICloneable.Clone() { return Clone(); }
	}
}
