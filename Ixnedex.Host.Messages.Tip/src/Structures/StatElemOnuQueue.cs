/*
 * Identifies one statistic in the OnuQueue group by a StatOnuQueue value that is carried as one
 * byte. The constructors set the group, and the Group override refuses any change to it. Pack
 * appends the element byte to the base fields, and UnpackClassifiedFields reads it back.
 * GetIdAsByte and SetStatId map it to and from a raw byte.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
	using System;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip;
	
	public sealed class StatElemOnuQueue : StatElemBase, IEquatable<StatElemOnuQueue>
	{
		#region Members

		private StatOnuQueue element;
		#endregion
		#region Constructors
		public StatElemOnuQueue() : base()
		{
			this.element = StatOnuQueue.None;
			// This assignment uses base.Group, since the override's setter validates but does not
			// store.
			base.Group = StatGroup.OnuQueue;
		}
		public StatElemOnuQueue(StatOnuQueue element) : this()
		{
			this.Element = element;
		}

		#endregion

		#region Properties
		public StatOnuQueue Element
		{
			get { return this.element; }
			set
			{
				
				this.element = value;
			}
		}
		
		public override StatGroup Group 
		{
			get { return base.Group; }
			set
			{
				// A value other than OnuQueue throws. OnuQueue is accepted but nothing is written.
				if (value != StatGroup.OnuQueue)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuQueue");
				}
			}
		}
		#endregion

		#region Public Methods
		public bool Equals(StatElemOnuQueue other)
		{
			if ((object)other == null)
			{
				return false;
			}
			else
			{
				// The base part is compared first, and Element is compared only when that
				// comparison succeeds.
				return base.Equals(other) &&
					   this.Element.Equals(other.Element);
			}
		}

		public override bool Equals(StatElemBase other)
		{
			return (object)other != null &&
				   typeof(StatElemOnuQueue).IsAssignableFrom(other.GetType()) &&
				   this.Equals((StatElemOnuQueue)other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			// The element is written after base.Pack, so it forms the final byte, which matches
			// GetSpecificByteLength returning 1.
			writer.Write((byte)this.Element);
		}

		public StatElemOnuQueue CloneSpecific()
		{
			StatElemOnuQueue temp = new StatElemOnuQueue();
			temp.Element = this.Element;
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
			
			length += sizeof(byte);	// For enum field (Element)
			
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			this.Element = (StatOnuQueue)reader.ReadByte();
		}
		#endregion

		#region IStatElement Members

		public override byte GetIdAsByte()
		{
			return (byte)this.Element;
		}

		public override void SetStatId(byte id)
		{
			this.Element = (StatOnuQueue)id;
		}

		#endregion
	}
}
