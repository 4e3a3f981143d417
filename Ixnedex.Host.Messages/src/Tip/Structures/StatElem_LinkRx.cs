using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Statistics element for classification group LinkRx
	/// </summary>
	public class StatElemLinkRx : StatElemBase, IEquatable<StatElemLinkRx>
	{
		StatLinkRx	element;
		
		/// <summary>
		/// Initializes a new instance of StatElemLinkRx.
		/// </summary>
		public StatElemLinkRx()
			: base()
		{
			this.element		= StatLinkRx.None;
			// The group is written to the base directly because this type's Group setter accepts
			// only LinkRx and stores nothing.
			base.Group			= StatGroup.LinkRx;
		}
		
		/// <summary>
		/// Initializes a new instance of StatElemLinkRx class with given values.
		/// </summary>
		public StatElemLinkRx(StatLinkRx element)
			: this()
		{
			this.Element		= element;
		}

		
		/// <summary>
		/// Gets or sets the StatElemLinkRx element
		/// </summary>
		public StatLinkRx Element
		{
			get { return element; }
			set
			{
				// Setting the same value returns early, so no change notification is raised.
				if (value == this.Element)
					return;

				element = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Element"));
			}
		}

		/// <summary>
		/// Gets or sets the StatElemLinkRx Group
		/// </summary>
		public override StatGroup Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				// Any other group throws; assigning LinkRx is accepted but does nothing, since the
				// base already holds it.
				if (value != StatGroup.LinkRx)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from LinkRx");
			}
		}

		/// <summary>
		/// Checks for the equality of value with another StatElemLinkRx object
		/// </summary>
		public bool Equals(StatElemLinkRx other)
		{
			if (other == null)
				return false;

			return		base					.Equals(other)
					&&	Element				.Equals(other.Element);
		}
		
		/// <summary>
		/// Checks for the equality of value with another StatElemBase object
		/// </summary>
		public override bool Equals(StatElemBase other)
		{
			// Subclasses count as candidates here, and the typed Equals then also compares the
			// base fields.
			return (other != null)
				&& (typeof(StatElemLinkRx).IsAssignableFrom(other.GetType()))
				&& Equals((StatElemLinkRx) other);
		}

		/// <summary>
		/// Packs the StatElemLinkRx into a binary stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base			.Pack(writer);
			
			// The element is written as one byte after the base fields, so StatLinkRx values above
			// 255 would be cut short.
			writer			.Write((byte) Element);
		}
		
		/// <summary>
		/// Makes a new copy of this StatElemLinkRx
		/// </summary>
		public StatElemLinkRx CloneSpecific()
		{
			var c			= new StatElemLinkRx();
			c				.Element	= Element;

			return c;
		}

		/// <summary>
		/// Returns the byte length of the class specific part of the object
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int len			= 0;

			// One byte for the element, matching Pack.
			len				+= 1;

			return len;
		}

		/// <summary>
		/// Implemented to Unpack the ClassifiedFields at Once
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			
			try
			{
				// Any read failure, such as the stream ending, is reported as an unpack error
				// naming Element.
				Element				= (StatLinkRx) reader			.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException					("Element");
			}
		}
		
		/// <summary>
		/// Gets a copy of this object.
		/// </summary>
		public override object Clone()
		{
			return CloneSpecific();
		}
		
		/// <summary>
		/// Gets the StatElemLinkRx ID as a Byte
		/// </summary>
		public override byte GetIdAsByte()
		{
			return (byte) Element;
		}

		/// <summary>
		/// Sets the StatElemLinkRx ID with a byte value
		/// </summary>
		public override void SetStatId(byte id)
		{
			// The byte is cast with no range check, so values outside StatLinkRx are kept as they
			// are.
			Element = (StatLinkRx) id;
		}
	}

	
	internal class StatElemLinkRxDescriptor : StructureDescriptor<StatElemLinkRx>
	{
		#region Constructors
		
		public StatElemLinkRxDescriptor()
			: base("StatElemLinkRx", "Stat Elem Link Rx", "Uniquely identifies a statistic in the group 'LinkRx'", Categories.Statistics) { }
		
		#endregion
		
		#region Overrides
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new StatElemLinkRx_ElementFieldDescriptor()}; 
		}
		
		#endregion
	}
		
	internal class StatElemLinkRx_ElementFieldDescriptor : FieldDescriptor<StatLinkRx, StatElemLinkRx>
	{
		
		public StatElemLinkRx_ElementFieldDescriptor() : base( "Element", "Element", "Statistic element") { }
		
		

		
		public override StatLinkRx GetValue(StatElemLinkRx parent) { return parent.Element; }
		public override void SetValue(StatElemLinkRx	parent, StatLinkRx value) { parent.Element = value; }
	}
}
