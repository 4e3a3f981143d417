using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A data structure for onu PS state.
	/// </summary>
	public class OnuProtectionSwitchStateUtil : PackableNotifyBase, ICloneable, IEquatable<OnuProtectionSwitchStateUtil>
	{
		// Communication variable
		OltCommunication olt;

		// Variables to provide access via public interfaces
		PortLabel eponPort;
		OnuPSStateFlags onuPSStateFlags;

		/// <summary>
		/// Creates a new instance of an <see cref="OnuProtectionSwitchStateUtil" /> object.
		/// </summary>
		/// <remarks>
		/// <para>This utility requires an OltCommunication object</para>
		/// </remarks>
		public OnuProtectionSwitchStateUtil(OltCommunication olt)
		{
			// A null connection is accepted here; Get and Set cannot send until
			// ReInitializeOltConnection supplies one.
			this.ReInitializeOltConnection(olt);
			eponPort = new PortLabel();
			onuPSStateFlags = OnuPSStateFlags.None;
		}

		/// <summary>
		/// Creates a new instance of an <see cref="OnuProtectionSwitchStateUtil" /> object.
		/// </summary>
		/// <remarks>
		/// <para>If no olt is provided, one must be set by calling the ReInitializeOltConnection method before attempting to use the Get or Set methods.</para>
		/// </remarks>
		public OnuProtectionSwitchStateUtil() : this(null) {}

		/// <summary>
		/// The EPON port that this onus located.
		/// </summary>
		public PortLabel EponPort
        {
			get {return eponPort;}
			set
            {
				// Assigning the same instance returns early, so no change notification is raised;
				// a null value passes this check only when the port is already null.
				if (value == this.EponPort) {return;}
				if (value == null) {throw new ArgumentNullException();}
				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
			}
		}

		/// <summary>
		/// This field displays combination of flags for PS state. Bitwise operators can be used to evaluate multiple flags. If bit is not set, then flag is false.
		/// </summary>
		public OnuPSStateFlags OnuPSStateFlags
        {
			get {return onuPSStateFlags;}
			set
            {
				// Setting an equal value raises no PropertyChanged event, so listeners see only
				// real changes.
				if (value == this.OnuPSStateFlags) {return;}
				onuPSStateFlags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuPSStateFlags"));
			}
		}

		/// <summary>
        /// Registers an OltCommunication instance to send messages to and recieve messages from.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replacing the connection does not reset EponPort or the flags; later Get and Set
            // calls use the new connection with the current values.
            this.olt = olt;
        }

		/// <summary>
        /// Sends a command to the Olt to get the protection switch state of transmitter on an EPON port.
        /// If the command fails, an exception will be thrown. If the command succeeds, this
		/// object is updated with the actual state. Message fields that are not part of the ID will
		/// also be updated.
		/// Call TryGet() if you would prefer not to have an exception thrown when a communication
		/// error occurs.
        /// </summary>
		public void Get()
		{
			// This behaves like TryGet, so on success the fields are updated before any error is
			// thrown.
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Tries to send a command to the Olt to get the protection switch state of transmitter on an EPON port.
        /// Returns a SendResult with details about the response. If the
		/// call succeeds, this object is filled in with the actual state.
		/// Call Get() if you would prefer an exception be thrown when a communication error occurs.
		/// </summary>
		public GetOnuProtectionSwitchStateRequest.SendResult TryGet()
		{
			GetOnuProtectionSwitchStateRequest msg = new GetOnuProtectionSwitchStateRequest();
			msg.EponPort = this.EponPort;
			// The request is built from the current EponPort, so the port must be set before
			// calling.
			GetOnuProtectionSwitchStateRequest.SendResult ret = msg.TrySend(olt);
			if (ret.IsSuccess)
            {
				// EponPort is replaced by the reply's port instance, which may raise
				// PropertyChanged before the flags are updated.
				this.EponPort = ret.Response.EponPort;
				// The flags change only on success; after a failed call they keep their previous
				// value.
				this.OnuPSStateFlags = ret.Response.OnuPSStateFlags;
			}
			return ret;
		}

		/// <summary>
        /// Sends a command to the Olt to set the protection switch state of transmitter on an EPON port.
        /// Exceptions will be thrown if error occurs. Otherwise, the call returns with updated values.
		/// Call TrySet() if you would prefer not to have an exception thrown when
        /// a communication error occurs.
        /// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
        /// Sends a command to the Olt to set the protection switch state of transmitter on an EPON port.
        /// Returns a SendResult with details about the response. From the return value IsSuccess
		/// can be checked to determine status.
		/// Call Set() if you would prefer an exception be thrown when a communication error occurs.
		/// </summary>
		public SetOnuProtectionSwitchStateRequest.SendResult TrySet()
		{
			SetOnuProtectionSwitchStateRequest msg = new SetOnuProtectionSwitchStateRequest();
			msg.EponPort = this.EponPort;
			// The current flags are sent as the desired state; the reply updates only EponPort, so
			// the flags here are not confirmed by the reply.
			msg.OnuPSStateFlags = this.OnuPSStateFlags;
			SetOnuProtectionSwitchStateRequest.SendResult ret = msg.TrySend(olt);
			if (ret.IsSuccess)
            {
				this.EponPort = ret.Response.EponPort;
			}
			return ret;
		}

		#region ICloneable Members

		/// <summary>
		/// Creates an exact replica of this object. Cloned objects will share a reference to the OltCommunication object, all other members are cloned.
		/// </summary>
		public OnuProtectionSwitchStateUtil Clone()
		{
			OnuProtectionSwitchStateUtil obj = new OnuProtectionSwitchStateUtil(this.olt);
			// The port is cloned so that changing the copy's port does not change this object's
			// port; the OLT connection is shared.
			obj.EponPort = this.EponPort.Clone();
			obj.OnuPSStateFlags = this.OnuPSStateFlags;
			return obj;
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region OnuProtectionSwitchStateUtil Equals methods

		/// <summary>
		/// Compares a <see cref="OnuProtectionSwitchStateUtil"/> object with another for equality.
		/// </summary>
		public bool Equals(OnuProtectionSwitchStateUtil other)
		{
			if (other == null) {return false;}
			// The connection is not compared, so two utilities bound to different OLTs can still
			// be equal.
			return (this.EponPort.Equals(other.EponPort) && this.OnuPSStateFlags.Equals(other.OnuPSStateFlags));
		}
		#endregion

		/// <summary>
		/// Serializes this object's values into a binary writer.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.EponPort.Pack(writer);
			// The flags go on the wire as a 16-bit value after the packed port, so the flags enum
			// must fit in a UInt16.
			writer.Write((UInt16)this.OnuPSStateFlags);
		}

		/// <summary>
		/// Deserializes binary reader's values into this object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			// Each field is read in its own try block so the thrown exception names the field that
			// failed to decode; the original exception is dropped.
			try
            {
				this.EponPort.Unpack(reader);
			}
			catch (Exception)
            {
				throw new MessageUnpackException("EponPort");
			}
			try
            {
				// Any 16-bit value is accepted, including bit combinations that are not defined as
				// flags.
				this.OnuPSStateFlags = (OnuPSStateFlags)reader.ReadUInt16();
			}
			catch (Exception)
            {
				throw new MessageUnpackException("OnuPSStateFlags");
			}
		}
	} // end of class OnuProtectionSwitchStateUtil
} // end of namespace Ixnedex.Host.Messages.Tip.Persistent
