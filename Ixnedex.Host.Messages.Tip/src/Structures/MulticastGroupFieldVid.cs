using System;
using System.IO;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
	{
	/// <summary>
	/// Multicast group field -- VLAN ID
	/// </summary>
	[KnownType(typeof(MulticastGroupFieldVidDescriptor))]
	public sealed class MulticastGroupFieldVid : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldVid>
		{
		#region Instance Variables and Constructors ***************************
		/// <summary>
		/// Any ushort is accepted; no range is enforced here, so a value over 4095 still packs as
		/// written.
		/// </summary>
		private ushort vid;
		
		/// <summary>
		/// Constructor: create a Officially Unspecified MulticastGroupFieldVid.
		/// </summary>
		public MulticastGroupFieldVid()
			: base()
			{
			// A new field carries VLAN ID 0 until one is set.
			vid = 0;
			
			// Goes through the overridden setter, which accepts only Vid and hands it to the
			// base.
			Mask = MulticastGroupType.Vid;
			}
			
		/// <summary>
		/// Constructor: create a new MulticastGroupFieldVid from the provided values.
		/// </summary>
		/// <param name="vid">
		/// The vid for the new MulticastGroupFieldVid.</param>
		/// <exception cref="System.ArgumentNullException">
		/// Thrown if any param is null.</exception>
		public MulticastGroupFieldVid(ushort vid)
			: this()
			{
			Vid = vid;
			}
			
		#endregion *************************** Instance Variables and Constructors
		#region Public Properties *********************************************
		
		/// <summary>
		/// The VLAn ID
		/// </summary>
		public ushort Vid
			{
			get
				{
				return vid;
				}
			set
				{
				vid = value;
				}
			}

		/// <summary>
		/// MulticastGroupType is the type of this particular MulticastGroupField.
		/// </summary>
		/// <remarks>
		/// Value is MulticastGroupVid</remarks>
		/// <exception cref="MessageFrameworkOperationException">
		/// Thrown when attempting to set this value to something besides MulticastGroupVid 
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
				//We cannot set any other MulticastGroupType here.
				if (value != MulticastGroupType.Vid)
					{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Vid");
					}
				base.Mask = value;
				}
			}
		#endregion ********************************************* Public Properties
	
		#region Public Methods ************************************************


		/// <summary>
		/// Compare MulticastGroupFieldVid with another.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldVid</param>
		/// <returns>true if equal, false if not equal</returns>
		public bool Equals(MulticastGroupFieldVid other)
			{
			if ((object)other == null)
				return false;
			
			// The VLAN ID is compared only when the base parts match.
			if (base.Equals(other))
				{
				return
					(
					(Vid.Equals(other.Vid))
					);
				}
			else
				{
				// One of the ancestor's invariants failed.
				return false;
				}
			}
		
		/// <summary>
		/// Compare MulticastGroupFieldVid with any object.
		/// </summary>
		/// <param name="other">Another MulticastGroupFieldBase</param>
		/// <returns>true if equal, false if not equal</returns>
		public override bool Equals(MulticastGroupFieldBase other)
			{
			if ((object)other == null)
				return false;
			
			// Rejects other field kinds, so a Vid never equals a different field type even if the
			// base parts match.
			if (!(typeof(MulticastGroupFieldVid).IsAssignableFrom(other.GetType())))
				return false;

			return Equals((MulticastGroupFieldVid)other);
			}
		
		/// <summary>
		/// Pack a MulticastGroupFieldVid into a BinaryWriter.
		/// </summary>
		/// <param name="writer">
		/// The writer to write.</param>
		public override void Pack(BinaryWriter writer)
			{
			//Write out the parent
			base.Pack(writer);

			// pack Vid
			writer.Write(Vid);

			// if nothing exploded, we packed a complete Vid.
			}
		
		/// <summary>
		/// Create a deep copy of this MulticastGroupFieldVid.
		/// </summary>
		/// <returns>The deep copy</returns>
		public MulticastGroupFieldVid CloneSpecific()
			{
			// The new instance already carries the Vid type, so only the number needs copying.
			MulticastGroupFieldVid ret = new MulticastGroupFieldVid();

			// primitive copy of Vid
			ret.Vid = this.Vid;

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
			// BinaryWriter writes a ushort as 2 little-endian bytes; this must match Pack and the
			// ReadUInt16 below.
			ret += 2; // for Vid

			return(ret);
			}
			
		/// <summary>
		/// Unpacks the specific classifed fields in MulticastGroupFieldVid
		/// </summary>
		/// <param name="reader">
		/// A reader to read the fields from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
			{
			// Reads 2 little-endian bytes, mirroring the writer.Write(ushort) in Pack.
			Vid = reader.ReadUInt16();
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
	/// A descriptor object to contain a MulticastGroupFieldVid and its structure information.
	/// </summary>
	internal sealed class MulticastGroupFieldVidDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<MulticastGroupFieldVid>
		{

		#region Public Properties ****************************************
		
		/// <summary>
		/// The short name of type represented by MulticastGroupFieldVid
		/// </summary>
		public override string ShortName
			{
			get
				{
				return "MulticastGroupFieldVid";
				}
			}

		/// <summary>
		/// The long name of type represented by MulticastGroupFieldVid
		/// </summary>
		public override string LongName
			{
			get
				{
				return "Multicast Group Field Vid";
				}
			}
		
		/// <summary>
		/// The description of type represented by MulticastGroupFieldVid
		/// </summary>
		public override string Description
			{
			get
				{
				return "Multicast group field -- VLAN ID";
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
		/// Gets a list of all the fields in MulticastGroupFieldVid, as FieldDescriptors.
		/// </summary>
		/// <returns>
		/// A list of each field in MulticastGroupFieldVid.</returns>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
			{
			IList<IFieldDescriptor> ret = new IFieldDescriptor[]
				{
					new VidFieldDescriptor(),
				};
			
			return ret;
			}
		#endregion ******************************************** Public Methods

		#region Other Class : VidFieldDescriptor ***************************		
		/// <summary>
		/// VidFieldDescriptor.
		/// </summary>
		private class VidFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<ushort>
			{
			#region Public Properties **************************************
			/// <summary>
			/// The short name of this field.
			/// </summary>
			public override string ShortName
				{
				get
					{
					return "Vid";
					}
				}
			
			/// <summary>
			/// The long name of this field.
			/// </summary>
			public override string LongName
				{
				get
					{
					return "Vid";
					}
				}
			
			/// <summary>
			/// The description of this field.
			/// </summary>
			public override string Description
				{
				get
					{
					return "The VLAn ID";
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
			public override ushort GetValue(object parent)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				// Refuses any other field kind, so the descriptor cannot read a VLAN ID from the
				// wrong structure.
				if (parent != null && typeof(MulticastGroupFieldVid).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupFieldVid real = (MulticastGroupFieldVid)parent;
					return real.Vid;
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
			public override void SetValue(object parent, ushort value)
				{
				if (parent == null)
					{
					throw new ArgumentNullException("parent");
					}
					
				if (parent != null && typeof(MulticastGroupFieldVid).IsAssignableFrom(parent.GetType()))
					{
					MulticastGroupFieldVid real = (MulticastGroupFieldVid)parent;
					real.Vid = value;
					}
				else
					{
					throw new ArgumentException("parent was not of correct type for this field");
					}
				}
			
			#endregion ************************************** Public Methods
			}
			#endregion ********************** Other Class : VidFieldDescriptor	
		}

	}
