/*
 * Holds only a 2-byte destination ID that identifies which destination is being queried. Pack
 * writes it, Unpack reads it back, Equals compares it, and GetByteLength reports its fixed size.
 * The derived Set response reuses this shape.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetIpv6DhcpRelayAgentDestinationParametersRequestBase : PackableNotifyBase, System.IEquatable<GetIpv6DhcpRelayAgentDestinationParametersRequestBase>
	{

		public GetIpv6DhcpRelayAgentDestinationParametersRequestBase()
		{
			destID = 0;
		}

		public GetIpv6DhcpRelayAgentDestinationParametersRequestBase(ushort destID) : this()
		{
			DestID = destID;
		}

        private ushort destID;
        public ushort DestID
        {
            get { return destID; }
            set
            {
                // Assigning the value it already has does not raise PropertyChanged.
                if (value == DestID)
                    return;
                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));                
            }
        }

		#region IEquatable<GetIpv6DhcpRelayAgentDestinationParametersRequestBase> Members

		public bool Equals(GetIpv6DhcpRelayAgentDestinationParametersRequestBase other)
		{
			if(object.ReferenceEquals(other, null))
				return false;
			return
				DestID.Equals(other.DestID);
		}

		#endregion

		#region IPackable Members

		public override void Pack(System.IO.BinaryWriter writer)
		{
			writer.Write(DestID);
		}

		/// <summary>
		/// A short stream is reported as a MessageUnpackException naming "DestID" rather than as
		/// the reader's own exception.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{

			// 0: DestID
			try { DestID = reader.ReadUInt16(); }
			catch(System.Exception) { throw new MessageUnpackException("DestID"); }

		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Always 2, matching the ushort that Pack writes.
		/// </summary>
		public virtual int GetByteLength()
		{
			int result = 0;
			result += 2; // destID
			return result;
		}

		#endregion
	}
}
