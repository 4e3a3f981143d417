using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class DeleteLinkSlaRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<DeleteLinkSlaRequest>
	{
		#region Invariants
		private Utilities.MacAddress target;
		#endregion

		#region Setup
		public DeleteLinkSlaRequest()
		{
			this.target = new Utilities.MacAddress();
		}

		public DeleteLinkSlaRequest(Utilities.MacAddress target)
			: this()
		{
			Target = target;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets or set the Target field.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Thrown setting the property when the value is null.
		/// </exception>
		public Utilities.MacAddress Target
		{
			get { return this.target; }
			set
			{
				if (value == this.Target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// 398 is 0x018E and must match the response and the descriptor.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 398; } }

		#endregion

		#region Public Methods
		/// <summary>
		/// The error state is not thrown here. The Send overloads call ThrowErrorExceptions on the
		/// result.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			return new SendResult(
				olt.Send(
					this,
					new DeleteLinkSlaResponse()));
		}

		public SendResult Send(OltCommunication olt)
		{
			SendResult retVal = TrySend(olt);
			
			retVal.ThrowErrorExceptions();
			
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(
				olt.Send(
					this,
					new DeleteLinkSlaResponse(),
					timeout));
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult retVal = TrySend(olt, timeout);
			
			retVal.ThrowErrorExceptions();
			
			return retVal;
		}

		public SendResult TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new SendResult(
				olt.Send(
					this,
					new DeleteLinkSlaResponse(),
					timeoutMs));
		}

		public SendResult Send(OltCommunication olt, Int32 timeoutMs)
		{
			SendResult retVal = TrySend(olt, timeoutMs);
			
			retVal.ThrowErrorExceptions();
			
			return retVal;
		}

		#endregion

		#region Equality and Comparison
		public bool Equals(DeleteLinkSlaRequest other)
		{
			if (other == null) return false;
			return (
				(this.Target.Equals(other.Target)) &&
				true);
		}
		#endregion

		#region Byte Packing
		// For each field, we serialize the data (in little endian format, however we must pay attention to the sizes because we don't want to potentially try and assign 2 bytes to a field that is 1 byte or something silly.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}
		}

		/// <summary>
		/// This request is always six bytes, Target only; it has no optional fields.
		/// </summary>
		public virtual Int32 GetByteLength()
		{
			int length = 0;

			// Target has size 6 in this context which is defined per the manual
			length += 6;

			return length;
		}
		#endregion

		#region IClonable Members
		public DeleteLinkSlaRequest Clone()
		{
			DeleteLinkSlaRequest retVal = new DeleteLinkSlaRequest();

			// Target is copied so that the clone and the original do not share one address object.
			retVal.Target = this.Target.Clone();

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Request/Response
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A successful reply naming a different link throws IDFieldMismatchException here,
				// and this applies to TrySend as well.
				if (IsSuccess && !this.Request.Target.Equals(this.Response.Target))
				{
					throw new IDFieldMismatchException(
						String.Format(
							"ID field mismatch! Target value was {0}, is now {1}",
							this.Request.Target,
							this.Response.Target));
				}
			}

			public new DeleteLinkSlaRequest Request
			{
				get { return (DeleteLinkSlaRequest)base.Request; }
			}

			public new DeleteLinkSlaResponse Response
			{
				get { return (DeleteLinkSlaResponse)base.Response; }
			}
		}
		#endregion
	}

	public class DeleteLinkSlaResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DeleteLinkSlaResponse>
	{
		#region Invariants
		private Utilities.MacAddress target;
		#endregion

		#region Setup
		public DeleteLinkSlaResponse()
		{
			this.target = new Utilities.MacAddress();
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or set the Target field.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Thrown setting the property when the value is null.
		/// </exception>
		public Utilities.MacAddress Target
		{
			get { return this.target; }
			set
			{
				if (value == this.Target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// This must stay equal to the request's ID of 398.
		/// </summary>
		UInt16 IMessagePart.MessageID { get { return 398; } }

		#endregion

		#region Equality and Comparison
		public bool Equals(DeleteLinkSlaResponse other)
		{
			if (other == null) return false;
			return (
				(this.Target.Equals(other.Target)) &&
				true);
		}
		#endregion

		#region Byte Packing
		// For each field, we serialize the data (in little endian format, however we must pay attention to the sizes because we don't want to potentially try and assign 2 bytes to a field that is 1 byte or something silly.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		/// <summary>
		/// Read failures are rethrown as MessageUnpackException naming "Target", and the inner
		/// exception is dropped.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}
		}

		public virtual Int32 GetByteLength()
		{
			int length = 0;

			// Target has size 6 in this context which is defined per the manual
			length += 6;

			return length;
		}
		#endregion

		#region IClonable Members
		public DeleteLinkSlaResponse Clone()
		{
			DeleteLinkSlaResponse retVal = new DeleteLinkSlaResponse();

			retVal.Target = this.Target.Clone();

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	/// <summary>
	/// Message descriptor for TIP message 0x018E DeleteLinkSLA.  Manages fields for sending delete link SLA request.
	/// </summary>
	/// <remarks>
	/// Deletes SLAs that are related to a particular link.
	/// </remarks>
	class DeleteLinkSlaDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Constructor for descriptor for Message Id 0x018E.
		/// </summary>
		public DeleteLinkSlaDescriptor()
			: base(
				typeof(DeleteLinkSlaRequest), 
				typeof(DeleteLinkSlaResponse), 
				(UInt16)398, 
				"DeleteLinkSla", 
				"Delete Link SLA", 
				"Delete link SLA", 
				Messages.Tip.Categories.SlaControl)
		{
		}

		#region MessageDescriptor Implementation
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkSla_IDField_TargetFieldDescriptor(),
				
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkSla_IDField_TargetFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkSla_IDField_TargetFieldDescriptor(),
				
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new DeleteLinkSla_IDField_TargetFieldDescriptor(),
			};
		}

		#endregion
	}

	class DeleteLinkSla_IDField_TargetFieldDescriptor : FieldDescriptor<Utilities.MacAddress, DeleteLinkSlaRequest, DeleteLinkSlaResponse>
	{
		public DeleteLinkSla_IDField_TargetFieldDescriptor()
			: base(
				"Target", 
				"Target", 
				"Target logical link")
		{
		}

		#region Getters and Setters
		public override Utilities.MacAddress GetValue(DeleteLinkSlaRequest parent)
		{
			return parent.Target;
		}

		public override void SetValue(DeleteLinkSlaRequest parent, Utilities.MacAddress value)
		{
			parent.Target = value;
		}

		public override Utilities.MacAddress GetValue(DeleteLinkSlaResponse parent)
		{
			return parent.Target;
		}

		public override void SetValue(DeleteLinkSlaResponse parent, Utilities.MacAddress value)
		{
			parent.Target = value;
		}

		#endregion
	}
}
