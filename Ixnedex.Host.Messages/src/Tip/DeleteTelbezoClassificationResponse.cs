/*
 * Reply to the delete TELBEZO classification request: it takes its layout from the Get
 * Classification request base, reports the same message ID 311 as the request, and delegates
 * packing and length to that base. Clone, ToGetRequest and ToAddResponse each build a new message
 * holding a clone of TargetPort. ToGetRequest and ToAddResponse back the descriptor's response
 * converters.
 */
namespace Ixnedex.Host.Messages.Tip {
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;
    using System;
    
    
    public class DeleteTelbezoClassificationResponse : GetTelbezoClassificationRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteTelbezoClassificationResponse> {
        
        public DeleteTelbezoClassificationResponse() {
        }
        
        ushort IMessagePart.MessageID {
            get {
                return 311;
            }
        }
        
        /// <summary>
        /// Null gives false; otherwise the base comparison decides, as no fields are declared here.
        /// </summary>
        public bool Equals(DeleteTelbezoClassificationResponse other) {
            if ((other == null)) {
                return false;
            }
            return base.Equals(other);
        }
        
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int length = base.GetByteLength();
            return length;
        }
        
        /// <summary>
        /// Only TargetPort is copied; its Clone result is cast back to TelbezoOnuPortLabelBase
        /// before assignment.
        /// </summary>
        public DeleteTelbezoClassificationResponse Clone() {
            DeleteTelbezoClassificationResponse t1115 = new DeleteTelbezoClassificationResponse();
            t1115.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            return t1115;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Same TargetPort copy as Clone, but into the Get request type; ToAddResponse below does
        /// the same for the Add response.
        /// </summary>
        public GetTelbezoClassificationRequest ToGetRequest() {
            GetTelbezoClassificationRequest t1116 = new GetTelbezoClassificationRequest();
            t1116.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            return t1116;
        }
        
        public AddTelbezoClassificationResponse ToAddResponse() {
            AddTelbezoClassificationResponse t1117 = new AddTelbezoClassificationResponse();
            t1117.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            return t1117;
        }
    }
}
