using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response acknowledging that the SLA fields have been removed.
    /// </summary>
    public partial class DeleteSlaResponse : PackableNotifyBase, IMessageResponse, IEquatable<DeleteSlaResponse>
	{
		/// <summary>
		/// Name Identifier of the Logical Link Object.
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
		public DeleteSlaResponse()
		{
			// Defaults match DeleteSlaRequest so an empty response compares equal to an empty
			// request's fields.
			target = new OltQueueLabel();
			dir = Direction.Upstream;
		}
		
		/// <summary>
		/// Name Identifier of the Logical Link Object.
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
				// Must match DeleteSlaRequest's ID 117 so the reply correlates with its request.
				return 117;
			}
		}
		public bool Equals(DeleteSlaResponse other)
		{
			if (other is null)
				return false;
			// Target and Dir are both ID fields; SendResult uses the same pair to check that the
			// response matches its request.
			return Target.Equals(other.Target) && Dir.Equals(other.Dir);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// The layout matches DeleteSlaRequest: Target, then Dir as one byte.
			writer.Write((byte) Dir);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Target is filled in place, and its failure path is wrapped so the error names
				// the nested field.
				Target.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}
			try
			{
				// The byte is cast without validation, so unexpected Dir values are kept as
				// undefined enum values.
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
			
			// 10 bytes for Target plus 1 for Dir gives 11, the same as the request.
			ret += 10;
			ret += 1;
			
			return ret;
		}
		
		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public new DeleteSlaResponse Clone()
		{
			DeleteSlaResponse c = new DeleteSlaResponse();
			// Target is cloned so changes to the copy leave this response unchanged.
			c.Target = Target.Clone();
			c.Dir = Dir;
			return c;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
	
	internal class DeleteSlaDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The ID 117 given here must equal MessageID on both the request and the response.
		/// </summary>
		public DeleteSlaDescriptor() : base(typeof(DeleteSlaRequest), typeof(DeleteSlaResponse), 117, "DeleteSla", "Delete SLA", "Delete SLA", Categories.SlaControl)
		{
		}
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// No converters are registered, so these messages are used as they are.
				return new IMessageConverter[] {};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {};
			}
		}
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Every field is also an ID field and appears in both request and response, so all
			// four lists are identical.
			return new IFieldDescriptor[] {new DeleteSla_IDField_TargetFieldDescriptor(), new DeleteSla_IDField_DirFieldDescriptor()};
		}
		/// <summary>
		/// The listed ID fields are the ones SendResult compares between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {new DeleteSla_IDField_TargetFieldDescriptor(), new DeleteSla_IDField_DirFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {new DeleteSla_IDField_TargetFieldDescriptor(), new DeleteSla_IDField_DirFieldDescriptor()};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {new DeleteSla_IDField_TargetFieldDescriptor(), new DeleteSla_IDField_DirFieldDescriptor()};
		}
	}
	
	/// <summary>
	/// Field Target
	/// </summary>
	/// <remarks></remarks>
	internal class DeleteSla_IDField_TargetFieldDescriptor : FieldDescriptor<OltQueueLabel, DeleteSlaRequest, DeleteSlaResponse>
	{
		public DeleteSla_IDField_TargetFieldDescriptor() : base("Target", "Target", "Logical link to manage")
		{
		}
		public override OltQueueLabel GetValue(DeleteSlaRequest parent)
		{
			return parent.Target;
		}
		public override void SetValue(DeleteSlaRequest parent, OltQueueLabel value)
		{
			parent.Target = value;
		}
		public override OltQueueLabel GetValue(DeleteSlaResponse parent)
		{
			return parent.Target;
		}
		public override void SetValue(DeleteSlaResponse parent, OltQueueLabel value)
		{
			parent.Target = value;
		}
	}
	
	/// <summary>
	/// Field Dir
	/// </summary>
	/// <remarks></remarks>
	internal class DeleteSla_IDField_DirFieldDescriptor : FieldDescriptor<Direction, DeleteSlaRequest, DeleteSlaResponse>
	{
		public DeleteSla_IDField_DirFieldDescriptor() : base("Dir", "Dir", "Direction")
		{
		}
		public override Direction GetValue(DeleteSlaRequest parent)
		{
			return parent.Dir;
		}
		public override void SetValue(DeleteSlaRequest parent, Direction value)
		{
			parent.Dir = value;
		}
		public override Direction GetValue(DeleteSlaResponse parent)
		{
			return parent.Dir;
		}
		public override void SetValue(DeleteSlaResponse parent, Direction value)
		{
			parent.Dir = value;
		}
	}
}
