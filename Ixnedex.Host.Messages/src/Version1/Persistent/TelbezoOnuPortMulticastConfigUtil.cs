using System;
using System.IO;

using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Persistent class representing the current configuration of the Multicast associated with a TELBEZO port.
	/// Allows for Get or Set requests to be sent to the olt, and will automatically update itself to represent
	/// the current value on the OLT if it was successful.
	/// TelbezoOnuPortMulticastConfig provides send result objects, that return the request and response immediately (as opposed to
	/// being able to subscribe to a PropertyChanged event), and a subset of fields that are explicitly defined
	/// for this package. TelbezoOnuPortMulticastConfigUtil hides the underlying messages and just provides the
	/// normal getter and setter, and is aware of how its fields reflect its underlying messages.
	/// <br/><br/>
	///	Message Description:  Telbezo Onu Port Multicast Config
	///	Manage the multicast configuration of an ONU ethernet port<br/>
	///	Message Category: TELBEZO<br/>
	/// Message URI: Ixnedex/TurboOAM-r1.4/TelbezoOnuPortMulticastConfigUtil<br/>
	/// </summary>
	// Disabling code analyises tool warnings.  Many of the passed in values can
	// not be blank or null strings since they are a part of the documented 
	// network regonition
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Globalization",
		"CA1303:DoNotPassLiteralsAsLocalizedParameters",
		MessageId = "Ixnedex.Host.MessageFramework.ByteListField.#ctor(System.String,System.Int32,System.Int32,System.String,System.String,System.String,Ixnedex.Host.MessageFramework.BoolFieldCriterion,Ixnedex.Host.MessageFramework.IListValidator`1<System.Byte>,System.Byte)"
		)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Globalization",
		"CA1303:DoNotPassLiteralsAsLocalizedParameters",
		MessageId = "Ixnedex.Host.MessageFramework.FieldDescriptor`3.#ctor(System.String,System.String,System.String)"
		)]
	public class TelbezoOnuPortMulticastConfigUtil
		: PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuPortMulticastConfigUtil>
	{
		#region Private Members

		private OltCommunication olt;

		private TelbezoOnuPortLabel targetPort;

		private byte reserved;
		private bool stripVlanTag;

		#endregion // Private Members


		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="olt">OltCommunication instance containing a connection to an olt</param>
		public TelbezoOnuPortMulticastConfigUtil(OltCommunication olt)
		{
			// The connection may be null here; nothing checks it until TryGet or TrySet sends a
			// request.
			this.ReInitializeOltConnection(olt);

			// TargetPort starts as a fresh label rather than null so Pack, Equals and Clone can
			// dereference it without checks.
			this.targetPort = new TelbezoOnuPortLabel();

			this.reserved = 0;
			this.stripVlanTag = false;
		}


		/// <summary>
		/// Default constructor
		/// </summary>
		public TelbezoOnuPortMulticastConfigUtil()
			: this(null)
		{
		}


		/// <summary>
		/// Target ONU port
		/// </summary>
		public TelbezoOnuPortLabel TargetPort
		{
			get
			{
				return this.targetPort;
			}

			set
			{
				// Same-reference assignment returns before the null check, so no PropertyChanged
				// is raised for a no-op; a null value always differs from the non-null current
				// label and reaches the throw.
				if (value == this.TargetPort)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.targetPort = value;

				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
			}
		}


		/// <summary>
		/// Reserved for future use
		/// </summary>
		public byte Reserved
		{
			get
			{
				return this.reserved;
			}

			set
			{
				// Assigning the current value raises no PropertyChanged, so listeners only see
				// real changes.
				if (value == this.Reserved)
				{
					return;
				}

				this.reserved = value;

				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
			}
		}


		/// <summary>
		/// Strip VLAN tag from outgoing multicast traffic
		/// </summary>
		public bool StripVlanTag
		{
			get
			{
				return this.stripVlanTag;
			}

			set
			{
				if (value == this.StripVlanTag)
				{
					return;
				}

				this.stripVlanTag = value;

				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StripVlanTag"));
			}
		}


		/// <summary>
		/// Point this object to a new olt connection
		/// </summary>
		/// <param name="olt">olt connection to point to</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}


		/// <summary>
		/// Attempt to retrieve the current configuration from the olt
		/// </summary>
		/// <exception cref="NoOltConnectionException">Olt connection is either null or not initialized</exception>
		/// <exception cref="CommunicationTimeoutException">Message timed out without a response from the OLT</exception>
		/// <exception cref="OperationRejectedException">The OLT rejected the operation</exception>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Attempt to retrieve the current configuration from the olt and return the response
		/// </summary>
		/// <exception cref="NoOltConnectionException">Olt connection is either null or not initialized</exception>
		public GetTelbezoOnuPortMulticastConfigRequest.SendResult TryGet()
		{

			// A new request is built per call, so concurrent calls never share request state.
			GetTelbezoOnuPortMulticastConfigRequest request = new GetTelbezoOnuPortMulticastConfigRequest();
			request.TargetPort = this.TargetPort;

			// TrySend is called on the stored connection, which may be null; TryGet itself does
			// not check it.
			GetTelbezoOnuPortMulticastConfigRequest.SendResult result = request.TrySend(olt);

			// Fields are copied only on success; a failed or rejected get leaves this object's
			// values untouched.
			if (result.IsSuccess)
			{
				// Each property setter raises PropertyChanged only if the value actually differs
				// from the current one.
				this.TargetPort = result.Response.TargetPort;

				this.Reserved = result.Response.Reserved;
				this.StripVlanTag = result.Response.StripVlanTag;
			}

			return result;
		}


		/// <summary>
		/// Attempt to set the feature to the configuration match thie object
		/// </summary>
		/// <exception cref="NoOltConnectionException">Olt connection is either null or not initialized</exception>
		/// <exception cref="CommunicationTimeoutException">Message timed out without a response from the OLT</exception>
		/// <exception cref="OperationRejectedException">The OLT rejected the operation</exception>
		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Attempt to set the feature onto the olt, and return the response and the request that matches it
		/// </summary>
		/// <exception cref="NoOltConnectionException">Olt connection is either null or not initialized</exception>
		public SetTelbezoOnuPortMulticastConfigRequest.SendResult TrySet()
		{
			SetTelbezoOnuPortMulticastConfigRequest request = new SetTelbezoOnuPortMulticastConfigRequest();
			request.TargetPort = this.TargetPort;
			request.Reserved = this.Reserved;
			request.StripVlanTag = this.StripVlanTag;

			// The request carries copies of the current field values, so later edits to this
			// object do not alter what was sent.
			SetTelbezoOnuPortMulticastConfigRequest.SendResult result = request.TrySend(olt);

			// Only TargetPort is taken back from a successful set response; Reserved and
			// StripVlanTag keep the values that were sent.
			if (result.IsSuccess)
			{
				this.TargetPort = result.Response.TargetPort;

			}

			return result;
		}


		/// <summary>
		/// Create a copy of this category that points to the same olt
		/// </summary>
		public TelbezoOnuPortMulticastConfigUtil Clone()
		{
			// The clone shares the same connection reference; only the port label is deep-copied.
			TelbezoOnuPortMulticastConfigUtil clone = new TelbezoOnuPortMulticastConfigUtil(this.olt);

			clone.TargetPort = (TelbezoOnuPortLabel)this.TargetPort.Clone();
			clone.Reserved = this.Reserved;
			clone.StripVlanTag = this.StripVlanTag;


			return clone;
		}

		/// <summary>
		/// Create a copy of this category that points to the same olt
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}


		/// <summary>
		/// Compare this instance to another instance
		/// </summary>
		/// <param name="other">Other TelbezoOnuPortMulticastConfigUtil instance to compare against</param>
		/// <returns>True if this object and other have equal field values, false otherwise</returns>
		// Note: FxCop analysis warnings are disabled since an IEquatable override
		// does not need to implement them all.
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2218:OverrideGetHashCodeOnOverridingEquals"
			)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA1062：AddValidationOnParameterCheckedForNullInExternallyVisibleRoutines"
			)]
		public bool Equals(TelbezoOnuPortMulticastConfigUtil other)
		{
			if (other == null)
			{
				return false;
			}

			// The olt connection is not part of equality, so two objects on different connections
			// with the same fields compare equal.
			return (this.TargetPort.Equals(other.TargetPort)
				 && this.Reserved.Equals(other.Reserved)
				 && this.StripVlanTag.Equals(other.StripVlanTag));
		}


		/// <summary>
		/// Write all the fields to a binary writer, minus the opcode
		/// </summary>
		/// <param name="writer">Binary writer to send the bytes to</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is TargetPort, then one Reserved byte, then StripVlanTag as a one-byte
			// bool; Unpack must read in exactly this order.
			this.TargetPort.Pack(writer);
			writer.Write(this.Reserved);
			writer.Write(this.StripVlanTag);
		}


		/// <summary>
		/// Read all the fields from a binary reader, minus the opcode
		/// </summary>
		/// <param name="reader">Binary reader to get the bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpacking writes into the existing label in place, so any holder of the
				// TargetPort reference sees the new values.
				this.TargetPort.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				// The field name is prefixed to the inner failure path so the error names the full
				// nested location.
				throw new MessageUnpackException("TargetPort", e.FailurePath);
			}
			try
			{
				this.Reserved = reader.ReadByte();
			}
			catch (Exception)
			{
				// Any read error, including end of stream, is reported as an unpack failure naming
				// this field; fields already read keep their new values.
				throw new MessageUnpackException("Reserved");
			}
			try
			{
				this.StripVlanTag = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("StripVlanTag");
			}

		}
	}
}
