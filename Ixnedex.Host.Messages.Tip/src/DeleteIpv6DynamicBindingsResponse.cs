/*
 * Holds the reply to the delete-dynamic-bindings request, which carries only a destination ID.
 * SendResult compares that ID with the request's. It packs to exactly two bytes and reports the
 * same message ID as the request.
 */
using System;

#pragma warning disable 108

namespace Ixnedex.Host.Messages.Tip
{
	using System.IO;

	using Ixnedex.Host.MessageFramework;

	public sealed class DeleteIpv6DynamicBindingsResponse : PackableBase, IMessageResponse, IEquatable<DeleteIpv6DynamicBindingsResponse>
	{
		#region -- Data members --
		
		private ushort destID;
		#endregion

		public DeleteIpv6DynamicBindingsResponse()
		{
			this.destID = 0;
		}

		#region -- properties --
		public ushort DestID
		{
			get
			{
				return this.destID;
			}

			set
			{
				this.destID = value;
			}
		}

		#endregion
		
		//------------------------------------------------------------
		//--                              IMessageResponse Part                                 --
		//------------------------------------------------------------
		#region IMessageResponse Members
		
		ushort IMessagePart.MessageID
		{
			// Same value as the request's IMessagePart.MessageID and the descriptor's MessageID;
			// all three must stay equal.
			get { return 0x01e4; }
		}

		#endregion
		
		
		#region -- IEquatable<DeleteIpv6DynamicBindingsResponse> Members --

		/// <summary>
		/// A null other gives false; otherwise equality rests on DestID alone.
		/// </summary>
		public bool Equals(DeleteIpv6DynamicBindingsResponse other)
		{
			if(null == other) return false;
			return
				this.DestID.Equals(other.DestID)
				;
		}

		#endregion
		
		
  #region -- IPackable Members --
  
  public override void Pack(System.IO.BinaryWriter writer)
  {
  	writer.Write(this.DestID);
  }

  /// <summary>
  /// Reads the two bytes Pack writes, and GetByteLength reports those same 2 bytes, so these three
  /// methods must change together.
  /// </summary>
  public override void Unpack(System.IO.BinaryReader reader)
  {
  	this.DestID = reader.ReadUInt16();
  }

  public int GetByteLength()
  {
	int count = 0;
	count += sizeof(ushort);// this.DestID
	return count;
  }
  
		#endregion
		#region ICloneable Members

		public DeleteIpv6DynamicBindingsResponse Clone()
		{
			var target = new DeleteIpv6DynamicBindingsResponse();
			target.DestID = this.DestID;
			return target;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		
	}
}
