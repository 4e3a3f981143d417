/*
 * Keeps a local copy of one port's flow-control values together with a connection, and syncs that
 * copy with the OLT through the Get and Set flow-control messages. TryGet sends the current Port
 * and, on success, replaces all four values with the reply. TrySet sends all four and, on success,
 * takes back only the Port. Get and Set do the same and then throw any error the result holds. The
 * connection is not serialized: Pack and Unpack cover only the four values, in the same layout as
 * the Get response.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class FlowControlParametersUtil : PackableNotifyBase, ICloneable, IEquatable<FlowControlParametersUtil>
	{
		private OltCommunication olt;
		private PortLabel port;
		private ushort queueSize;
		private ushort highWm;
		private ushort lowLm;

		/// <summary>
		/// The connection may be null, as the parameterless constructor passes it. A connection
		/// must be supplied here or through ReInitializeOltConnection before Get or Set is used,
		/// since sending calls Send on it.
		/// </summary>
		public FlowControlParametersUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			{
				this.port = new PortLabel();
				this.queueSize = 0;
				this.highWm = 0;
				this.lowLm = 0;
			}
		}

		public FlowControlParametersUtil() : this((OltCommunication)null)
		{
		}

		public PortLabel Port
		{
			get { return port; }
			set
			{
				if (value == this.Port)
					return;// No Change
				if (value == null)
					throw new ArgumentNullException();

				port = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public ushort QueueSize
		{
			get { return queueSize; }
			set
			{
				if (value == this.QueueSize)
					return;// No Change

				queueSize = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("QueueSize"));
			}
		}

		public ushort HighWm
		{
			get { return highWm; }
			set
			{
				if (value == this.HighWm)
					return;// No Change

				highWm = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("HighWm"));
			}
		}

		public ushort LowLm
		{
			get { return lowLm; }
			set
			{
				if (value == this.LowLm)
					return;// No Change

				lowLm = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("LowLm"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		public GetFlowControlParametersRequest.SendResult TryGet()
		{
			var msg = new GetFlowControlParametersRequest();
			// The request is given this object's PortLabel itself, not a clone.
			msg.Port = this.Port;
			GetFlowControlParametersRequest.SendResult result = msg.TrySend(this.olt);
			if (result.IsSuccess)
			{
				// Port takes the reply's instance, whose value the SendResult constructor has
				// already checked against the requested Port.
				this.Port = result.Response.Port;
				this.QueueSize = result.Response.QueueSize;
				this.HighWm = result.Response.HighWm;
				this.LowLm = result.Response.LowLm;
			}
			return result;
		}

		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		public SetFlowControlParametersRequest.SendResult TrySet()
		{
			var msg = new SetFlowControlParametersRequest();
			msg.Port = this.Port;
			msg.QueueSize = this.QueueSize;
			msg.HighWm = this.HighWm;
			msg.LowLm = this.LowLm;
			SetFlowControlParametersRequest.SendResult result = msg.TrySend(this.olt);
			// Only the Port is read back; QueueSize, HighWm and LowLm keep the values that were
			// sent.
			if (result.IsSuccess)
			{
				this.Port = result.Response.Port;
			}
			return result;
		}

		public FlowControlParametersUtil Clone()
		{
			// The clone shares the same connection object but gets its own copy of Port.
			var result = new FlowControlParametersUtil(this.olt);
			result.Port = this.Port.Clone();
			result.QueueSize = this.QueueSize;
			result.HighWm = this.HighWm;
			result.LowLm = this.LowLm;
			return result;
		}

		#region ICloneable Members

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion

		#region IEquatable<FlowControlParametersUtil> Members

		public bool Equals(FlowControlParametersUtil other)
		{
			if (other == null)
				return false;
			return this.Port.Equals(other.Port) && this.QueueSize.Equals(other.QueueSize) && this.HighWm.Equals(other.HighWm) && this.LowLm.Equals(other.LowLm);
		}

		#endregion

		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);
			writer.Write(this.QueueSize);
			writer.Write(this.HighWm);
			writer.Write(this.LowLm);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Port is filled in place, so any message or object holding the same PortLabel
			// instance sees the new value, and no PropertyChanged is raised for it.
			try { this.Port.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Port"); }
			try { this.QueueSize = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("QueueSize"); }
			try { this.HighWm = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("HighWm"); }
			try { this.LowLm = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("LowLm"); }
		}
	}
}
