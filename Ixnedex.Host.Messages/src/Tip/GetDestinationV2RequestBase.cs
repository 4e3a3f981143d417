/*
 * Holds a single 16-bit Id and serializes it as a two-byte body through BinaryWriter and
 * BinaryReader, which both use little-endian order. Pack, Unpack and GetByteLength must stay in
 * step because each handles exactly that one ushort. For example, Id 0x0102 is written as bytes 02
 * 01 and measured as 2.
 */
using System;
using System.IO;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetDestinationV2RequestBase : PackableNotifyBase, IEquatable<GetDestinationV2RequestBase>
	{
		#region Constructors

		public GetDestinationV2RequestBase()
		{
			Id = 0;
		}

		public GetDestinationV2RequestBase(ushort id) : this()
		{
			Id = id;
		}

		#endregion

		#region Fields

		#region Id (Id)

		private ushort id;
		/// <summary>
		/// Gets or sets the identifier.
		/// </summary>
		/// <value>The identifier.</value>
		public ushort Id
		{
			get { return id; }
			set
			{
				// Returning early on an equal value keeps PropertyChanged from firing when nothing
				// changed.
				if(value == id) return;
				id = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Id"));
			}
		}

		#endregion

		#endregion

		#region IBytePackable Members

		public bool Equals(GetDestinationV2RequestBase other)
		{
			// Equality looks at Id alone, and a null argument compares unequal.
			if(other == null)
				return false;
			if(!Id.Equals(other.Id))
				return false;

			return true;
		}
#endregion

#region IPackable Members
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((UInt16)Id);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Id = (UInt16)reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Id");
			}
		}
#endregion

#region IHasByteLength Members
		public virtual int GetByteLength()
		{
			int length = 0;

			// Id is an unsigned
			length += 2;

			return (int)length;
		}
#endregion
	}
}
