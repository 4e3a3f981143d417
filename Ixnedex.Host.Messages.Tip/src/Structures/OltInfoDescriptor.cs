/*
 * Describes the OltInfo structure to the message framework as an ordered list of field
 * descriptors, one per OltInfo property. GetFields hands out fresh instances of the nested
 * descriptor classes. Each of those reads or writes its property on a parent object through
 * GetValue and SetValue, and refuses a parent that is null or is not an OltInfo. Per-field
 * metadata such as hexadecimal display, list sizing and default values sits on the individual
 * descriptors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	sealed class OltInfoDescriptor : StructureDescriptor<OltInfo>
	{
		public override string ShortName { get { return "OltInfo"; } }
		public override string LongName { get { return "OLT Info"; } }
		public override string Description { get { return @"Structure which actually holds the OLT information"; } }
		public override ICategory Category { get { return Categories.OltManagement; } }
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
		
		/// <summary>
		/// A new array of new descriptor instances is built on each call. Adding a property to
		/// OltInfo needs both a nested descriptor class and an entry in this array, placed at its
		/// position in the sequence.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Twelve descriptors are returned, matching the twelve nested classes below.
			return new IFieldDescriptor[] {
				new OltEponMacFieldDescriptor(),
				new ReservedFieldDescriptor(),
				new VendorOuiFieldDescriptor(),
				new ProductCodeFieldDescriptor(),
				new ProductVersionFieldDescriptor(),
				new FirmwareVersionFieldDescriptor(),
				new VendorInfoFieldDescriptor(),
				new JedecIdFieldDescriptor(),
				new ChipIdFieldDescriptor(),
				new ChipVersionFieldDescriptor(),
				new NumEponPortsFieldDescriptor(),
				new NumNniPortsFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// This accessor pattern is shared by every nested descriptor: GetValue and SetValue cast
		/// the parent to OltInfo and touch one property. A null parent throws
		/// ArgumentNullException, and any object that is neither OltInfo nor derived from it throws
		/// ArgumentException.
		/// </summary>
		class OltEponMacFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "OltEponMac"; } }
			public override string LongName { get { return "OLT EPON MAC"; } }
			public override string Description { get { return @"The MAC address assigned to the OLT EPON port"; } }
			
			public override MacAddress GetValue(object parent)
			{
				// The null test comes first because parent.GetType() below would otherwise throw a
				// NullReferenceException instead of an argument exception.
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					// The cast cannot fail here because the type test above has already passed.
					return ((OltInfo)parent).OltEponMac;
				}
				else
				{
					// Reached for any non-null parent of another type, such as an unrelated
					// structure; the message does not name the type that was received.
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			/// <summary>
			/// Performs the same null and type checks as GetValue before assigning the property.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).OltEponMac = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// Accessor for OltInfo.Reserved. It stays in GetFields between the MAC and the OUI fields,
		/// even though its description marks it unused.
		/// </summary>
		class ReservedFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "Reserved"; } }
			public override string LongName { get { return "Reserved"; } }
			public override string Description { get { return @"Not used in >=R2.0"; } }
			
			public override ushort GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).Reserved;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			/// <summary>
			/// Any ushort is accepted; nothing here forces the reserved field to zero.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).Reserved = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// Reads and writes OltInfo.VendorOui as an Oui value, with the same null and type checks
		/// as the other accessors.
		/// </summary>
		class VendorOuiFieldDescriptor : FieldDescriptor<Oui>
		{
			public override string ShortName { get { return "VendorOui"; } }
			public override string LongName { get { return "Vendor OUI"; } }
			public override string Description { get { return @"The IEEE OUI of the manufacturer of the OLT (as retrieved from OLT personality)"; } }
			
			public override Oui GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).VendorOui;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, Oui value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).VendorOui = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		class ProductCodeFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "ProductCode"; } }
			public override string LongName { get { return "Product Code"; } }
			public override string Description { get { return @"The product code of the OLT (as retrieved from OLT personality)"; } }
			
			/// <summary>
			/// Shows the product code in hexadecimal. The same override appears on product version,
			/// firmware version, vendor info, chip ID and chip version. The MAC, reserved, OUI,
			/// JEDEC ID and port count fields keep the base class display mode.
			/// </summary>
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hexadecimal; } }
			
			public override ushort GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					// Returns the raw 16-bit code; hexadecimal formatting comes only from
					// DisplayMode, not from this value.
					return ((OltInfo)parent).ProductCode;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, ushort value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).ProductCode = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// ProductVersion and FirmwareVersion follow the same ushort accessor shape as ProductCode
		/// and differ only in the property they touch.
		/// </summary>
		class ProductVersionFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "ProductVersion"; } }
			public override string LongName { get { return "Product Version"; } }
			public override string Description { get { return @"The product version of the OLT (as retrieved from OLT personality)"; } }
			
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hexadecimal; } }
			
			public override ushort GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).ProductVersion;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, ushort value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).ProductVersion = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		class FirmwareVersionFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "FirmwareVersion"; } }
			public override string LongName { get { return "Firmware Version"; } }
			public override string Description { get { return @"The firmware version that the OLT is running"; } }
			
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hexadecimal; } }
			
			public override ushort GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).FirmwareVersion;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, ushort value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).FirmwareVersion = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// VendorInfo is the only list-typed field, so besides the usual accessors it supplies list
		/// metadata through GetListInfo.
		/// </summary>
		class VendorInfoFieldDescriptor : FieldDescriptor<BoundedList<byte>>
		{
			public override string ShortName { get { return "VendorInfo"; } }
			public override string LongName { get { return "Vendor Info"; } }
			public override string Description { get { return @"Vendor defined personality region"; } }
			
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hexadecimal; } }
			
			/// <summary>
			/// A new ListFieldInfo is built on every call, so callers never share one instance;
			/// both numeric arguments are 64.
			/// </summary>
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<byte>(64, 64, null, null);
			}
			
			/// <summary>
			/// Returns whatever list the parent's VendorInfo property yields; nothing here enforces
			/// the 64 from GetListInfo.
			/// </summary>
			public override BoundedList<byte> GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).VendorInfo;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			/// <summary>
			/// Only the parent is checked; the list passed in goes to the property unchanged, null
			/// included.
			/// </summary>
			public override void SetValue(object parent, BoundedList<byte> value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).VendorInfo = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// Accessor for OltInfo.JedecId, a ushort shown in the base display mode rather than
		/// hexadecimal.
		/// </summary>
		class JedecIdFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "JedecId"; } }
			public override string LongName { get { return "Jedec ID"; } }
			public override string Description { get { return @"OLT chip JEDEC ID"; } }
			
			public override ushort GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).JedecId;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, ushort value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).JedecId = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// ChipId is a ushort shown in hexadecimal, unlike the JEDEC ID beside it.
		/// </summary>
		class ChipIdFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "ChipId"; } }
			public override string LongName { get { return "Chip ID"; } }
			public override string Description { get { return @"Ixnedex chip product ID"; } }
			
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hexadecimal; } }
			
			public override ushort GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).ChipId;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, ushort value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).ChipId = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// ChipVersion is the only 32-bit field in the structure; the other numeric fields are
		/// ushort or byte.
		/// </summary>
		class ChipVersionFieldDescriptor : FieldDescriptor<uint>
		{
			public override string ShortName { get { return "ChipVersion"; } }
			public override string LongName { get { return "Chip Version"; } }
			public override string Description { get { return @"Ixnedex chip product revision"; } }
			
			public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Hexadecimal; } }
			
			public override uint GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).ChipVersion;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, uint value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).ChipVersion = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		class NumEponPortsFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "NumEponPorts"; } }
			public override string LongName { get { return "Num EPON Ports"; } }
			public override string Description { get { return @"Number of EPON ports on the OLT"; } }
			
			/// <summary>
			/// The two port count fields are the only ones in this structure that declare a
			/// default, and both use 1.
			/// </summary>
			public override bool HasDefaultValue { get { return true; } }
			public override byte DefaultValue { get { return ((byte)(1)); } }
			
			public override byte GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).NumEponPorts;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			/// <summary>
			/// Any byte from 0 to 255 is accepted; no range check against the default or a port
			/// limit is made here.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).NumEponPorts = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
		
		/// <summary>
		/// Same byte accessor and default of 1 as the EPON port count, but bound to NumNniPorts.
		/// </summary>
		class NumNniPortsFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "NumNniPorts"; } }
			public override string LongName { get { return "Num Nni Ports"; } }
			public override string Description { get { return @"Number of NNI ports on the OLT"; } }
			
			public override bool HasDefaultValue { get { return true; } }
			public override byte DefaultValue { get { return ((byte)(1)); } }
			
			public override byte GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					return ((OltInfo)parent).NumNniPorts;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
			
			public override void SetValue(object parent, byte value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				else if(parent != null && typeof(OltInfo).IsAssignableFrom(parent.GetType()))
				{
					((OltInfo)parent).NumNniPorts = value;
				}
				else
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}
			}
		}
	}
}
