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
	/// Statistics element for classification group Dos
	/// </summary>
	public class StatElemDos : StatElemBase, IEquatable<StatElemDos>
	{
		StatDos	element;
		
		/// <summary>
		/// Initializes a new instance of StatElemDos.
		/// </summary>
		public StatElemDos()
			: base()
		{
			this.element		= StatDos.None;
			// The group is written to the base directly because the overridden setter stores
			// nothing and accepts only Dos.
			base.Group			= StatGroup.Dos;
		}
		
		/// <summary>
		/// Initializes a new instance of StatElemDos class with given values.
		/// </summary>
		public StatElemDos(StatDos element)
			: this()
		{
			this.Element		= element;
		}

		
		/// <summary>
		/// Gets or sets the StatElemDos element
		/// </summary>
		public StatDos Element
		{
			get { return element; }
			set
			{
				if (value == this.Element)
					return;

				element = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Element"));
			}
		}

		/// <summary>
		/// Gets or sets the StatElemDos Group
		/// </summary>
		public override StatGroup Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				// Assigning Dos does nothing and any other group throws, so the group stays fixed.
				if (value != StatGroup.Dos)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Dos");
			}
		}

		/// <summary>
		/// Checks for the equality of value with another StatElemDos object
		/// </summary>
		public bool Equals(StatElemDos other)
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
			// Other StatElemBase types never compare equal; subclasses of StatElemDos may.
			return (other != null)
				&& (typeof(StatElemDos).IsAssignableFrom(other.GetType()))
				&& Equals((StatElemDos) other);
		}

		/// <summary>
		/// Packs the StatElemDos into a binary stream.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			base			.Pack(writer);
			
			// One byte follows the base fields, so StatDos values must fit in a byte.
			writer			.Write((byte) Element);
		}
		
		/// <summary>
		/// Makes a new copy of this StatElemDos
		/// </summary>
		public StatElemDos CloneSpecific()
		{
			var c			= new StatElemDos();
			c				.Element	= Element;

			return c;
		}

		/// <summary>
		/// Returns the byte length of the class specific part of the object
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int len			= 0;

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
				// A short stream becomes an unpack error naming Element rather than a raw read
				// exception.
				Element				= (StatDos) reader			.ReadByte();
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
		/// Gets the StatElemDos ID as a Byte
		/// </summary>
		public override byte GetIdAsByte()
		{
			return (byte) Element;
		}

		/// <summary>
		/// Sets the StatElemDos ID with a byte value
		/// </summary>
		public override void SetStatId(byte id)
		{
			// The byte is cast with no check, so unknown ids are kept as they are.
			Element = (StatDos) id;
		}
	}

	
	internal class StatElemDosDescriptor : StructureDescriptor<StatElemDos>
	{
		#region Constructors
		
		public StatElemDosDescriptor()
			: base("StatElemDos", "Stat Elem Dos", "Uniquely identifies a statistic in the group 'Dos'", Categories.Statistics) { }
		
		#endregion
		
		#region Overrides
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new StatElemDos_ElementFieldDescriptor()}; 
		}
		
		#endregion
	}
		
	internal class StatElemDos_ElementFieldDescriptor : FieldDescriptor<StatDos, StatElemDos>
	{
		
		public StatElemDos_ElementFieldDescriptor() : base( "Element", "Element", "Statistic element") { }
		
		

		
		public override StatDos GetValue(StatElemDos parent) { return parent.Element; }
		public override void SetValue(StatElemDos	parent, StatDos value) { parent.Element = value; }
	}
}
