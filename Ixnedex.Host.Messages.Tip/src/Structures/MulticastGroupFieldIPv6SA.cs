using System;
using System.IO;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
	{
	/// <summary>
	/// Multicast group field -- IPv6 Source Address
	/// </summary>
	[KnownType(typeof(MulticastGroupFieldIPv6SADescriptor))]
	public sealed class MulticastGroupFieldIPv6SA : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldIPv6SA>
		{
		#region Instance Variables and Constructors ***************************
		/// <summary>
		/// Never null: the default constructor creates it and the Sa setter rejects null, so Pack,
		/// Equals and Clone dereference it without checks.
		/// </summary>
		private Ipv6Address sa;
		
		/// <summary>
		/// Constructor: create a Officially Unspecified MulticastGroupFieldIPv6SA.
		/// </summary>
		public MulticastGroupFieldIPv6SA()
			: base()
			{
			// Created before Mask is set so the field is complete even if the Mask setter throws.
			sa = new Ipv6Address();
			
			// Goes through the overridden setter, which accepts only IPv6SA and stores nothing
			// itself, so the base keeps whatever type it set.
			Mask = MulticastGroupType.IPv6SA;
			}
			
		/// <summary>
		/// Constructor: create a new MulticastGroupFieldIPv6SA from the provided values.
		/// </summary>
		/// <param name="sa">
		/// The sa for the new MulticastGroupFieldIPv6SA.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if any param is null.</exception>
		public MulticastGroupFieldIPv6SA(Ipv6Address sa)
			: this()
			{
			// Routed through the property so a null address throws ArgumentNullException instead
			// of leaving a null field.
			Sa = sa;
			}
			
		#endregion *************************** Instance Variables and Constructors
		#region Public Properties *********************************************
		
		/// <summary>
		/// The source address
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if value is null</exception>
		public Ipv6Address Sa
			{
			get
				{
				return sa;
				}
			set
				{
				// Keeps the never-null rule that Pack, Equals and CloneSpecific rely on.
				if (value == null)
					{
					throw new ArgumentNullException();
					}
				sa = value;
				}
			}

		/// <summary>
		/// MulticastGroupType is the type of this particular MulticastGroupField.
		/// </summary>
		/// <remarks>
		/// Value is MulticastGroupIPv6SA</remarks>
		/// <exception cref="MessageFrameworkOperationException">
		/// Thrown when attempting to set this value to something besides MulticastGroupIPv6SA 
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
				if (value != MulticastGroupType.IPv6SA)
					{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv6SA");
					}
				}
			}
		#endregion ********************************************* Public Properties
	
		#region Public Methods ************************************************


		/// <summary>
		/// Compare MulticastGroupFieldIPv6SA with another.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldIPv6SA</param>
		/// <returns>true if equal, false if not equal</returns>
		public bool Equals(MulticastGroupFieldIPv6SA other)
			{
			if ((object)other == null)
				return false;
			
			// Base fields are compared first; the address is compared only when they match.
			return
				(
				base.Equals(other)
				&&
				(
				Sa.Equals(other.Sa)
				)
				);
			}
		
		/// <summary>
		/// Compare MulticastGroupFieldIPv6SA with any object.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldBase</param>
		/// <returns>true if equal, false if not equal</returns>
		public override bool Equals(MulticastGroupFieldBase other)
			{
			if ((object)other == null)
				return false;
			
			// Rejects other field kinds, so an IPv6SA never equals a different field type even if
			// the base parts match.
			if (!(typeof(MulticastGroupFieldIPv6SA).IsAssignableFrom(other.GetType())))
				return false;

			return Equals((MulticastGroupFieldIPv6SA)other);
			}
		
		/// <summary>
		/// Pack a MulticastGroupFieldIPv6SA into a BinaryWriter.
		/// </summary>
		/// <param name="writer">
		/// The writer to write.</param>
		public override void Pack(BinaryWriter writer)
			{
			//Write out the parent
			base.Pack(writer);

			// pack Sa
			Sa.Pack(writer);

			// if nothing exploded, we packed a complete IPv6SA.
			}
		
		/// <summary>
		/// Create a deep copy of this MulticastGroupFieldIPv6SA.
		/// </summary>
		/// <returns>The deep copy</returns>
		public MulticastGroupFieldIPv6SA CloneSpecific()
			{
			// The new instance already carries the IPv6SA type from its constructor, so only the
			// address needs copying.
			MulticastGroupFieldIPv6SA ret = new MulticastGroupFieldIPv6SA();

			// deep copy of Sa
			ret.Sa = this.Sa.Clone();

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
			// An IPv6 address takes 16 bytes; this must match what Sa.Pack writes, or the label
			// length will be wrong.
			ret += 16; // for Sa

			return(ret);
			}
			
		/// <summary>
		/// Unpacks the specific classifed fields in MulticastGroupFieldIPv6SA
		/// </summary>
		/// <param name="reader">
		/// A reader to read the fields from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
			{
			// Reads the same bytes in the same order that Pack writes after the base part.
			Sa.Unpack(reader);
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
	/// A descriptor object to contain a MulticastGroupFieldIPv6SA and its structure information.
	/// </summary>
	internal sealed class MulticastGroupFieldIPv6SADescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<MulticastGroupFieldIPv6SA>
		{

		#region Public Properties ****************************************
		
		/// <summary>
		/// The short name of type represented by MulticastGroupFieldIPv6SA
		/// </summary>
		public override string ShortName
			{
			get
				{
				return "MulticastGroupFieldIPv6SA";
				}
			}

		/// <summary>
		/// The long name of type represented by MulticastGroupFieldIPv6SA
		/// </summary>
		public override string LongName
			{
			get
				{
				return "Multicast Group Field I Pv6 S A";
				}
			}
		
		/// <summary>
		/// The description of type represented by MulticastGroupFieldIPv6SA
		/// </summary>
		public override string Description
			{
			get
				{
				return "Multicast group field -- IPv6 Source Address";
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
		/// Gets a list of all the fields in MulticastGroupFieldIPv6SA, as FieldDescriptors.
		/// </summary>
		/// <returns>
		/// A list of each field in MulticastGroupFieldIPv6SA.</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
			{
			IList<IFieldDescriptor> ret = new IFieldDescriptor[]
				{
					new SaFieldDescriptor(),
				};
			
			return ret;
			}
		#endregion ******************************************** Public Methods

		#region Other Class : SaFieldDescriptor ***************************		
		/// <summary>
		/// SaFieldDescriptor.
		/// </summary>
		private class SaFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ipv6Address>
			{
			#region Public Properties **************************************
			/// <summary>
			/// The short name of this field.
			/// </summary>
			public override string ShortName
				{
				get
					{
					return "Sa";
					}
				}
			
			/// <summary>
			/// The long name of this field.
			/// </summary>
			public override string LongName
				{
				get
					{
					return "Sa";
					}
				}
			
			/// <summary>
			/// The description of this field.
			/// </summary>
			public override string Description
				{
				get
					{
					return "The source address";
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
			public override Ipv6Address GetValue(object parent)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				// Refuses any other field kind, so the descriptor cannot read an address from the
				// wrong structure.
				if (parent != null && typeof(MulticastGroupFieldIPv6SA).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupFieldIPv6SA real = (MulticastGroupFieldIPv6SA)parent;
					return real.Sa;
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
			public override void SetValue(object parent, Ipv6Address value)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				if (parent != null && typeof(MulticastGroupFieldIPv6SA).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupFieldIPv6SA real = (MulticastGroupFieldIPv6SA)parent;
					// The Sa setter still throws on a null value.
					real.Sa = value;
					}
				else
					{
					throw new ArgumentException("parent was not of correct type for this field");
					}
				}
			
			#endregion ************************************** Public Methods
			}
			#endregion ********************** Other Class : SaFieldDescriptor	
		}

	}
