using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Convenience wrapper for DeleteDestinationLearningControl  
	/// </summary>
	public class DeleteDestinationLearningControlUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteDestinationLearningControlUtil>
	{
		private OltCommunication olt;
		private ushort destID;

		/// <summary>
		/// Constructs a DeleteDestinationLearningControlUtil
		/// </summary>
		/// <param name="olt">The OltCommunication object to send the message to.</param>
		public DeleteDestinationLearningControlUtil(OltCommunication olt)
		{
			// A null connection is allowed here; it is only used once TryDelete sends.
			ReInitializeOltConnection(olt);
			destID = (ushort)0;
		}
		/// <summary>
		/// Constructs a DeleteDestinationLearningControlUtil
		/// </summary>
		public DeleteDestinationLearningControlUtil()
			: this(null)
		{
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
				// Unchanged values return early, so no change event fires.
				if (value == DestID) { return; }
				
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		/// <summary>
		/// Reinitalizes the communication object to point to a new OLT  
		/// </summary>
		/// <param name="olt"><see cref="OltCommunication"/></param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		/// <summary>
		/// Sends the DeleteDestinationLearningControl message to the configured OLT  
		/// </summary>
		public void Delete()
		{
			// Turns any error result of TryDelete into a thrown exception, so callers that want no
			// exceptions should call TryDelete.
			TryDelete().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the DeleteDestinationLearningControl message to the configured OLT  
		/// </summary>
		public DeleteDestinationLearningControlRequest.SendResult TryDelete()
		{
			DeleteDestinationLearningControlRequest request = new DeleteDestinationLearningControlRequest();
			request.DestID = this.DestID;
			// olt may be null if the parameterless constructor was used and no connection was set
			// later.
			DeleteDestinationLearningControlRequest.SendResult ret = request.TrySend(olt);
			// Force the parent notify to fire if we have changed
			if (ret.IsSuccess)
			{
				// Copying the echoed DestID back through the setter raises PropertyChanged only if
				// the device answered with a different ID; a failed send leaves DestID as it was.
				DestID = ret.Response.DestID;
			}
			return ret;
		}
		#region ICloneable Members

		public new DeleteDestinationLearningControlUtil Clone()
		{
			// The clone shares the same OltCommunication reference rather than a copy of it.
			DeleteDestinationLearningControlUtil clone = new DeleteDestinationLearningControlUtil(olt);
			clone.DestID = this.DestID;
			return clone;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region IEquatable<DeleteDestinationLearningControlUtil> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the other parameter; otherwise, false.
		/// </returns>
		public bool Equals(DeleteDestinationLearningControlUtil other)
		{
			if (other == null) { return false; }
			
			// The connection is left out of equality, so utils bound to different OLTs compare
			// equal when their DestID matches.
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
			// Only DestID goes on the wire; the connection is never packed.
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
				DestID = reader.ReadUInt16();
			} catch (Exception) { throw new MessageUnpackException("DestID"); }
		}
		#endregion
	}
}
