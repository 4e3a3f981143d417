#region Imported Types
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.Messages.Common;
using Ixnedex.Host.MessageFramework;

using Utilities;
using Utilities.IPv6;
using Utilities.MD5;
#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Declaration
	/// <summary>
	/// Configuration data for a single strobe
	/// </summary>
	public sealed class OltStrobeSingle
		 : PackableBase, ICustomType, IEquatable<OltStrobeSingle>
	{
		#region Fields
		/// <summary>
		/// offset for strobe
		/// </summary>
		private Utilities.UInt24 offset;
		/// <summary>
		/// length for strobe
		/// </summary>
		private byte len;
		/// <summary>
		/// mode for strobe
		/// </summary>
		private OltStrobeMode mode;
		/// <summary>
		/// polarity for strobe
		/// </summary>
		private OltStrobePolarity polarity;

		#endregion
		#region Construction

		/// <summary>
		/// Zero parameter constructor.
		/// </summary>
		public OltStrobeSingle()
		{
			// Defaults give a zero offset and length with mode and polarity at their zero values,
			// so a fresh instance packs to six zero bytes.
			this.offset = new Utilities.UInt24();
			this.len = (byte)(0);
			this.mode = OltStrobeMode.NormalOperation;
			this.polarity = OltStrobePolarity.ActiveHigh;
		}

		/// <summary>
		/// Full parameter constructor.
		/// </summary>
		public OltStrobeSingle(Utilities.UInt24 offset, byte len, OltStrobeMode mode, OltStrobePolarity polarity)
		  : this()
		{
			Offset = offset;
			Len = len;
			Mode = mode;
			Polarity = polarity;
		}

		#endregion
		#region Accessors

		/// <summary>
		/// Gets or sets the Offset.
		/// </summary>
		public Utilities.UInt24 Offset
		{
			get 
			{
				return this.offset;
			}
			set 
			{
				this.offset = value;
			}
		}

		/// <summary>
		/// Gets or sets the Len.
		/// </summary>
		public byte Len
		{
			get 
			{
				return this.len;
			}
			set 
			{
				this.len = value;
			}
		}

		/// <summary>
		/// Gets or sets the Mode.
		/// </summary>
		public OltStrobeMode Mode
		{
			get 
			{
				return this.mode;
			}
			set 
			{
				this.mode = value;
			}
		}

		/// <summary>
		/// Gets or sets the Polarity.
		/// </summary>
		public OltStrobePolarity Polarity
		{
			get 
			{
				return this.polarity;
			}
			set 
			{
				this.polarity = value;
			}
		}

		#endregion
		#region IEquatable<OltStrobeSingle> Members

		/// <inheritdoc />
		public bool Equals( OltStrobeSingle other ) 
		{
			// Step 1: Check null and type.
			if( other == null ) return false;

			// Step 2: Check fields.
			if( Offset.Equals( other.Offset ) &&
				 Len.Equals( other.Len ) &&
				 Mode.Equals( other.Mode ) &&
				 Polarity.Equals( other.Polarity ) )
			{
				return true;
			}

			// Step 3: It's not equal!
			return false;
		}
		#endregion
		#region Virtual Overrides

		/// <summary>
		/// Packs the structure into the binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is offset, length, mode, polarity; Unpack reads in the same order, so
			// both must change together.
			Offset.Pack( writer );
			writer.Write( this.len );
			// Mode and polarity each take one byte, so their enum values must fit in a byte.
			writer.Write( (byte)( this.mode ) );
			writer.Write( (byte)( this.polarity ) );
		}

		/// <summary>
		/// Creates a deep copy of this object.
		/// </summary>
		/// <returns>A new instance of OltStrobeSingle that is equal to the
		/// current instance.</returns>
		public OltStrobeSingle Clone()
		{
			OltStrobeSingle ret = new OltStrobeSingle();
			// Offset is copied through Clone so the copy does not share its offset object with
			// this instance.
			ret.Offset = Offset.Clone();
			ret.Len = Len;
			ret.Mode = Mode;
			ret.Polarity = Polarity;
			return ret;
		}

		/// <summary>
		/// Returns the length of the packed representation.
		/// </summary>
		public int GetByteLength()
		{
			// Fixed size of 6 bytes: 3 for the 24-bit offset plus one byte each for length, mode
			// and polarity. It must match Pack.
			int len = 0;
			len += 3;
			len += 1;
			len += 1;
			len += 1;
			return len;
		}

		/// <summary>
		/// Unpacks data from binary reader into the current object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// The offset is unpacked into the existing Offset instance rather than replacing it.
			Offset.Unpack( reader );
			this.len = reader.ReadByte();
			// The cast does not check the byte, so a value with no named entry is kept as is.
			this.mode = ( (OltStrobeMode)( reader.ReadByte() ) );
			this.polarity = ( (OltStrobePolarity)( reader.ReadByte() ) );
		}
		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	#endregion
	#region Structure Descriptor
	/// <summary>
	/// Descriptor defining the OltStrobeSingle structure.
	/// </summary>
	internal sealed class OltStrobeSingleDescriptor 
		 : StructureDescriptor<OltStrobeSingle>
	{
		#region OltStrobeSingle FieldDescriptor

		private class OffsetFieldDescriptor 
			 : FieldDescriptor<UInt24>
		{

			public override string ShortName
			{
				get { return "Offset"; }
			}

			public override string LongName
			{
				get { return "Offset"; }
			}

			public override string Description
			{
				get { return "Strobe offset"; }
			}

			public override UInt24 GetValue(object parent)
			{
				// The null check runs first so a null parent raises ArgumentNullException instead
				// of ArgumentException.
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Return the value;
				return strongParent.Offset;
			}

			public override void SetValue(object parent, UInt24 value)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Set the value;
				strongParent.Offset = value;
			}

		}

		private class LenFieldDescriptor 
			 : FieldDescriptor<byte>
		{

			public override string ShortName
			{
				get { return "Len"; }
			}

			public override string LongName
			{
				get { return "Len"; }
			}

			public override string Description
			{
				get { return "Strobe length"; }
			}

			public override byte GetValue(object parent)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Return the value;
				return strongParent.Len;
			}

			public override void SetValue(object parent, byte value)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Set the value;
				strongParent.Len = value;
			}

		}

		private class ModeFieldDescriptor 
			 : FieldDescriptor<OltStrobeMode>
		{

			public override string ShortName
			{
				get { return "Mode"; }
			}

			public override string LongName
			{
				get { return "Mode"; }
			}

			public override string Description
			{
				get { return "Strobe mode"; }
			}

			public override OltStrobeMode GetValue(object parent)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Return the value;
				return strongParent.Mode;
			}

			public override void SetValue(object parent, OltStrobeMode value)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Set the value;
				strongParent.Mode = value;
			}

		}

		private class PolarityFieldDescriptor 
			 : FieldDescriptor<OltStrobePolarity>
		{

			public override string ShortName
			{
				get { return "Polarity"; }
			}

			public override string LongName
			{
				get { return "Polarity"; }
			}

			public override string Description
			{
				get { return "Strobe polarity"; }
			}

			public override OltStrobePolarity GetValue(object parent)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Return the value;
				return strongParent.Polarity;
			}

			public override void SetValue(object parent, OltStrobePolarity value)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltStrobeSingle).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltStrobeSingle strongParent = (OltStrobeSingle)parent;

				// Step 2: Set the value;
				strongParent.Polarity = value;
			}

		}
		#endregion
		#region StructureDescriptor Overrides
		#region FieldDescriptor Enumeration

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order here sets the order in which fields are listed for display.
			return new IFieldDescriptor[]
			{
				new OffsetFieldDescriptor(),
				new LenFieldDescriptor(),
				new ModeFieldDescriptor(),
				new PolarityFieldDescriptor(),
			};
		}

		#endregion
		#region StructureDescriptor Properties

		public override string ShortName
		{
			get { return "OltStrobeSingle"; }
		}

		public override string LongName
		{
			get { return "OLT Strobe Single"; }
		}

		public override string Description
		{
			get { return "Configuration data for a single strobe"; }
		}

		public override ICategory Category
		{
			get { return Categories.Developer; }
		}

		/// <summary>
		/// Null because this structure has no length field; its size is fixed.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		#endregion
		#endregion
	}
	#endregion
}
