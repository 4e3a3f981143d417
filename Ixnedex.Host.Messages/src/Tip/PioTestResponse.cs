/*
 * Reply type for the PIO test message. It carries no data, so Pack writes nothing, Unpack reads
 * nothing and GetByteLength is zero.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class PioTestResponse : PackableNotifyBase, IMessageResponse, IBytePackable, ICloneable, IEquatable<PioTestResponse>
	{
		public PioTestResponse()
		{	
		}
		

		ushort IMessagePart.MessageID { get { return 326; } }

		/// <summary>
		/// With no fields to compare, any non-null response equals any other.
		/// </summary>
		public bool Equals(PioTestResponse other)
		{
			if (other == null) return false;
			return true;
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
		}
	
		public virtual int GetByteLength()
		{
			int length = 0; 
			return length;
		}
	
		public PioTestResponse Clone()
		{
			PioTestResponse target = new PioTestResponse(); 
			return target;
		}
	
		object ICloneable.Clone()
		{
			return Clone();
		}

	}
}
