using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A response to a GetOnuLacpConfigurationRequest message
	/// </summary>
	public sealed class GetOnuLacpConfigurationResponse : PackableBase, IMessageResponse
	{
		/// <summary>
		/// The default stays non-null so that Pack, Equals and GetByteLength can dereference it
		/// without checks.
		/// </summary>
		private TaggedLabelBase target;
		private ushort bitmap;

		/// <summary>
		/// Constructor that initializes fields to default values
		/// </summary>
		public GetOnuLacpConfigurationResponse()
		{
			// TaggedLabelUnknown is the placeholder until a real port or link label is assigned or
			// unpacked.
			target = new TaggedLabelUnknown();
			bitmap = default(ushort);
		}

		#region Fields
		
		/// <summary>
		/// Target ONU port or ONU link.
		/// </summary>
		public TaggedLabelBase Target { 
			get { return this.target; } 
			set
			{ 
				// Every other member dereferences Target unguarded, so null is rejected here
				// rather than failing later.
				if(value == null) throw new ArgumentNullException();
				this.target = value;
			}
		}


		/// <summary>
		/// Bitmap of links to forward LACP frames to.
		/// </summary>
		public ushort Bitmap { 
			get { return this.bitmap; } 
			set{ this.bitmap = value;} 
		}


		#endregion




		#region IMessagePart Members

		/// <summary>
		/// This ID identifies the response on the wire; it differs from the request ID the
		/// descriptor reports.
		/// </summary>
		ushort IMessagePart.MessageID { get { return (ushort)OltMessageType.Tip_GetOnuLacpConfigurationResponse; } }


		#endregion

		#region Object overrides

		/// <summary>
		/// Checks that all of the fields are equal
		/// </summary>
		/// <param name="other">The object to compare against</param>
		/// <returns>True if all of the fields are equal, false otherwise.</returns>
		public bool Equals(GetOnuLacpConfigurationResponse other)
		{
			if(other == null) return false;
			if(!this.Target.Equals(other.Target)) return false;
			if(!this.Bitmap.Equals(other.Bitmap)) return false;
			return true;
		}

		#endregion

		#region PackableBase overrides
				/// <summary>
		/// Packs this message into the writer
		/// </summary>
		/// <param name="writer">The writer to write to</param>
		/// <exception cref="IOException">Thrown if an IO error occurs</exception>
		public override void Pack(BinaryWriter writer)
		{
			// Field order on the wire is the target label first, then the bitmap; Unpack must read
			// in the same order.
			this.Target.Pack(writer);

			// BinaryWriter writes the ushort as two little-endian bytes, which is why
			// GetByteLength adds 2.
			writer.Write(this.Bitmap);
		}

		/// <summary>
		/// Unpacks a message from the specified reader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		/// <exception cref="IOException">Thrown if an IO error occurs</exception>
		public override void Unpack(BinaryReader reader)
		{
			// StaticUnpack picks the concrete label type from the stream, so the old Target
			// instance is replaced rather than filled in.
			this.Target = TaggedLabelBase.StaticUnpack(reader);

			this.Bitmap = reader.ReadUInt16();
		}

		/// <summary>
		/// Gets the byte length of this message
		/// </summary>
		/// <returns>The length in bytes</returns>
		public int GetByteLength()
		{
			int ret = 0;

			// The label length varies with its concrete type; with a 4-byte label the message is 4
			// + 2 = 6 bytes.
			ret += this.Target.GetByteLength();
			ret += 2;
			return ret;
		}

		#endregion

		#region Cloning

		/// <summary>
		/// Clones this message
		/// </summary>
		/// <returns>A deep clone of this message</returns>
		public GetOnuLacpConfigurationResponse Clone()
		{
			GetOnuLacpConfigurationResponse ret = new GetOnuLacpConfigurationResponse();

			// The label is cloned so the copy and the original never share a mutable Target.
			ret.Target = this.Target.Clone() as TaggedLabelBase;

			ret.Bitmap = this.Bitmap;

			return ret;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		/// <summary>
		/// Converts this message into a set request
		/// </summary>
		/// <returns>A set request with the same fields</returns>
		public SetOnuLacpConfigurationRequest ToSetRequest()
		{
			SetOnuLacpConfigurationRequest ret = new SetOnuLacpConfigurationRequest();

			// Produces a set request that writes back exactly what was read, with its own copy of
			// the label.
			ret.Target = this.Target.Clone() as TaggedLabelBase;

			ret.Bitmap = this.Bitmap;

			return ret;
		}

	}
}
