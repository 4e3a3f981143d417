using System;
using System.IO;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
	{
	/// <summary>
	/// Multicast group field -- Unknown type of multicast group field
	/// </summary>
	[KnownType(typeof(MulticastGroupFieldUnknownDescriptor))]
	public sealed class MulticastGroupFieldUnknown : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldUnknown>
		{
		#region Instance Variables and Constructors ***************************
			
		/// <summary>
		/// Constructor: create a Officially Unspecified MulticastGroupFieldUnknown.
		/// </summary>
		public MulticastGroupFieldUnknown()
			: base()
			{
			// This type carries no payload, so the base part is all that is packed, compared and
			// counted.
			Mask = MulticastGroupType.Unknown;
			}
			
		#endregion *************************** Instance Variables and Constructors
	
		#region Public Methods ************************************************


		/// <summary>
		/// Compare MulticastGroupFieldUnknown with another.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldUnknown</param>
		/// <returns>true if equal, false if not equal</returns>
		public bool Equals(MulticastGroupFieldUnknown other)
			{
			if ((object)other == null)
				return false;
			
			// With no own fields, two Unknown fields are equal exactly when their base parts are
			// equal.
			return
				(
				base.Equals(other)
				&&
				(
				true
				)
				);
			}
		
		/// <summary>
		/// Compare MulticastGroupFieldUnknown with any object.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldBase</param>
		/// <returns>true if equal, false if not equal</returns>
		public override bool Equals(MulticastGroupFieldBase other)
			{
			if ((object)other == null)
				return false;
			
			// Rejects other field kinds, so an Unknown never equals a typed field with the same
			// base part.
			if (!(typeof(MulticastGroupFieldUnknown).IsAssignableFrom(other.GetType())))
				return false;

			return Equals((MulticastGroupFieldUnknown)other);
			}
		
		/// <summary>
		/// Pack a MulticastGroupFieldUnknown into a BinaryWriter.
		/// </summary>
		/// <param name="writer">
		/// The writer to write.</param>
		public override void Pack(BinaryWriter writer)
			{
			//Write out the parent
			base.Pack(writer);

			// if nothing exploded, we packed a complete Unknown.
			}
		
		/// <summary>
		/// Create a deep copy of this MulticastGroupFieldUnknown.
		/// </summary>
		/// <returns>The deep copy</returns>
		public MulticastGroupFieldUnknown CloneSpecific()
			{
			// Nothing beyond the type needs copying, and the constructor already sets the type.
			MulticastGroupFieldUnknown ret = new MulticastGroupFieldUnknown();

			// remain faithful to ancestor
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
			// Zero payload bytes, matching Pack, which writes only the base part.
			int ret = 0;

			// remain faithful to ancestor
			return(ret);
			}
			
		/// <summary>
		/// Unpacks the specific classifed fields in MulticastGroupFieldUnknown
		/// </summary>
		/// <param name="reader">
		/// A reader to read the fields from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
			{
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
	/// A descriptor object to contain a MulticastGroupFieldUnknown and its structure information.
	/// </summary>
	internal sealed class MulticastGroupFieldUnknownDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<MulticastGroupFieldUnknown>
		{
		#region Public Properties ****************************************
		
		/// <summary>
		/// The short name of type represented by MulticastGroupFieldUnknown
		/// </summary>
		public override string ShortName
			{
			get
				{
				return "MulticastGroupFieldUnknown";
				}
			}

		/// <summary>
		/// The long name of type represented by MulticastGroupFieldUnknown
		/// </summary>
		public override string LongName
			{
			get
				{
				return "Multicast Group Field Unknown";
				}
			}
		
		/// <summary>
		/// The description of type represented by MulticastGroupFieldUnknown
		/// </summary>
		public override string Description
			{
			get
				{
				return "Unknown type of multicast group field";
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
				// No length field; this type has nothing after the base part.
				return null;
				}
			}
		#endregion ************************************ Public Properties
		#region Public Methods *******************************************
		/// <summary>
		/// Gets a list of all the fields in MulticastGroupFieldUnknown, as FieldDescriptors.
		/// </summary>
		/// <returns>
		/// A list of each field in MulticastGroupFieldUnknown.</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
			{
			// MulticastGroupFieldUnknown Base has no direct fields.  Only the classified fields.
			
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[]{ };
			}
		#endregion ******************************************** Public Methods

		}

	}
