/*
 * Keeps a Target and Dir pair that can be sent as a DisableSla request over a held OLT connection.
 * TrySend copies the current values into a new request and sends it. If the send succeeds, it
 * copies the echoed response values back, which fires change notifications when they differ. Send
 * does the same and then raises any error the result holds. The connection is null after the
 * parameterless constructor until ReInitializeOltConnection supplies one. Pack writes Target and
 * then Dir as a single byte, and Unpack reads them back in that order.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent {
	
	public class DisableSlaUtil : PackableNotifyBase, ICloneable, IEquatable<DisableSlaUtil> {

		private OltCommunication olt;
		private OltQueueLabel target;
		private Direction dir;

		public DisableSlaUtil(OltCommunication olt) {
			ReInitializeOltConnection(olt);
			target = new OltQueueLabel();
			dir = Direction.Upstream;
		}
		public DisableSlaUtil()
			: this(null) {
		}

		public OltQueueLabel Target {
			get{ return target; }
			set {
				// Assigning a value equal to the current one returns before the null check and
				// raises no notification.
				if (value == Target)
				return;

				if (value == null)
					throw new ArgumentNullException();

				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}
		public Direction Dir {
			get{ return dir; }
			set {
				if (value == Dir)
				return;
				
				dir = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}

		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}

		public void Send() {
			TrySend().ThrowErrorExceptions();
		}

		public DisableSlaRequest.SendResult TrySend() {
			var message = new DisableSlaRequest();
			message.Target = Target;
			message.Dir = Dir;

			// State is overwritten only on success, so a failed send leaves Target and Dir as they
			// were.
			var result = message.TrySend(olt);
			if (result.IsSuccess) {
				Target = result.Response.Target;
				Dir = result.Response.Dir;
			}
			return result;
		}

		public DisableSlaUtil Clone() {
			// The copy shares the same OLT connection but gets its own clone of Target.
			DisableSlaUtil copy = new DisableSlaUtil(olt);
			copy.Target = Target.Clone();
			copy.Dir = Dir;
			return copy;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		public bool Equals(DisableSlaUtil other) {
			if (other == null) return false;

			return (
				Target.Equals(other.Target) &&
				Dir.Equals(other.Dir) );
		}

		public override void Pack(BinaryWriter writer) {
			Target.Pack(writer);
			writer.Write((byte)Dir);
		}

		/// <summary>
		/// A Target failure is rethrown with "Target" in its failure path. A failure while reading
		/// the Dir byte, such as reaching the end of the stream, is reported as a failure of "Dir".
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			try {
				Target.Unpack(reader);
			}
			catch(MessageUnpackException ex) {
				throw new MessageUnpackException("Target", ex.FailurePath);
			}
			try {
				Dir = (Direction)reader.ReadByte();
			}
			catch (Exception) {
				throw new MessageUnpackException("Dir");
			}
		}
	}
}
