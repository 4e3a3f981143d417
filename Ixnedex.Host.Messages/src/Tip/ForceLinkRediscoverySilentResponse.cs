/*
 * Models the reply to the force-link-rediscovery-silent request as a message with no fields,
 * identified only by its opcode. Pack and Unpack touch no bytes, GetByteLength is 0, any two
 * non-null instances are equal, and Clone returns a new empty instance.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public class ForceLinkRediscoverySilentResponse :
		PackableNotifyBase,
		IMessageResponse,
		ICloneable,
		IEquatable<ForceLinkRediscoverySilentResponse>
	{
		#region Construct
		
		public ForceLinkRediscoverySilentResponse()
		{
		}


		#endregion


		#region Messages

		ushort IMessagePart.MessageID
		{
			get { return (ushort)OltCommunicationLib.OpCodesTip.ForceLinkRediscoverySilentResponse; }
		}
		#endregion


		#region Equality

		/// <summary>
		/// With no fields to compare, equality reduces to the null check.
		/// </summary>
		public bool Equals(ForceLinkRediscoverySilentResponse other)
		{
			if (other == null) return false;
			return
				true;
		}
		#endregion


		#region Pack/Unpack
		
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
		#endregion


		#region Clone
		public ForceLinkRediscoverySilentResponse Clone()
		{
			ForceLinkRediscoverySilentResponse item = new ForceLinkRediscoverySilentResponse();

			return item;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion


	}
}
