/*
 * Carries the H.248 IAD operation status as an extended attribute value whose leaf is fixed to
 * H248IadOperationStatus. After the base fields, the wire form is a width byte, then a 4-byte
 * status when present, then any bytes left inside the width, which are kept as unparsed bytes and
 * written back unchanged. The cached width decides whether the status is present. A cached width
 * of 128 or more marks the status absent and is reported back as the width itself. A smaller one
 * means the width is recomputed from the contents.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoExtAttributeValueH248IadOperationStatus : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueH248IadOperationStatus>
	{
		private TelbezoIadOperationStatus iadOperationStatus;
		/// <summary>
		/// Width byte as last unpacked or assigned; values of 128 and above mean no status is
		/// present.
		/// </summary>
		private byte widthCache;
		/// <summary>
		/// Bytes inside the width that follow the status; starts empty.
		/// </summary>
		private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[0]);
		
		public TelbezoExtAttributeValueH248IadOperationStatus()
		{
			iadOperationStatus = TelbezoIadOperationStatus.Registering;
			base.Leaf = TelbezoLeafExtAttribute.H248IadOperationStatus;
		}

		public TelbezoExtAttributeValueH248IadOperationStatus(TelbezoIadOperationStatus iadOperationStatus) : this()
		{
			this.IadOperationStatus = iadOperationStatus;
		}

		public TelbezoIadOperationStatus IadOperationStatus
		{
			get
			{
				 return iadOperationStatus;
			}
			
			set
			{
				if(value == this.IadOperationStatus)
					return;
				
				iadOperationStatus = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IadOperationStatus"));
			}
		}
		public bool HasIadOperationStatus
		{
			get
			{
				// Widths 0 to 127 all count as present, including 0, which stands for a full
				// 128-byte container.
				if(widthCache >= 128)
					return false;
				
				return true;
			}
		}

		public byte Width
		{
			get
			{
				if(widthCache >= 128)
				{
					return widthCache;
				}
				
				// Example: a status with no unparsed bytes gives 4; a status plus 124 unparsed
				// bytes gives 128, which is then written as 0.
				int length = unparsedBytes.Count;
				if(HasIadOperationStatus) length += 4;
				
				if(length > 128) throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
				
				if(length == 128) length = 0;
				
				return (byte) length;
			}
			set
			{
				widthCache = value;
			}
		}
		
		public override TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}
			
			// Only the fixed leaf is accepted and nothing is stored; the constructor sets it
			// through base.Leaf instead.
			set
			{
				if(value != TelbezoLeafExtAttribute.H248IadOperationStatus)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from H248IadOperationStatus");
				}
			}
		}
		
		public IList<byte> GetUnparsedBytes()
		{
			return unparsedBytes;
		}
				
		
		/// <summary>
		/// Compares the base fields, the status and whether the status is present; the unparsed
		/// bytes are not part of the comparison.
		/// </summary>
		public bool Equals(TelbezoExtAttributeValueH248IadOperationStatus other)
		{
			if(other == null) return false;
		
			
			if(!base.Equals(other)) return false;
			 

			
			 if(!IadOperationStatus.Equals(other.IadOperationStatus)) return false;
			 
			
			
			
			 if(HasIadOperationStatus != other.HasIadOperationStatus) return false;
			 
			
			return true;
		}
		
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			if(other == null) return false;
		
			// Any other concrete attribute type is unequal before a cast is tried.
			if(!typeof(TelbezoExtAttributeValueH248IadOperationStatus).IsAssignableFrom(other.GetType())) return false;
			
			return Equals((TelbezoExtAttributeValueH248IadOperationStatus)other);
		}
		
		
		/// <summary>
		/// Order is base fields, width byte, optional 4-byte status, then unparsed bytes, matching
		/// UnpackClassifiedFields.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			
			writer.Write(Width);
			
			if(HasIadOperationStatus)
			{
				writer.Write((uint) IadOperationStatus);		
			}
			foreach(byte b in unparsedBytes)
				writer.Write(b);
		}
		
		/// <summary>
		/// The status, the unparsed bytes and the cached width are copied, so the clone packs the
		/// same as the source.
		/// </summary>
		public TelbezoExtAttributeValueH248IadOperationStatus CloneSpecific()
		{
			TelbezoExtAttributeValueH248IadOperationStatus clone = new TelbezoExtAttributeValueH248IadOperationStatus();
			clone.IadOperationStatus = this.IadOperationStatus;
			clone.widthCache = widthCache;
			clone.unparsedBytes = unparsedBytes;
			return clone;
		}

		/// <summary>
		/// Counts the width byte, the unparsed bytes and 4 more for a present status, e.g. 1 + 0 +
		/// 4 = 5 for a plain status.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int result = 0;
			result += unparsedBytes.Count;
			result += 1;
			
			if(HasIadOperationStatus)
			{
				result += 4;
			}
			return result;
		}
		
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			byte widthTemp = 0;
			try
			{
				widthTemp = reader.ReadByte();
				

				// The reader is rebuilt with its own type over a ConstrainedStream sized from the
				// width: 0 maps to 128, 1 to 127 keep their value, and 128 or more map to 0. All
				// later reads in this method go through the new reader.
				reader = (BinaryReader)Activator.CreateInstance(reader.GetType(), new object[] {
				
					new ConstrainedStream(reader.BaseStream, (long) (widthTemp == 0 ? 128 : (widthTemp < 128 ? widthTemp : 0) ))
				
				});
				
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Width");
			}
			// Stored before the status is read, because HasIadOperationStatus depends on it.
			widthCache = widthTemp;
			
			
			try
			{
				
				if(HasIadOperationStatus)
				{
					// Example: a width of 6 reads the 4-byte status here and leaves 2 bytes for
					// the unparsed list.
					IadOperationStatus = (TelbezoIadOperationStatus)reader.ReadUInt32();
                    
                }
				
			}
			catch(Exception)
			{
				throw new MessageUnpackException("IadOperationStatus");
			}

            // Whatever the wrapped stream reports as remaining becomes the unparsed bytes, so Pack
            // can write them back after the status.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
		}
		

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}
