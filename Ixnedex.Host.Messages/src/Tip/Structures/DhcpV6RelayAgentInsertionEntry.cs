/*
 * Holds one DHCPv6 relay agent option insertion entry, an option code plus a byte string, and
 * converts it to and from a binary stream. The wire layout is the option code as a ushort, the
 * byte count as a ushort, and then that many bytes, and Pack, Unpack and GetByteLength all follow
 * it. OptionDataCount is not stored but computed from OptionData, so the count that gets written
 * comes from the list itself. Setters raise PropertyChanged only on actual changes, and equality
 * and cloning cover both the code and the byte entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Utilities;
namespace Ixnedex.Host.Messages.Tip.Structures
{
	public class DhcpV6RelayAgentInsertionEntry : PackableNotifyBase, ICustomType, ICloneable, IEquatable<DhcpV6RelayAgentInsertionEntry>
	{
		/// <summary>
		/// DhcpV6RelayAgentInsertionEntry Constructor
		/// </summary>
		public DhcpV6RelayAgentInsertionEntry()
		{
			this.optionCode = 0;
			this.optionData = new BoundedList<byte>();
		}

		/// <summary>
		/// DhcpV6RelayAgentInsertionEntry constructor
		/// </summary>
		public DhcpV6RelayAgentInsertionEntry(UInt16 optionCode, IEnumerable<byte> optionData) : this()
		{
			// The value goes through the setter, so a code of 0 matches the default and raises no
			// change event. The bytes are appended to the list created by the default constructor,
			// which keeps that list's bounds.
			this.OptionCode = optionCode;
			this.OptionData.AddRange(optionData);
		}
		
		/// <summary>
		/// DhcpV6RelayAgentInsertionEntry constructor
		/// </summary>
		public DhcpV6RelayAgentInsertionEntry(UInt16 optionCode, params byte[] optionData) : this()
		{
			this.OptionCode = optionCode;
			this.OptionData.AddRange(optionData);
		}
		#region Fields

		ushort optionCode;
		public ushort OptionCode
		{
			get
			{
				return this.optionCode;
			}
			set
			{
				if (value == this.OptionCode)
				{
					return;
				}

				this.optionCode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OptionCode"));
			}
		}

		public ushort OptionDataCount 
		{
			get 
			{
				return (ushort) OptionData.Count;
			}
		}

		BoundedList<byte> optionData;
		public BoundedList<byte> OptionData
		{
			get
			{
				return this.optionData;
			}
			set
			{
				if (object.ReferenceEquals(value, OptionData))
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// A replacement byte list must share the current list's MinimumEntries and
				// MaximumEntries, which is also why Clone's copy has to match them.
				if (value.MinimumEntries != this.optionData.MinimumEntries || value.MaximumEntries != this.optionData.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.optionData = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OptionData"));
			}
		}
		#endregion // Fields

		#region Equality & Cloning

		#region Equals

		public bool Equals(DhcpV6RelayAgentInsertionEntry other)
		{
			if (other == null)
			{
				return false;
			}
			
			return this.OptionCode.Equals(other.OptionCode)
			       && this.OptionData.EntriesEqual(other.OptionData);
		}
		#endregion // Equals

		#region Cloning
		public override void Pack(BinaryWriter writer)
		{
			// BinaryWriter writes each ushort as two little-endian bytes, and one byte follows for
			// each data entry.
			writer.Write(OptionCode);
			writer.Write(OptionDataCount);
			for (int i0 = 0; i0 < OptionData.Count; ++i0)
			{
				writer.Write(OptionData[i0]);
			}
		}
		public DhcpV6RelayAgentInsertionEntry Clone()
		{
			DhcpV6RelayAgentInsertionEntry clone = new DhcpV6RelayAgentInsertionEntry();
            
			clone.OptionCode = this.OptionCode;
			clone.OptionData = this.OptionData.Clone();		
	        
			return clone;
		}

		public int GetByteLength()
		{
			int result = 0;
			// This counts two bytes for OptionCode, two for the count, and one per data byte, so
			// three data bytes give 2 + 2 + 3 = 7.
			result += 2;
			result += 2;
			result += OptionData.Count;
			return result;
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// OptionCode is set before the count is read, so a failure later in Unpack leaves
				// the new code in place next to the old or partly read data.
				OptionCode = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OptionCode");
			}
			ushort _optionDataCount = 0;
			try
			{
				_optionDataCount = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OptionDataCount");
			}
			try
			{
				// The list is cleared and refilled until it holds the count read above, so a count
				// of 3 reads exactly three bytes. A stream that is too short ends in a
				// MessageUnpackException naming OptionData.
				OptionData.Clear();
				while (OptionData.Count < _optionDataCount)
				{
				  byte _optionData;
				  _optionData = reader.ReadByte();
				  OptionData.Add(_optionData);
				}
			}
			catch (Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OptionData");
			}
		}
        object System.ICloneable.Clone()
        {
          return this.Clone();
        }
		#endregion // Cloning

		#endregion // Equality & Cloning
	}
}
