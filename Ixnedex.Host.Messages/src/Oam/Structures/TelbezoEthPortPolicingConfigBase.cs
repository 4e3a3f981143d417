/*
 * Holds the Enabled classifier shared by the policing configuration variants and drives their
 * binary form: one classifier byte first, then the fields of the concrete subclass. StaticUnpack
 * reads that byte to pick and build the subclass. Unpack on an existing instance reads the byte
 * into Enabled and then hands the reader to the subclass through UnpackClassifiedFields. The byte
 * length is the one common byte plus whatever the subclass reports through GetSpecificByteLength.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public abstract class TelbezoEthPortPolicingConfigBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoEthPortPolicingConfigBase>
	{
		public TelbezoEthPortPolicingConfigBase()
		{
			enabled = TelbezoEthPortPolicingEnable.Disabled;
		}

		/// <summary>
		/// Reads only the subclass fields that follow the classifier byte; both Unpack and
		/// StaticUnpack call it after the classifier has already been consumed.
		/// </summary>
		protected abstract void UnpackClassifiedFields(BinaryReader reader);
		
		private TelbezoEthPortPolicingEnable enabled;
		public virtual TelbezoEthPortPolicingEnable Enabled
		{
			get
			{
				 return enabled;
			}
			
			set
			{
				// Assigning the current value returns early, so PropertyChanged is raised only on
				// a real change.
				if(value == this.Enabled)
					return;
				
				enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}


		/// <summary>
		/// At this level only Enabled is compared; the method is virtual so subclasses can add
		/// their own fields.
		/// </summary>
		public virtual bool Equals(TelbezoEthPortPolicingConfigBase other)
		{
			if(other == null) return false;
			
			 if(!Enabled.Equals(other.Enabled)) return false;

			return true;
		}

		public abstract object Clone();
		
		/// <summary>
		/// Writes only the classifier byte, which is the same byte UnpackCommonFields and
		/// StaticUnpack read first, so the order must stay in step with them.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte) Enabled);
		}

		public override void Unpack(BinaryReader reader)
		{
			UnpackCommonFields(ref reader);
			UnpackClassifiedFields(reader);
		}

		/// <summary>
		/// A failure to read the byte, such as end of stream, is reported as a
		/// MessageUnpackException naming Enabled.
		/// </summary>
		protected void UnpackCommonFields(ref BinaryReader reader)
		{
			try
			{ 
				 Enabled = (TelbezoEthPortPolicingEnable) reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Enabled");
			}
		}

		/// <summary>
		/// Reads the classifier byte and builds the matching subclass: byte 0 yields
		/// TelbezoEthPortPolicingConfigDisabled, and the Enabled value yields
		/// TelbezoEthPortPolicingConfigEnabled. Any other byte throws NotSupportedException after
		/// the byte has been consumed. The chosen child gets the classifier copied into Enabled
		/// before its own fields are read.
		/// </summary>
		public static TelbezoEthPortPolicingConfigBase StaticUnpack(BinaryReader reader)
		{
			
			TelbezoEthPortPolicingEnable classifier = TelbezoEthPortPolicingEnable.Disabled;
			try
			{
				classifier = (TelbezoEthPortPolicingEnable) reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Enabled");
			}
			if((byte)classifier == 0)
			{
				TelbezoEthPortPolicingConfigDisabled child = new TelbezoEthPortPolicingConfigDisabled();
				child.Enabled = classifier;
				child.UnpackClassifiedFields(reader);
				return child;
			}
				
			else if(classifier == TelbezoEthPortPolicingEnable.Enabled)
			{
				TelbezoEthPortPolicingConfigEnabled child = new TelbezoEthPortPolicingConfigEnabled();
				child.Enabled = classifier;
				child.UnpackClassifiedFields(reader);
				return child;
			}

			throw new NotSupportedException(string.Format("Could not unpack TelbezoEthPortPolicingConfigBaseinvalid classifier encountered ({0})", classifier));
		}

		/// <summary>
		/// One byte for the Enabled classifier written by Pack.
		/// </summary>
		protected int GetCommonByteLength()
		{
			int length = 0;
			length += 1;
			return length;
		}
		
		public int GetByteLength()
		{
			return GetCommonByteLength() + GetSpecificByteLength();
		}

		protected abstract int GetSpecificByteLength();
	}
}
