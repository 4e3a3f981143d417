using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Utility Class corresponding to ClearAllDestinationDynamicEntries.
	/// </summary>
	public class ClearAllDestinationDynamicEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllDestinationDynamicEntriesUtil>
	{
		/// <summary>
		/// Creates a new ClearAllDestinationDynamicEntriesUtil instance.
		/// </summary>
		public ClearAllDestinationDynamicEntriesUtil(OltCommunication olt)
		{
			// The connection may be null when the parameterless constructor is used; it must be
			// set through ReInitializeOltConnection before sending.
			ReInitializeOltConnection(olt);
			destID = 0;
		}

		/// <summary>
		/// Creates a new ClearAllDestinationDynamicEntriesUtil instance.
		/// </summary>
		public ClearAllDestinationDynamicEntriesUtil()
			: this(null)
		{
		}

		private OltCommunication olt;

		private ushort destID;

		/// <summary>
		/// Accesses the DestID Field.
		/// </summary>
		[Description("Target destination ID")]
		public ushort DestID
		{
			get { return destID; }
			set
			{
				if (value == DestID) return;
				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		
		/// <summary>
		/// Update the internal Olt reference.
		/// </summary>
		/// <param name="olt">OltCommunication object.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <exception cref="ResponseException">Thrown if the OLT returns a response message with a 
		/// non - zero StatusCode, indicating that the request failed.</exception>
		/// <exception cref="MessageUnpackException">If the response message cannot be unpacked.
		/// This indicates a communication problem, or more likely a problem with the library.</exception>
		/// <exception cref="FailedReceiveException">If the Olt communication listener cannot complete.  
		/// Typically indicates a communication problem or the OLT's failure to respond.</exception>
		/// <exception cref="ArgumentNullException">If the Olt communication listener has not 
		/// been set.  Indicates a bug in the library.</exception>
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// On success the echoed DestID is written back. It always equals the value sent, since
		/// SendResult throws on a mismatch.
		/// </summary>
		public ClearAllDestinationDynamicEntriesRequest.SendResult TrySend()
		{
			ClearAllDestinationDynamicEntriesRequest request = new ClearAllDestinationDynamicEntriesRequest();
			request.DestID = DestID;
			
			ClearAllDestinationDynamicEntriesRequest.SendResult result = request.TrySend(olt);
			
			if (result.IsSuccess)
			{
				DestID = result.Response.DestID;
			}

			return result;
		}


		/// <summary>
		/// The clone shares the same connection reference; it is not a copy of the connection.
		/// </summary>
		public ClearAllDestinationDynamicEntriesUtil Clone()
		{
			ClearAllDestinationDynamicEntriesUtil result = new ClearAllDestinationDynamicEntriesUtil(olt);
			result.DestID = DestID;
			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// The connection is ignored in equality; only DestID is compared.
		/// </summary>
		public bool Equals(ClearAllDestinationDynamicEntriesUtil other)
		{
			if (other == null) return false;
			if (!DestID.Equals(other.DestID)) return false;
			return true;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);

		}
		
		/// <summary>
		/// Any read error is turned into MessageUnpackException naming DestID.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch (Exception) { throw new MessageUnpackException("DestID"); }

		}
	}
}
