/*
 * Sends an OLT its IGMP frame-copy mode and per-VLAN settings, reusing the Target, PerOlt and
 * VLAN-list layout of the frame-copy response base. TrySend overloads give the connection this
 * message and an empty SetIgmpFrameCopyModeResponse to fill, with no timeout, a TimeSpan or
 * milliseconds, and wrap the result in SendResult. Send overloads then call ThrowErrorExceptions.
 * Clone and ToGetResponse both build their copies from cloned Target and VlanConfig objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1 {
	/// <summary>
	/// Configures the IGMP frame copy mode and the per-VLAN frame copy configurations of an OLT.
	/// </summary>
	public class SetIgmpFrameCopyModeRequest : GetIgmpFrameCopyModeResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetIgmpFrameCopyModeRequest>{
		public SetIgmpFrameCopyModeRequest() : base() {
		}

		public SetIgmpFrameCopyModeRequest(MacAddress target, OltIgmpFwdConPerOlt perOlt, IEnumerable<OltIgmpOneVlanFrameCopy> vlanConfig)
			: this() {
			Target = target;
			PerOlt = perOlt;
			// The entries go into the list made by the base constructor, keeping its bounds; the
			// params overload below does the same for an argument array.
			VlanConfig.AddRange(vlanConfig);
		}

		public SetIgmpFrameCopyModeRequest(MacAddress target, OltIgmpFwdConPerOlt perOlt, params OltIgmpOneVlanFrameCopy[] vlanConfig)
			: this() {
			Target = target;
			PerOlt = perOlt;
			VlanConfig.AddRange(vlanConfig);
		}


		ushort IMessagePart.MessageID { get { return 0xD6; } /* 214 */ }

		public SendResult TrySend( OltCommunication olt ) {
			return new SendResult( olt.Send( this, new SetIgmpFrameCopyModeResponse() ) );
		}

		public SendResult Send( OltCommunication olt ) {
			var response = TrySend( olt );
			response.ThrowErrorExceptions();
			return response;
		}
		public SendResult TrySend( OltCommunication olt, TimeSpan timeout ) {
			return new SendResult( olt.Send( this, new SetIgmpFrameCopyModeResponse(), timeout ) );
		}

		public SendResult Send( OltCommunication olt, TimeSpan timeout ) {
			var response = TrySend( olt, timeout );
			response.ThrowErrorExceptions();
			return response;
		}
		public SendResult TrySend( OltCommunication olt, int timeoutMs ) {
			return new SendResult( olt.Send( this, new SetIgmpFrameCopyModeResponse(), timeoutMs ) );
		}

		public SendResult Send( OltCommunication olt, int timeoutMs ) {
			var response = TrySend( olt, timeoutMs );
			response.ThrowErrorExceptions();
			return response;
		}

		public class SendResult : SendMessageResponse {
			internal SendResult( SendMessageResponse result )
				: base( result )
			{
				// On success the reply must name the same MAC address as the request. A mismatch
				// throws IDFieldMismatchException from the constructor, so TrySend can throw too.
				if (IsSuccess && !Request.Target.Equals(Response.Target)) {
					throw new IDFieldMismatchException( string.Format( "ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target ) );
				}

			}

			public new SetIgmpFrameCopyModeRequest Request {
				get { return (SetIgmpFrameCopyModeRequest)base.Request; }
			}

			public new SetIgmpFrameCopyModeResponse Response {
				get { return (SetIgmpFrameCopyModeResponse)base.Response; }
			}
		}

		public bool Equals(SetIgmpFrameCopyModeRequest other) {
			if ((object)other == null) {
				return false;
			}

			return base.Equals(other);
		}

		public override void Pack( BinaryWriter writer ) {
			base.Pack( writer );
		}

		public override void Unpack( BinaryReader reader ) {
			base.Unpack( reader );
		}

		public override int GetByteLength() {
			int length = base.GetByteLength();			
			return length;
		}

		public SetIgmpFrameCopyModeRequest Clone() {
			SetIgmpFrameCopyModeRequest dst = new SetIgmpFrameCopyModeRequest();
			// Target and VlanConfig are cloned rather than shared, and the VlanConfig setter
			// accepts the cloned list only if its entry bounds match those of the new object's
			// list.
			dst.Target = Target.Clone();
			dst.PerOlt = PerOlt;
			dst.VlanConfig = VlanConfig.Clone();
			return dst;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// Used by the descriptor's request converter to show this Set request as a Get response
		/// with the same target, mode and entries.
		/// </summary>
		public GetIgmpFrameCopyModeResponse ToGetResponse() {
			GetIgmpFrameCopyModeResponse dst = new GetIgmpFrameCopyModeResponse();
			dst.Target = Target.Clone();
			dst.PerOlt = PerOlt;
			dst.VlanConfig = VlanConfig.Clone();
			return dst;
		}
	
	
	
	}
}
