#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	///     private bool linkState;
	///     private byte widthCache;
	///     private readonly ReadOnlyCollection{byte} unparsedBytes;
	/// </summary>
	public class TelbezoExtAttributeValueEthLinkState : TelbezoExtAttributeValueBase,
	                                                IEquatable<TelbezoExtAttributeValueEthLinkState>
	{
		/// <summary>
		/// Backing field for LinkState; the constructor starts it at false.
		/// </summary>
		private bool linkState;
		/// <summary>
		/// Width byte as last read or set. A value of 0x80 or above marks every field as absent, so
		/// HasLinkState is false and Width returns this raw value.
		/// </summary>
		private byte widthCache;

		/// <summary>
		/// Bytes left inside the width window after the known fields. It starts empty, so a newly
		/// built instance packs nothing extra.
		/// </summary>
		private ReadOnlyCollection<byte> unparsedBytes =
			new ReadOnlyCollection<byte>(new byte[] {});

		/// <summary>
		///     Initializes a new instance of the <see cref="TelbezoExtAttributeValueEthLinkState" /> class.
		/// </summary>
		public TelbezoExtAttributeValueEthLinkState()
		{
			linkState = false;
			// Writes the base property directly because the Leaf override's setter only validates
			// and never stores.
			base.Leaf = TelbezoLeafExtAttribute.EthLinkState;
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="TelbezoExtAttributeValueEthLinkState" /> class.
		/// </summary>
		/// <param name="linkState"> State of ethernet link on the ONU </param>
		public TelbezoExtAttributeValueEthLinkState(bool linkState) : this()
		{
			LinkState = linkState;
		}

		/// <summary>
		///     Gets or sets State of the ethernet link on the ONU.
		/// </summary>
		/// <returns> </returns>
		public bool LinkState
		{
			get { return linkState; }
			set
			{
				// An unchanged value raises no PropertyChanged event.
				if(value == LinkState) return;
				linkState = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkState"));
			}
		}

		/// <summary>
		///     Gets a value indicating whether LinkState has been parsed for this class
		/// </summary>
		public bool HasLinkState { get { return widthCache < 0x80; } }

		/// <summary>
		///     Gets or sets Number of bytes that in this structure
		/// </summary>
		/// <returns> </returns>
		public byte Width
		{
			get
			{
				// A width of 0x80 or more is reported as stored, and no fields follow it when
				// packing.
				if (widthCache >= 0x80) return widthCache;
				// The computed width counts unparsed bytes plus one byte for the link state. With
				// no unparsed bytes and the state present, the result is 1.
				long tWidth = unparsedBytes.Count;
				if (HasLinkState) tWidth += 1;
				// A one-byte width can describe at most 128 bytes, using the zero encoding below.
				if(tWidth > 0x80) throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
																																																
				// 128 is encoded as 0. Unpack reads 0 back as a 0x80-byte window.
				if(tWidth == 128)tWidth = 0;																																						
				return (byte)tWidth;
			}
			set { widthCache = value; }
		}

		/// <summary>
		///     Gets or sets indicates structure contained data  .. not settable for this class
		///     .
		/// </summary>
		/// <returns> </returns>
		public override TelbezoLeafExtAttribute Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Only the fixed leaf is accepted, and assigning that same value changes nothing.
				if(value != TelbezoLeafExtAttribute.EthLinkState)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from EthLinkState");
			}
		}

		/// <summary>
		///     Returns any bytes stored that could not be matched to a field
		/// </summary>
		/// <returns> </returns>
		public IList<byte> GetUnparsedBytes() { return unparsedBytes; }

		#region IEqualityOperators<TelbezoExtAttributeValueEthLinkState> Members

		/// <summary>
		///     Determines whether [is equal to] [the specified OTHER].
		/// </summary>
		/// <param name="other"> The OTHER. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified OTHER]; otherwise, <c> false </c> . </returns>
		public bool Equals(TelbezoExtAttributeValueEthLinkState other)
		{
			//Check whether the compared object is null.
			if(ReferenceEquals(other, null)) return false;
			// HasLinkState is compared too, so a parsed instance and one with the field absent
			// differ even when LinkState matches.
			return base.Equals(other)
			       && LinkState.Equals(other.LinkState)
			       && HasLinkState == other.HasLinkState;
		}

		#endregion

		/// <summary>
		///     Determines whether [is equal to] [the specified other].
		/// </summary>
		/// <param name="other"> The other. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified other]; otherwise, <c> false </c> . </returns>
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			// IsAssignableFrom lets instances of derived types compare through this overload.
			return other != null
			       && typeof (TelbezoExtAttributeValueEthLinkState).IsAssignableFrom(other.GetType())
			       && Equals((TelbezoExtAttributeValueEthLinkState)other);
		}

		/// <summary>
		///     Packs the object data into a byte array.
		/// </summary>
		/// <param name="writer"> The writer. </param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The width byte goes first, in the same order UnpackClassifiedFields reads it.
			writer.Write(Width);
			if (HasLinkState) writer.Write(LinkState);
			foreach (var b in unparsedBytes) writer.Write(b);
		}

		/// <summary>
		///     Clones this instance.
		/// </summary>
		/// <returns> </returns>
		public TelbezoExtAttributeValueEthLinkState CloneSpecific()
		{
			// The width cache and unparsed bytes are copied, so the clone packs the same width.
			var newer = new TelbezoExtAttributeValueEthLinkState();
			//we know in here this class is really a 'TelbezoExtAttributeValueEthLinkState' hence we can convert to it
			newer.LinkState = LinkState;
			newer.widthCache = widthCache;
			newer.unparsedBytes = unparsedBytes;
			return newer;
		}

		/// <summary>
		///     Gets the expected byte length of the unparsed object data. For memory and performance
		///     efficiency, first use Pack and check your buffer for the unparsed bytes
		/// </summary>
		/// <returns> The exact length in bytes needed to pack the object's data into a buffer. </returns>
		protected override int GetSpecificByteLength()
		{
			var tLen = 0;
			tLen += unparsedBytes.Count;
			// This +1 is the width byte itself, which Width does not count.
			tLen += 1;
			if (HasLinkState) tLen += 1;
			return tLen;
		}

		/// <summary>
		///     Sets the class properties, including unparsedBytes, from the BinaryReader
		/// </summary>
		/// <param name="reader"> The reader. </param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			//FIELD TYPE UINT8
			byte tWidth = 0;
			try
			{
				tWidth = reader.ReadByte();
				// Later reads go through a stream capped by the width: 0 means 0x80 bytes, 1 to
				// 0x7F means that many, and 0x80 or more means none. The reader is recreated with
				// its own runtime type, so a derived reader type is kept.
				reader =
					(BinaryReader)
					Activator.CreateInstance(reader.GetType(),
					                         new ConstrainedStream(reader.BaseStream,
					                                               tWidth == 0
					                                               	? 0x80
					                                               	: (tWidth < 0x80
					                                               	   	? tWidth
					                                               	   	: 0)));
			}
			catch(Exception)
			{
				// Any failure reading the width or wrapping the stream is reported as a Width
				// failure.
				throw new MessageUnpackException("Width");
			}
			// This must be stored before the field reads, because HasLinkState depends on it.
			widthCache = tWidth;
			try
			{
				if (HasLinkState)
				{
					LinkState = reader.ReadBoolean();
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("LinkState");
			}
			//if there are unparsed bytes left get them now
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#region ICloneable Members

		/// <summary>
		///     Clones this instance.
		/// </summary>
		/// <returns> </returns>
		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
	}
}
