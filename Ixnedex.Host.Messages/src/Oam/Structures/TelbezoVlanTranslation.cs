/*
 * Pairs an old and a new TelbezoVlanElement as one VLAN translation entry. Pack and Unpack hand
 * each element the same writer or reader in turn, old first and then new, and GetByteLength
 * reports a fixed size. Clone builds a new instance holding each element's own Clone. The
 * descriptors expose OldVlan and NewVlan to the framework as two fields in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoVlanTranslation : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<TelbezoVlanTranslation>
	{
		private TelbezoVlanElement oldVlan;
		private TelbezoVlanElement newVlan;


		public TelbezoVlanTranslation()
		{
			// Both elements exist from construction, so Pack, Unpack and Equals use them without
			// null checks; the setters keep this true by rejecting null.
			this.oldVlan = new TelbezoVlanElement();
		
			this.newVlan = new TelbezoVlanElement();
		}


		public TelbezoVlanTranslation(TelbezoVlanElement oldVlan, TelbezoVlanElement newVlan)
			: this()
		{
			// Replaces the defaults through the setters, so passing null for either element throws
			// ArgumentNullException.
			OldVlan = oldVlan;
			NewVlan = newVlan;
		}






		public TelbezoVlanElement OldVlan
		{
			get
			{
				return this.oldVlan;
			}
			set
			{
				// The reference check comes first, so reassigning the current element neither
				// throws nor raises PropertyChanged.
				if ( value == OldVlan )
				{
					return;
				}


				if ( value == null )
				{
					throw new ArgumentNullException();
				}


				this.oldVlan = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OldVlan"));
			}
		}




		public TelbezoVlanElement NewVlan
		{
			get
			{
				return this.newVlan;
			}
			set
			{
				if ( value == NewVlan )
				{
					return;
				}


				if ( value == null )
				{
					throw new ArgumentNullException();
				}


				this.newVlan = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NewVlan"));
			}
		}




		public bool Equals(TelbezoVlanTranslation other)
		{
			if ( other == null )
			{
				return false;
			}


			// Each side matches by reference or by the element's Equals, and both sides must
			// match.
			return ( OldVlan == other.OldVlan || OldVlan.Equals(other.OldVlan) ) &&
				   ( NewVlan == other.NewVlan || NewVlan.Equals(other.NewVlan) );
		}




		public override void Pack(BinaryWriter writer)
		{
			// Writes old before new; Unpack reads in the same order, so swapping one without the
			// other mismatches the fields.
			OldVlan.Pack(writer);
			NewVlan.Pack(writer);
		}




		public TelbezoVlanTranslation Clone()
		{
			TelbezoVlanTranslation clone = new TelbezoVlanTranslation();


			clone.OldVlan = OldVlan.Clone();


			clone.NewVlan = NewVlan.Clone();


			return clone;
		}




		/// <summary>
		/// Override for static length fields.
		/// </summary>
		public int GetByteLength()
		{
			int byteLength = 0;


			// Assumes each TelbezoVlanElement packs to 4 bytes, giving a fixed total of 8; this must
			// change if the element's size changes.
			byteLength += 4;

			byteLength += 4;


			return byteLength;
		}




		public override void Unpack(BinaryReader reader)
		{
			// Catches only MessageUnpackException and rethrows it naming OldVlan together with the
			// inner exception's FailurePath; other exception types pass through unchanged.
			try
			{
				OldVlan.Unpack(reader);
			}
			catch ( MessageUnpackException e )
			{
				throw new MessageUnpackException("OldVlan", e.FailurePath);
			}


			// Runs only after OldVlan has unpacked, and a failure here is reported under NewVlan
			// in the same way.
			try
			{
				NewVlan.Unpack(reader);
			}
			catch ( MessageUnpackException e )
			{
				throw new MessageUnpackException("NewVlan", e.FailurePath);
			}
		}




		/// <summary>
		/// The explicit ICloneable implementation returns the typed Clone, so callers going through
		/// the interface get the same copy.
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}


	}





	internal class TelbezoVlanTranslationDescriptor : StructureDescriptor<TelbezoVlanTranslation>
	{
		public TelbezoVlanTranslationDescriptor()
			: base("TelbezoVlanTranslation", "TELBEZO VLAN Translation", "", Categories.Misc, null)
		{
		}




		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The field order matches the pack order.
			return new IFieldDescriptor[] { new TelbezoVlanTranslation_OldVlanFieldDescriptor(), new TelbezoVlanTranslation_NewVlanFieldDescriptor() };
		}


	}





	internal class TelbezoVlanTranslation_OldVlanFieldDescriptor : FieldDescriptor<TelbezoVlanElement, TelbezoVlanTranslation>
	{
		public TelbezoVlanTranslation_OldVlanFieldDescriptor()
			: base("OldVlan", "Old VLAN", "")
		{
		}




		public override TelbezoVlanElement GetValue(TelbezoVlanTranslation parent)
		{
			return parent.OldVlan;
		}




		public override void SetValue(TelbezoVlanTranslation parent, TelbezoVlanElement value)
		{
			parent.OldVlan = value;
		}


	}





	internal class TelbezoVlanTranslation_NewVlanFieldDescriptor : FieldDescriptor<TelbezoVlanElement, TelbezoVlanTranslation>
	{
		public TelbezoVlanTranslation_NewVlanFieldDescriptor()
			: base("NewVlan", "New VLAN", "")
		{
		}




		public override TelbezoVlanElement GetValue(TelbezoVlanTranslation parent)
		{
			return parent.NewVlan;
		}




		public override void SetValue(TelbezoVlanTranslation parent, TelbezoVlanElement value)
		{
			parent.NewVlan = value;
		}


	}

}
