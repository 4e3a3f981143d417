/*
 * Holds a statistic whose element is a raw byte instead of a group-specific enum. The group starts
 * as (StatGroup)0, and because this class has no Group override, callers can change the group
 * afterwards. Pack writes the byte after the base fields, UnpackClassifiedFields reads it back,
 * and SetStatId and GetIdAsByte pass it through unchanged.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
	using System;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip;
	
	public sealed class StatElemUnknown : StatElemBase, IEquatable<StatElemUnknown>
	{
		#region Members

		private byte element;
		#endregion
		#region Constructors
		public StatElemUnknown() : base()
		{
			this.element = 0;
			// No override guards Group in this class, so this is only a starting value that later
			// assignments can replace.
			base.Group = (StatGroup)0;
		}
		public StatElemUnknown(byte element) : this()
		{
			this.Element = element;
		}

		#endregion

		#region Properties
		public byte Element
		{
			get { return this.element; }
			set
			{
				
				this.element = value;
			}
		}
		#endregion

		#region Public Methods
		public bool Equals(StatElemUnknown other)
		{
			if ((object)other == null)
			{
				return false;
			}
			
			// The base part is compared first, and Element is compared only when the base
			// comparison succeeds.
			if (base.Equals(other))
			{
				return this.Element.Equals(other.Element);
			}
			else
			{
				return false;
			}
		}

		public override bool Equals(StatElemBase other)
		{
			return (object)other != null &&
				   typeof(StatElemUnknown).IsAssignableFrom(other.GetType()) &&
				   this.Equals((StatElemUnknown)other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			// The byte is written exactly as stored, with no enum cast in between.
			writer.Write(this.Element);
		}

		public StatElemUnknown CloneSpecific()
		{
			// Element and the group are copied, so the clone has this instance's group.
			StatElemUnknown temp = new StatElemUnknown();
			temp.Element = this.Element;
			// The default constructor resets the group to (StatGroup)0, so without this copy a
			// group set after construction would be lost in the clone.
			temp.Group = this.Group;
			return temp;
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion Public Methods

		#region Protected Methods

		protected override int GetSpecificByteLength()
		{
			int length = 0;
			
			length += sizeof(byte);	// For byte field (Element)
			
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Any byte from 0 to 255 is accepted, because no enum range applies here.
			this.Element = reader.ReadByte();
		}
		#endregion

		#region IStatElement Members

		public override byte GetIdAsByte()
		{
			return this.Element;
		}

		public override void SetStatId(byte id)
		{
			this.Element = id;
		}

		#endregion
	}
}
