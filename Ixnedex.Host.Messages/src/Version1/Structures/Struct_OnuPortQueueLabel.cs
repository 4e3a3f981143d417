/*
 * OnuPortQueueLabel names one queue on an ONU port as a port label followed by a 16-bit queue
 * index. Pack and Unpack move these two fields in that order. The setters skip unchanged values,
 * reject a null port and raise PropertyChanged. The descriptors expose both fields to the
 * framework through the same properties.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
	public class OnuPortQueueLabel: PackableNotifyBase, ICustomType, IEquatable<OnuPortQueueLabel> {
		private PortLabel port;
		private UInt16 queueIndex;

		/// <summary>
		/// The port is created up front because Unpack reads into the existing PortLabel rather
		/// than creating a new one.
		/// </summary>
		[Obsolete("deserialization only", false)]
		public OnuPortQueueLabel() : base() {
			port = new PortLabel();
			queueIndex = 0;
		}

		/// <summary>
		/// Chaining to this() creates the default port first, so the Port setter has a value to
		/// compare against and throws if the port argument is null.
		/// </summary>
		public OnuPortQueueLabel(PortLabel port, UInt16 queueIndex) : this() {
			Port = port;
			QueueIndex = queueIndex;
		}

		/// <summary>
		/// ONU port label
		/// </summary>
		[Required]
		public PortLabel Port {
			get { return port; }
			set {
				if (value == Port) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				port = value;
				OnPropertyChanged("Port");
			}
		}

		/// <summary>
		/// Queue index relative to the port
		/// </summary>
		[Required]
		public UInt16 QueueIndex {
			get { return queueIndex; }
			set {
				if (value == QueueIndex) { return; }
				queueIndex = value;
				OnPropertyChanged("QueueIndex");
			}
		}

		/// <summary>
		/// The port is checked first with PortLabel.Equals, then the index; a null argument gives
		/// false.
		/// </summary>
		public bool Equals(OnuPortQueueLabel other) {
			if (other == null) { return false; }
			if (Port.Equals(other.Port)) {
				if (QueueIndex.Equals(other.QueueIndex)) {
					return true;
				}
			}
			return false;
		}

		#region IPackable Members
		/// <summary>
		/// No count or length prefix is written; the port's own packed bytes are followed by the
		/// index as a little-endian UInt16.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
			writer.Write(QueueIndex);
		}

		/// <summary>
		/// Create a new object that is a copy of the current instance.
		/// </summary>
		public OnuPortQueueLabel Clone() {
			// The port is cloned so the copy does not share a PortLabel with the original.
			OnuPortQueueLabel n = new OnuPortQueueLabel();
			n.Port = Port.Clone();
			n.QueueIndex = QueueIndex;
			return n;
		}

		/// <summary>
		/// Gets the byte length of the serialized object.
		/// </summary>
		/// <returns>A <see cref="System.Int32"/> that represents the byte length.</returns>
		public int GetByteLength() {
			// The constant 8 counts the packed PortLabel and 2 counts the UInt16 index, for 10
			// bytes in all.
			int length = 0;
			length += 8;
			length += 2;
			return length;
		}


		public override void Unpack(BinaryReader reader) {
			// A port failure keeps the inner FailurePath under "Port". Any exception type other
			// than MessageUnpackException escapes without being wrapped.
			try { Port.Unpack(reader); } catch (MessageUnpackException ex) { throw new MessageUnpackException("Port", ex.FailurePath); }
			try { QueueIndex = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("QueueIndex"); }
		}
		#endregion

		#region ICloneable Members

		object ICloneable.Clone() {
			return Clone();
		}

		#endregion
	}

	#region OnuPortQueueLabelDescriptor
	internal class OnuPortQueueLabelDescriptor : StructureDescriptor<OnuPortQueueLabel> {
		public OnuPortQueueLabelDescriptor() : base("OnuPortQueueLabel", "ONU Port Queue Label", "Identifies an ONU queue on a port", Categories.Misc) { }
		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new OnuPortQueueLabel_PortFieldDescriptor(),
				new OnuPortQueueLabel_QueueIndexFieldDescriptor(),
			};
		}
	}

	#region OnuPortQueueLabel_PortFieldDescriptor
	internal class OnuPortQueueLabel_PortFieldDescriptor : FieldDescriptor<PortLabel, OnuPortQueueLabel> {
		public OnuPortQueueLabel_PortFieldDescriptor() : base("Port", "Port", "ONU port label") { }
		public override PortLabel GetValue(OnuPortQueueLabel parent) { return parent.Port; }
		public override void SetValue(OnuPortQueueLabel parent, PortLabel value) { parent.Port = value; }
	}
	#endregion


	#region OnuPortQueueLabel_QueueIndexFieldDescriptor
	/// <summary>
	/// Both field descriptors route through the properties, so framework edits get the same null
	/// check and change notification.
	/// </summary>
	internal class OnuPortQueueLabel_QueueIndexFieldDescriptor : FieldDescriptor<UInt16, OnuPortQueueLabel> {
		public OnuPortQueueLabel_QueueIndexFieldDescriptor() : base("QueueIndex", "Queue Index", "Queue index relative to the port") { }
		public override UInt16 GetValue(OnuPortQueueLabel parent) { return parent.QueueIndex; }
		public override void SetValue(OnuPortQueueLabel parent, UInt16 value) { parent.QueueIndex = value; }
	}
	#endregion

	#endregion
}
