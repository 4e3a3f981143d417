using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request to delete sla parameters for the specified OltQueue
    /// </summary>
    /// <remarks></remarks>
    public partial class DeleteSlaRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteSlaRequest>
	{
		/// <summary>
		/// Name Identifier of the object to delete.
		/// </summary>
		/// <remarks></remarks>
		private OltQueueLabel target;
		
		/// <summary>
		/// Direction of the bandwidth (upstream from the perspective of the ONT outbound toward the network, or downstream from the network inbound toward the subscriber.  Within the Access Node, the QoS buffers are from the perspective of upstream/downstream Internet traffic, not the OLT's PON port.)
		/// </summary>
		/// <remarks></remarks>
		private Direction dir;
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks></remarks>
		public DeleteSlaRequest()
		{
			target = new OltQueueLabel();
			dir = Direction.Upstream;
		}
		
		/// <summary>
		/// Regular constructor.
		/// </summary>
		/// <param name="target"></param>
		/// <param name="dir"></param>
		/// <remarks></remarks>
		public DeleteSlaRequest(OltQueueLabel target, Direction dir): this()
		{
			// Setters are used so a null target throws ArgumentNullException instead of being
			// stored.
			Target = target;
			Dir = dir;
		}
		
		/// <summary>
		/// Name Identifier of the object to delete.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public OltQueueLabel Target
		{
			get
			{
				return target;
			}
			set
			{
				if (ReferenceEquals(value, Target))
					return;
				if (value == null)
					throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>
		/// Direction of the bandwidth (upstream from the perspective of the ONT outbound toward the network, or downstream from the network inbound toward the subscriber.  Within the Access Node, the QoS buffers are from the perspective of upstream/downstream Internet traffic, not the OLT's PON port.)
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public Direction Dir
		{
			get
			{
				return dir;
			}
			set
			{
				if (value == Dir)
					return;
				dir = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Dir"));
			}
		}
		
		/// <summary>
		/// Unique ID number used in communication with OLT to verify that the response correlates to this request.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		ushort IMessagePart.MessageID
		{
			get
			{
				// Request and response share ID 117, which also has to match the value in
				// DeleteSlaDescriptor.
				return 117;
			}
		}
		public SendResult TrySend(OltCommunication olt)
		{
			// The olt argument is dereferenced directly, so a null connection throws here.
			return new SendResult(olt.Send(this, new DeleteSlaResponse()));
		}
		public SendResult Send(OltCommunication olt)
		{
			var ret = TrySend(olt);
			ret.ThrowErrorExceptions();
			return ret;
		}
		/// <summary>
		/// These overloads differ only in the timeout passed to olt.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteSlaResponse(), timeout));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteSlaResponse(), timeoutMs));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}
		public bool Equals(DeleteSlaRequest other)
		{
			if (other is null)
				return false;
			return Target.Equals(other.Target) && Dir.Equals(other.Dir);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Dir goes on the wire as a single byte, so Direction values must fit in 0 to 255.
			writer.Write((byte) Dir);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}
			try
			{
				// Any byte is cast to Direction without a range check, so unknown values pass
				// through as undefined enum values.
				Dir = (Direction) (reader.ReadByte());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Dir");
			}
		}
		public virtual int GetByteLength()
		{
			int ret = 0;
			
			// 10 bytes are counted for the packed Target and 1 byte for Dir, giving 11; this must
			// track Target's packed size.
			ret += 10;
			ret += 1;
			
			return ret;
		}
		
		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public new DeleteSlaRequest Clone()
		{
			DeleteSlaRequest c = new DeleteSlaRequest();
			c.Target = Target.Clone();
			c.Dir = Dir;
			return c;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Class encapsulating the results of a SendMessage.
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result): base(result)
			{
				if (IsSuccess)
				{
					// On success the response must echo Target and Dir exactly; any difference
					// throws IDFieldMismatchException from the constructor.
					if (!Request.Target.Equals(Response.Target))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
					}
					if (!Request.Dir.Equals(Response.Dir))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
					}
				}
			}
			
			/// <summary>
			/// The request packet of the message transaction.
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public new DeleteSlaRequest Request
			{
				get
				{
					// The cast assumes the base request was built from this type, which TrySend
					// guarantees.
					return (DeleteSlaRequest) (base.Request);
				}
			}
			
			/// <summary>
			/// The response packet of the message transaction.
			/// </summary>
			/// <value></value>
			/// <returns></returns>
			/// <remarks></remarks>
			public new DeleteSlaResponse Response
			{
				get
				{
					return (DeleteSlaResponse) (base.Response);
				}
			}
		}
	}
}
