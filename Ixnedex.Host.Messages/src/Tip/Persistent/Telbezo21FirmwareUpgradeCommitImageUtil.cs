using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Firmware Upgrade Commit Image utility class, 
	/// command TELBEZO 2.1 Firmware Upgrade Commit Image, category Telbezo, ID 606.
	/// </summary>
	/// <remarks>
	/// The Telbezo Firmware Upgrade Commit Image binary operation packages and sends 
	/// the additional Firmware Upgrade Commit Image message to the OLT,and 
	/// returns the results parsed into a Telbezo21FirmwareUpgradeCommitImageUtil binary.
	/// </remarks>
	public class Telbezo21FirmwareUpgradeCommitImageUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21FirmwareUpgradeCommitImageUtil>
	{
		#region Member Variables
		/// <summary>
		/// OLT which this utility instance is connected to.
		/// </summary>
		/// <remarks>
		/// The OLT which this utility instance is connected to; used for 
		/// communication.
		/// </remarks>
		private OltCommunication olt;		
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
		/// <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> class using the 
		/// default values.
		/// </summary>
		/// <remarks>
		/// Initializes a new instance of the <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> class, 
		/// setting all properties to the default values as specified in the 
		/// message documentation file.
		/// </remarks>
		public Telbezo21FirmwareUpgradeCommitImageUtil(OltCommunication olt)
		{
			// A null OLT is accepted here; it only matters when TrySend passes it to the request.
			ReInitializeOltConnection(olt);
			
			targetOnu = new MacAddress();
		}

		/// <summary>
		/// Instantiates a new instance of the <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> 
		/// class using the default values.
		/// </summary>
		/// <remarks>
		/// Initializes a new instance of the <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> 
		/// class, setting all properties to the default values as specified in 
		/// the message documentation file. Please use the ReInitializeOltConnection
		/// method before sending.
		/// </remarks>
		public Telbezo21FirmwareUpgradeCommitImageUtil()
			: this(null)
		{
		}
		#endregion

		#region Simple Notify Properties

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

		#region Other Methods

		/// <summary>
		/// Reinitializes the OLT.
		/// </summary>
		/// <remarks>
		/// This method is used to set the OLT for the Telbezo21FirmwareUpgradeCommitImageUtil object.
		/// </remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends this request to the OLT.
		/// </summary>
		/// <exception cref="System.ArgumentException">
		/// Thrown if the OLT object is null.
		/// </exception>
		/// <exception cref="System.IO.IOException">
		/// Thrown if there is a general problem with communicating the request to
		/// the OLT.
		/// </exception>
		/// <exception cref="System.TimeoutException">
		/// Thrown if a response from the OLT times out.
		/// </exception>
		/// <exception cref="System.InvalidOperationException">
		/// Thrown if the OLT has been disposed of or not yet been initialized.
		/// </exception>
		public void Send()
		{
			// Send the request to the OLT and throw any errors.
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends this request to the OLT.
		/// </summary>
		/// <returns>
		/// Returns result describing the resultant object.
		/// </returns>
		public Telbezo21FirmwareUpgradeCommitImageRequest.SendResult TrySend()
		{
			Telbezo21FirmwareUpgradeCommitImageRequest request = new Telbezo21FirmwareUpgradeCommitImageRequest();
			request.TargetOnu = TargetOnu;

			// Send the request.
			Telbezo21FirmwareUpgradeCommitImageRequest.SendResult ret = request.TrySend(olt);
			
			// If we had a success, update the values.
			if (ret.IsSuccess)
			{
				// The ONU address echoed back by the OLT replaces the local one only on success;
				// after a failure the value set by the caller is kept.
				TargetOnu = ret.Response.TargetOnu;
				

			}
			
			// Return the result.
			return ret;
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// Performs a deep copy of the current object.
		/// </summary>
		/// <returns>
		/// A new <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> object containing an 
		/// equal (not same) value as this one.
		/// </returns>
		/// <remarks>
		/// Clone performs a deep-copy of the object, including any lists or
		/// other contained reference types.
		/// </remarks>
		public Telbezo21FirmwareUpgradeCommitImageUtil Clone()
		{
			// The clone reuses the same OLT connection object; only TargetOnu is deep-copied.
			Telbezo21FirmwareUpgradeCommitImageUtil ret = new Telbezo21FirmwareUpgradeCommitImageUtil(olt);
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

		#region IEquatable<Telbezo21FirmwareUpgradeCommitImageUtil> Members

		/// <summary>
		/// Determines whether two specified instances of 
		/// <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> are equal.
		/// </summary>
		/// <remarks>
		/// The <see cref="Telbezo21FirmwareUpgradeCommitImageUtil.Equals(Telbezo21FirmwareUpgradeCommitImageUtil)"/>
		/// method is used to determine if a <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> object is equal to another <see cref="Telbezo21FirmwareUpgradeCommitImageUtil"/> object.
		/// </remarks>
		public bool Equals(Telbezo21FirmwareUpgradeCommitImageUtil other)
		{
			// If the other object is null, they don't match.
			if ((object)other == null)
				return false;

			// Verify TargetOnu.
			if (!TargetOnu.Equals(other.TargetOnu))
				return false;
			

			// The OLT connection plays no part in equality, so two utilities bound to different
			// OLTs compare equal when their MACs match.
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
		/// cref="System.IO.BinaryWriter.Write(bool)"/> operation to the
		/// writer.
		/// </exception>
		public override void Pack(BinaryWriter writer)
		{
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
		/// cref="System.IO.BinaryReader.Read()"/> operation does not find
		/// supported data.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
			// Any read failure is reported as a MessageUnpackException naming TargetOnu, and the
			// original exception is dropped.
			try { TargetOnu.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("TargetOnu"); }
		}

		#endregion
	}
}
