#region

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;

using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	///     private TelbezoClassificationOperation op;
	///     private BoundedList{TelbezoRule} rules;
	///     private byte widthCache;
	///     private readonly ReadOnlyCollection{byte} unparsedBytes;
	/// </summary>
	public class TelbezoExtAttributeValueClassificationAndMarking : TelbezoExtAttributeValueBase,
	                                                            IEquatable<TelbezoExtAttributeValueClassificationAndMarking>
	{
		/// <summary>
		/// Backing field for Op; the constructor starts it at Delete.
		/// </summary>
		private TelbezoClassificationOperation op;
		private BoundedList<TelbezoRule> rules;
		/// <summary>
		/// Width byte as last read or set. A value of 0x80 or above marks Op, RulesCount and Rules
		/// all absent.
		/// </summary>
		private byte widthCache;

		/// <summary>
		/// Bytes left in the width window after the known fields. It starts empty.
		/// </summary>
		private ReadOnlyCollection<byte> unparsedBytes =
			new ReadOnlyCollection<byte>(new byte[] {});

		/// <summary>
		///     Initializes a new instance of the <see cref="TelbezoExtAttributeValueClassificationAndMarking" /> class.
		/// </summary>
		public TelbezoExtAttributeValueClassificationAndMarking()
		{
			op = TelbezoClassificationOperation.Delete;
			rules = new BoundedList<TelbezoRule>
			{
				
			};
			// Writes the base property directly because the Leaf override's setter only validates
			// and never stores.
			base.Leaf = TelbezoLeafExtAttribute.ClassificationAndMarking;
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="TelbezoExtAttributeValueClassificationAndMarking" /> class.
		/// </summary>
		/// <param name="op"> </param>
		/// <param name="rules"> </param>
		public TelbezoExtAttributeValueClassificationAndMarking(TelbezoClassificationOperation op, IEnumerable<TelbezoRule> rules)
			: this()
		{
			Op = op;
			// The rules are appended to the list the default constructor created, so that list's
			// entry limits apply.
			Rules.AddRange(rules);
		}

		/// <summary>
		///     Initializes a new instance of the <see cref="TelbezoExtAttributeValueClassificationAndMarking" /> class.
		/// </summary>
		/// <param name="op"> </param>
		/// <param name="rules"> </param>
		public TelbezoExtAttributeValueClassificationAndMarking(TelbezoClassificationOperation op, params TelbezoRule[] rules)
			: this()
		{
			Op = op;
			Rules.AddRange(rules);
		}

		/// <summary>
		///     Gets or sets Operation to perform on the rules in this attribute. In set-top boxes and other IGMP termination
		///     applications, this corresponds to an operation on the IGMP group list.
		/// </summary>
		/// <returns> </returns>
		public TelbezoClassificationOperation Op
		{
			get { return op; }
			set
			{
				// An unchanged value raises no PropertyChanged event.
				if(value == Op) return;
				op = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Op"));
			}
		}

		/// <summary>
		///     Gets a value indicating whether Op has been parsed for this class
		/// </summary>
		public bool HasOp { get { return widthCache < 0x80; } }

		/// <summary>
		///     Gets Number of rules in the classification and marking attribute.
		/// </summary>
		/// <returns> </returns>
		public byte RulesCount { get { return (byte)Rules.Count; } }

		/// <summary>
		///     Gets a value indicating whether RulesCount has been parsed for this class
		/// </summary>
		public bool HasRulesCount { get { return widthCache < 0x80; } }

		/// <summary>
		///     Gets or sets Variable number of classification and marking rules, which must match the exact template
		///     fields defined in TelbezoClassification and TelbezoMarking.
		///     .
		/// </summary>
		/// <returns> </returns>
		public BoundedList<TelbezoRule> Rules
		{
			get { return rules; }
			set
			{
				// Assigning the current list again is a no-op.
				if(value == Rules) return;
				if(value == null) throw new ArgumentNullException();
				// A replacement list must carry the same entry limits, so the bounds never change.
				if(value.MinimumEntries != rules.MinimumEntries
				   || value.MaximumEntries != rules.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				rules = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
			}
		}

		/// <summary>
		///     Gets a value indicating whether Rules has been parsed for this class
		/// </summary>
		public bool HasRules { get { return widthCache < 0x80; } }

		/// <summary>
		///     Gets or sets Number of bytes that in this structure
		/// </summary>
		/// <returns> </returns>
		public byte Width
		{
			get
			{
				// A width of 0x80 or more is reported as stored, and no fields follow it when
				// packing.
				if (widthCache >= 0x80) return widthCache;
				// Example: op 1 byte plus count 1 byte plus two 4-byte rules gives a width of 10.
				long tWidth = unparsedBytes.Count;
				if (HasOp) tWidth += 1;
				if (HasRulesCount) tWidth += 1;
				// Each rule adds its own packed length.
				if (HasRules) for (var i = 0; i < Rules.Count; ++i) tWidth += Rules[i].GetByteLength();
				// A one-byte width can describe at most 128 bytes, using the zero encoding below.
				if(tWidth > 0x80) throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
																																																
				// 128 is encoded as 0. Unpack reads 0 back as a 0x80-byte window.
				if(tWidth == 128)tWidth = 0;																																						
				return (byte)tWidth;
			}
			set { widthCache = value; }
		}

		/// <summary>
		///     Gets or sets indicates structure contained data  .. not settable for this class
		///     .
		/// </summary>
		/// <returns> </returns>
		public override TelbezoLeafExtAttribute Leaf
		{
			get { return base.Leaf; }
			set
			{
				// Only the fixed leaf is accepted, and assigning that same value changes nothing.
				if(value != TelbezoLeafExtAttribute.ClassificationAndMarking)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from ClassificationAndMarking");
			}
		}

		/// <summary>
		///     Returns any bytes stored that could not be matched to a field
		/// </summary>
		/// <returns> </returns>
		public IList<byte> GetUnparsedBytes() { return unparsedBytes; }

		#region IEqualityOperators<TelbezoExtAttributeValueClassificationAndMarking> Members

		/// <summary>
		///     Determines whether [is equal to] [the specified OTHER].
		/// </summary>
		/// <param name="other"> The OTHER. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified OTHER]; otherwise, <c> false </c> . </returns>
		public bool Equals(TelbezoExtAttributeValueClassificationAndMarking other)
		{
			//Check whether the compared object is null.
			if(ReferenceEquals(other, null)) return false;
			// Rules are compared entry by entry. The Has flags are compared so parsed and
			// absent-field instances differ.
			return base.Equals(other)
			       && Op.Equals(other.Op)
			       && HasOp == other.HasOp
			       && HasRulesCount == other.HasRulesCount
			       && Rules.EntriesEqual(other.Rules)
			       && HasRules == other.HasRules;
		}

		#endregion

		/// <summary>
		///     Determines whether [is equal to] [the specified other].
		/// </summary>
		/// <param name="other"> The other. </param>
		/// <returns> <c> true </c> if [is equal to] [the specified other]; otherwise, <c> false </c> . </returns>
		public override bool Equals(TelbezoExtAttributeValueBase other)
		{
			// IsAssignableFrom lets instances of derived types compare through this overload.
			return other != null
			       && typeof (TelbezoExtAttributeValueClassificationAndMarking).IsAssignableFrom(other.GetType())
			       && Equals((TelbezoExtAttributeValueClassificationAndMarking)other);
		}

		/// <summary>
		///     Packs the object data into a byte array.
		/// </summary>
		/// <param name="writer"> The writer. </param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// The write order is width, op, count, then rules, matching the read order in
			// UnpackClassifiedFields.
			writer.Write(Width);
			if (HasOp) writer.Write((byte)Op);
			// RulesCount is the list count cast to a byte, so only its low 8 bits are written.
			if (HasRulesCount) writer.Write(RulesCount);
			if (HasRules) for (var i = 0; i < Rules.Count; ++i) Rules[i].Pack(writer);
			foreach (var b in unparsedBytes) writer.Write(b);
		}

		/// <summary>
		///     Clones this instance.
		/// </summary>
		/// <returns> </returns>
		public TelbezoExtAttributeValueClassificationAndMarking CloneSpecific()
		{
			var newer = new TelbezoExtAttributeValueClassificationAndMarking();
			//we know in here this class is really a 'TelbezoExtAttributeValueClassificationAndMarking' hence we can convert to it
			newer.Op = Op;
			 // Rules are cloned so the copy does not share its list with the source.
			 newer.Rules = Rules.Clone();
			newer.widthCache = widthCache;
			newer.unparsedBytes = unparsedBytes;
			return newer;
		}

		/// <summary>
		///     Gets the expected byte length of the unparsed object data. For memory and performance
		///     efficiency, first use Pack and check your buffer for the unparsed bytes
		/// </summary>
		/// <returns> The exact length in bytes needed to pack the object's data into a buffer. </returns>
		protected override int GetSpecificByteLength()
		{
			var tLen = 0;
			tLen += unparsedBytes.Count;
			// This +1 is the width byte itself, which Width does not count.
			tLen += 1;
			if (HasOp) tLen += 1;
			if (HasRulesCount) tLen += 1;
			if (HasRules) for (var i = 0; i < Rules.Count; ++i) tLen += Rules[i].GetByteLength();
			return tLen;
		}

		/// <summary>
		///     Sets the class properties, including unparsedBytes, from the BinaryReader
		/// </summary>
		/// <param name="reader"> The reader. </param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			//FIELD TYPE UINT8
			byte tWidth = 0;
			try
			{
				tWidth = reader.ReadByte();
				// Later reads go through a stream capped by the width: 0 means 0x80 bytes, 1 to
				// 0x7F means that many, and 0x80 or more means none.
				reader =
					(BinaryReader)
					Activator.CreateInstance(reader.GetType(),
					                         new ConstrainedStream(reader.BaseStream,
					                                               tWidth == 0
					                                               	? 0x80
					                                               	: (tWidth < 0x80
					                                               	   	? tWidth
					                                               	   	: 0)));
			}
			catch(Exception)
			{
				// Any failure reading the width or wrapping the stream is reported as a Width
				// failure.
				throw new MessageUnpackException("Width");
			}
			// This must be stored before the field reads, because every Has property depends on
			// it.
			widthCache = tWidth;
			try
			{
				if (HasOp)
				{
					Op = (TelbezoClassificationOperation)reader.ReadByte();
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Op");
			}
			// The count is held only locally; afterwards RulesCount is derived from Rules.Count.
			byte tRulesCount = 0;
			try
			{
				if (HasRulesCount)
				{
					tRulesCount = reader.ReadByte();
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RulesCount");
			}
			try
			{
				if (HasRules)
				{
					
					// The list is cleared first so rules held before the unpack are not kept. A
					// count of 0 leaves it empty.
					Rules.Clear();
					// Reads exactly the announced number of rules, each from the width-capped
					// stream.
					while (Rules.Count < tRulesCount)
					{
						var item = new TelbezoRule();
						item.Unpack(reader);
						Rules.Add(item);
					}
				}
			}
			catch(MessageUnpackException ex)
			{
				// Only MessageUnpackException is rewrapped with the Rules path; other exceptions
				// pass through unchanged.
				throw new MessageUnpackException("Rules", ex.FailurePath);
			}
			//if there are unparsed bytes left get them now
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		#region ICloneable Members

		/// <summary>
		///     Clones this instance.
		/// </summary>
		/// <returns> </returns>
		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
	}
}
