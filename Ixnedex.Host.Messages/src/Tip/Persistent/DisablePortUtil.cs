using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Utility for port management: Allows you to send the DisablePort operation.
	/// </summary>
	public class DisablePortUtil : PackableNotifyBase, ICloneable, IEquatable<DisablePortUtil>
	{
		/// <summary>
		/// May be null. Sending then passes null to DisablePortRequest.TrySend.
		/// </summary>
		private OltCommunication olt;
		private PortLabel portToDisable;

		/// <summary>
		/// Creates a new DisablePortUtil
		/// </summary>
		/// <param name="olt">The OLT communication object to use. Can be null.</param>
		public DisablePortUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			portToDisable = new PortLabel();
		}

		/// <summary>
		/// Creates a new DisablePortUtil with no OLT connection
		/// </summary>
		public DisablePortUtil()
			: this(null)
		{
		}


		/// <summary>
		/// Gets and sets the port to disable
		/// </summary>
		public PortLabel PortToDisable
		{
			get { return portToDisable; }
			set
			{
				if (value == PortToDisable)
					return;
				if (value == null)
					throw new ArgumentNullException();
				portToDisable = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PortToDisable"));
			}
		}


		/// <summary>
		/// Sets the OLT communication object to use for communication with the OLT. Can be null.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}


		/// <summary>
		/// Runs the DisablePort operation with this object's settings.
		/// </summary>
		/// <exception cref="MessageFramework.MessageFrameworkOperationException">If there was an underlaying MessageFramework exception</exception>
		/// <exception cref="OltCommunication.OpticalLineException">If there was a problem with the optical line</exception>
		/// <exception cref="OltCommunication.CommunicationTimeoutException">If the operation timed out while waiting for a response</exception>
		/// <exception cref="Exception">If there was some other unspecified error</exception>
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// Tries running the DisablePort operation with this object's settings.
		/// Use the returned object's members to distinguish success or failure.
		/// </summary>
		public DisablePortRequest.SendResult TrySend()
		{
			var request = new DisablePortRequest();
			request.PortToDisable = PortToDisable;

			// Any ID mismatch throws from within TrySend before the result reaches this point.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Takes the echoed port, which equals the sent one because of the SendResult
				// check.
				PortToDisable = result.Response.PortToDisable;
			}
			return result;
		}


		#region ICloneable Members

		public new DisablePortUtil Clone()
		{
			// Shares the OLT connection and clones only the port.
			var ret = new DisablePortUtil(olt);
			ret.PortToDisable = PortToDisable.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region IEquatable<DisablePortUtil> Members

		/// <summary>
		/// The connection is not compared. Only the port decides equality.
		/// </summary>
		public bool Equals(DisablePortUtil other)
		{
			if (other == null)
				return false;
			if (!PortToDisable.Equals(other.PortToDisable))
				return false;
			return true;
		}

		#endregion

		#region PackableNotifyBase Overrides

		public override void Pack(BinaryWriter writer)
		{
			PortToDisable.Pack(writer);
		}


		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Unpacks in place into the existing label, so PropertyChanged is not raised for
				// PortToDisable.
				PortToDisable.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PortToDisable");
			}
		}

		#endregion
	}
}
