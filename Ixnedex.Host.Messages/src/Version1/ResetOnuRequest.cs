/*
 * Request half of the reset exchange. It holds the MAC address to reset, packs that address as its
 * whole payload, and sends itself over an OltCommunication with a new ResetOnuResponse to receive
 * the reply. Each TrySend overload wraps the raw result in SendResult, whose constructor checks
 * that a successful reply echoes the same ToReset. Each Send overload then throws any error the
 * result carries. The three pairs of overloads differ only in how the timeout is given.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
	public class ResetOnuRequest : PackableNotifyBase, IMessageRequest, IEquatable<ResetOnuRequest>
	{
		private MacAddress toReset;

		public ResetOnuRequest()
		{
			toReset = new MacAddress();
		}

		public ResetOnuRequest(MacAddress toReset)
			: this()
		{
			ToReset = toReset;
		}

		 public MacAddress ToReset
		{
			get { return toReset; }
			set
			{
				// PropertyChanged is raised only when the value differs. Null is rejected so that
				// Pack, Equals and Clone can always dereference ToReset.
				if (value == ToReset)
					return;
				if (value == null)
					throw new ArgumentNullException();
				toReset = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ToReset"));
			}
		}

		 UInt16 IMessagePart.MessageID
		{
			get { return 0x0053; }
		}

		 /// <summary>
		 /// This overload does not call ThrowErrorExceptions, but the SendResult constructor can
		 /// still throw IDFieldMismatchException.
		 /// </summary>
		 public ResetOnuRequest.SendResult TrySend(OltCommunication olt)
		{
			return new ResetOnuRequest.SendResult(olt.Send(this, new ResetOnuResponse()));
		}

		 public ResetOnuRequest.SendResult Send(OltCommunication olt)
		{
			ResetOnuRequest.SendResult ret = TrySend(olt);
			ret.ThrowErrorExceptions();
			return ret;
		}

		 public ResetOnuRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new ResetOnuRequest.SendResult(olt.Send(this, new ResetOnuResponse(), timeout));
		}

		 public ResetOnuRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			ResetOnuRequest.SendResult ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}

		 public ResetOnuRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new ResetOnuRequest.SendResult(olt.Send(this, new ResetOnuResponse(), timeoutMs));
		}

		 public ResetOnuRequest.SendResult Send(OltCommunication olt, int timeoutMs)
		{
			ResetOnuRequest.SendResult ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}

		public bool Equals(ResetOnuRequest other)
		{
			if(other == null)
				return false;
			if( !ToReset.Equals( other.ToReset ) )
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			ToReset.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try { ToReset.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("ToReset"); }
		}

		/// <summary>
		/// ToReset is counted as 6 bytes, the size of one MAC address.
		/// </summary>
		public virtual int GetByteLength()
		{
			int len = 0;
			len += 6;
			return len;
		}

		public ResetOnuRequest Clone()
		{
			ResetOnuRequest ret = new ResetOnuRequest();
			ret.ToReset = ToReset.Clone();
			return ret;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reset reply must name the same ONU. For example, sending
				// 00:11:22:33:44:55 and receiving a different address throws, and the message
				// shows both values.
				if (IsSuccess && !Request.ToReset.Equals(Response.ToReset))
					throw new IDFieldMismatchException(String.Format("ID field mismatch! ToReset value was {0}, is now {1}",
						Request.ToReset, Response.ToReset));
			}

			 /// <summary>
			 /// These members hide the base members and return the same objects cast to the reset
			 /// message types.
			 /// </summary>
			 public new ResetOnuRequest Request
			{
				get { return (ResetOnuRequest)base.Request; }
			}

			 public new ResetOnuResponse Response
			{
				get { return (ResetOnuResponse)base.Response; }
			}
		}
	}
}
