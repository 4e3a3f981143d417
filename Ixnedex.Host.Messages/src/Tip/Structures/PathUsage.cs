using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// A path ID with its usage count
	/// </summary>
	public class PathUsage : PackableNotifyBase, ICustomType, IEquatable<PathUsage>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/>
		/// class with default member values.
		/// </summary>
		public PathUsage()
		{
			// Both fields start at zero; a zero usage count is also what a request carries, since
			// the count is filled in only by the get response.
			this.id = (ushort)0;
			this.usageCount = (ushort)0;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PathUsage"/>
		/// class with the values specified.
		/// </summary>
		///
		/// <param name="id">Path ID (OLT or host-defined).</param>
		///
		/// <param name="usageCount">Usage count (included only in the get response).</param>
		public PathUsage(ushort id, ushort usageCount) : this()
		{
			// Going through the properties raises PropertyChanged only for values that differ from
			// the zero defaults.
			this.Id = id;
			this.UsageCount = usageCount;
		}
		
		private ushort id;
		
		/// <summary>
		/// Gets or sets the value of Id.
		/// </summary>
		///
		/// <value>
		/// Path ID (OLT or host-defined).
		/// </value>
		public ushort Id
		{
			get
			{
				return id;
			}
			set
			{
				if (value == Id) return;
				id = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Id"));
			}
		}
		
		private ushort usageCount;
		
		/// <summary>
		/// Gets or sets the value of UsageCount.
		/// </summary>
		///
		/// <value>
		/// Usage count (included only in the get response).
		/// </value>
		public ushort UsageCount
		{
			get
			{
				return usageCount;
			}
			set
			{
				if (value == UsageCount) return;
				usageCount = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));
			}
		}
		
		#region Equals
		
		/// <summary>
		/// Determines whether this instance of <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/> is equal
		/// to another.
		/// </summary>
		///
		/// <param name="other">The other <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/>
		/// to compare against.</param>
		///
		/// <returns>True if the objects are equivalent, false if they are
		/// not.</returns>
		public bool Equals(PathUsage other)
		{
			if (null == other) return false;
			// Both fields must match; two usages with the same Id but different counts are not
			// equal.
			if (false == Id.Equals(other.Id)) return false;
			if (false == UsageCount.Equals(other.UsageCount)) return false;
			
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
			// Pack writes two little-endian 16-bit values, four bytes in all, which is the total
			// that GetByteLength returns.
			writer.Write(this.Id);
			writer.Write(this.UsageCount);
		}
		#endregion Message Packing and Unpacking
		
		#region Cloning
		
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/> that is a copy
		/// of the current instance.</returns>
		public PathUsage Clone()
		{
			PathUsage copy = new PathUsage();
			
			copy.Id = this.Id;
			copy.UsageCount = this.UsageCount;
			
			return copy;
		}
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/> that is a copy
		/// of the current instance.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion Cloning
		
		#region Size

		/// <summary>
		/// Gets the length of the data in bytes for the serialized instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.PathUsage"/>.
		/// </summary>
		///
		/// <returns>Returns the length of the data in bytes.</returns>
		public int GetByteLength()
		{
			// The size is fixed: 2 bytes for Id plus 2 bytes for UsageCount gives 4.
			int length = 0;
			
			//Number of bytes for Id
			length += sizeof(UInt16);
			
			//Number of bytes for UsageCount
			length += sizeof(UInt16);
			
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
				// Fields are read in the same order Pack writes them; a stream shorter than 4
				// bytes fails on whichever field it runs out on.
				this.Id = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Id");
			}
			try
			{
				this.UsageCount = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("UsageCount");
			}
		}
		#endregion Message Unpacking
	}
	
	#region Metadata
	/// <summary>
	/// Describes the layout of the <see cref="PathUsage"/>.
	/// </summary>
	internal class PathUsageDescriptor : StructureDescriptor<PathUsage>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="PathUsageDescriptor"/>.
		/// </summary>
		public PathUsageDescriptor()
			: base("PathUsage", "Path Usage", @"A path ID with its usage count",
				Categories.Domain, null)
		{
		}

		/// <summary>
		/// Retrieves the collection of field descriptors belonging to the message.
		/// </summary>
		///
		/// <returns>The collection of message descriptors.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The descriptor order follows the wire order used by Pack and Unpack.
			return new IFieldDescriptor[]
			{
				new PathUsage_IdFieldDescriptor(),
				new PathUsage_UsageCountFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Exposes Id for generic field access; a value set through it raises PropertyChanged like a
	/// direct assignment.
	/// </summary>
	internal class PathUsage_IdFieldDescriptor : FieldDescriptor<UInt16, PathUsage>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="PathUsage_IdFieldDescriptor"/>.
		/// </summary>
		public PathUsage_IdFieldDescriptor()
			: base("Id", @"ID", @"Path ID (OLT or host-defined)")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of PathUsage to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override UInt16 GetValue(PathUsage parent)
		{
			return parent.Id;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of PathUsage to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(PathUsage parent, UInt16 value)
		{
			parent.Id = value;
		}
	}

	/// <summary>
	/// Exposes UsageCount for generic field access; a value set through it raises PropertyChanged
	/// like a direct assignment.
	/// </summary>
	internal class PathUsage_UsageCountFieldDescriptor : FieldDescriptor<UInt16, PathUsage>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="PathUsage_UsageCountFieldDescriptor"/>.
		/// </summary>
		public PathUsage_UsageCountFieldDescriptor()
			: base("UsageCount", @"Usage Count", @"Usage count (included only in the get response)")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of PathUsage to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override UInt16 GetValue(PathUsage parent)
		{
			return parent.UsageCount;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of PathUsage to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(PathUsage parent, UInt16 value)
		{
			parent.UsageCount = value;
		}
	}
	#endregion
}
