/*
 * Describes and serializes OLT structures: the IGMP global option flags, and single I2C read or
 * write actions. OltI2CActionSetBaseRequest packs a one-byte action classifier, a device address
 * and a register address. It leaves the action-specific tail to subclasses through
 * GetSpecificByteLength and UnpackClassifiedFields. StaticUnpack reads the three common bytes
 * first, then uses the action to choose the Read, Write or Unknown subclass before reading that
 * subclass's tail. The read request pins its classifier to Read and adds a UInt16 byte count,
 * which its descriptor exposes as the one listed field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// OLT IGMP Global Option
	/// IGMP global options
	/// </summary>
	internal class OltIgmpGlobalOptionDescriptor : Ixnedex.Host.MessageFramework.EnumDescriptor<OltIgmpGlobalOption, UInt16>
	{
		/// <summary>
		/// isFlags is true, so values may be combined bitwise; each entry uses its own bit, so
		/// 0x0003 means ForwardByL3DA together with ForwardByL3SA.
		/// </summary>
		public OltIgmpGlobalOptionDescriptor()
			: base
			(
			/*Name*/            "OltIgmpGlobalOption",
			/*FriendlyName*/    "OLT IGMP Global Option",
			/*Description*/     "IGMP global options",
			/*category*/        Categories.Igmp,
            /*isFlags*/         true
			)
		{
		}

		public override IEnumerable<Ixnedex.Host.MessageFramework.EnumEntryDescriptor<UInt16>> GetEntries()
		{
			Ixnedex.Host.MessageFramework.EnumEntryDescriptor<UInt16>[] entries =
			{
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<UInt16>("ForwardByL3DA",/*friendlyName*/"Forward By L3 D A",/*description*/"Whether or not packets are forwarded by Layer 3 Destination Address rather than Layer 2",/*val*/ 0x0001),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<UInt16>("ForwardByL3SA",/*friendlyName*/"Forward By L3 S A",/*description*/"Whether or not packets are forwarded by Layer 3 Source Address rather than Layer 2",/*val*/ 0x0002),
				new Ixnedex.Host.MessageFramework.EnumEntryDescriptor<UInt16>("HostCopyAll",/*friendlyName*/"Host Copy All",/*description*/"Allow the IGMP host copy feature to copy on non-provisioned VLANs",/*val*/ 0x0004),
			};
			return entries;
		}
	}

	/// <summary>
	/// Abstract implementation of OltI2CActionSetBaseRequest
	/// Single I2C read or write operation. This is the base class of the subclauses.
	/// </summary>
	public abstract class OltI2CActionSetBaseRequest : Ixnedex.Host.MessageFramework.PackableNotifyBase, Ixnedex.Host.MessageFramework.ICustomType, IEquatable<OltI2CActionSetBaseRequest>
	{
		private OltI2CActionType action;
		private Byte deviceAddress;
		private Byte regAddress;

        /// <summary>
        /// Fields are set directly rather than through the properties, so construction raises no
        /// PropertyChanged; the default action is Read.
        /// </summary>
        public OltI2CActionSetBaseRequest()
        {
            this.action = OltI2CActionType.Read;
            this.deviceAddress = 0;
            this.regAddress = 0;
        }

        /// <summary>
        /// Virtual so a subclass can pin its classifier; the setter compares against the possibly
        /// overridden getter before storing.
        /// </summary>
        public virtual OltI2CActionType Action
		{
			get { return this.action; }
			set
			{
				if (value == this.Action) return;
				this.action = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Action"));
			}
		}
		public Byte DeviceAddress
		{
			get { return this.deviceAddress; }
			set
			{
				if (value == this.DeviceAddress) return;
				this.deviceAddress = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DeviceAddress"));
			}
		}
		public Byte RegAddress
		{
			get { return this.regAddress; }
			set
			{
				if (value == this.RegAddress) return;
				this.regAddress = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RegAddress"));
			}
		}

		/// <summary>
		/// Whether this request is equal to another request.
		/// </summary>
		/// <param name="other">The other request object to check against.</param>
		/// <returns>Whether the request equals the other.</returns>
		public virtual bool Equals(OltI2CActionSetBaseRequest other)
		{
			if (Object.ReferenceEquals(other, null)) return false;
			// Action, device address and register address must all match; the nested ifs fall
			// through to false at the first mismatch.
			if (this.Action.Equals(other.Action))
			if (this.DeviceAddress.Equals(other.DeviceAddress))
			return (this.RegAddress.Equals(other.RegAddress));
			return false;
		}

		/// <summary>
		/// Wire order is action, device address, then register address, one byte each, matching the
		/// three bytes counted by GetCommonByteLength and read by both unpack paths.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((Byte)this.Action);
			writer.Write(this.DeviceAddress);
			writer.Write(this.RegAddress);
		}

		/// <summary>
		/// Unpacks into an existing instance, so the action byte read must be one that the
		/// instance's Action setter accepts. A read request given a non-Read byte throws from its
		/// setter, and UnpackCommonFields turns that into a MessageUnpackException for Action.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}

		protected abstract void UnpackClassifiedFields(BinaryReader reader);

		/// <summary>
		/// Each field has its own try block, so a short or failing read names the exact field in
		/// the MessageUnpackException.
		/// </summary>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			{
				try
				{
					this.Action = (OltI2CActionType)reader.ReadByte();
				}
				catch (Exception)
				{
					throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Action");
				}
			}
			{
				try
				{
					this.DeviceAddress = reader.ReadByte();
				}
				catch (Exception)
				{
					throw new Ixnedex.Host.MessageFramework.MessageUnpackException("DeviceAddress");
				}
			}
			{
				try
				{
					this.RegAddress = reader.ReadByte();
				}
				catch (Exception)
				{
					throw new Ixnedex.Host.MessageFramework.MessageUnpackException("RegAddress");
				}
			}
		}

		/// <summary>
		/// Unpack data from a BinaryReader into a new OltI2CActionSetBaseRequest
		/// </summary>
		/// <param name="reader">The BinaryReader containing the packed data.</param>
		/// <returns>An OltI2CActionSetBaseRequest object containing the unpacked data.</returns>
		public static OltI2CActionSetBaseRequest StaticUnpack(BinaryReader reader)
		{
			// Locals hold the common fields until the action is known, because the type of object
			// to create depends on it.
			OltI2CActionType action = OltI2CActionType.Read;
			try
			{
				action = (OltI2CActionType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Action");
			}
			Byte deviceAddress = 0;
			try
			{
				deviceAddress = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("DeviceAddress");
			}
			Byte regAddress = 0;
			try
			{
				regAddress = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("RegAddress");
			}

			// The Read and Write branches build the matching subclass; any other action byte is
			// handed to the Unknown subclass along with the same common fields.
			if (action == OltI2CActionType.Read)
			{
				OltI2CActionSetReadRequest readRequest = new OltI2CActionSetReadRequest();
				readRequest.Action = action;
				readRequest.DeviceAddress = deviceAddress;
				readRequest.RegAddress = regAddress;
				// For a read request the remaining tail is the two-byte BytesToRead.
				readRequest.UnpackClassifiedFields(reader);
				return readRequest;
			}
			if (action == OltI2CActionType.Write)
			{
				OltI2CActionSetWriteRequest writeRequest = new OltI2CActionSetWriteRequest();
				writeRequest.Action = action;
				writeRequest.DeviceAddress = deviceAddress;
				writeRequest.RegAddress = regAddress;
				writeRequest.UnpackClassifiedFields(reader);
				return writeRequest;
			}
			OltI2CActionSetUnknownRequest unknownRequest = new OltI2CActionSetUnknownRequest();
			unknownRequest.Action = action;
			unknownRequest.DeviceAddress = deviceAddress;
			unknownRequest.RegAddress = regAddress;
			unknownRequest.UnpackClassifiedFields(reader);
			return unknownRequest;
		}

		public abstract object Clone();

		protected int GetCommonByteLength()
		{
			int size = 0;
			size += 1; // Action
			size += 1; // DeviceAddress
			size += 1; // RegAddress
			return size;
		}

		protected abstract int GetSpecificByteLength();

		/// <summary>
		/// Total wire size is the three common bytes plus the subclass tail; for a read request
		/// that is 3 + 2 = 5.
		/// </summary>
		public int GetByteLength()
		{
			return GetCommonByteLength() + GetSpecificByteLength();
		}
	}

	/// <summary>
	/// OLT I2C Action Set Read Request
	/// A single I2C read operation
	/// </summary>
	public class OltI2CActionSetReadRequest : OltI2CActionSetBaseRequest, IEquatable<OltI2CActionSetReadRequest>
	{
		private UInt16 bytesToRead;

		public OltI2CActionSetReadRequest() : base()
		{
			// base.Action = Read leaves the stored value unchanged: the base constructor already
			// set Read, and the setter returns early on an equal value.
			this.bytesToRead = (UInt16)0x00;
	        base.Action = OltI2CActionType.Read;
		}

		/// <summary>
		/// Chains to the parameterless constructor so the classifier is already Read before the
		/// addresses and count go through their notifying setters.
		/// </summary>
		public OltI2CActionSetReadRequest(Byte deviceAddress, Byte regAddress, UInt16 bytesToRead) : this()
		{
            this.DeviceAddress = deviceAddress;
            this.RegAddress = regAddress;
			this.BytesToRead = bytesToRead;
		}

		/// <summary>
		/// Number of bytes to read (read request only)
		/// </summary>
		public UInt16 BytesToRead
		{
			get { return this.bytesToRead; }
			set
			{
				if (value == this.BytesToRead) return;
				this.bytesToRead = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BytesToRead"));
			}
		}

		/// <summary>
		/// Action classifier; fixed to Read for this request
		/// </summary>
		public override OltI2CActionType Action
		{
			get { return base.Action; }
			// The setter never stores anything: Read is accepted as a no-op because the base
			// already holds Read, and any other value throws MessageFrameworkOperationException.
			set
			{
				if (value != OltI2CActionType.Read) throw new Ixnedex.Host.MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Read");
			}
		}

		/// <summary>
		/// Whether this request is equal to another request.
		/// </summary>
		/// <param name="other">The other request object to check against.</param>
		/// <returns>Whether the request equals the other.</returns>
		public bool Equals(OltI2CActionSetReadRequest other)
		{
			if (Object.ReferenceEquals(other, null)) return false;
			// base.Equals calls the base implementation directly, not the override below, so the
			// common fields are compared before BytesToRead.
			if (base.Equals(other))
			return this.BytesToRead.Equals(other.BytesToRead);
			return false;
		}

		public override bool Equals(OltI2CActionSetBaseRequest other)
		{
			if (Object.ReferenceEquals(other, null)) return false;		//must not be NULL
			// IsAssignableFrom accepts other only when it is a read request or derives from one,
			// so a write or unknown request compares unequal even when its common fields match.
			if (typeof(OltI2CActionSetReadRequest).IsAssignableFrom(other.GetType()) == false) return false;	//must be the same class type
			return Equals((OltI2CActionSetReadRequest)other);		//check all fields
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// BytesToRead follows the common bytes as two bytes, least significant first as
			// BinaryWriter writes them; a count of 4 adds 0x04 then 0x00.
			writer.Write(this.BytesToRead);
		}

		public OltI2CActionSetReadRequest CloneSpecific()
		{
			// Action is not copied because the new instance is already Read and the setter allows
			// nothing else.
			OltI2CActionSetReadRequest ret = new OltI2CActionSetReadRequest();
            ret.DeviceAddress = this.DeviceAddress;
            ret.RegAddress = this.RegAddress;
			ret.BytesToRead = this.BytesToRead;
			return ret;
		}

		protected override int GetSpecificByteLength()
		{
			int size = 0;
			size += 2; // BytesToRead
			return size;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			{
				try
				{
					// Reads the two-byte count that Pack writes after the common fields; fewer
					// than two remaining bytes make the read throw, which surfaces as an unpack
					// error on BytesToRead.
					this.BytesToRead = reader.ReadUInt16();
				}
				catch (Exception)
				{
					throw new Ixnedex.Host.MessageFramework.MessageUnpackException("BytesToRead");
				}
			}
		}
	
		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class OltI2CActionSetReadRequestDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<OltI2CActionSetReadRequest>
	{
		/// <summary>
		/// The length field info is passed as null, so this descriptor names no length field for
		/// the structure.
		/// </summary>
		public OltI2CActionSetReadRequestDescriptor() : base("OltI2CActionSetReadRequest", "OLT I2 C Action Set Read Request", "A single I2C read operation", Categories.OltLowLevel, (Ixnedex.Host.MessageFramework.ILengthFieldInfo)null)
		{
		}

		/// <summary>
		/// Only BytesToRead is listed; the action and address fields are not among this
		/// descriptor's fields.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
		{
			Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields =
			{
				new OltI2CActionSetReadRequest_BytesToReadFieldDescriptor(),
			};
			return fields;
		}

		/// <summary>
		/// Number of bytes to read (read request only)
		/// </summary>
		private class OltI2CActionSetReadRequest_BytesToReadFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<UInt16, OltI2CActionSetReadRequest>
		{
			public OltI2CActionSetReadRequest_BytesToReadFieldDescriptor() : base("BytesToRead", "Bytes To Read", "Number of bytes to read (read request only)")
			{
			}
			/// <summary>
			/// Both accessors go through the BytesToRead property, so setting an equal value raises
			/// no PropertyChanged.
			/// </summary>
			public override UInt16 GetValue(OltI2CActionSetReadRequest parent) { return parent.BytesToRead; }
			public override void SetValue(OltI2CActionSetReadRequest parent, UInt16 value) { parent.BytesToRead = value; }
		}
	}
	
}
