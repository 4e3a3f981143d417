/*
 * Models the reply to message 0x0220, which carries only the PortLabel target, so packing, length,
 * equality and cloning all reduce to that field. The set descriptor's response converter calls
 * ToGetRequest to build a get request for the same target.
 */
using System;
using Utilities;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class SetEponSyncTimeResponse : PackableBase, IMessageResponse, IEquatable<SetEponSyncTimeResponse>
	{
		PortLabel target;
	
		public SetEponSyncTimeResponse()
		{
			target = new PortLabel();
		}
		
		public PortLabel Target { get { return target; } set { if (value == null) throw new ArgumentNullException(); target = value; } }
		
		ushort IMessagePart.MessageID { get { return 0x0220; } }

		public bool Equals(SetEponSyncTimeResponse other)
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
		
		public SetEponSyncTimeResponse Clone()
		{
			SetEponSyncTimeResponse result = new SetEponSyncTimeResponse();
			result.Target = Target.Clone();
			return result;
		}
		
		object ICloneable.Clone() { return Clone(); }
		
		public GetEponSyncTimeRequest ToGetRequest()
		{
			// The new request receives the result of Target.Clone() instead of this reply's own
			// PortLabel reference.
			GetEponSyncTimeRequest result = new GetEponSyncTimeRequest();
			result.Target = Target.Clone();
			return result;
		}
	}
}
