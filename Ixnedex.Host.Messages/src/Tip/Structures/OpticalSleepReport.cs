using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Sleep state and timing for one ONU identified by its MAC address. On the wire it is the
	/// address, one boolean byte and two 32-bit counters.
	/// </summary>
	public class OpticalSleepReport : PackableNotifyBase, ICustomType, IEquatable<OpticalSleepReport>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/>
		/// class with default member values.
		/// </summary>
		public OpticalSleepReport()
		{
			// A default MAC address is created so Onu is never null; Equals, Pack, Clone and
			// Unpack call it without checking.
			this.onu = new MacAddress();
			this.active = false;
			this.timeAsleepMilliseconds = (UInt32)0;
			this.timeActive = (UInt32)0;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OpticalSleepReport"/>
		/// class with the values specified.
		/// </summary>
		///
		/// <param name="onu">ONU MAC Address.</param>
		///
		/// <param name="active">Is the ONU currently a canidate for sleeping.</param>
		///
		/// <param name="timeAsleepMilliseconds">Time the ONU has slept.</param>
		///
		/// <param name="timeActive">Time the ONU has been a canidate to sleep.</param>
		public OpticalSleepReport(MacAddress onu, Boolean active, UInt32 timeAsleepMilliseconds, UInt32 timeActive) : this()
		{
			// The passed MacAddress is stored by reference, not copied, so later changes to it
			// show through this report.
			this.Onu = onu;
			this.Active = active;
			this.TimeAsleepMilliseconds = timeAsleepMilliseconds;
			this.TimeActive = timeActive;
		}
		
		private MacAddress onu;
		
		/// <summary>
		/// Gets or sets the value of Onu.
		/// </summary>
		///
		/// <value>
		/// The value cannot be null.
		/// </value>
		public MacAddress Onu
		{
			get
			{
				return onu;
			}
			set
			{
				// The reference check comes first, so assigning the same instance raises no event;
				// null still throws.
				if (value == Onu) return;
				if (null == value) throw new ArgumentNullException();
				onu = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}
		
		private Boolean active;
		
		/// <summary>
		/// Gets or sets the value of Active.
		/// </summary>
		///
		/// <value>
		/// Is the ONU currently a canidate for sleeping.
		/// </value>
		public Boolean Active
		{
			get
			{
				return active;
			}
			set
			{
				if (value == Active) return;
				active = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Active"));
			}
		}
		
		private UInt32 timeAsleepMilliseconds;
		
		/// <summary>
		/// Gets or sets the value of TimeAsleepMilliseconds.
		/// </summary>
		///
		/// <value>
		/// Time the ONU has slept.
		/// </value>
		public UInt32 TimeAsleepMilliseconds
		{
			get
			{
				return timeAsleepMilliseconds;
			}
			set
			{
				if (value == TimeAsleepMilliseconds) return;
				timeAsleepMilliseconds = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("TimeAsleepMilliseconds"));
			}
		}
		
		private UInt32 timeActive;
		
		/// <summary>
		/// Gets or sets the value of TimeActive.
		/// </summary>
		///
		/// <value>
		/// Time the ONU has been a canidate to sleep.
		/// </value>
		public UInt32 TimeActive
		{
			get
			{
				return timeActive;
			}
			set
			{
				if (value == TimeActive) return;
				timeActive = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("TimeActive"));
			}
		}
		
		#region Equals
		
		/// <summary>
		/// Determines whether this instance of <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/> is equal
		/// to another.
		/// </summary>
		///
		/// <param name="other">The other <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/>
		/// to compare against.</param>
		///
		/// <returns>True if the objects are equivalent, false if they are
		/// not.</returns>
		public bool Equals(OpticalSleepReport other)
		{
			if (null == other) return false;
			// Compares MAC addresses by value through their Equals, not by reference.
			if (false == Onu.Equals(other.Onu)) return false;
			if (false == Active.Equals(other.Active)) return false;
			if (false == TimeAsleepMilliseconds.Equals(other.TimeAsleepMilliseconds)) return false;
			if (false == TimeActive.Equals(other.TimeActive)) return false;
			
			return true;
		}
		#endregion Equals

		#region Message Packing and Unpacking
		/// <summary>
		/// Packs the current instance to be sent to the host processor.
		/// </summary>
		/// <param name="writer">The binary writer to pack the data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is the address, then Active, then TimeAsleepMilliseconds and TimeActive
			// as little-endian 32-bit values; Unpack must read in this order.
			this.Onu.Pack(writer);
			writer.Write(this.Active);
			writer.Write(this.TimeAsleepMilliseconds);
			writer.Write(this.TimeActive);
		}
		#endregion Message Packing and Unpacking
		
		#region Cloning
		
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/> that is a copy
		/// of the current instance.</returns>
		public OpticalSleepReport Clone()
		{
			OpticalSleepReport copy = new OpticalSleepReport();
			
			// The address is deep-copied so the clone and the original do not share a mutable
			// MacAddress.
			copy.Onu = (MacAddress)this.Onu.Clone();
			copy.Active = this.Active;
			copy.TimeAsleepMilliseconds = this.TimeAsleepMilliseconds;
			copy.TimeActive = this.TimeActive;
			
			return copy;
		}
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/> that is a copy
		/// of the current instance.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion Cloning
		
		#region Size

		/// <summary>
		/// Gets the length of the data in bytes for the serialized instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OpticalSleepReport"/>.
		/// </summary>
		///
		/// <returns>Returns the length of the data in bytes.</returns>
		public int GetByteLength()
		{
			// The total size is fixed: 6 bytes of address, 1 byte for Active and 4 bytes for each
			// counter, giving 15.
			int length = 0;
			
			//Number of bytes for Onu
			length += 6;
			
			//Number of bytes for Active
			length += sizeof(System.Byte);
			
			//Number of bytes for TimeAsleepMilliseconds
			length += sizeof(UInt32);
			
			//Number of bytes for TimeActive
			length += sizeof(UInt32);
			
			return length;
		}
		#endregion Size

		#region Message Unpacking
		/// <summary>
		/// Unpacks the current instance to write the received data into.
		/// </summary>
		/// <remarks>
		/// When exceptions are encountered calling the reader,
		/// <see cref="Ixnedex.Host.MessageFramework.MessageUnpackException"/>
		/// is thrown to indicate the failure. Callers may want to catch these
		/// instead of generic exceptions so they can identify which item
		/// had issues in unpacking. The intent here is for integration into
		/// multi-message communications that a parent may need to know more
		/// than just a failed read. If the read operation is fully contained,
		/// it is recommended to only have a single catch delta designed for
		/// any general error.
		/// </remarks>
		/// <param name="reader">The reader to load received data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The existing MacAddress object is filled in place rather than replaced, so no
				// PropertyChanged is raised for Onu and anyone holding the old reference sees the
				// new value.
				this.Onu.Unpack(reader);
			}
			catch(Exception)
			{
				// The inner exception is dropped; only the field name is reported.
				throw new MessageUnpackException("Onu");
			}
			try
			{
				// BinaryReader treats any nonzero byte as true.
				this.Active = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Active");
			}
			try
			{
				// The field names do not state a unit for TimeActive; only TimeAsleepMilliseconds
				// names one, so do not assume the two use the same unit.
				this.TimeAsleepMilliseconds = reader.ReadUInt32();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("TimeAsleepMilliseconds");
			}
			try
			{
				this.TimeActive = reader.ReadUInt32();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("TimeActive");
			}
		}
		#endregion Message Unpacking
	}
	
	#region Metadata
	/// <summary>
	/// Describes the layout of the <see cref="OpticalSleepReport"/>.
	/// </summary>
	internal class OpticalSleepReportDescriptor : StructureDescriptor<OpticalSleepReport>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OpticalSleepReportDescriptor"/>.
		/// </summary>
		public OpticalSleepReportDescriptor()
			: base("OpticalSleepReport", "Optical Sleep Report", @"",
				Categories.NetworkParams, null)
		{
		}

		/// <summary>
		/// Retrieves the collection of field descriptors belonging to the message.
		/// </summary>
		///
		/// <returns>The collection of message descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The order here follows the wire order.
			return new IFieldDescriptor[]
			{
				new OpticalSleepReport_OnuFieldDescriptor(),
				new OpticalSleepReport_ActiveFieldDescriptor(),
				new OpticalSleepReport_TimeAsleepMillisecondsFieldDescriptor(),
				new OpticalSleepReport_TimeActiveFieldDescriptor()
			};
		}
	}

	internal class OpticalSleepReport_OnuFieldDescriptor : FieldDescriptor<MacAddress, OpticalSleepReport>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OpticalSleepReport_OnuFieldDescriptor"/>.
		/// </summary>
		public OpticalSleepReport_OnuFieldDescriptor()
			: base("Onu", @"Onu", @"")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override MacAddress GetValue(OpticalSleepReport parent)
		{
			return parent.Onu;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OpticalSleepReport parent, MacAddress value)
		{
			parent.Onu = value;
		}
	}

	internal class OpticalSleepReport_ActiveFieldDescriptor : FieldDescriptor<Boolean, OpticalSleepReport>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OpticalSleepReport_ActiveFieldDescriptor"/>.
		/// </summary>
		public OpticalSleepReport_ActiveFieldDescriptor()
			: base("Active", @"Active", @"Is the ONU currently a canidate for sleeping")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override Boolean GetValue(OpticalSleepReport parent)
		{
			return parent.Active;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OpticalSleepReport parent, Boolean value)
		{
			parent.Active = value;
		}
	}

	internal class OpticalSleepReport_TimeAsleepMillisecondsFieldDescriptor : FieldDescriptor<UInt32, OpticalSleepReport>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OpticalSleepReport_TimeAsleepMillisecondsFieldDescriptor"/>.
		/// </summary>
		public OpticalSleepReport_TimeAsleepMillisecondsFieldDescriptor()
			: base("TimeAsleepMilliseconds", @"Time Asleep Milliseconds", @"Time the ONU has slept")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override UInt32 GetValue(OpticalSleepReport parent)
		{
			return parent.TimeAsleepMilliseconds;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OpticalSleepReport parent, UInt32 value)
		{
			parent.TimeAsleepMilliseconds = value;
		}
	}

	internal class OpticalSleepReport_TimeActiveFieldDescriptor : FieldDescriptor<UInt32, OpticalSleepReport>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OpticalSleepReport_TimeActiveFieldDescriptor"/>.
		/// </summary>
		public OpticalSleepReport_TimeActiveFieldDescriptor()
			: base("TimeActive", @"Time Active", @"Time the ONU has been a canidate to sleep")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override UInt32 GetValue(OpticalSleepReport parent)
		{
			return parent.TimeActive;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OpticalSleepReport to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OpticalSleepReport parent, UInt32 value)
		{
			parent.TimeActive = value;
		}
	}
	#endregion
}
