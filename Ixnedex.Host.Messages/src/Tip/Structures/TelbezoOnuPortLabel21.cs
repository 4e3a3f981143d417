using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// TELBEZO 2.1 ONU Port Label
	/// </summary>
	public class TelbezoOnuPortLabel21 : TelbezoOnuPortLabelBase, IEquatable<TelbezoOnuPortLabel21>
	{
		/// <summary>
		/// Initializes all fields to reasonable default values.
		/// </summary>
		public TelbezoOnuPortLabel21()
		{
			label = Telbezo21OnuInstanceLabel.Onu;
			type = Telbezo21OnuPortType.Reserved;
			options = new Telbezo21OnuPortLabelOptions();
			portNumber = 0;
			// The version is set on the base directly because the overridden Version setter never
			// stores a value.
			base.Version = TelbezoVersionInfo.Telbezo21;
		}

		/// <summary>
		/// Initializes a new instance of TelbezoOnuPortLabel21 using the 
		/// specified values.
		/// </summary>
		/// <param name="targetMac">initial value of TargetMac</param>
		/// <param name="label">initial value of Label</param>
		/// <param name="type">initial value of Type</param>
		/// <param name="options">initial value of Options</param>
		/// <param name="portNumber">initial value of PortNumber</param>
		public TelbezoOnuPortLabel21(MacAddress targetMac, Telbezo21OnuInstanceLabel label, Telbezo21OnuPortType type, Telbezo21OnuPortLabelOptions options, ushort portNumber)
			: this()
		{
			// TargetMac is inherited from the base class and is set here together with this
			// class's own fields.
			TargetMac = targetMac;
			Label = label;
			Type = type;
			Options = options;
			PortNumber = portNumber;
		}

		#region Fields

		Telbezo21OnuInstanceLabel label;
		/// <summary>
		/// TELBEZO ONU Instance Label
		/// </summary>
		public Telbezo21OnuInstanceLabel Label
		{
			get
			{
				return label;
			}
			set
			{
				if (value == label)
					return;

				label = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Label"));
			}
		}

		Telbezo21OnuPortType type;
		/// <summary>
		/// TELBEZO ONU Port Type
		/// </summary>
		public Telbezo21OnuPortType Type
		{
			get
			{
				return type;
			}
			set
			{
				if (value == type)
					return;

				type = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
			}
		}

		Telbezo21OnuPortLabelOptions options;
		/// <summary>
		/// TELBEZO ONU Port Label Options
		/// </summary>
		public Telbezo21OnuPortLabelOptions Options
		{
			get
			{
				return options;
			}
			set
			{
				// Options is compared by reference only, so assigning an equal but separate
				// instance still replaces it and raises PropertyChanged.
				if ((object)value == Options)
					return;
				if ((object)value == null)
					throw new ArgumentNullException();

				options = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Options"));
			}
		}

		ushort portNumber;
		/// <summary>
		/// TELBEZO ONU Port Number
		/// </summary>
		public ushort PortNumber
		{
			get
			{
				return portNumber;
			}
			set
			{
				if (value == portNumber)
					return;

				portNumber = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PortNumber"));
			}
		}
		
		/// <summary>
		/// Defines the way the distinct fields of this class are serialized
		/// </summary>
		public override TelbezoVersionInfo Version {
			get {
                return base.Version;
            }
			set {
                // The version is fixed at Telbezo21 for this subclass, so the setter rejects any other
                // value and never stores one.
                if (value != TelbezoVersionInfo.Telbezo21)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo21");
            }
		}

		#endregion

		#region Object

		/// <summary>
		/// Determines whether the specified TelbezoOnuPortLabel21 is equal to the current TelbezoOnuPortLabel21.
		/// </summary>
		/// <param name="other">The TelbezoOnuPortLabel21 to compare with the current TelbezoOnuPortLabel21.</param>
		/// <returns>True if the specified TelbezoOnuPortLabel21 is equal to the current TelbezoOnuPortLabel21; otherwise, false.</returns>
		public bool Equals(TelbezoOnuPortLabel21 other)
		{
			if ((object)other == null)
				return false;
			if (base.Equals(other))
			{
				if (Label.Equals(other.Label))
				{
					if (Type.Equals(other.Type))
					{
						if (Options.Equals(other.Options))
						{
							return PortNumber.Equals(other.PortNumber);
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Determines whether the specified TelbezoOnuPortLabelBase is equal to the current TelbezoOnuPortLabelBase.
		/// </summary>
		/// <param name="other">The TelbezoOnuPortLabelBase to compare with the current TelbezoOnuPortLabelBase.</param>
		/// <returns>True if the specified TelbezoOnuPortLabelBase is equal to the current TelbezoOnuPortLabelBase; otherwise, false.</returns>
		public override bool Equals(TelbezoOnuPortLabelBase other)
		{
			return !ReferenceEquals(other, null) && typeof(TelbezoOnuPortLabel21).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuPortLabel21)other);
		}

		#endregion

		#region Packing

		/// <summary>
		/// Packs this instance of the message into binary data.
		/// </summary>
		/// <param name="writer">A BinaryWriter to send the resulting data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// Label and Type are each written as a single byte, so an enum value above 255 loses
			// its upper bits.
			writer.Write((byte)this.Label);
			writer.Write((byte)this.Type);
			// Options is packed between Type and PortNumber, and UnpackClassifiedFields must read
			// the fields in the same order.
			this.Options.Pack(writer);
			writer.Write(this.PortNumber);
		}
		#endregion

		#region Copy Constructor

		/// <summary>
		/// Returns a new TelbezoOnuPortLabel21 object which contains an identical copy of
		/// the data in this instance.
		/// </summary>
		/// <returns>an identical copy of this object</returns>
		public TelbezoOnuPortLabel21 CloneSpecific()
		{
			TelbezoOnuPortLabel21 result = new TelbezoOnuPortLabel21();
			result.TargetMac = TargetMac.Clone();
			result.Label = Label;
			result.Type = Type;
			result.Options = Options.Clone();
			result.PortNumber = PortNumber;
			return result;
		}

		#endregion

		#region Length

		/// <summary>
		/// Calculates the number of bytes that this instance would occupy if it were
		/// packed into binary data.
		/// </summary>
		/// <returns>the number of bytes that this message will pack to</returns>
		protected override int GetSpecificByteLength() 
		{
			int result = 0;
			// The sum is Label 1 + Type 1 + Options 1 + PortNumber 2 = 5 bytes; this assumes
			// Options packs to exactly one byte.
			result += 1;
			result += 1;
			result += 1;
			result += 2;
			return result;
		}

		#endregion

		//------------------------------------------------
		#region Instance Handling

		/// <summary>
		/// Reads the variable-length portion of the message.
		/// </summary>
		/// <param name="reader">BinaryReader containing the original unpacked message</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// The byte is cast to the enum without range checking, so values with no defined
				// enum member are kept as they are.
				Label = (Telbezo21OnuInstanceLabel)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Label");
			}
			try
			{
				Type = (Telbezo21OnuPortType)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Type");
			}
			// Only MessageUnpackException from Options is wrapped here, which keeps the inner
			// failure path; other exceptions pass through.
			try
			{
				Options.Unpack(reader);
			}
			catch (MessageUnpackException inner)
			{
				throw new MessageUnpackException("Options", inner.FailurePath);
			}
			try
			{
				PortNumber = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PortNumber");
			}
		}

		/// <summary>
		/// Creates a copy of this TelbezoOnuPortLabel21 instance.
		/// </summary>
		/// <returns>Cloned TelbezoOnuPortLabel21 object</returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion
		//------------------------------------------------
	}
}
