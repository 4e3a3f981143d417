using System;
using System.IO;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
	{
	/// <summary>
	/// Multicast group field -- MAC Destination Address
	/// </summary>
	[KnownType(typeof(MulticastGroupFieldMacDADescriptor))]
	public sealed class MulticastGroupFieldMacDA : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldMacDA>
		{
		#region Instance Variables and Constructors ***************************
		/// <summary>
		/// Never null: the default constructor creates it and the Da setter rejects null, so Pack,
		/// Equals and Clone dereference it without checks.
		/// </summary>
		private MacAddress da;
		
		/// <summary>
		/// Constructor: create a Officially Unspecified MulticastGroupFieldMacDA.
		/// </summary>
		public MulticastGroupFieldMacDA()
			: base()
			{
			// Created before Mask is set so the field is complete even if the Mask setter throws.
			da = new MacAddress();
			
			// Goes through the overridden setter, which accepts only MacDA and stores nothing
			// itself, so the base keeps whatever type it set.
			Mask = MulticastGroupType.MacDA;
			}
			
		/// <summary>
		/// Constructor: create a new MulticastGroupFieldMacDA from the provided values.
		/// </summary>
		/// <param name="da">
		/// The da for the new MulticastGroupFieldMacDA.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if any param is null.</exception>
		public MulticastGroupFieldMacDA(MacAddress da)
			: this()
			{
			// Routed through the property so a null address throws ArgumentNullException instead
			// of leaving a null field.
			Da = da;
			}
			
		#endregion *************************** Instance Variables and Constructors
		#region Public Properties *********************************************
		
		/// <summary>
		/// The destination address
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if value is null</exception>
		public MacAddress Da
			{
			get
				{
				return da;
				}
			set
				{
				// Keeps the never-null rule that Pack, Equals and CloneSpecific rely on.
				if (value == null)
					{
					throw new ArgumentNullException();
					}
				da = value;
				}
			}

		/// <summary>
		/// MulticastGroupType is the type of this particular MulticastGroupField.
		/// </summary>
		/// <remarks>
		/// Value is MulticastGroupMacDA</remarks>
		/// <exception cref="MessageFrameworkOperationException">
		/// Thrown when attempting to set this value to something besides MulticastGroupMacDA 
		/// </exception>
		public override MulticastGroupType Mask
			{
			get
				{
				return base.Mask;
				}
			// Any other value throws, so the field type is fixed by the class and cannot drift
			// from the payload that follows it.
			set
				{
				//We cannot set the MulticastGroupType here.
				if (value != MulticastGroupType.MacDA)
					{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from MacDA");
					}
				}
			}
		#endregion ********************************************* Public Properties
	
		#region Public Methods ************************************************


		/// <summary>
		/// Compare MulticastGroupFieldMacDA with another.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldMacDA</param>
		/// <returns>true if equal, false if not equal</returns>
		public bool Equals(MulticastGroupFieldMacDA other)
			{
			if ((object)other == null)
				return false;
			
			// Base fields are compared first; the MAC address is compared only when they match.
			return
				(
				base.Equals(other)
				&&
				(
				Da.Equals(other.Da)
				)
				);
			}
		
		/// <summary>
		/// Compare MulticastGroupFieldMacDA with any object.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldBase</param>
		/// <returns>true if equal, false if not equal</returns>
		public override bool Equals(MulticastGroupFieldBase other)
			{
			if ((object)other == null)
				return false;
			
			// Rejects other field kinds, so a MacDA never equals a different field type even if
			// the base parts match.
			if (!(typeof(MulticastGroupFieldMacDA).IsAssignableFrom(other.GetType())))
				return false;

			return Equals((MulticastGroupFieldMacDA)other);
			}
		
		/// <summary>
		/// Pack a MulticastGroupFieldMacDA into a BinaryWriter.
		/// </summary>
		/// <param name="writer">
		/// The writer to write.</param>
		public override void Pack(BinaryWriter writer)
			{
			//Write out the parent
			base.Pack(writer);

			// pack Da
			Da.Pack(writer);

			// if nothing exploded, we packed a complete MacDA.
			}
		
		/// <summary>
		/// Create a deep copy of this MulticastGroupFieldMacDA.
		/// </summary>
		/// <returns>The deep copy</returns>
		public MulticastGroupFieldMacDA CloneSpecific()
			{
			// The new instance already carries the MacDA type from its constructor, so only the
			// address needs copying.
			MulticastGroupFieldMacDA ret = new MulticastGroupFieldMacDA();

			// deep copy of Da
			ret.Da = this.Da.Clone();

			return(ret);
			}

		#endregion ************************************************ Public Methods
		#region Protected Methods *********************************************	
			

		/// <summary>
		/// Gets the byte length of specific data (not including the parent class).
		/// </summary>
		/// <returns>
		/// int indicating length</returns>
		protected override int GetSpecificByteLength()
			{
			int ret = 0;
			// A MAC address takes 6 bytes; this must match what Da.Pack writes, or the label
			// length will be wrong.
			ret += 6; // for Da

			return(ret);
			}
			
		/// <summary>
		/// Unpacks the specific classifed fields in MulticastGroupFieldMacDA
		/// </summary>
		/// <param name="reader">
		/// A reader to read the fields from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
			{
			// Reads the same bytes in the same order that Pack writes after the base part.
			Da.Unpack(reader);
			}
		#endregion ********************************************* Protected Methods

		#region ICloneable Methods ********************************************
		/// <summary>
		/// Create a deep copy of this object.
		/// </summary>
		/// <returns>The deep copy</returns>
		public override object Clone()
			{
			return CloneSpecific();
			}
		#endregion ******************************************** ICloneable Methods
		}
		


	/// <summary>
	/// A descriptor object to contain a MulticastGroupFieldMacDA and its structure information.
	/// </summary>
	internal sealed class MulticastGroupFieldMacDADescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<MulticastGroupFieldMacDA>
		{

		#region Public Properties ****************************************
		
		/// <summary>
		/// The short name of type represented by MulticastGroupFieldMacDA
		/// </summary>
		public override string ShortName
			{
			get
				{
				return "MulticastGroupFieldMacDA";
				}
			}

		/// <summary>
		/// The long name of type represented by MulticastGroupFieldMacDA
		/// </summary>
		public override string LongName
			{
			get
				{
				return "Multicast Group Field MAC D A";
				}
			}
		
		/// <summary>
		/// The description of type represented by MulticastGroupFieldMacDA
		/// </summary>
		public override string Description
			{
			get
				{
				return "Multicast group field -- MAC Destination Address";
				}
			}

		/// <summary>
		/// The category of this structure.
		/// </summary>
		public override ICategory Category
			{
			get
				{
				return Categories.Igmp;
				}
			}

		/// <summary>
		/// The length info for this structure.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
			{
			get
				{
				// No length field; the size is fixed by the field type.
				return null;
				}
			}
		#endregion ************************************ Public Properties
		#region Public Methods *******************************************
		/// <summary>
		/// Gets a list of all the fields in MulticastGroupFieldMacDA, as FieldDescriptors.
		/// </summary>
		/// <returns>
		/// A list of each field in MulticastGroupFieldMacDA.</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
			{
			IList<IFieldDescriptor> ret = new IFieldDescriptor[]
				{
					new DaFieldDescriptor(),
				};
			
			return ret;
			}
		#endregion ******************************************** Public Methods

		#region Other Class : DaFieldDescriptor ***************************		
		/// <summary>
		/// DaFieldDescriptor.
		/// </summary>
		private class DaFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<MacAddress>
			{
			#region Public Properties **************************************
			/// <summary>
			/// The short name of this field.
			/// </summary>
			public override string ShortName
				{
				get
					{
					return "Da";
					}
				}
			
			/// <summary>
			/// The long name of this field.
			/// </summary>
			public override string LongName
				{
				get
					{
					return "Da";
					}
				}
			
			/// <summary>
			/// The description of this field.
			/// </summary>
			public override string Description
				{
				get
					{
					return "The destination address";
					}
				}

			#endregion ************************************** Public Properties
			#region Public Methods *****************************************
			/// <summary>
			/// Gets the value of this field from enclosing group.
			/// </summary>
			/// <param name="parent">
			/// The parent group to retrieve it from.</param>
			/// <returns>
			/// The value of this field.</returns>
			public override MacAddress GetValue(object parent)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				// Refuses any other field kind, so the descriptor cannot read an address from the
				// wrong structure.
				if (parent != null && typeof(MulticastGroupFieldMacDA).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupFieldMacDA real = (MulticastGroupFieldMacDA)parent;
					return real.Da;
					}
				else
					{
					throw new ArgumentException("parent was not of correct type for this field");
					}
				}
			
			/// <summary>
			/// Sets the value of this field in enclosing group
			/// </summary>
			/// <param name="parent">
			/// The parent group to set it in.</param>
			/// <param name="value">
			/// The new value for the field.</param>
			public override void SetValue(object parent, MacAddress value)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				if (parent != null && typeof(MulticastGroupFieldMacDA).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupFieldMacDA real = (MulticastGroupFieldMacDA)parent;
					// The Da setter still throws on a null value.
					real.Da = value;
					}
				else
					{
					throw new ArgumentException("parent was not of correct type for this field");
					}
				}
			
			#endregion ************************************** Public Methods
			}
			#endregion ********************** Other Class : DaFieldDescriptor	
		}

	}
