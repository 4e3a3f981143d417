using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
	/// <summary>
	///Reports on success of TELBEZO classification configuration on ONU port
	/// </summary>
    public sealed class AddTelbezoClassificationResponse : PackableBase, IMessageResponse, IEquatable<AddTelbezoClassificationResponse> {
        private TelbezoOnuPortLabel targetPort;
		/// <summary>
		/// Constructor for AddTelbezoClassificationResponse
		/// </summary>
		public AddTelbezoClassificationResponse() {
			this.targetPort = new TelbezoOnuPortLabel();
		}
		/// <summary>
		///target ONU port
		/// </summary>
        public TelbezoOnuPortLabel TargetPort {
			get { return targetPort; }
        	set {
				if(value == null) throw new ArgumentNullException();
				this.targetPort = value;
			}
        }
        ushort IMessagePart.MessageID { get { return 0x011D; } }
		/// <summary>
		/// Test if other is semantically equivalent
		/// </summary>
        public bool Equals(AddTelbezoClassificationResponse other) {
			if(other == null) return false;
            return 
			this.TargetPort.Equals(other.TargetPort);
        }
        /// <summary>
        /// Method that writes a packed version of the message to writer using the format defined by the interface
        /// </summary>
        /// <param name="writer">The writer</param>
        public override void Pack(BinaryWriter writer) {
			this.TargetPort.Pack(writer);
        }

        /// <summary>
        /// Method that sets the fields of the this instance to the unpacked pack using the format defined by the interface
        /// </summary>
        /// <param name="reader">The reader</param>
        public override void Unpack(BinaryReader reader) {
			this.TargetPort.Unpack(reader);
        }

		/// <summary>
		/// Gets the length of the message
		/// </summary>
		/// <returns>The length of the message in bytes</returns>
		public int GetByteLength() {
			int byteCount = 0;
			byteCount += this.TargetPort.GetByteLength();
			return byteCount;
		}
		/// <summary>
		/// Creates a new AddTelbezoClassificationResponse with the same values as the current instance
		/// </summary>
		/// <returns>A new AddTelbezoClassificationResponse cloned from the current instance</returns>
		public AddTelbezoClassificationResponse Clone() {
			AddTelbezoClassificationResponse clone = new AddTelbezoClassificationResponse();
			clone.TargetPort = this.TargetPort.Clone();
			return clone;
		}
		object ICloneable.Clone() { return this.Clone(); }
		/// <summary>
		/// Creates GetTelbezoClassificationRequest with equal ID fields and default values for other fields
		/// </summary>
		/// <returns>GetTelbezoClassificationRequest with equal ID fields and default values for other fields</returns>
		public GetTelbezoClassificationRequest ToGetRequest() {
			GetTelbezoClassificationRequest clone = new GetTelbezoClassificationRequest();
			clone.TargetPort = this.TargetPort.Clone();
			return clone;
		}
		/// <summary>
		/// Creates DeleteTelbezoClassificationResponse with equal ID fields and default values for other fields
		/// </summary>
		/// <returns>DeleteTelbezoClassificationResponse with equal ID fields and default values for other fields</returns>
		public DeleteTelbezoClassificationResponse ToDeleteResponse() {
			DeleteTelbezoClassificationResponse clone = new DeleteTelbezoClassificationResponse();
			clone.TargetPort = this.TargetPort.Clone();
			return clone;
		}
	}
}
