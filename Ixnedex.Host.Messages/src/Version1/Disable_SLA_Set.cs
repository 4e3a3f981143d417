/*
 * Builds and sends message 0x0074 and decodes its reply. DisableSlaRequest and DisableSlaResponse
 * each carry an OLT queue label and a direction, and serialize them in that order, with the
 * direction as one byte. A request sends itself through OltCommunication.Send along with a new
 * DisableSlaResponse for the reply, then wraps the outcome in SendResult. On success, SendResult
 * checks that the reply echoes both fields. The Try methods return that result, and the Send
 * methods then call ThrowErrorExceptions on it.
 */
using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;


//Xml Documentation Header
/// <summary>
/// OLT Message framework file
/// </summary>
namespace Ixnedex.Host.Messages.Version1
{
	#region Begin Section "Messages\Disable_SLA_Set.xml"
	/// <summary>Disables SLA on an OLT queue label.</summary>
	public class DisableSlaRequest : PackableNotifyBase, IMessageRequest, IBytePackable, ICloneable, IEquatable<DisableSlaRequest>
	{
		/// <summary>
		/// Starts with an empty queue label and the Upstream direction, so Target is never null and
		/// Unpack or Clone can work on a fresh object.
		/// </summary>
		public DisableSlaRequest()
		{
			target = new OltQueueLabel();
			dir = Ixnedex.Host.Messages.Version1.Structures.Direction.Upstream;
		}
		
		/// <summary>
		/// Chains to the default constructor first, then assigns through the setters, so a null
		/// target throws ArgumentNullException.
		/// </summary>
		public DisableSlaRequest(OltQueueLabel target,Direction dir) : this()
		{
			Target = target;
			Dir = dir;
		}
		
		public OltQueueLabel Target
		{
			get { return target; }
			set
			{
				// Assigning the current value returns early and raises no PropertyChanged; this
				// check runs before the null check.
				if (value == (Target)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if (value == (Dir)) return; //value is same, ignore.
	
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}
		
		
		
		/// <summary>
		/// Explicit implementation, so the ID is reached only through IMessagePart; the response
		/// class reports the same 0x0074.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get { return 0x0074; }
		}
		
		/// <summary>
		/// Passes this request and a new response object to Send. Even this non-throwing variant
		/// can throw IDFieldMismatchException, because SendResult's constructor checks the ID
		/// fields.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new DisableSlaResponse()));
		}
		
		/// <summary>
		/// Throwing counterpart of TrySend(olt); the timeout overloads below follow the same
		/// pattern with a TimeSpan or a millisecond count.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var result = TrySend(olt);
			result.ThrowErrorExceptions();
			
			return result;
		}
		
		/// <summary>Disables SLA on an OLT queue label.</summary>
		public class SendResult : SendMessageResponse
		{
			/// <summary>Sent message object.</summary>
			public new DisableSlaRequest Request
			{
				get { return (DisableSlaRequest)base.Request; }
			}

			/// <summary>Received message object.</summary>
			public new DisableSlaResponse Response
			{
				get { return (DisableSlaResponse)base.Response; }
			}

			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only successful exchanges are checked. A reply whose Target or Dir differs from
				// the request's, for example one for another queue label, throws
				// IDFieldMismatchException showing both values.
				if(IsSuccess){
					if(!Request.Target.Equals(Response.Target))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
	
					if(!Request.Dir.Equals(Response.Dir))
						throw new IDFieldMismatchException(String.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
				}
			}
		}
		
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DisableSlaResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			
			return result;
		}
		
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DisableSlaResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			
			return result;
		}
		
		
		/// <summary>
		/// Equal when both Target and Dir match; a null argument gives false rather than throwing.
		/// </summary>
		public bool Equals(DisableSlaRequest other)
		{
			if (other == null)
				return false;
			
			return (
				Target.Equals(other.Target) &&
				Dir.Equals(other.Dir)
			);
		}
		
		/// <summary>Returns a deep copy of this object</summary>
		public DisableSlaRequest Clone()
		{
			// Target gets its own Clone instead of sharing the label object; Dir is an enum and
			// copies by value.
			DisableSlaRequest clone =  new DisableSlaRequest();
			
			clone.Target = Target.Clone();
		
			clone.Dir = Dir;
		
			return clone;
		}
		
		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Wire order is Target, then Dir as a single byte; Unpack reads them back in the same
		/// order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			writer.Write((Byte)Dir);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// A Target failure is rethrown with the field name Target plus the inner FailurePath.
			// Any exception while reading Dir, such as the stream ending, becomes an unpack error
			// for Dir.
			try { Target.Unpack(reader);}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }

			try { Dir = (Direction)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Dir"); }
		}
		
		
		/// <summary>
		/// Fixed size: 10 bytes counted for Target plus 1 for Dir gives 11, with no variable part.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
		
			result += 10;
		
			result += 1;
		
			return result;
		}
		
		/// <summary>
		/// Internal storage for the "Target" field.
		/// </summary>
		OltQueueLabel target;
		/// <summary>
		/// Internal storage for the "Dir" field.
		/// </summary>
		Direction dir;
	}
	
	
	/// <summary>Disables SLA on an OLT queue label.</summary>
	public class DisableSlaResponse : PackableNotifyBase, IMessageResponse, IBytePackable, ICloneable, IEquatable<DisableSlaResponse>
	{
		/// <summary>
		/// Same defaults as the request, so Unpack can fill the existing label in place.
		/// </summary>
		public DisableSlaResponse()
		{
			target = new OltQueueLabel();
			dir = Ixnedex.Host.Messages.Version1.Structures.Direction.Upstream;
		}
		public OltQueueLabel Target
		{
			get { return target; }
			set
			{
				if (value == (Target)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if (value == (Dir)) return; //value is same, ignore.
	
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}
		
		
		
		UInt16 IMessagePart.MessageID
		{
			get { return 0x0074; }
		}
		
		public bool Equals(DisableSlaResponse other)
		{
			if (other == null)
				return false;
			
			return (
				Target.Equals(other.Target) &&
				Dir.Equals(other.Dir)
			);
		}
		
		/// <summary>Returns a deep copy of this object</summary>
		public DisableSlaResponse Clone()
		{
			DisableSlaResponse clone =  new DisableSlaResponse();
			
			clone.Target = Target.Clone();
		
			clone.Dir = Dir;
		
			return clone;
		}
		
		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Same layout as the request: Target, then Dir as one byte, 11 bytes per GetByteLength.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			writer.Write((Byte)Dir);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try { Target.Unpack(reader);}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }

			try { Dir = (Direction)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Dir"); }
		}
		
		
		public virtual int GetByteLength()
		{
			int result = 0;
		
			result += 10;
		
			result += 1;
		
			return result;
		}
		
		/// <summary>
		/// Internal storage for the "Target" field.
		/// </summary>
		OltQueueLabel target;
		/// <summary>
		/// Internal storage for the "Dir" field.
		/// </summary>
		Direction dir;
	}
	#endregion //End Non-Locked Code Section
}
