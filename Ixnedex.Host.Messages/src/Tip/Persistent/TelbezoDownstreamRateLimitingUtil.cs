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
	/// Utility for controlling TELBEZO: Allows you to set and get the Telbezo Downstream Rate Limiting for an OLT onu port.
	/// </summary>
	public class TelbezoDownstreamRateLimitingUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoDownstreamRateLimitingUtil>
	{
		private OltCommunication olt;
		private TelbezoOnuPortLabelBase targetPort;
		private bool enabled;
		private UInt24 cir;
		private UInt24 pir;
		/// <summary>
		/// Both rates start out present, so a fresh object packs Cir and Pir unless told otherwise.
		/// </summary>
		private bool hasCir = true;
		private bool hasPir = true;

		/// <summary>
		/// Creates a new TelbezoDownstreamRateLimitingUtil
		/// </summary>
		/// <param name="olt">The OLT communication object to use. Can be null.</param>
		public TelbezoDownstreamRateLimitingUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			// The default target port is a TELBEZO 2.1 label. Assign TargetPort before sending for
			// another version.
			targetPort = new TelbezoOnuPortLabel21();
			enabled = false;
			cir = new UInt24();
			pir = new UInt24();
		}

		/// <summary>
		/// Creates a new TelbezoDownstreamRateLimitingUtil with no OLT connection
		/// </summary>
		public TelbezoDownstreamRateLimitingUtil()
			: this(null)
		{
		}


		/// <summary>
		/// Gets and sets the OLT port
		/// </summary>
		public TelbezoOnuPortLabelBase TargetPort
		{
			get { return targetPort; }
			set
			{
				// Setting the same instance again returns early and raises no change event.
				if (value == TargetPort)
					return;
				if (value == null)
					throw new ArgumentNullException();
				targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		/// <summary>
		/// Gets and sets the enabled status of rate Limiting.
		/// </summary>
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (value == Enabled)
					return;
				enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}

		/// <summary>
		/// Gets and sets the committed information rate for this port in Kbps
		/// </summary>
		public UInt24 Cir
		{
			get { return cir; }
			set
			{
				if (value == Cir)
					return;
				cir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Cir"));
			}
		}

		/// <summary>
		/// Gets and sets whether a value to the <see cref="Cir"/> field is/should be packed
		/// </summary>
		public bool HasCir
		{
			get { return hasCir; }

			// Unlike the other setters, this raises no PropertyChanged event, so bound views are
			// not told when presence changes.
			set
			{
				hasCir = value;
			}
		}

		/// <summary>
		/// Gets and sets the peak information rate for this port in Kbps
		/// </summary>
		public UInt24 Pir
		{
			get { return pir; }
			set
			{
				if (value == Pir)
					return;
				pir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Pir"));
			}
		}

		/// <summary>
		/// Gets and sets whether a value to the <see cref="Pir"/> field is/should be packed
		/// </summary>
		public bool HasPir
		{
			get { return hasPir; }

			set
			{
				hasPir = value;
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
		/// Runs the GetTelbezoDownstreamRateLimiting operation with this object's settings.
		/// </summary>
		/// <exception cref="MessageFramework.MessageFrameworkOperationException">If there was an underlaying MessageFramework exception</exception>
		/// <exception cref="OltCommunication.OpticalLineException">If there was a problem with the optical line</exception>
		/// <exception cref="OltCommunication.CommunicationTimeoutException">If the operation timed out while waiting for a response</exception>
		/// <exception cref="Exception">If there was some other unspecified error</exception>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Tries running the GetTelbezoDownstreamRateLimiting operation with this object's settings.
		/// Use the returned object's members to distinguish success or failure.
		/// </summary>
		public GetTelbezoDownstreamRateLimitingRequest.SendResult TryGet()
		{
			var request = new GetTelbezoDownstreamRateLimitingRequest();
			request.TargetPort = TargetPort;

			// Passes the stored connection as is, even when it is null.
			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// The response's port replaces the local one, so this object mirrors exactly what
				// the OLT reported.
				TargetPort = result.Response.TargetPort;
				Enabled = result.Response.Enabled;
				Cir = result.Response.Cir;
				// Presence flags are copied as well, so a later Set sends only the rates the ONU
				// returned.
				HasCir = result.Response.HasCir;
				Pir = result.Response.Pir;
				HasPir = result.Response.HasPir;
			}
			return result;
		}


		/// <summary>
		/// Runs the SetTelbezoDownstreamRateLimiting operation with this object's settings.
		/// </summary>
		/// <exception cref="MessageFramework.MessageFrameworkOperationException">If there was an underlaying MessageFramework exception</exception>
		/// <exception cref="OltCommunication.OpticalLineException">If there was a problem with the optical line</exception>
		/// <exception cref="OltCommunication.CommunicationTimeoutException">If the operation timed out while waiting for a response</exception>
		/// <exception cref="Exception">If there was some other unspecified error</exception>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Tries running the SetTelbezoDownstreamRateLimiting operation with this object's settings.
		/// Use the returned object's members to distinguish success or failure.
		/// </summary>
		public SetTelbezoDownstreamRateLimitingRequest.SendResult TrySet()
		{
			var request = new SetTelbezoDownstreamRateLimitingRequest();
			request.TargetPort = TargetPort;
			request.Enabled = Enabled;
			request.Cir = Cir;
			request.HasCir = HasCir;
			request.Pir = Pir;
			request.HasPir = HasPir;

			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Only the port is taken back from a Set response. The rate fields keep the values
				// that were sent.
				TargetPort = result.Response.TargetPort;
			}
			return result;
		}


		#region ICloneable Members

		public new TelbezoDownstreamRateLimitingUtil Clone()
		{
			// The clone shares the same OLT connection object, while the port and rate values are
			// cloned separately.
			var ret = new TelbezoDownstreamRateLimitingUtil(olt);
			ret.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
			ret.Enabled = Enabled;
			ret.Cir = Cir.Clone();
			ret.HasCir = HasCir;
			ret.Pir = Pir.Clone();
			ret.HasPir = HasPir;
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion

		#region IEquatable<TelbezoDownstreamRateLimitingUtil> Members

		public bool Equals(TelbezoDownstreamRateLimitingUtil other)
		{
			if (other == null)
				return false;
			// The OLT connection is not part of equality. Two objects pointing at different OLTs
			// compare equal if their fields match.
			if (!TargetPort.Equals(other.TargetPort))
				return false;
			if (!Enabled.Equals(other.Enabled))
				return false;
			if (!Cir.Equals(other.Cir))
				return false;
			if (HasCir != other.HasCir)
				return false;
			if (!Pir.Equals(other.Pir))
				return false;
			if (HasPir != other.HasPir)
				return false;
			return true;
		}

		#endregion

		#region PackableNotifyBase Overrides

		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
			writer.Write(Enabled);
			// An absent rate writes no bytes at all, so the packed length ranges from port plus 1
			// up to port plus 7.
			if (HasCir)
			    Cir.Pack (writer);
			if (HasPir)
			    Pir.Pack (writer);
		}


		public override void Unpack(BinaryReader reader)
		{
			try
			{
				TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("TargetPort", e.FailurePath);
			}
			try
			{
				Enabled = (reader.ReadBoolean());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Enabled");
			}
			try
			{
				// Presence is inferred from the bytes left in the stream: Cir is read only if at
				// least 3 bytes (one UInt24) remain. This needs a seekable stream and assumes
				// nothing else follows the message.
				hasCir = reader.BaseStream.Length - reader.BaseStream.Position >= 3;
				if (HasCir)
				    Cir = (UInt24.StaticUnpack(reader));
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Cir");
			}
			try
			{
				// Pir is judged the same way after Cir has been read. With only 3 bytes left, Cir
				// is read and Pir is marked absent, so a lone rate is always taken as Cir.
				hasPir = reader.BaseStream.Length - reader.BaseStream.Position >= 3;
				if (HasPir)
				    Pir = (UInt24.StaticUnpack(reader));
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Pir");
			}
		}

		#endregion
	}
}
