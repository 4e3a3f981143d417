/*
 * Keeps a local, change-notifying copy of the seven OLT PPPoE parameters, tied to an
 * OltCommunication connection. TryGet sends a GetPppoeParametersRequest and, on success, copies
 * the response into the properties. TrySet sends the current values in a
 * SetPppoeParametersRequest. Get and Set do the same and throw on error. Pack and Unpack serialize
 * the values in a fixed order of 14 bytes. Property setters raise PropertyChanged only when a
 * value actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// OLT PPPoE Parameters
	/// </summary>
	public class PppoeParametersUtil : PackableNotifyBase, System.ICloneable, System.IEquatable<PppoeParametersUtil>
	{
		/// <summary>
		/// The connection used by TryGet and TrySet. It is null after the parameterless constructor
		/// until ReInitializeOltConnection sets it.
		/// </summary>
		private OltCommunication olt;
		private Ixnedex.Host.Messages.Tip.Structures.OltPppoeMode mode;
		private ushort maxLearnedMacs;
		private ushort maxSessionsPerClient;
		private byte timerInterval;
		private byte serverRespTimeout;
		private uint sessionTimeout;
		private ushort pppoePlusTagType;
		#region Constructors
		/// <summary>
		/// Fields are assigned directly here, so construction raises no PropertyChanged. The
		/// defaults are OltPppoeMode.None and zero for every number.
		/// </summary>
		public PppoeParametersUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			mode = OltPppoeMode.None;
			maxLearnedMacs = 0;
			maxSessionsPerClient = 0;
			timerInterval = 0;
			serverRespTimeout = 0;
			sessionTimeout = 0;
			pppoePlusTagType = 0;
		}
		/// <summary>
		/// Chains with a null connection. ReInitializeOltConnection has to supply one before TryGet
		/// or TrySet can reach olt.Send.
		/// </summary>
		public PppoeParametersUtil()
			: this(null)
		{
		}
		#endregion
		#region Structure Properties
		/// <summary>
		/// Each setter returns early when the new value equals the current one, so no event fires.
		/// Otherwise it stores the value and raises PropertyChanged with the property name. The
		/// other six properties follow the same pattern.
		/// </summary>
		public Ixnedex.Host.Messages.Tip.Structures.OltPppoeMode Mode
		{
			get { return mode; }
			set
			{
				if (value == Mode)
				{
					return;
				}
				mode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Mode"));
			}
		}
		public ushort MaxLearnedMacs
		{
			get { return maxLearnedMacs; }
			set
			{
				if (value == MaxLearnedMacs)
				{
					return;
				}
				maxLearnedMacs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxLearnedMacs"));
			}
		}
		public ushort MaxSessionsPerClient
		{
			get { return maxSessionsPerClient; }
			set
			{
				if (value == MaxSessionsPerClient)
				{
					return;
				}
				maxSessionsPerClient = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxSessionsPerClient"));
			}
		}
		public byte TimerInterval
		{
			get { return timerInterval; }
			set
			{
				if (value == TimerInterval)
				{
					return;
				}
				timerInterval = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TimerInterval"));
			}
		}
		public byte ServerRespTimeout
		{
			get { return serverRespTimeout; }
			set
			{
				if (value == ServerRespTimeout)
				{
					return;
				}
				serverRespTimeout = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ServerRespTimeout"));
			}
		}
		/// <summary>
		/// A uint that is written as four bytes by Pack and read back with ReadUInt32.
		/// </summary>
		public uint SessionTimeout
		{
			get { return sessionTimeout; }
			set
			{
				if (value == SessionTimeout)
				{
					return;
				}
				sessionTimeout = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SessionTimeout"));
			}
		}
		public ushort PppoePlusTagType
		{
			get { return pppoePlusTagType; }
			set
			{
				if (value == PppoePlusTagType)
				{
					return;
				}
				pppoePlusTagType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PppoePlusTagType"));
			}
		}
		#endregion
		#region Utility Methods
		/// <summary>
		/// Replaces only the connection. The parameter values are left as they are.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		#endregion
		#region Tip.GetPppoeParameters
		/// <summary>
		/// Runs TryGet and turns an error result into an exception.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}
		/// <summary>
		/// On failure the properties keep their old values. On success each value goes through its
		/// setter, so only values that differ raise events: if only MaxLearnedMacs changed on the
		/// OLT, exactly one PropertyChanged fires.
		/// </summary>
		public GetPppoeParametersRequest.SendResult TryGet()
		{
			GetPppoeParametersRequest request = new GetPppoeParametersRequest();
			GetPppoeParametersRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				Mode = result.Response.Mode;
				MaxLearnedMacs = result.Response.MaxLearnedMacs;
				MaxSessionsPerClient = result.Response.MaxSessionsPerClient;
				TimerInterval = result.Response.TimerInterval;
				ServerRespTimeout = result.Response.ServerRespTimeout;
				SessionTimeout = result.Response.SessionTimeout;
				PppoePlusTagType = result.Response.PppoePlusTagType;
			}
			return result;
		}
		#endregion
		#region Tip.SetPppoeParameters
		/// <summary>
		/// Runs TrySet and turns an error result into an exception.
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		/// <summary>
		/// Sends the current property values. The response is returned but nothing is read back
		/// into this object.
		/// </summary>
		public SetPppoeParametersRequest.SendResult TrySet()
		{
			SetPppoeParametersRequest request = new SetPppoeParametersRequest();
			request.Mode = Mode;
			request.MaxLearnedMacs = MaxLearnedMacs;
			request.MaxSessionsPerClient = MaxSessionsPerClient;
			request.TimerInterval = TimerInterval;
			request.ServerRespTimeout = ServerRespTimeout;
			request.SessionTimeout = SessionTimeout;
			request.PppoePlusTagType = PppoePlusTagType;
			SetPppoeParametersRequest.SendResult result = request.TrySend(olt);
			return result;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// The clone shares the same connection. Its values are set through setters on a freshly
		/// defaulted instance.
		/// </summary>
		public PppoeParametersUtil Clone()
		{
			PppoeParametersUtil result = new PppoeParametersUtil(olt);
			result.Mode = Mode;
			result.MaxLearnedMacs = MaxLearnedMacs;
			result.MaxSessionsPerClient = MaxSessionsPerClient;
			result.TimerInterval = TimerInterval;
			result.ServerRespTimeout = ServerRespTimeout;
			result.SessionTimeout = SessionTimeout;
			result.PppoePlusTagType = PppoePlusTagType;
			return result;
		}
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region IEquatable<PppoeParametersUtil> Members
		/// <summary>
		/// The nested ifs reach return true only when all seven values match. Any mismatch falls
		/// through to return false. The connection is not compared.
		/// </summary>
		public bool Equals(PppoeParametersUtil other)
		{
			if (other == null)
			{
				return false;
			}
			if (Mode.Equals(other.Mode))
			if (MaxLearnedMacs.Equals(other.MaxLearnedMacs))
			if (MaxSessionsPerClient.Equals(other.MaxSessionsPerClient))
			if (TimerInterval.Equals(other.TimerInterval))
			if (ServerRespTimeout.Equals(other.ServerRespTimeout))
			if (SessionTimeout.Equals(other.SessionTimeout))
			if (PppoePlusTagType.Equals(other.PppoePlusTagType))
			return true;
			return false;
		}
		#endregion
		#region IBytePackable Members
		/// <summary>
		/// Mode is written as a ushort. The layout is 2+2+2+1+1+4+2 = 14 bytes, in the same order
		/// Unpack reads.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((ushort)Mode);
			writer.Write(MaxLearnedMacs);
			writer.Write(MaxSessionsPerClient);
			writer.Write(TimerInterval);
			writer.Write(ServerRespTimeout);
			writer.Write(SessionTimeout);
			writer.Write(PppoePlusTagType);
		}
		/// <summary>
		/// Reads the fields in Pack's order. A failed read, for example at the end of the stream,
		/// is rethrown as MessageUnpackException with the field name. Fields read before the
		/// failure keep their new values, and each assignment can raise PropertyChanged.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Casting the ushort to the enum accepts any number, including values the enum
				// does not name.
				Mode = (Ixnedex.Host.Messages.Tip.Structures.OltPppoeMode)reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Mode");
			}
			try
			{
				MaxLearnedMacs = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxLearnedMacs");
			}
			try
			{
				MaxSessionsPerClient = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxSessionsPerClient");
			}
			try
			{
				TimerInterval = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TimerInterval");
			}
			try
			{
				ServerRespTimeout = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("ServerRespTimeout");
			}
			try
			{
				SessionTimeout = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("SessionTimeout");
			}
			try
			{
				PppoePlusTagType = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("PppoePlusTagType");
			}
		}
		#endregion
	}
}
