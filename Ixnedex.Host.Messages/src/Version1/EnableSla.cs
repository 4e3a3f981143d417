/*
 * Defines message 115, which carries a queue label Target and a Direction, as request and
 * response. It also defines the descriptors that expose both fields to the message framework, and
 * a persistent helper that holds the two values between sends. A caller sets Target and Dir and
 * sends through an OltCommunication. The SendResult constructor then checks that a successful
 * reply echoes both values. The payload is Target followed by Dir as one byte, 11 bytes in all,
 * and Pack, Unpack and GetByteLength must keep that order and size.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Request half of message 115; both fields are ID fields, so a reply for another label or
	/// direction is rejected by SendResult.
	/// </summary>
	public class EnableSlaRequest : PackableNotifyBase, IMessageRequest, IEquatable<EnableSlaRequest>
	{
		ushort IMessagePart.MessageID { get { return 115; } }

		/// <summary>
		/// Never null after construction: the constructor sets a default and the setter rejects
		/// null.
		/// </summary>
		private OltQueueLabel target;
		public OltQueueLabel Target
		{
			get { return target; }
			set
			{
				if(value == this.Target) return;
				if(value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// An enum value, so the setter has no null check; it still skips unchanged values without
		/// raising PropertyChanged.
		/// </summary>
		private Direction dir;
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if(value == this.Dir) return;
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}

		public EnableSlaRequest()
		{
			target = new OltQueueLabel();
			// Upstream is the default direction for a new request.
			dir = Direction.Upstream;
		}
		
		public EnableSlaRequest(OltQueueLabel target, Direction dir) : this()
		{
			// Both go through the setters, so a null target throws after this() has set the
			// defaults.
			this.Target = target;
			this.Dir = dir;
		}
		
		
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// On success Target is compared before Dir; the first mismatch throws
				// IDFieldMismatchException from this constructor, so TrySend can throw too.
				if(IsSuccess)
				{
					if(!this.Request.Target.Equals(this.Response.Target))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
					if(!this.Request.Dir.Equals(this.Response.Dir))
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Dir value was {0}, is now {1}", this.Request.Dir, this.Response.Dir));
				}
			}

			public new EnableSlaRequest Request { get { return (EnableSlaRequest)base.Request; } }
			public new EnableSlaResponse Response { get { return (EnableSlaResponse)base.Response; } }
		}

		/// <summary>
		/// A new empty response goes to olt.Send with the request; recorded errors stay in the
		/// result for the caller.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new EnableSlaResponse()));
		}
		
		/// <summary>
		/// Adds ThrowErrorExceptions after TrySend, turning recorded errors into exceptions.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		/// <summary>
		/// The timeout overloads differ only in what is passed on to olt.Send.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new EnableSlaResponse(), timeout));
		}
		
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new EnableSlaResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		
		/// <summary>
		/// Both fields must match; a null other gives false.
		/// </summary>
		public bool Equals(EnableSlaRequest other)
		{
			if(other == null) return false;
			if(!this.Target.Equals(other.Target)) return false;
			if(!this.Dir.Equals(other.Dir)) return false;
			return true;
		}

		/// <summary>
		/// Order matters: Target first, then Dir; Unpack reads in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Dir is written as a single byte, whatever the enum's underlying type.
			writer.Write((byte)Dir);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Only MessageUnpackException is caught here; it is rethrown naming Target and
			// carrying the inner FailurePath, while other exception types pass through unchanged.
			try { Target.Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
			// Dir is assigned through its setter, so a changed value raises PropertyChanged,
			// whereas Target is unpacked in place without one; the byte is cast to Direction as
			// read, and any read failure becomes MessageUnpackException naming Dir.
			try { Dir = (Direction)reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("Dir"); }
		}

		/// <summary>
		/// 10 bytes for the OltQueueLabel plus sizeof(byte) = 1 for Dir gives 11, matching Pack.
		/// </summary>
		public virtual int GetByteLength()
		{
			int totalLength = 0;
			totalLength += 10;
			totalLength += sizeof(byte);
			return totalLength;
		}

		public EnableSlaRequest Clone()
		{
			EnableSlaRequest clone = new EnableSlaRequest();
			// Target is cloned so the copy does not share the label object; Dir is a value and
			// copies directly.
			clone.Target = this.Target.Clone();
			clone.Dir = this.Dir;
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }
	}
	
	
	
	
	
	/// <summary>
	/// Reply half of message 115, mirroring the request field for field so SendResult can compare
	/// both values.
	/// </summary>
	public class EnableSlaResponse : PackableNotifyBase, IMessageResponse, IEquatable<EnableSlaResponse>
	{
		ushort IMessagePart.MessageID { get { return 115; } }

		private OltQueueLabel target;
		public OltQueueLabel Target
		{
			get { return target; }
			set
			{
				if(value == this.Target) return;
				if(value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		private Direction dir;
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if(value == this.Dir) return;
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}

		public EnableSlaResponse()
		{
			target = new OltQueueLabel();
			dir = Direction.Upstream;
		}
		
		
		public bool Equals(EnableSlaResponse other)
		{
			if(other == null) return false;
			if(!this.Target.Equals(other.Target)) return false;
			if(!this.Dir.Equals(other.Dir)) return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			writer.Write((byte)Dir);
		}
		
		/// <summary>
		/// Same read order and error wrapping as the request's Unpack.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { Target.Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
			try { Dir = (Direction)reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("Dir"); }
		}

		/// <summary>
		/// Same 11 bytes as the request: 10 for Target plus 1 for Dir.
		/// </summary>
		public virtual int GetByteLength()
		{
			int totalLength = 0;
			totalLength += 10;
			totalLength += sizeof(byte);
			return totalLength;
		}

		public EnableSlaResponse Clone()
		{
			EnableSlaResponse clone = new EnableSlaResponse();
			clone.Target = this.Target.Clone();
			clone.Dir = this.Dir;
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }
	}

	
	
	
	
	
	
	/// <summary>
	/// Registers the pair under ID 115 with its names and the SlaControl category.
	/// </summary>
	internal class EnableSlaDescriptor : MessageDescriptor
	{
		public EnableSlaDescriptor()
			:base(typeof(EnableSlaRequest), typeof(EnableSlaResponse),
			115, "EnableSla","Enable SLA","Enable SLA",
			Version1.Categories.SlaControl)
		{
		}

		/// <summary>
		/// No converters are supplied in either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { /* no converters */ }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { /* no converters */ }; } }
		/// <summary>
		/// Target and Dir appear in every list, both as ID fields; each call builds new descriptor
		/// instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new EnableSla_IDField_TargetFieldDescriptor(),new EnableSla_IDField_DirFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new EnableSla_IDField_TargetFieldDescriptor(),new EnableSla_IDField_DirFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new EnableSla_IDField_TargetFieldDescriptor(),new EnableSla_IDField_DirFieldDescriptor() }; }
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new EnableSla_IDField_TargetFieldDescriptor(),new EnableSla_IDField_DirFieldDescriptor() }; }
	}



	/// <summary>
	/// Reads and writes Target on either message through the property, so null is rejected.
	/// </summary>
	internal class EnableSla_IDField_TargetFieldDescriptor : FieldDescriptor<OltQueueLabel, EnableSlaRequest, EnableSlaResponse>
	{
		public EnableSla_IDField_TargetFieldDescriptor() : base("Target","Target","Logical link to manage") { }
		public override OltQueueLabel GetValue(EnableSlaRequest parent) { return parent.Target; }
		public override void SetValue(EnableSlaRequest parent, OltQueueLabel value) { parent.Target = value; }
		public override OltQueueLabel GetValue(EnableSlaResponse parent) { return parent.Target; }
		public override void SetValue(EnableSlaResponse parent, OltQueueLabel value) { parent.Target = value; }
	}
	
	
	/// <summary>
	/// Reads and writes Dir on either message; setting an unchanged value raises no
	/// PropertyChanged.
	/// </summary>
	internal class EnableSla_IDField_DirFieldDescriptor : FieldDescriptor<Direction, EnableSlaRequest, EnableSlaResponse>
	{
		public EnableSla_IDField_DirFieldDescriptor() : base("Dir","Dir","Direction") { }
		public override Direction GetValue(EnableSlaRequest parent) { return parent.Dir; }
		public override void SetValue(EnableSlaRequest parent, Direction value) { parent.Dir = value; }
		public override Direction GetValue(EnableSlaResponse parent) { return parent.Dir; }
		public override void SetValue(EnableSlaResponse parent, Direction value) { parent.Dir = value; }
	}
}

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Holds Target, Dir and an OLT connection across sends; each send builds a fresh request from
	/// this state.
	/// </summary>
	public class EnableSlaUtil : PackableNotifyBase, IEquatable<EnableSlaUtil>
	{
		/// <summary>
		/// Null when built with the parameterless constructor; set it with
		/// ReInitializeOltConnection before TrySend, which passes it to the request's TrySend,
		/// where olt.Send is called on it.
		/// </summary>
		private OltCommunication olt;
		
		private OltQueueLabel target;
		public OltQueueLabel Target
		{
			get { return target; }
			set
			{
				if(value == this.Target) return;
				if(value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		private Direction dir;
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if(value == this.Dir) return;
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}

		public EnableSlaUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			target = new OltQueueLabel();
			dir = Direction.Upstream;
		}
		
		public EnableSlaUtil()
			: this(null)
		{
		}
		
		
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>
		/// Throws any errors recorded in the result and discards it; Target and Dir hold the
		/// outcome.
		/// </summary>
		public void Send()
		{
			EnableSlaRequest.SendResult result = TrySend();
			result.ThrowErrorExceptions();
		}
		
		/// <exception cref="Ixnedex.Host.MessageFramework.IDFieldMismatchException"/>
		public EnableSlaRequest.SendResult TrySend()
		{
			EnableSlaRequest message = new EnableSlaRequest();
			// The request shares this instance's OltQueueLabel object rather than a copy.
			message.Target = this.Target;
			message.Dir = this.Dir;
			EnableSlaRequest.SendResult result = message.TrySend(olt);
			// Only a successful reply overwrites Target and Dir; on failure both keep their
			// previous values.
			if(result.IsSuccess)
			{
				this.Target = result.Response.Target;
				this.Dir = result.Response.Dir;
			}
			return result;
		}
		
		public EnableSlaUtil Clone()
		{
			// The clone shares the connection but gets its own copy of Target.
			EnableSlaUtil clone = new EnableSlaUtil(olt);
			clone.Target = this.Target.Clone();
			clone.Dir = this.Dir;
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// Ignores the connection; two helpers are equal when Target and Dir match.
		/// </summary>
		public bool Equals(EnableSlaUtil other)
		{
			if(other == null) return false;
			if(!this.Target.Equals(other.Target)) return false;
			if(!this.Dir.Equals(other.Dir)) return false;
			return true;
		}

		/// <summary>
		/// Packs the same 11-byte layout as the messages; the connection is not written.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			writer.Write((byte)Dir);
		}
		
		/// <summary>
		/// Same read order and error wrapping as the messages, with Target filled in place and Dir
		/// set through its setter.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { Target.Unpack(reader); }
			catch(MessageUnpackException ex) { throw new MessageUnpackException("Target", ex.FailurePath); }
			try { Dir = (Direction)reader.ReadByte(); }
			catch(Exception) { throw new MessageUnpackException("Dir"); }
		}
	}
}
