using System;
using System.IO;
using System.Net.Sockets;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response holding information about SetUnicastDiscoveryLinkMacs from Tip
	/// Described at line 534
	/// </summary>
	public sealed class SetUnicastDiscoveryLinkMacsResponse : PackableBase, IMessageResponse, IEquatable<SetUnicastDiscoveryLinkMacsResponse>
	{
		#region Fields

		private PortLabel oltEponPort;

		#endregion
		#region Constructor
		 
		/// <summary>
		/// Default constructor
		/// </summary>
		public SetUnicastDiscoveryLinkMacsResponse()
		{
			oltEponPort = new PortLabel();
		 
		}
		 
		#endregion
		#region Properties
		
 
		/// <summary>
		/// OLT EPON port
		/// </summary>
		public PortLabel OltEponPort
		{
			get
			{ 
				return oltEponPort;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				oltEponPort = value;
			}
		}
		
		#endregion
		#region IMessagePart Members
		
		/// <summary> 
		/// Gets the message id
		/// </summary> 
		ushort IMessagePart.MessageID
		{
			get { return 534; }
		} 
		 
		#endregion 

		#region IEquatable Members
		
		/// <summary>
		/// Matches this to another instance of this type by simple property
		/// equality
		/// </summary>
		/// <param name="other">The instance to compare to this</param>
		/// <returns>True if the object is simple property-wise equal</returns> 
		public bool Equals(SetUnicastDiscoveryLinkMacsResponse other)
		{
			if (other == null)
			{
				return false; 
			}
			return OltEponPort.Equals(other.OltEponPort); 
		}
		#endregion
		#region Pack/Unpack
		/// <summary>
		/// Packs the message to the given writer
		/// </summary>
		/// <param name="writer"> The writer to write message data to</param>
		public override void Pack(BinaryWriter writer)
		{
			// The Set reply echoes only the port. SendResult compares that port with the
			// request's.
			oltEponPort.Pack(writer);
			
		}
		/// <summary>
		/// Unpacks a message from the given reader
		/// </summary>
		/// <param name="reader">The reader to read message data from</param>
		public override void Unpack(BinaryReader reader)
		{
			// This fills the existing port object in place, so references already handed out see
			// the unpacked values.
			oltEponPort.Unpack(reader);
		} 
		#endregion
		#region IHasByteLength Members
		 
		/// <summary>
		/// Gets the number of bytes needed to hold packed representation of the message
		/// </summary>
		/// <returns> Length of packed message</returns> 
		public int GetByteLength()
		{
			int length = 0;
			// The length is the port's length alone, matching Pack.
			length += oltEponPort.GetByteLength();
			return length;
		}
		#endregion
		#region ICloneable Members

		/// <summary> 
		/// Creates a copy of the SetUnicastDiscoveryLinkMacsResponse
		/// </summary>
		/// <returns> The memberwise clone</returns>
		public SetUnicastDiscoveryLinkMacsResponse Clone()
		{
		 
			SetUnicastDiscoveryLinkMacsResponse result = new SetUnicastDiscoveryLinkMacsResponse();
			result.OltEponPort = OltEponPort.Clone();
			return result;
		    
		}
    	
		/// <summary>
		/// Interface version of clone to implement ICloneable
		/// </summary>
		/// <returns></returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region ToGetRequest Members
		
		/// <summary>
		/// Creates a GetUnicastDiscoveryLinkMacsRequest from the SetUnicastDiscoveryLinkMacsResponse,
        /// suitable for sending if the object is used as a request to a device.
		/// </summary>
		/// <returns>The new object</returns>
		public GetUnicastDiscoveryLinkMacsRequest ToGetRequest()
		{
			GetUnicastDiscoveryLinkMacsRequest result = new GetUnicastDiscoveryLinkMacsRequest();
			// Only the port can carry over because this reply holds nothing else. The new Get
			// request asks for the list again on the same port.
			result.OltEponPort = OltEponPort.Clone();
			return result;
		}
		#endregion
	}
}
