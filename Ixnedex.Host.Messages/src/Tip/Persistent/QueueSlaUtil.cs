/*
 * Keeps a local copy of one queue's SLA settings and syncs it with an OLT: TryGet sends the
 * current Target and, on success, takes Target and Param from the reply, while TrySet sends both
 * and takes back only Target. Get and Set do the same but throw through ThrowErrorExceptions. The
 * connection is held apart from the packed state, so Pack, Unpack and Equals cover only Target and
 * Param.
 */
using System;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class QueueSlaUtil : PackableNotifyBase, System.ICloneable, IEquatable<QueueSlaUtil>
	{
		/// <summary>
		/// Null after the parameterless constructor; TryGet and TrySet send through it, so
		/// ReInitializeOltConnection must supply a connection first.
		/// </summary>
		private OltCommunication olt;

		/// <summary>
		/// OLT queue to manage
		/// </summary>
		private OltQueueLabel target;

		/// <summary>
		/// SLA parameters
		/// </summary>
		private SlaQueueParams param;

		public QueueSlaUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			this.target = new OltQueueLabel();
			this.param = new SlaQueueParams();
		}
		public QueueSlaUtil() : this((OltCommunication)null) {}



		public OltQueueLabel Target {
			get { return target; }
			set {
				if (value == this.Target) return;
				if (value == (OltQueueLabel)null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		public SlaQueueParams Param {
			get { return param; }
			set {
				if (value == this.Param) return;
				if (value == (SlaQueueParams)null) throw new ArgumentNullException();
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}



		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}






		/// <summary>
		/// Sends a GetQueueSlaRequest and parses the response
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a GetQueueSlaRequest and parses the response
		/// </summary>
		public GetQueueSlaRequest.SendResult TryGet()
		{
			var request =  new GetQueueSlaRequest();

			request.Target = this.Target;
	
			GetQueueSlaRequest.SendResult sr = request.TrySend(olt);

			if (sr.IsSuccess)
			{
				// Stores the response's objects directly, not clones, through the setters, so
				// PropertyChanged fires for changed values.
				this.Target = sr.Response.Target;
				this.Param = sr.Response.Param;
			}

			return sr;
		}

		/// <summary>
		/// Sends a SetQueueSlaRequest
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a SetQueueSlaRequest
		/// </summary>
		public SetQueueSlaRequest.SendResult TrySet()
		{
			var request =  new SetQueueSlaRequest();

			request.Target = this.Target;
			request.Param = this.Param;
	
			SetQueueSlaRequest.SendResult sr = request.TrySend(olt);

			if (sr.IsSuccess)
			{
				// Param is not read back from the set response; only Target is refreshed.
				this.Target = sr.Response.Target;
			}

			return sr;
		}





		public QueueSlaUtil Clone()
		{
			// The copy shares the same connection but gets cloned Target and Param.
			QueueSlaUtil result = new QueueSlaUtil(this.olt);

		
			result.Target = this.Target.Clone();
			result.Param = this.Param.Clone();

			return result;
		}
		object System.ICloneable.Clone() { return this.Clone(); }



		public bool Equals(QueueSlaUtil other)
		{
			if (other == (QueueSlaUtil)null) return false;

			return true 
				&& this.Target.Equals(other.Target)
				&& this.Param.Equals(other.Param);
		}



		public override void Pack(BinaryWriter writer)
		{
			this.Target.Pack(writer);
			this.Param.Pack(writer);
		}

		/// <summary>
		/// Order matches Pack and the get response layout: Target, then Param. Each failure is
		/// rethrown tagged with its field name.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Target.Unpack(reader);
			} 
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}

			try
			{
				this.Param.Unpack(reader);
			} 
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Param", e.FailurePath);
			}

		}
	}

}
