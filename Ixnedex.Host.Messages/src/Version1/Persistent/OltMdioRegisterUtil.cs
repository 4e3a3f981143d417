using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	///  NOTE:
	/// This message/structure is marked Internal in the olt source code.
	/// This means that users should not be using this message unless they have troube finding a solution with another message.
	/// This message it recommended for developer base testing without having to write a hard code solution.
	/// This provides the ability to test various cmd message without finding the hard code solution.
	/// </summary>


	/// <summary>
	/// OLT Command: Get OLT MDIO Register Request  Messaqe<p>
	/// Command for Reading Regsiters from a PHY or Switch.
	/// </summary>
	public class OltMdioRegisterUtil : PackableNotifyBase, ICloneable, IEquatable<OltMdioRegisterUtil>
	{
		#region Constructors
		/// <summary>
		/// Constructs a new "<see cref="OltMdioRegisterUtil" />" instance, setting all fields to their default values.
		/// </summary>
		/// <param name="olt">Communication channel with the OLT</param>
		public OltMdioRegisterUtil(OltCommunication olt)
		{
			// The channel is only stored here, so a null channel is accepted and any failure from
			// it shows up on the first Get or Set.
			ReInitializeOltConnection(olt);
			port = new PortLabel();
			reg = 0;
			val = 0;
		}

		/// <summary>
		/// Constructs a new "<see cref="OltMdioRegisterUtil" />" instance, setting all fields to their default values.
		/// </summary>
		public OltMdioRegisterUtil()
			: this(null)
		{
		}
		#endregion

		#region Fields

		/// <summary>
		/// The port that the register access is occuring on.
		/// </summary>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				// Assigning the same instance returns early, so no change notification fires; the
				// null check comes after, so a null value is compared against the current port
				// before it is rejected.
				if (value == Port)
					return;
				if (value == null)
					throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		private PortLabel port;

		/// <summary>
		/// Register address to be gotten or set.
		/// </summary>
		public ushort Reg
		{
			get { return reg; }
			set
			{
				if (value == Reg)
					return;
				reg = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
			}
		}
		private ushort reg;

		/// <summary>
		/// Value to set at the register in the PHY or the value from the register in the PHY.
		/// </summary>
		public ushort Val
		{
			get { return val; }
			set
			{
				if (value == Val)
					return;
				val = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Val"));
			}
		}
		private ushort val;
		#endregion
		#region Other methods
		/// <summary>
		/// Reinitializes the specified "<see cref="OltCommunication"/>" channel.
		/// </summary>
		/// <param name="olt">Olt Maintenance Channel.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		OltCommunication olt;

		/// <summary>
		/// Awaits the response to the command
		/// </summary>
		/// <exception cref="SerialCommunicationException">Serial Error.</exception>
		/// <exception cref="InvalidOperationException">Setting read only value, or Message is undefined.</exception>
		/// <exception cref="ArgumentException">No response found, or response cannot be parsed,or a List argument was incorrectly specified.</exception>
		/// <exception cref="ArgumentMolformedException">Returned message was not expected to be returned. </exception>
		/// <exception cref="UnsatisfiedRequirementException">The message could not be sent until some condition was met.</exception>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Awaits the response to this command.
		/// </summary>
		/// <returns>Result of the transaction.</returns>
		/// <exception cref="ArgumentException">Request does not contain data.</exception>
		public GetOltMdioRegisterRequest.SendResult TryGet()
		{
			// A new request is built for every call, so its Port, Reg and Val are taken from this
			// object at the moment Get is called.
			var request = new GetOltMdioRegisterRequest();
			request.Port = Port;
			request.Reg = Reg;
			var result = request.TrySend(olt);
			// The fields are copied back only when the send succeeds; on failure this object keeps
			// the values it had before the call.
			if (result.IsSuccess)
			{
				// Port is replaced with the response's instance, so any reference held to the old
				// PortLabel stops tracking this object.
				Port = result.Response.Port;
				Reg = result.Response.Reg;
				// Val is overwritten only on Get; Set leaves the local Val as it was written, even
				// if the device stored something else.
				Val = result.Response.Val;
			}
			return result;
		}

		/// <summary>
		/// Awaits the response to the command
		/// </summary>
		/// <exception cref="SerialCommunicationException">Serial Error.</exception>
		/// <exception cref="InvalidOperationException">Setting read only value, or Message is undefined.</exception>
		/// <exception cref="ArgumentException">No response found, or response cannot be parsed,or a List argument was incorrectly specified.</exception>
		/// <exception cref="ArgumentMolformedException">Returned message was not expected to be returned. </exception>
		/// <exception cref="UnsatisfiedRequirementException">The message could not be sent until some condition was met.</exception>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Awaits the response to this command.
		/// </summary>
		/// <returns>Result of the transaction.</returns>
		/// <exception cref="ArgumentException">Request does not contain data.</exception>
		public SetOltMdioRegisterRequest.SendResult TrySet()
		{
			var request = new SetOltMdioRegisterRequest();
			request.Port = Port;
			request.Reg = Reg;
			request.Val = Val;
			// The request carries Val, but only Port and Reg are read back from the response.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				Port = result.Response.Port;
				Reg = result.Response.Reg;
			}
			return result;
		}

		/// <summary>
		/// Copy this object.
		/// </summary>
		/// <returns>Copy of this object.</returns>
		public OltMdioRegisterUtil Clone()
		{
			var clone = new OltMdioRegisterUtil(olt);
			// The port is cloned so that the copy and the original do not share one PortLabel; the
			// channel is shared, not copied.
			clone.Port = Port.Clone();
			clone.Reg = Reg;
			clone.Val = Val;
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Indicates whether the current object equals another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(OltMdioRegisterUtil other)
		{
			if (other == null)
				return false;
			// Port is never null once constructed, because the setter rejects null, so calling
			// Port.Equals here cannot fail on this side.
			return Port.Equals(other.Port)
				&& Reg == other.Reg
				&& Val == other.Val;
		}
		#endregion
		#region Generated code
		#region IBytepackable methods

		/// <summary>
		/// Writes this instance to the specified writer
		/// </summary>
		/// <param name="writer">The writer to write this instance to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is Port, then Reg, then Val, each ushort written in two bytes by
			// BinaryWriter; Unpack reads them back in the same order.
			Port.Pack(writer);
			writer.Write(Reg);
			writer.Write(Val);
		}

		/// <summary>
		/// Reads from the reader to populate this instance.
		/// </summary>
		/// <param name="reader">The reader to read from.</param>
		/// <exception cref="MessageUnpackException">Could not read from the reader to form a valid message.</exception>
		public override void Unpack(BinaryReader reader)
		{
			// Each field failure is rethrown under that field's name, so the reported failure path
			// points at the field that failed to read.
			try
			{ Port.Unpack(reader); }
			catch (MessageUnpackException ex)
			{ throw new MessageUnpackException("Port", ex.FailurePath); }
			try
			{ Reg = reader.ReadUInt16(); }
			catch (Exception)
			{ throw new MessageUnpackException("Reg"); }
			try
			{ Val = reader.ReadUInt16(); }
			catch (Exception)
			{ throw new MessageUnpackException("Val"); }
		}
		#endregion


		#endregion
	}
}
