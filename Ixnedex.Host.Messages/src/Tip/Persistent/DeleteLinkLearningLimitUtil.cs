/*
 * Deletes the link learning limit for one MAC by running a DeleteLinkLearningLimitRequest exchange
 * over a stored OLT connection. TryDelete copies Link into a new request and sends it. On success
 * it keeps the Link from the reply. Delete does the same but throws on reported errors. The
 * parameterless constructor leaves the connection null, so ReInitializeOltConnection has to be
 * called before deleting.
 */
namespace Ixnedex.Host.Messages.Tip.Persistent {
	using System;
	using System.IO;
	using System.ComponentModel;
	using OltCommunicationLib;
	using Ixnedex.Host.MessageFramework;
	
	public class DeleteLinkLearningLimitUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteLinkLearningLimitUtil> {
		/// <summary>
		/// Not serialized and not compared; Clone passes the same connection to the copy.
		/// </summary>
		private OltCommunication olt;
		private Utilities.MacAddress link;
		
		public DeleteLinkLearningLimitUtil(OltCommunication olt) {
			this.ReInitializeOltConnection(olt);
			this.link = new Utilities.MacAddress();
		}
		
		public DeleteLinkLearningLimitUtil() : 
				this(null) {
		}
		
		public Utilities.MacAddress Link {
			get {
				return this.link;
			}
			set {
				if (value == Link) {
					return;
				}
				if (value == null) {
					throw new ArgumentNullException();
				}
				this.link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		
		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}
		
		public void Delete() {
			DeleteLinkLearningLimitRequest.SendResult result = this.TryDelete();
			result.ThrowErrorExceptions();
		}
		
		public DeleteLinkLearningLimitRequest.SendResult TryDelete() {
			DeleteLinkLearningLimitRequest request = new DeleteLinkLearningLimitRequest();
			// Goes through the request's setter, which rejects null, but this Link is never null.
			request.Link = this.Link;
			
			DeleteLinkLearningLimitRequest.SendResult result = request.TrySend(this.olt);
			if (result.IsSuccess) {
				// SendResult has already checked that the reply's Link equals the sent one, so
				// this only stores the reply's object in place of an equal value.
				this.Link = result.Response.Link;
			}
			
			return result;
		}
		
		public DeleteLinkLearningLimitUtil Clone() {
			// The clone shares this connection but gets Link.Clone() instead of the same Link
			// reference.
			DeleteLinkLearningLimitUtil ret = new DeleteLinkLearningLimitUtil(this.olt);
			ret.Link = this.Link.Clone();
			
			return ret;
		}
		
		public bool Equals(DeleteLinkLearningLimitUtil other) {
			if (other == null) {
				return false;
			}

			return this.Link.Equals(other.Link);
		}
		
		object ICloneable.Clone() {
			return this.Clone();
		}
		
		/// <summary>
		/// Only Link goes on the wire; the connection is local state.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			
			this.Link.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader) {
			
			try {
				this.Link.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("Link");
			}
		}
	}
}
