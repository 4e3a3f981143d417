/*
 * Response half of message 151. It holds the ONU MAC and the list of queue bytes through its base
 * class, which does the packing, length and equality. Clone and ToSetRequest both copy the two
 * fields through their own Clone methods.
 */
using System;

using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {

    public class GetOnuDownstreamBroadcastQueueResponse : 
            GetOnuDownstreamBroadcastQueueResponseBase, IMessageResponse, IMessagePart, 
            IBytePackable, IPackable, IHasByteLength, ICloneable, 
            IEquatable<GetOnuDownstreamBroadcastQueueResponse> {

        public GetOnuDownstreamBroadcastQueueResponse () {
            //empty
        }

        #region IMessagePart

		/// <summary>
		/// Matches the request's ID, 151, so the two halves pair up as one message.
		/// </summary>
		ushort IMessagePart.MessageID {
            get {
                return 151;
            }
        }
		#endregion


        public bool Equals (GetOnuDownstreamBroadcastQueueResponse other) {
            if (other == null) {
                return false;
            }

            return 
			        base.Equals (other) &&
					true;
        }

        public override void Pack (System.IO.BinaryWriter writer) {
			base.Pack (writer);
        }

        public override void Unpack (System.IO.BinaryReader reader) {
			base.Unpack (reader);
        }

        public override int GetByteLength() {
            int byteLength = base.GetByteLength ();
			return byteLength;
        }

        #region ICloneable
        public GetOnuDownstreamBroadcastQueueResponse Clone () {
            GetOnuDownstreamBroadcastQueueResponse messageClone = new GetOnuDownstreamBroadcastQueueResponse ();
			
            messageClone.OnuMac = OnuMac.Clone ();
            messageClone.Queues = Queues.Clone ();
			return messageClone;
        }

        object ICloneable.Clone () {
            return Clone ();
        }

        #endregion


        #region To Related Message

        /// <summary>
        /// Used by the descriptor's response converter to turn a read result into message 152 for
        /// the same ONU with the same queue entries.
        /// </summary>
        public SetOnuDownstreamBroadcastQueueRequest ToSetRequest () {
			SetOnuDownstreamBroadcastQueueRequest message = new SetOnuDownstreamBroadcastQueueRequest ();

			message.OnuMac = OnuMac.Clone ();
			message.Queues = Queues.Clone ();
			return message;
		}
		#endregion
    }
}
