#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
#endregion
namespace Ixnedex.Host.Messages.Oam.Structures
{

#region Field Descriptor Classes
	/// <summary>
	/// Width is derived from the content, so editors may read it but never set it.
	/// </summary>
	internal class TelbezoExtAttributeValueMulticastControl_WidthFieldDescriptor : FieldDescriptor<byte, TelbezoExtAttributeValueMulticastControl>
	{
		public TelbezoExtAttributeValueMulticastControl_WidthFieldDescriptor()
			: base("Width", "Width", "")
		{
		}
		public override bool CanSetValue
		{
			get
			{
				return false;
			}
		}
		public override byte GetValue(TelbezoExtAttributeValueMulticastControl parent)
		{
			return parent.Width;
		}
	}
	internal class TelbezoExtAttributeValueMulticastControl_ValueFieldDescriptor : FieldDescriptor<TelbezoMulticastControlBase, TelbezoExtAttributeValueMulticastControl>
	{
		public TelbezoExtAttributeValueMulticastControl_ValueFieldDescriptor()
			: base("Value", "Value", "")
		{
		}
		public override TelbezoMulticastControlBase GetValue(TelbezoExtAttributeValueMulticastControl parent)
		{
			return parent.Value;
		}
		public override void SetValue(TelbezoExtAttributeValueMulticastControl parent, TelbezoMulticastControlBase value)
		{
			parent.Value = value;
		}
		/// <summary>
		/// Lets editors hide Value when the width marks it as absent.
		/// </summary>
		public override bool GetHasValue(TelbezoExtAttributeValueMulticastControl parent)
		{
			return parent.HasValue;
		}
	}
#endregion

#region TelbezoExtAttributeValueMulticastControl Class
	/// <summary>
	/// Multicast control attribute value. Layout is a one-byte width and then up to 128 bytes of
	/// content, followed by any bytes left unparsed.
	/// </summary>
	public class TelbezoExtAttributeValueMulticastControl : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueMulticastControl>
	{
		private TelbezoMulticastControlBase value;
		private byte widthCache;
		/// <summary>
		/// Starts empty, so a freshly built object packs no extra bytes.
		/// </summary>
		private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] {} );
		
		// TelbezoExtAttributeValueMulticastControl class constructors
		public TelbezoExtAttributeValueMulticastControl() : base()
		{
			// Defaults to the unknown control so Value is never null.
			value = new TelbezoMulticastControlUnknown();
			base.Leaf = TelbezoLeafExtAttribute.MulticastControl;
		}
		public TelbezoExtAttributeValueMulticastControl(TelbezoMulticastControlBase value) : this()
		{
			Value = value;
		}
		
		// These properties are here mainly for XML Serialization/Deserialization support
		public TelbezoMulticastControlBase Value
		{
			get { return value; }
			set
			{
				if (ReferenceEquals(value, Value))
					return;
				// Null is rejected, keeping Value non-null for Pack and Equals.
				if (value == null)
					throw new ArgumentNullException();
				this.value = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Value"));
			}
		}
		public bool HasValue
		{
			get
			{
				// A width of 0x80 or more marks the value as absent; the cache is 0 by default, so
				// a new object always has a value.
				if(widthCache >= 0x80)
					return false;
				return true;
			}
		}
		public Byte Width
		{
			get
			{
				// When the value is absent the stored width is returned as is instead of being
				// computed.
				if (widthCache >= 0x80)
					return widthCache;
				// Computed from the content each time, so a stored width below 0x80 is never
				// returned.
				int width = GetUnparsedBytes().Count + (HasValue?Value.GetByteLength():0);
				if (width > 0x80)
					throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				// A full 128 byte container is encoded as a width of 0
				if (width == 0x80)
					width = 0;
				return (Byte)width;
			}
			set
			{
				// Setting only affects HasValue and the absent case; for present values the getter
				// ignores it.
				widthCache = value;
			}
		}
		// There should be no way to change the Leaf value once it has been set
		public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				if(value != TelbezoLeafExtAttribute.MulticastControl)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from MulticastControl");
			}
		}
		
		// This object can contain arbitrary bytes that have not been parsed.
		// These bytes will be output when packing this message type.
		public IList<byte> GetUnparsedBytes()
		{
			return unparsedBytes;
		}
		
		// IEquatable
		public bool Equals(TelbezoExtAttributeValueMulticastControl other)
		{
			if (ReferenceEquals(other, null)) 
				return false;
			if(!base.Equals(other))
				return false;
			// Unparsed bytes and the stored width are not compared, only Value and whether it is
			// present.
			if (!Value.Equals(other.Value)) return false;
			// HasValue depends entirely on WidthCache, which should only be cached for length queries *only*
			// Since we don't store the width, the value will not show up in an Equals comparison
			// we should make sure that the HasValue fields are consistent and adhere to the expected size
			return HasValue == other.HasValue;
		}
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			return !ReferenceEquals(other, null) && typeof(TelbezoExtAttributeValueMulticastControl).IsAssignableFrom(other.GetType()) && Equals((TelbezoExtAttributeValueMulticastControl) other);
		}
		
		// PackableBase
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Width is written before the content, and Value is skipped when absent.
			writer.Write(Width);
			if (HasValue)
				Value.Pack(writer);
			foreach (byte b in GetUnparsedBytes())
				writer.Write(b);
		}
		
		// Create a compile-time safe clone
		// The Clone function should always call this function
		public TelbezoExtAttributeValueMulticastControl CloneSpecific()
		{
			TelbezoExtAttributeValueMulticastControl clone = new TelbezoExtAttributeValueMulticastControl();
			// Deep copy of Value, along with the stored width and the unparsed bytes.
			clone.Value = (TelbezoMulticastControlBase)(Value.Clone());
			clone.widthCache = widthCache;
			clone.unparsedBytes = unparsedBytes;
			return clone;
		}
		
		protected override int GetSpecificByteLength()
		{
			int retVal = 0;
			// Adds the leftover bytes, which Pack writes after the content.
			retVal += GetUnparsedBytes().Count; // unparsedBytes
			retVal += 1; // Width
			if(HasValue)
				retVal += Value.GetByteLength(); // Value
			                     
			return retVal;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			byte localWidth = 0;
			try
			{
				localWidth = reader.ReadByte();
				// Limits the reader to the declared width: 0 means 128 bytes, 1 to 127 mean that
				// many, 0x80 and above mean none. The new reader has the same type as the old one.
				reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] {new ConstrainedStream(reader.BaseStream, ((localWidth==0)?(UInt32)0x80:((localWidth < 0x80)?(UInt32)localWidth:(UInt32)0)))});
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Width");
			}
			// Stored after the limit is applied so HasValue follows the wire width.
			widthCache = localWidth;
			try
			{
				if(HasValue)
					Value = TelbezoMulticastControlBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Value", e.FailurePath);
			}
			// Whatever the value did not use within the width is kept as unparsed bytes.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
                    
		}
		
		// ICloneable
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	#endregion

}
