#region
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
#endregion
namespace Ixnedex.Host.Messages.Oam.Structures
{
#region Field Descriptor Classes
	internal class TelbezoExtActionValueFastLeaveAdminControl_ActivateFastLeaveFieldDescriptor : FieldDescriptor<TelbezoActivation, TelbezoExtActionValueFastLeaveAdminControl>
	{
		public TelbezoExtActionValueFastLeaveAdminControl_ActivateFastLeaveFieldDescriptor()
			: base("ActivateFastLeave", "Activate Fast Leave", "")
		{
		}
		public override TelbezoActivation GetValue(TelbezoExtActionValueFastLeaveAdminControl parent)
		{
			return parent.ActivateFastLeave;
		}
		public override void SetValue(TelbezoExtActionValueFastLeaveAdminControl parent, TelbezoActivation value)
		{
			parent.ActivateFastLeave = value;
		}
		/// <summary>
		/// Editors hide the field when the width marks it as absent.
		/// </summary>
		public override bool GetHasValue(TelbezoExtActionValueFastLeaveAdminControl parent)
		{
			return parent.HasActivateFastLeave;
		}
	}
#endregion

#region TelbezoExtActionValueFastLeaveAdminControl Class
	/// <summary>
	/// Fast-leave admin action. Its payload is an optional 32-bit activation value.
	/// </summary>
	public class TelbezoExtActionValueFastLeaveAdminControl : TelbezoExtActionValueBase, IEquatable<TelbezoExtActionValueFastLeaveAdminControl>
	{
		private TelbezoActivation activateFastLeave;
		
		// TelbezoExtActionValueFastLeaveAdminControl class constructors
		public TelbezoExtActionValueFastLeaveAdminControl() : base()
		{
			// Deactivate by default, so a new object packs Deactivate.
			activateFastLeave = TelbezoActivation.Deactivate;
			// Stored through base because the override only validates.
			base.Leaf = TelbezoLeafExtAction.FastLeaveAdminControl;
		}
		public TelbezoExtActionValueFastLeaveAdminControl(TelbezoActivation activateFastLeave) : this()
		{
			ActivateFastLeave = activateFastLeave;
		}
		
		// These properties are here mainly for XML Serialization/Deserialization support
		public TelbezoActivation ActivateFastLeave
		{
			get { return activateFastLeave; }
			set
			{
				if (value == ActivateFastLeave)
					return;
				activateFastLeave = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ActivateFastLeave"));
			}
		}
		public bool HasActivateFastLeave
		{
			get
			{
				// Presence comes from widthCache, which this class does not declare, and 0x80 or
				// more means absent.
				if(widthCache >= 0x80)
					return false;
				return true;
			}
		}
		// There should be no way to change the Leaf value once it has been set
		public override TelbezoLeafExtAction Leaf
		{
			get
			{
				return base.Leaf;
			}
			set
			{
				// Only FastLeaveAdminControl is accepted, and it is not stored.
				if(value != TelbezoLeafExtAction.FastLeaveAdminControl)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from FastLeaveAdminControl");
			}
		}
		
		// IEquatable
		public bool Equals(TelbezoExtActionValueFastLeaveAdminControl other)
		{
			if (ReferenceEquals(other, null))
				return false;
			if(!base.Equals(other))
				return false;
			// Besides the value, presence must also match.
			if (!ActivateFastLeave.Equals(other.ActivateFastLeave)) return false;
			// HasActivateFastLeave depends entirely on WidthCache, which should only be cached for length queries *only*
			// Since we don't store the width, the value will not show up in an Equals comparison
			// we should make sure that the HasActivateFastLeave fields are consistent and adhere to the expected size
			return HasActivateFastLeave == other.HasActivateFastLeave;
		}
		public override bool Equals(TelbezoExtActionValueBase other)
		{
			return !ReferenceEquals(other, null) && typeof(TelbezoExtActionValueFastLeaveAdminControl).IsAssignableFrom(other.GetType()) && Equals((TelbezoExtActionValueFastLeaveAdminControl) other);
		}
		
		// PackableBase
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Written as four bytes through BinaryWriter, little-endian; nothing is written when
			// absent.
			if (HasActivateFastLeave)
				writer.Write((UInt32)ActivateFastLeave);
			foreach (byte b in unparsedBytes)
				writer.Write(b);
		}
		
		// Create a compile-time safe clone
		// The Clone function should always call this function
		public TelbezoExtActionValueFastLeaveAdminControl CloneSpecific()
		{
			TelbezoExtActionValueFastLeaveAdminControl clone = new TelbezoExtActionValueFastLeaveAdminControl();
			// The activation, the width cache and the unparsed bytes are copied.
			clone.ActivateFastLeave = ActivateFastLeave;
			clone.widthCache = widthCache;
			clone.unparsedBytes = unparsedBytes;
			return clone;
		}
		
		protected override int GetSpecificByteLength()
		{
			int retVal = 0;
			// Four bytes when present, zero when absent, matching Pack.
			if(HasActivateFastLeave)
				retVal += 4; // ActivateFastLeave
			                     
			return retVal;
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				if(HasActivateFastLeave)
					ActivateFastLeave = (TelbezoActivation)reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ActivateFastLeave");
			}
			// Everything left in the stream after the value is kept as unparsed bytes.
			unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
                    
		}
		
		// ICloneable
		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	#endregion

}
