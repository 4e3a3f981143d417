/*
 * Describes the ONU multicast domain port structure to the message framework. It supplies display
 * names, the Igmp category, no length field information, and an ordered list of nine field
 * descriptors. Each nested descriptor reads or writes one property of an OnuMulticastDomainPort
 * passed in as an untyped parent object, so generic framework code can get and set fields without
 * knowing the concrete type. Every accessor rejects a null parent with ArgumentNullException. It
 * then rejects any parent not assignable to OnuMulticastDomainPort with ArgumentException, so
 * nothing is read or written on a mismatch.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Stateless descriptor bound to OnuMulticastDomainPort through its generic argument. Every
	/// property returns a constant, and each GetFields call builds fresh descriptor objects.
	/// </summary>
	internal sealed class OnuMulticastDomainPortDescriptor : StructureDescriptor<OnuMulticastDomainPort>
	{
		public override string ShortName { get { return "OnuMulticastDomainPort"; } }

		public override string LongName { get { return "ONU Multicast Domain Port"; } }

		public override string Description { get { return "Per-port configuration for an ONU multicast domain"; } }
		
		public override ICategory Category { get { return Categories.Igmp; } }
		
		public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
		
		/// <summary>
		/// Builds a new array on every call, with the nine fields in a fixed order: seven byte
		/// fields and two ushort fields (EponVid, UniVid). Every caller that walks the fields sees
		/// this sequence, so inserting or reordering entries changes the order all consumers see.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
				{
					new PortNumFieldDescriptor(),
					new MaxGroupsFieldDescriptor(),
					new FrameRateFieldDescriptor(),
					new ReservedFieldDescriptor(),
					new EponVidFieldDescriptor(),
					new UniVidFieldDescriptor(),
					new UpLinkIndexFieldDescriptor(),
					new DownQueueFieldDescriptor(),
					new UpQueueFieldDescriptor(),
				};
		}
		
		#region FieldDescriptors
		
		/// <summary>
		/// Pattern shared by all nine nested descriptors: a stateless FieldDescriptor whose type
		/// argument matches the property's type (byte here), with constant names and accessors that
		/// cast the parent and touch exactly one property.
		/// </summary>
		private class PortNumFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "PortNum"; } }
			public override string LongName { get { return "Port Num"; } }
			public override string Description { get { return "User port number"; } }
			/// <summary>
			/// The null test comes first, so a null parent yields ArgumentNullException rather than
			/// a NullReferenceException from GetType. IsAssignableFrom then accepts
			/// OnuMulticastDomainPort or any type derived from it, and anything else falls through
			/// to the ArgumentException.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).PortNum;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// Runs the same two checks as GetValue before assigning, so a wrong parent type causes
			/// no write at all. The value is stored as given with no range check; for example, 255
			/// is stored unchanged.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).PortNum = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		private class MaxGroupsFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "MaxGroups"; } }
			public override string LongName { get { return "Max Groups"; } }
			public override string Description { get { return "Maximum number of multicast groups on this port"; } }
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).MaxGroups;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).MaxGroups = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// FrameRate is a plain byte. The descriptor passes 0, the no-limit value named in the
		/// description, through like any other value without special handling.
		/// </summary>
		private class FrameRateFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "FrameRate"; } }
			public override string LongName { get { return "Frame Rate"; } }
			public override string Description { get { return "Upstream IPMC control frame rate limit (0 for none)"; } }
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).FrameRate;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).FrameRate = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Reserved can be read and written like the other fields, and the setter accepts nonzero
		/// values, so keeping it at 0 as the description asks is left to the caller.
		/// </summary>
		private class ReservedFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "Reserved"; } }
			public override string LongName { get { return "Reserved"; } }
			public override string Description { get { return "Reserved -- set to 0"; } }
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).Reserved;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).Reserved = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// One of the two ushort fields: its accessors use ushort in both directions, so the full 0
		/// to 65535 range passes through unchecked, with 0 as the no-tag value from the
		/// description.
		/// </summary>
		private class EponVidFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "EponVid"; } }
			public override string LongName { get { return "EPON Vid"; } }
			public override string Description { get { return "Upstream EPON VID (0 = no tag)"; } }
			public override ushort GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).EponVid;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).EponVid = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		private class UniVidFieldDescriptor : FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "UniVid"; } }
			public override string LongName { get { return "Uni Vid"; } }
			public override string Description { get { return "Upstream UNI VID (0 = no tag)"; } }
			public override ushort GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).UniVid;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).UniVid = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// UpLinkIndex is a byte stored exactly as given; nothing here ties it to an existing link.
		/// </summary>
		private class UpLinkIndexFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "UpLinkIndex"; } }
			public override string LongName { get { return "Up Link Index"; } }
			public override string Description { get { return "Upstream link for IGMP/MLD"; } }
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).UpLinkIndex;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).UpLinkIndex = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		private class DownQueueFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "DownQueue"; } }
			public override string LongName { get { return "Down Queue"; } }
			public override string Description { get { return "Relative queue for downstream classification"; } }
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).DownQueue;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).DownQueue = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Last entry in GetFields; its value is stored and returned like every other field
		/// regardless of what the description says about its behaviour.
		/// </summary>
		private class UpQueueFieldDescriptor : FieldDescriptor<byte>
		{
			public override string ShortName { get { return "UpQueue"; } }
			public override string LongName { get { return "Up Queue"; } }
			public override string Description { get { return "Relative queue for upstream classification (unimplemented)"; } }
			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					return ((OnuMulticastDomainPort)parent).UpQueue;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, byte value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(OnuMulticastDomainPort).IsAssignableFrom(parent.GetType()))
					((OnuMulticastDomainPort)parent).UpQueue = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion // FieldDescriptors
	}
	
}
