/*
 * Identifies one statistic in the UniRx group as a StatUniRx value that is serialized in one byte.
 * The group is fixed at construction and guarded by the Group override. Pack writes the element
 * after the base fields, and UnpackClassifiedFields restores it. GetIdAsByte and SetStatId also
 * expose it as a raw byte.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
	using System;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip;
	
	public sealed class StatElemUniRx : StatElemBase, IEquatable<StatElemUniRx>
	{
		#region Members

		private StatUniRx element;
		#endregion
		#region Constructors
		public StatElemUniRx() : base()
		{
			this.element = StatUniRx.None;
			// The group is set through base.Group because the override below never stores a value.
			base.Group = StatGroup.UniRx;
		}
		public StatElemUniRx(StatUniRx element) : this()
		{
			this.Element = element;
		}

		#endregion

		#region Properties
		public StatUniRx Element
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
				// Only UniRx passes this check, and it is ignored rather than stored.
				if (value != StatGroup.UniRx)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from UniRx");
				}
			}
		}
		#endregion

		#region Public Methods
		public bool Equals(StatElemUniRx other)
		{
			if ((object)other == null)
			{
				return false;
			}
			else
			{
				return base.Equals(other) &&
					   this.Element.Equals(other.Element);
			}
		}

		public override bool Equals(StatElemBase other)
		{
			return (object)other != null &&
				   typeof(StatElemUniRx).IsAssignableFrom(other.GetType()) &&
				   this.Equals((StatElemUniRx)other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write((byte)this.Element);
		}

		public StatElemUniRx CloneSpecific()
		{
			// The default constructor has already set the group, so copying Element is enough to
			// produce an equal element.
			StatElemUniRx temp = new StatElemUniRx();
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
			// No range check is made, so an unknown byte such as 255 becomes (StatUniRx)255.
			this.Element = (StatUniRx)reader.ReadByte();
		}
		#endregion

		#region IStatElement Members

		public override byte GetIdAsByte()
		{
			return (byte)this.Element;
		}

		public override void SetStatId(byte id)
		{
			this.Element = (StatUniRx)id;
		}

		#endregion
	}
}
