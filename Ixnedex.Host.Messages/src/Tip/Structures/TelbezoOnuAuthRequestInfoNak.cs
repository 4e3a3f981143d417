using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.IO;

/* Structure TelbezoOnuAuthRequestInfoNak 
*  
* 
* Fixed Length Structure size = 1 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TELBEZO ONU Authentication Request Info NAK
	/// </summary>
	public class TelbezoOnuAuthRequestInfoNak : TelbezoOnuAuthRequestInfo, IEquatable<TelbezoOnuAuthRequestInfoNak>
	{
		private TelbezoOnuAuthenticationType desiredAuthenticationType;

		/// <summary>
		/// Constructs a TelbezoOnuAuthRequestInfoNak
		/// </summary>
		public TelbezoOnuAuthRequestInfoNak()
		{
			// Zero matches none of the listed entries, LoidPassword being 1 and Nak 2, so the
			// desired type is left unset until given.
			desiredAuthenticationType = 0;
			// The base field is set directly, because the overridden Type setter only checks the
			// value and never stores it.
			base.Type = TelbezoOnuAuthenticationType.Nak;
		}
		/// <summary>
		/// Constructs a TelbezoOnuAuthRequestInfoNak
		/// </summary>
		/// <param name="desiredAuthenticationType">Desired Authentication Type</param>
		public TelbezoOnuAuthRequestInfoNak(TelbezoOnuAuthenticationType desiredAuthenticationType)
			: this()
		{
			DesiredAuthenticationType = desiredAuthenticationType;
		}
		/// <summary>
		/// Gets or sets the desired authentication type.
		/// </summary>
		public TelbezoOnuAuthenticationType DesiredAuthenticationType
		{
			get { return desiredAuthenticationType; }
			set
			{
				if (value == DesiredAuthenticationType) { return; }

				desiredAuthenticationType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DesiredAuthenticationType"));
			}
		}
		/// <summary>
		/// Gets the classifying type; it is fixed to Nak.
		/// </summary>
		public override TelbezoOnuAuthenticationType Type
		{
			get { return base.Type; }
			set
			{
				// Setting Nak again is silently ignored; any other value throws, which keeps the
				// type in step with its classifier.
				if (value != TelbezoOnuAuthenticationType.Nak)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Nak");
				}
			}
		}
		#region IEquatable<TelbezoOnuAuthRequestInfoNak> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(TelbezoOnuAuthRequestInfoNak other)
		{
			if (ReferenceEquals(other, null)) { return false; }

			// base.Equals compares the common classifier fields; only the desired type is added
			// here.
			return base.Equals(other) && DesiredAuthenticationType.Equals(other.DesiredAuthenticationType);
		}
		public override bool Equals(TelbezoOnuAuthRequestInfo other)
		{
			// A reply of another subclass is never equal.
			return other is TelbezoOnuAuthRequestInfoNak && Equals((TelbezoOnuAuthRequestInfoNak)other);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this structure into a stream.
		/// </summary>
		/// <param name="writer">Stream to write structure to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The base writes its part first, then this class adds one byte.
			base.Pack(writer);
			writer.Write((byte)DesiredAuthenticationType);
		}
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try {
				// The byte is cast with no range check, so unlisted values are kept as they are.
				DesiredAuthenticationType = (TelbezoOnuAuthenticationType)reader.ReadByte();
			} catch (Exception) { throw new MessageUnpackException("DesiredAuthenticationType"); }
		}
		#endregion
		#region IHasByteLength Members

		protected override int GetSpecificByteLength()
		{
			// Only the part after the classifier is counted: 1 byte, in line with the fixed size
			// of 1 stated in the header.
			int bytes = 0;
			//Field DesiredAuthenticationType
			bytes += 1;
			return bytes;
		}
		#endregion
		#region ICloneable Members

		public TelbezoOnuAuthRequestInfoNak CloneSpecific()
		{
			TelbezoOnuAuthRequestInfoNak clone = new TelbezoOnuAuthRequestInfoNak();
			clone.DesiredAuthenticationType = this.DesiredAuthenticationType;
			return clone;
		}
		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	//Structure Descriptor 
	internal class TelbezoOnuAuthRequestInfoNakDescriptor : StructureDescriptor<TelbezoOnuAuthRequestInfoNak>
	{
		/// <summary>
		/// Constructs a TelbezoOnuAuthRequestInfoNakDescriptor.
		/// </summary>
		public TelbezoOnuAuthRequestInfoNakDescriptor() : base("TelbezoOnuAuthRequestInfoNak", "TELBEZO ONU Authentication Request Info NAK", "", 
			Categories.Telbezo, null)
		{
		}


		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { 
				new TelbezoOnuAuthRequestInfoNak_DesiredAuthenticationTypeFieldDescriptor(),
			};
		}
	}

	//Field Descriptors 
	internal class TelbezoOnuAuthRequestInfoNak_DesiredAuthenticationTypeFieldDescriptor : FieldDescriptor<TelbezoOnuAuthenticationType, TelbezoOnuAuthRequestInfoNak>
	{
		public TelbezoOnuAuthRequestInfoNak_DesiredAuthenticationTypeFieldDescriptor() : base("DesiredAuthenticationType", "Desired Authentication Type", "Desired Authentication Type") { }

		public override TelbezoOnuAuthenticationType GetValue(TelbezoOnuAuthRequestInfoNak parent)
		{
			return parent.DesiredAuthenticationType;
		}
		public override void SetValue(TelbezoOnuAuthRequestInfoNak parent, TelbezoOnuAuthenticationType value)
		{
			parent.DesiredAuthenticationType = value;
		}
	}
}
