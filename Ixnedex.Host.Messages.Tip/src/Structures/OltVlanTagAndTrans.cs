#region Imported Types
using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.Messages.Common;
using Ixnedex.Host.MessageFramework;

using Utilities;
using Utilities.IPv6;
using Utilities.MD5;
#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region Declaration
	/// <summary>
	/// A network+translated VLAN tag
	/// </summary>
	public sealed class OltVlanTagAndTrans
		 : PackableBase, ICustomType, IEquatable<OltVlanTagAndTrans>
	{
		#region Fields
		/// <summary>
		/// Network VLAN tag
		/// </summary>
		private Utilities.VlanTag networkVlan;
		/// <summary>
		/// Translated VLAN tag
		/// </summary>
		private Utilities.VlanTag translatedVlan;

		#endregion
		#region Construction

		/// <summary>
		/// Zero parameter constructor.
		/// </summary>
		public OltVlanTagAndTrans()
		{
			// Both tags start as new instances, so the properties are never null, which Pack,
			// Equals and Clone rely on.
			this.networkVlan = new Utilities.VlanTag();
			this.translatedVlan = new Utilities.VlanTag();
		}

		/// <summary>
		/// Full parameter constructor.
		/// </summary>
		public OltVlanTagAndTrans(Utilities.VlanTag networkVlan, Utilities.VlanTag translatedVlan)
		  : this()
		{
			NetworkVlan = networkVlan;
			TranslatedVlan = translatedVlan;
		}

		#endregion
		#region Accessors

		/// <summary>
		/// Gets or sets the NetworkVlan.
		///    <para>Required; no Default</para>
		/// </summary>
		public Utilities.VlanTag NetworkVlan
		{
			get 
			{
				return this.networkVlan;
			}
			set 
			{
				// Null is rejected because Pack, Equals and Clone call members of this tag
				// directly.
				if( value == null ) throw new ArgumentNullException();

				this.networkVlan = value;
			}
		}

		/// <summary>
		/// Gets or sets the TranslatedVlan.
		///    <para>Required; no Default</para>
		/// </summary>
		public Utilities.VlanTag TranslatedVlan
		{
			get 
			{
				return this.translatedVlan;
			}
			set 
			{
				if( value == null ) throw new ArgumentNullException();

				this.translatedVlan = value;
			}
		}

		#endregion
		#region IEquatable<OltVlanTagAndTrans> Members

		/// <inheritdoc />
		public bool Equals( OltVlanTagAndTrans other ) {
			// Step 1: Check null and type.
			if( other == null ) return false;

			// Step 2: Check fields.
			if( NetworkVlan.Equals( other.NetworkVlan ) &&
				 TranslatedVlan.Equals( other.TranslatedVlan ) )
			{
				return true;
			}

			// Step 3: It's not equal!
			return false;
		}
		#endregion
		#region Virtual Overrides

		/// <summary>
		/// Packs the structure into the binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Network tag first, translated tag second; Unpack must read in this same order.
			NetworkVlan.Pack( writer );
			TranslatedVlan.Pack( writer );
		}

		/// <summary>
		/// Creates a deep copy of this object.
		/// </summary>
		/// <returns>A new instance of OltVlanTagAndTrans that is equal to the
		/// current instance.</returns>
		public OltVlanTagAndTrans Clone()
		{
			OltVlanTagAndTrans ret = new OltVlanTagAndTrans();
			// Each tag is cloned so the copy and the original do not share tag objects.
			ret.NetworkVlan = NetworkVlan.Clone();
			ret.TranslatedVlan = TranslatedVlan.Clone();
			return ret;
		}

		/// <summary>
		/// Returns the length of the packed representation.
		/// </summary>
		public int GetByteLength()
		{
			// Fixed size of 4 bytes, 2 per VLAN tag; this must stay in step with what VlanTag.Pack
			// writes.
			int len = 0;
			len += 2;
			len += 2;
			return len;
		}

		/// <summary>
		/// Unpacks data from binary reader into the current object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Unpacks into the existing tag objects, so any references already handed out see the
			// new values.
			NetworkVlan.Unpack( reader );
			TranslatedVlan.Unpack( reader );
		}
		#endregion
		#region ICloneable Members

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
	#endregion
	#region Structure Descriptor
	/// <summary>
	/// Descriptor defining the OltVlanTagAndTrans structure.
	/// </summary>
	internal sealed class OltVlanTagAndTransDescriptor 
		 : StructureDescriptor<OltVlanTagAndTrans>
	{
		#region OltVlanTagAndTrans FieldDescriptor

		private class NetworkVlanFieldDescriptor 
			 : FieldDescriptor<VlanTag>
		{

			public override string ShortName
			{
				get { return "NetworkVlan"; }
			}

			public override string LongName
			{
				get { return "Network Vlan"; }
			}

			public override string Description
			{
				get { return "Network VLAN tag"; }
			}

			public override VlanTag GetValue(object parent)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   // Only instances of OltVlanTagAndTrans are accepted; any other parent type is
			   // rejected.
			   if( parent == null || !(typeof(OltVlanTagAndTrans).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltVlanTagAndTrans strongParent = (OltVlanTagAndTrans)parent;

				// Step 2: Return the value;
				return strongParent.NetworkVlan;
			}

			public override void SetValue(object parent, VlanTag value)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltVlanTagAndTrans).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltVlanTagAndTrans strongParent = (OltVlanTagAndTrans)parent;

				// Step 2: Set the value;
				strongParent.NetworkVlan = value;
			}

		}

		private class TranslatedVlanFieldDescriptor 
			 : FieldDescriptor<VlanTag>
		{

			public override string ShortName
			{
				get { return "TranslatedVlan"; }
			}

			public override string LongName
			{
				get { return "Translated Vlan"; }
			}

			public override string Description
			{
				get { return "Translated VLAN tag"; }
			}

			public override VlanTag GetValue(object parent)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltVlanTagAndTrans).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltVlanTagAndTrans strongParent = (OltVlanTagAndTrans)parent;

				// Step 2: Return the value;
				return strongParent.TranslatedVlan;
			}

			public override void SetValue(object parent, VlanTag value)
			{
				if( parent == null ) throw new ArgumentNullException("parent");

			   if( parent == null || !(typeof(OltVlanTagAndTrans).IsAssignableFrom(parent.GetType())) )
				{
					throw new ArgumentException("parent was not of correct type for this field");
				}

				// Step 1: Cast parent to the proper type so we can access the
				//    specific properties.
				OltVlanTagAndTrans strongParent = (OltVlanTagAndTrans)parent;

				// Step 2: Set the value;
				strongParent.TranslatedVlan = value;
			}

		}
		#endregion
		#region StructureDescriptor Overrides
		#region FieldDescriptor Enumeration

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new NetworkVlanFieldDescriptor(),
				new TranslatedVlanFieldDescriptor(),
			};
		}

		#endregion
		#region StructureDescriptor Properties

		public override string ShortName
		{
			get { return "OltVlanTagAndTrans"; }
		}

		public override string LongName
		{
			get { return "OLT Vlan Tag And Trans"; }
		}

		public override string Description
		{
			get { return "A network+translated VLAN tag"; }
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		/// <summary>
		/// Null because the packed size is a fixed 4 bytes.
		/// </summary>
		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		#endregion
		#endregion
	}
	#endregion
}
