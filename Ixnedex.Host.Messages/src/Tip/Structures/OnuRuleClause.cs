using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// ONU single rule clause
	/// </summary>
	public class OnuRuleClause : PackableNotifyBase, ICustomType, IEquatable<OnuRuleClause>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/>
		/// class with default member values.
		/// </summary>
		public OnuRuleClause()
		{
			// By default the clause uses NeverMatch, so a clause left unset matches nothing.
			this.fieldSelectIdx = (byte)0;
			this.lookupValue = 0L;
			this.op = OltRuleOp.NeverMatch;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OnuRuleClause"/>
		/// class with the values specified.
		/// </summary>
		///
		/// <param name="fieldSelectIdx">ONU field selector for this clause.</param>
		///
		/// <param name="lookupValue">Lookup value to check against.</param>
		///
		/// <param name="op">Operator to use.</param>
		public OnuRuleClause(byte fieldSelectIdx, ulong lookupValue, OltRuleOp op) : this()
		{
			this.FieldSelectIdx = fieldSelectIdx;
			this.LookupValue = lookupValue;
			this.Op = op;
		}
		
		private byte fieldSelectIdx;
		
		/// <summary>
		/// Gets or sets the value of FieldSelectIdx.
		/// </summary>
		///
		/// <value>
		/// ONU field selector for this clause.
		/// </value>
		public byte FieldSelectIdx
		{
			get
			{
				return fieldSelectIdx;
			}
			set
			{
				if (value == FieldSelectIdx) return;
				fieldSelectIdx = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("FieldSelectIdx"));
			}
		}
		
		private ulong lookupValue;
		
		/// <summary>
		/// Gets or sets the value of LookupValue.
		/// </summary>
		///
		/// <value>
		/// Lookup value to check against.
		/// </value>
		public ulong LookupValue
		{
			get
			{
				return lookupValue;
			}
			set
			{
				if (value == LookupValue) return;
				lookupValue = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("LookupValue"));
			}
		}
		
		private OltRuleOp op;
		
		/// <summary>
		/// Gets or sets the value of Op.
		/// </summary>
		///
		/// <value>
		/// Operator to use.
		/// </value>
		public OltRuleOp Op
		{
			get
			{
				return op;
			}
			set
			{
				if (value == Op) return;
				op = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}
		
		#region Equals
		
		/// <summary>
		/// Determines whether this instance of <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/> is equal
		/// to another.
		/// </summary>
		///
		/// <param name="other">The other <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/>
		/// to compare against.</param>
		///
		/// <returns>True if the objects are equivalent, false if they are
		/// not.</returns>
		public bool Equals(OnuRuleClause other)
		{
			if (null == other) return false;
			if (false == FieldSelectIdx.Equals(other.FieldSelectIdx)) return false;
			if (false == LookupValue.Equals(other.LookupValue)) return false;
			if (false == Op.Equals(other.Op)) return false;
			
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
			writer.Write(this.FieldSelectIdx);
			// LookupValue is always written as a full 8 bytes whatever field the selector names,
			// so the total is 1 + 8 + 1 = 10 bytes.
			writer.Write(this.LookupValue);
			// The operator goes on the wire as a single byte, so its enum values must fit in 0 to
			// 255.
			writer.Write((byte)this.Op);
		}
		#endregion Message Packing and Unpacking
		
		#region Cloning
		
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/> that is a copy
		/// of the current instance.</returns>
		public OnuRuleClause Clone()
		{
			OnuRuleClause copy = new OnuRuleClause();
			
			copy.FieldSelectIdx = this.FieldSelectIdx;
			copy.LookupValue = this.LookupValue;
			copy.Op = this.Op;
			
			return copy;
		}
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/> that is a copy
		/// of the current instance.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion Cloning
		
		#region Size

		/// <summary>
		/// Gets the length of the data in bytes for the serialized instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Structures.OnuRuleClause"/>.
		/// </summary>
		///
		/// <returns>Returns the length of the data in bytes.</returns>
		public int GetByteLength()
		{
			// The total size is fixed: 1 + 8 + 1 = 10 bytes.
			int length = 0;
			
			//Number of bytes for FieldSelectIdx
			length += sizeof(System.Byte);
			
			//Number of bytes for LookupValue
			length += sizeof(UInt64);
			
			//Number of bytes for Op
			length += sizeof(System.Byte);
			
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
				this.FieldSelectIdx = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("FieldSelectIdx");
			}
			try
			{
				this.LookupValue = reader.ReadUInt64();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("LookupValue");
			}
			try
			{
				// The cast does not check the value, so an undefined operator byte is accepted and
				// kept as a number with no named member.
				this.Op = (OltRuleOp)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Op");
			}
		}
		#endregion Message Unpacking
	}
	
	#region Metadata
	/// <summary>
	/// Describes the layout of the <see cref="OnuRuleClause"/>.
	/// </summary>
	internal class OnuRuleClauseDescriptor : StructureDescriptor<OnuRuleClause>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OnuRuleClauseDescriptor"/>.
		/// </summary>
		public OnuRuleClauseDescriptor()
			: base("OnuRuleClause", "ONU Rule Clause", @"ONU single rule clause",
				Categories.Classification, null)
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
				new OnuRuleClause_FieldSelectIdxFieldDescriptor(),
				new OnuRuleClause_LookupValueFieldDescriptor(),
				new OnuRuleClause_OpFieldDescriptor()
			};
		}
	}

	internal class OnuRuleClause_FieldSelectIdxFieldDescriptor : FieldDescriptor<Byte, OnuRuleClause>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OnuRuleClause_FieldSelectIdxFieldDescriptor"/>.
		/// </summary>
		public OnuRuleClause_FieldSelectIdxFieldDescriptor()
			: base("FieldSelectIdx", @"Field Select Idx", @"ONU field selector for this clause")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuRuleClause to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override Byte GetValue(OnuRuleClause parent)
		{
			return parent.FieldSelectIdx;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuRuleClause to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OnuRuleClause parent, Byte value)
		{
			parent.FieldSelectIdx = value;
		}
	}

	internal class OnuRuleClause_LookupValueFieldDescriptor : FieldDescriptor<UInt64, OnuRuleClause>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OnuRuleClause_LookupValueFieldDescriptor"/>.
		/// </summary>
		public OnuRuleClause_LookupValueFieldDescriptor()
			: base("LookupValue", @"Lookup Value", @"Lookup value to check against")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuRuleClause to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override UInt64 GetValue(OnuRuleClause parent)
		{
			return parent.LookupValue;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuRuleClause to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OnuRuleClause parent, UInt64 value)
		{
			parent.LookupValue = value;
		}
	}

	/// <summary>
	/// Exposes Op for generic field access; a value set through it raises PropertyChanged like a
	/// direct assignment.
	/// </summary>
	internal class OnuRuleClause_OpFieldDescriptor : FieldDescriptor<OltRuleOp, OnuRuleClause>
	{
		/// <summary>
		/// Initializes a new instance of
		/// <see cref="OnuRuleClause_OpFieldDescriptor"/>.
		/// </summary>
		public OnuRuleClause_OpFieldDescriptor()
			: base("Op", @"Op", @"Operator to use")
		{
		}
		
		/// <summary>
		/// Retrieves the value of the field from the provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuRuleClause to retrieve the value from.</param>
		///
		/// <returns>The value of the field.</returns>
		public override OltRuleOp GetValue(OnuRuleClause parent)
		{
			return parent.Op;
		}

		/// <summary>
		/// Assigns a value to the field provided object instance.
		/// </summary>
		///
		/// <param name="parent">The instance of OnuRuleClause to assign the value onto.</param>
		///
		/// <param name="value">The value to assign the field.</param>
		public override void SetValue(OnuRuleClause parent, OltRuleOp value)
		{
			parent.Op = value;
		}
	}
	#endregion
}
