/*
 * Models an E1-port attribute value whose body is prefixed by a one-byte width, followed by an
 * optional port-state byte and then any bytes this code does not decode. Unpacking reads the
 * width, bounds the rest of the body by it, reads the port state if present and keeps the
 * remainder as unparsed bytes. Pack writes the width, the state and those bytes back, so a decoded
 * value repacks to the same length. A width of 128 or more marks the port state absent, and a
 * length-field descriptor names Width as the field that governs the body size.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoExtAttributeValueE1Port : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueE1Port>
	{
		private bool portState;

		/// <summary>
		/// Raw width from the last unpack or from the Width setter. It is 0 on a new instance,
		/// which makes the port state present. Values of 128 or more switch the port state off and
		/// are echoed back unchanged by Width.
		/// </summary>
		private byte widthCache;

		/// <summary>
		/// Starts empty. Unpacking replaces it with a read-only list of whatever bytes follow the
		/// port state inside the width.
		/// </summary>
		private IList<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0] { });

		public TelbezoExtAttributeValueE1Port()
		{
			portState = false;
			base.Leaf = TelbezoLeafExtAttribute.E1Port;
		}

		public TelbezoExtAttributeValueE1Port(bool portState)
			: this()
		{
			// this() has already set the leaf, so only the port state needs assigning.
			this.PortState = portState;
		}

		public bool PortState
		{
			get
			{
				return portState;
			}
			set
			{
				if (value == PortState)
				{
					return;
				}
				portState = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PortState"));
			}
		}

		public bool HasPortState
		{
			get
			{
				// Presence depends only on the cached width, never on the PortState value itself.
				if (widthCache >= 128)
				{
					return false;
				}
				return true;
			}
		}

		public byte Width
		{
			get
			{
				if (widthCache >= 128)
				{
					return widthCache;
				}
				// Below 128 the width is computed from content: unparsed bytes plus one for the
				// port state. A full 128-byte body is written as 0. For example, 127 unparsed
				// bytes plus the state byte gives 128 and encodes as 0, while 128 unparsed bytes
				// give 129 and throw.
				int width = unparsedBytes.Count;
				if (HasPortState)
				{
					width = width + 1;
				}
				if (width > 128)
				{
					throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				}
				if (width == 128)
				{
					width = 0;
				}
				return unchecked((byte)width);
			}
			set
			{
				// Only the cache is stored. A value below 128 is not echoed back, because the
				// getter then recomputes the width from content.
				widthCache = value;
			}
		}

		public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// This setter only validates, which is why the constructor assigns base.Leaf
				// directly. E1Port is accepted without effect and anything else throws.
				if (value != TelbezoLeafExtAttribute.E1Port)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from E1Port");
				}
			}
		}

		public IList<byte> GetUnparsedBytes()
		{
			return unparsedBytes;
		}

		public bool Equals(TelbezoExtAttributeValueE1Port other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if (base.Equals(other))
			{
				// The port state and its presence flag are compared. Unparsed bytes and the cached
				// width are not compared beyond that flag.
				if (PortState.Equals(other.PortState)
					&& HasPortState == other.HasPortState)
				{
					return true;
				}
			}
			return false;
		}

		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			return !ReferenceEquals(other, null)
				&& typeof(TelbezoExtAttributeValueE1Port).IsAssignableFrom(other.GetType())
				&& Equals((TelbezoExtAttributeValueE1Port)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Width is written before the body it measures. The port state takes one byte only
			// when present, followed by the unparsed bytes in their original order.
			writer.Write(Width);
			if (HasPortState)
			{
				writer.Write(PortState);
			}
			foreach (byte unparsedByte in unparsedBytes)
			{
				writer.Write(unparsedByte);
			}
		}

		/// <summary>
		/// The port state, a decoded width and any unparsed bytes are copied, so repacking a clone
		/// gives the same bytes.
		/// </summary>
		public TelbezoExtAttributeValueE1Port CloneSpecific()
		{
			TelbezoExtAttributeValueE1Port clone = new TelbezoExtAttributeValueE1Port();
			clone.PortState = PortState;
			clone.widthCache = widthCache;
			clone.unparsedBytes = unparsedBytes;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			// Unparsed bytes, one width byte, and one state byte when present. For example, 3
			// unparsed bytes with the state present gives 5.
			length = length + unparsedBytes.Count;
			length = length + 1;
			if (HasPortState)
			{
				length = length + 1;
			}
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			byte width = 0;
			try
			{
				width = reader.ReadByte();
				// The reader is replaced by one of the same runtime type over a ConstrainedStream
				// bounded by the width: 0 means 128, 1 to 127 are used as is, and 128 or more give
				// a bound of 0. A width byte of 5 limits this body to 5 bytes. The reader type
				// needs a constructor taking a single stream.
				reader = (BinaryReader)Activator.CreateInstance(
					reader.GetType(),
					new object[] { new ConstrainedStream(reader.BaseStream, (width != 0) ? ((UInt32)((width < 128) ? width : 0)) : 128) }
				);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Width");
			}
			// Cached before the port state is read, because HasPortState depends on it.
			widthCache = width;
			try
			{
				if (HasPortState)
				{
					PortState = reader.ReadBoolean();
				}
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PortState");
			}
			// Everything left in the constrained stream after the port state is kept. For example,
			// width 5 leaves 4 unparsed bytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TelbezoExtAttributeValueE1PortDescriptor : StructureDescriptor<TelbezoExtAttributeValueE1Port>
	{
		public TelbezoExtAttributeValueE1PortDescriptor()
			: base("TelbezoExtAttributeValueE1Port", "TELBEZO Ext Attribute Value E1 Port", "", Categories.Misc, new TelbezoExtAttributeValueE1PortLengthFieldInfo())
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			IFieldDescriptor[] fieldDescriptors = new IFieldDescriptor[2];
			fieldDescriptors[0] = new TelbezoExtAttributeValueE1Port_WidthFieldDescriptor();
			fieldDescriptors[1] = new TelbezoExtAttributeValueE1Port_PortStateFieldDescriptor();
			return fieldDescriptors;
		}

		/// <summary>
		/// Points the framework at the Width field as this structure's length, with Add 0 and the
		/// OamWidth option.
		/// </summary>
		private class TelbezoExtAttributeValueE1PortLengthFieldInfo : ILengthFieldInfo
		{
			public IFieldDescriptor Field
			{
				get
				{
					return new TelbezoExtAttributeValueE1Port_WidthFieldDescriptor();
				}
			}

			public int Add
			{
				get
				{
					return 0;
				}
			}

			public LengthFieldOptions Options
			{
				get
				{
					return LengthFieldOptions.OamWidth;
				}
			}

			public IList<byte> GetUnparsedBytes(object parent)
			{
				// Lets the framework reach the undecoded tail that Width counts and Pack writes.
				return ((TelbezoExtAttributeValueE1Port)parent).GetUnparsedBytes();
			}
		}
	}

	internal class TelbezoExtAttributeValueE1Port_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueE1Port>
	{
		public TelbezoExtAttributeValueE1Port_WidthFieldDescriptor()
			: base("Width", "Width", "")
		{
		}

		public override bool CanSetValue
		{
			get
			{
				// Width is derived from content, so it is exposed as read-only.
				return false;
			}
		}

		public override byte GetValue(TelbezoExtAttributeValueE1Port parent)
		{
			return parent.Width;
		}
	}

	internal class TelbezoExtAttributeValueE1Port_PortStateFieldDescriptor : FieldDescriptor<bool, TelbezoExtAttributeValueE1Port>
	{
		public TelbezoExtAttributeValueE1Port_PortStateFieldDescriptor()
			: base("PortState", "Port State", "")
		{
		}

		public override bool GetValue(TelbezoExtAttributeValueE1Port parent)
		{
			return parent.PortState;
		}

		public override void SetValue(TelbezoExtAttributeValueE1Port parent, bool value)
		{
			parent.PortState = value;
		}

		public override bool GetHasValue(TelbezoExtAttributeValueE1Port parent)
		{
			// Reports absence when the cached width is 128 or more.
			return parent.HasPortState;
		}
	}
}
