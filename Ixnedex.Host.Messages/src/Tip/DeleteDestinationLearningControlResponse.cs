using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Deletes learning config for a destination.  
	/// 
	/// The destination must already exist
	/// 
	/// 
	/// Note: Though this is accessed in the destination learning context, the config will be applied per upstream scheduler   
	/// 
	/// 
	/// Response To: 0x1ED  
	/// </summary>
	public class DeleteDestinationLearningControlResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<DeleteDestinationLearningControlResponse>
	{
		private ushort destID;

		/// <summary>
		/// Constructs a DeleteDestinationLearningControlResponse
		/// </summary>
		public DeleteDestinationLearningControlResponse()
		{
			destID = (ushort)0;
		}
		/// <summary>
		/// Gets or sets the destination ID (must correspond to an existing destination).  
		/// The default value is 0.  
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set
			{
				// The equality check skips the assignment and the change event when the value is
				// unchanged, so listeners only see real changes.
				if (value == DestID) { return; }
				
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		#region IMessagePart Members

		ushort IMessagePart.MessageID
		{
			// 493 is 0x1ED, the ID named in the summary; it must match the ID given to the
			// descriptor below.
			get { return 493; }
		}
		#endregion
		#region IEquatable<DeleteDestinationLearningControlResponse> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(DeleteDestinationLearningControlResponse other)
		{
			if (other == null) { return false; }
			
			// Only DestID takes part in equality, since it is the only field.
			return DestID.Equals(other.DestID);
		}
		#endregion
		#region IPackable Members

		/// <summary>
		/// Packs this structure into a stream.
		/// <see cref="IPackable.Pack"/>
		/// </summary>
		/// <param name="writer">Stream to write structure to.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Writes two bytes in BinaryWriter's little-endian order; this must stay in step with
			// GetByteLength and Unpack.
			writer.Write(DestID);
		}
		/// <summary>
		/// Unpacks this structure from a stream.
		/// <see cref="IPackable.Unpack"/>
		/// </summary>
		/// <param name="reader">Stream to read structure from.</param>
		/// <exception cref="MessageUnpackException">
		/// A message part did not unpack correctly.
		///  The <see cref="MessageUnpackException.PartName"/>
		/// property  indicates what part failed, and the
		/// <see cref="Exception.InnerException"/> indicates what went wrong.
		/// </exception>
		public override void Unpack(BinaryReader reader)
		{
//Field:DestID
			try {
				// Any read failure, such as a stream ending early, is reported as a
				// MessageUnpackException naming DestID, and the inner cause is dropped.
				DestID = reader.ReadUInt16();
			} catch (Exception) { throw new MessageUnpackException("DestID"); }
		}
		#endregion
		#region IHasByteLength Members

		public virtual int GetByteLength()
		{
			// The total is always 2: one ushort field.
			int bytes = 0;
			//Field DestID
			bytes += 2;
			return bytes;
		}
		#endregion
		#region ICloneable<DeleteDestinationLearningControlResponse> Members

		public new DeleteDestinationLearningControlResponse Clone()
		{
			// The clone goes through the DestID setter, so it raises its own change event on a
			// fresh object, but only when DestID is nonzero.
			DeleteDestinationLearningControlResponse clone = new DeleteDestinationLearningControlResponse();
			clone.DestID = this.DestID;
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}

	//Message Descriptor 
	internal class DeleteDestinationLearningControlDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Constructs a DeleteDestinationLearningControlDescriptor.
		/// </summary>
		public DeleteDestinationLearningControlDescriptor() 
			: base(typeof(DeleteDestinationLearningControlRequest), typeof(DeleteDestinationLearningControlResponse), 
			493, "DeleteDestinationLearningControl", "Delete Destination Learning Control", "Deletes learning config for a destination", Categories.Domain)
		{
		}


		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			// No converters are defined in either direction, so an empty sequence is returned.
			get  { return new IMessageConverter[]{}; }
		}

		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get  { return new IMessageConverter[]{}; }
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The single DestID descriptor serves as ID, request and response field, because the
			// request and the response carry the same one field.
			return new IFieldDescriptor[] { 
				new DeleteDestinationLearningControl_IDField_DestIDFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] { 
				new DeleteDestinationLearningControl_IDField_DestIDFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] { 
				new DeleteDestinationLearningControl_IDField_DestIDFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] { 
				new DeleteDestinationLearningControl_IDField_DestIDFieldDescriptor(),
			};
		}
	}

	//Field Descriptors 
	internal class DeleteDestinationLearningControl_IDField_DestIDFieldDescriptor : FieldDescriptor<ushort, DeleteDestinationLearningControlRequest, DeleteDestinationLearningControlResponse>
	{
		/// <summary>
		/// The descriptor reads and writes DestID on both the request and the response type, so
		/// both classes must keep a DestID property of type ushort.
		/// </summary>
		public DeleteDestinationLearningControl_IDField_DestIDFieldDescriptor() : base("DestID", "Dest I D", "Destination ID (must correspond to an existing destination)") { }

		public override ushort GetValue(DeleteDestinationLearningControlRequest parent)
		{
			return parent.DestID;
		}
		public override void SetValue(DeleteDestinationLearningControlRequest parent, ushort value)
		{
			parent.DestID = value;
		}
		public override ushort GetValue(DeleteDestinationLearningControlResponse parent)
		{
			return parent.DestID;
		}
		public override void SetValue(DeleteDestinationLearningControlResponse parent, ushort value)
		{
			parent.DestID = value;
		}
	}
}
