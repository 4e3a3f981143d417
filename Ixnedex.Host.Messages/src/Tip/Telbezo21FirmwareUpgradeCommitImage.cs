using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Firmware Upgrade Commit Image message response, 
	/// command TELBEZO 2.1 Firmware Upgrade Commit Image, category Telbezo, ID 606.
	/// </summary>
	/// <remarks>
	/// Firmware Upgrade Commit Image message response for TELBEZO 2.1 Firmware 
	/// Upgrade Commit Image.
	/// </remarks>
	public class Telbezo21FirmwareUpgradeCommitImageResponse : PackableNotifyBase, IMessageResponse, IEquatable<Telbezo21FirmwareUpgradeCommitImageResponse>
	{
		#region Member Variables
		/// <summary>
		/// Value of <see cref="TargetOnu"/>.
		/// </summary>
		/// <remarks>
		/// Target ONU MAC address.
		/// </remarks>
		private MacAddress targetOnu;
		#endregion


		#region Constructors

		/// <summary>
		/// Instantiates a new instance of the 
		/// <see cref="Telbezo21FirmwareUpgradeCommitImageResponse"/> class using the 
		/// default values.
		/// </summary>
		/// <remarks>
		/// Initializes a new instance of the 
		/// <see cref="Telbezo21FirmwareUpgradeCommitImageResponse"/> class, setting 
		/// all properties to the default values as specified in the message 
		/// documentation file. Default values are specified as per type in 
		/// "DefaultValues.xml".
		/// </remarks>
		public Telbezo21FirmwareUpgradeCommitImageResponse()
			: base()
		{
			// A non-null MacAddress from the start lets Pack, Equals and Clone dereference
			// TargetOnu without a null check; the setter keeps that rule by rejecting null.
			targetOnu = new MacAddress();
		}
		#endregion

		#region Message Properties

		/// <summary>
		/// Gets or sets the value of the "Target ONU"
		/// field.
		/// </summary>
		/// <remarks>
		/// Target ONU MAC address.
		/// </remarks>
		[RemotePropertyName("Target ONU")]
		[Description("Target ONU MAC address")]
		[Category("MessageField")]
		public MacAddress TargetOnu
		{
			get { return targetOnu; }

			set
			{
				// If the value is the same as the current value, return.
				if (value == TargetOnu)
					return;

				// Validate that the value is not null.
				if (value == null)
					throw new ArgumentNullException();

				// Set the new value.
				targetOnu = value;

				// Notify listeners that the value changed.
				OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}
		#endregion

		#region Message Attributes

		/// <summary>
		/// Gets the message ID used for the Telbezo21FirmwareUpgradeCommitImageResponse message type.
		/// </summary>
		/// <remarks>
		/// Gets the message ID for the Telbezo21FirmwareUpgradeCommitImageResponse message
		/// type. This property is a part of the <see cref="IMessagePart"/> 
		/// interface which the Telbezo21FirmwareUpgradeCommitImageResponse message class 
		/// implements.
		/// </remarks>
		ushort IMessagePart.MessageID { get { return 606; } }
		#endregion

		#region IEquatable<Telbezo21FirmwareUpgradeCommitImageResponse> Members

		/// <summary>
		/// Determines whether two specified instances of 
		/// <see cref="Telbezo21FirmwareUpgradeCommitImageResponse"/> are equal.
		/// </summary>
		/// <remarks>
		/// The <see cref="Telbezo21FirmwareUpgradeCommitImageResponse.Equals(Telbezo21FirmwareUpgradeCommitImageResponse)"/>
		/// method is used to determine if a <see cref="Telbezo21FirmwareUpgradeCommitImageResponse"/> object is equal to another <see cref="Telbezo21FirmwareUpgradeCommitImageResponse"/> object.
		/// </remarks>
		public bool Equals(Telbezo21FirmwareUpgradeCommitImageResponse other)
		{
			// If the other object is null, they don't match.
			if ((object)other == null)
				return false;

			// Verify TargetOnu.
			if (!TargetOnu.Equals(other.TargetOnu))
				return false;

			return true;
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Writes the binary representation of this class to the binary writer.
		/// </summary>
		/// <param name="writer">
		/// The binary writer class that is used to write the current object to
		/// the wire.
		/// </param>
		/// <remarks>
		/// Writes the binary representation of this class to the specified
		/// output stream using the specified output type of binary writer.
		/// </remarks>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryWriter.Write(bool)"/>
		/// operation to the writer.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
			// The six bytes written here must match the fixed length counted in GetByteLength; a
			// wider MAC encoding would put the two out of step.
			TargetOnu.Pack(writer);
		}

		/// <summary>
		/// Reads a binary representation of this class from the binary reader.
		/// </summary>
		/// <param name="reader">
		/// The binary reader class that is used to read the current object from
		/// the wire.
		/// </param>
		/// <exception cref="System.IO.EndOfStreamException">
		/// Thrown if there if an end of file/stream encountered during
		/// deserialization.
		/// </exception>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there was an error during the <see
		/// cref="System.IO.BinaryReader.Read()"/>
		/// operation does not find supported data.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			// Unpack fills the existing MacAddress in place rather than replacing it, so no
			// PropertyChanged is raised for a value read from the wire.
			try { TargetOnu.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("TargetOnu"); }
		}

		#endregion

		#region Other

		/// <summary>
		/// Gets the byte length of this object.
		/// </summary>
		/// <returns>
		/// Byte length of this object.
		/// </returns>
		public virtual int GetByteLength()
		{
			unchecked
			{
				// The response carries only the target ONU, so its length is a fixed 6 bytes for a
				// MAC address.
				int length = 0;
				
				// Length of TargetOnu.
				length += 6;
				
				return length;
			}
		}
		
		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// A new <see cref="Telbezo21FirmwareUpgradeCommitImageResponse"/> 
		/// object containing an 
		/// equal (not same) value as this one.
		/// </returns>
		/// <remarks>
		/// Clone performs a deep-copy of the object, including any lists or
		/// other contained reference types.
		/// </remarks>
		public Telbezo21FirmwareUpgradeCommitImageResponse Clone()
		{
			// The copied MAC goes through the setter, so the clone fires its own change
			// notification; any failure in MacAddress.Clone surfaces here.
			Telbezo21FirmwareUpgradeCommitImageResponse ret = new Telbezo21FirmwareUpgradeCommitImageResponse();
			ret.TargetOnu = TargetOnu.Clone();
			return ret;
		}

		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// An <see cref="Object"/> that is a value equivelent (not same) to this object.
		/// </returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

	}

	/// <summary>
	/// Describes the descriptor for the 
	/// <see cref="Telbezo21FirmwareUpgradeCommitImageResponse"/> class.
	/// </summary>
	sealed class Telbezo21FirmwareUpgradeCommitImageDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Constructs a new instance of the 
		/// Telbezo21FirmwareUpgradeCommitImageDescriptor class.
		/// </summary>
		public Telbezo21FirmwareUpgradeCommitImageDescriptor()
			: base(typeof(Telbezo21FirmwareUpgradeCommitImageRequest), typeof(Telbezo21FirmwareUpgradeCommitImageResponse), 606, @"Telbezo21FirmwareUpgradeCommitImage", @"TELBEZO 2.1 Firmware Upgrade Commit Image", @"TELBEZO 2.1 Firmware Upgrade Commit Image", Categories.Telbezo)
		{
		}

		/// <summary>
		/// Gets the converters used for the request message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// No converters are registered, so this message cannot be turned into any other
				// message type.
				return new IMessageConverter[]
				{
				};
			}
		}


		/// <summary>
		/// Gets the converters used for the response message.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
				};
			}
		}

		/// <summary>
		/// Gets all fields in the message, including ID and data fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
			{ 
				new Telbezo21FirmwareUpgradeCommitImage_IDField_TargetOnuFieldDescriptor(),
			}; 
		}
		/// <summary>
		/// Gets all ID fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// The target ONU is the only ID field and also the only data field, so every field
			// list below returns that same descriptor.
			return new IFieldDescriptor[] 
			{ 
				new Telbezo21FirmwareUpgradeCommitImage_IDField_TargetOnuFieldDescriptor(),
			}; 
		}
		/// <summary>
		/// Gets all fields in the request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
			{ 
				new Telbezo21FirmwareUpgradeCommitImage_IDField_TargetOnuFieldDescriptor(),
			}; 
		}
		/// <summary>
		/// Gets all fields in the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
			{ 
				new Telbezo21FirmwareUpgradeCommitImage_IDField_TargetOnuFieldDescriptor(),
			}; 
		}

	}

	/// <summary>
	/// Represents a message field.
	/// </summary>
	internal class Telbezo21FirmwareUpgradeCommitImage_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, Telbezo21FirmwareUpgradeCommitImageRequest, Telbezo21FirmwareUpgradeCommitImageResponse>
	{
		/// <summary>
		/// Constructs a new instance of the Telbezo21FirmwareUpgradeCommitImage_IDField_TargetOnuDescriptor
		/// class.
		/// </summary>
		public Telbezo21FirmwareUpgradeCommitImage_IDField_TargetOnuFieldDescriptor()
			: base(@"TargetOnu", @"Target ONU", "Target ONU MAC address")
		{

		}

		/// <summary>
		/// Gets the value of the field.
		/// </summary>
		public override MacAddress GetValue(Telbezo21FirmwareUpgradeCommitImageRequest parent) { return parent.TargetOnu; }

		/// <summary>
		/// Sets the value of the field.
		/// </summary>
		public override void SetValue(Telbezo21FirmwareUpgradeCommitImageRequest parent, MacAddress value) { parent.TargetOnu = value; }
		/// <summary>
		/// Gets the value of the field.
		/// </summary>
		public override MacAddress GetValue(Telbezo21FirmwareUpgradeCommitImageResponse parent) { return parent.TargetOnu; }

		/// <summary>
		/// Sets the value of the field.
		/// </summary>
		public override void SetValue(Telbezo21FirmwareUpgradeCommitImageResponse parent, MacAddress value) { parent.TargetOnu = value; }
	}
}
