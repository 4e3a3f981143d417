using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///  Clear OLT IPv6 DHCP relay agent insertion options
	/// </summary>
	public class ClearIpv6DhcpRelayAgentDestinationParametersRequest : PackableNotifyBase, IMessageRequest, IEquatable<ClearIpv6DhcpRelayAgentDestinationParametersRequest>
	{
		/// <summary>
		///  Default Constructor.  Initializes object to a default state.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersRequest()
		{
			//Init object types and default object values
			destID = 0;
		}
		
		/// <summary>
		///  Initializes object with optional field values
		/// </summary>
		/// <param name="destID">Destination ID</param>
		public ClearIpv6DhcpRelayAgentDestinationParametersRequest(UInt16 destID) :
			this()
		{
			// Goes through the setter, which raises a change event when the value is not 0.
			DestID = destID;
		}
		
		private UInt16 destID;
		/// <summary>
		///  Destination ID
		/// </summary>
		public UInt16 DestID
		{
			get { return destID; }
			set 
			{ 
				if (value == DestID) return;

				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		
		UInt16 IMessagePart.MessageID
		{
			// Must equal the response's ID and the descriptor's message ID, all 482.
			get { return 482; }
		}
		
		/// <summary>
		///  Sends this request using the specified communication object
		/// </summary>
		/// <param name="olt">The olt communication object</param>
		/// <returns>The result of the send</returns>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is supplied on each send to receive the reply.
			return new SendResult(olt.Send(this, 
				new ClearIpv6DhcpRelayAgentDestinationParametersResponse()));
		}

		/// <summary>
		///  Sends this request using the specified communication object and throws an exception on error
		/// </summary>
		/// <param name="olt">The olt communication object</param>
		/// <returns>The result of the send</returns>
		public SendResult Send(OltCommunication olt)
		{
			SendResult ret = TrySend(olt);
			// Send differs from TrySend only in throwing when the result reports an error.
			ret.ThrowErrorExceptions();
			return ret;
		}
		
		/// <summary>
		///  Sends this request using the specified communication object
		/// </summary>
		/// <param name="olt">The olt communication object</param>
		/// <param name="timeout">Timeout for send and reply</param>
		/// <returns>The result of the send</returns>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, 
				new ClearIpv6DhcpRelayAgentDestinationParametersResponse(),
				timeout));
		}

		/// <summary>
		///  Sends this request using the specified communication object and throws an exception on error
		/// </summary>
		/// <param name="olt">The olt communication object</param>
		/// <param name="timeout">Timeout for send and reply</param>
		/// <returns>The result of the send</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult ret = TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}
		
		/// <summary>
		///  Sends this request using the specified communication object
		/// </summary>
		/// <param name="olt">The olt communication object</param>
		/// <param name="timeoutMs">Timeout for send and reply, in milliseconds</param>
		/// <returns>The result of the send</returns>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			// Timeout is given in milliseconds here, unlike the TimeSpan overload.
			return new SendResult(olt.Send(this, 
				new ClearIpv6DhcpRelayAgentDestinationParametersResponse(),
				timeoutMs));
		}

		/// <summary>
		///  Sends this request using the specified communication object and throws an exception on error
		/// </summary>
		/// <param name="olt">The olt communication object</param>
		/// <param name="timeoutMs">Timeout for send and reply, in milliseconds</param>
		/// <returns>The result of the send</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult ret = TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}
		
		
			/// <summary>
			///  Holds the result of a send request with full error checking
			/// </summary>
			public class SendResult : SendMessageResponse
			{
				internal SendResult(SendMessageResponse result) : base(result)
				{
					//Do extra error checking here
					if (IsSuccess)
					{
						// A successful reply must echo the requested destination ID; a different
						// one throws IDFieldMismatchException from the constructor.
						if(!Request.DestID.Equals(Response.DestID))
							throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
					}
				}
				
				/// <summary>
				///  The send request that was used
				/// </summary>
				public new ClearIpv6DhcpRelayAgentDestinationParametersRequest Request 
				{
					// The cast holds because every send in this class passes this request type.
					get { return (ClearIpv6DhcpRelayAgentDestinationParametersRequest)(base.Request); }
				}
				
				/// <summary>
				///  The returned response
				/// </summary>
				public new ClearIpv6DhcpRelayAgentDestinationParametersResponse Response 
				{
					get { return (ClearIpv6DhcpRelayAgentDestinationParametersResponse)(base.Response); }
				}
			}
		
		
		/// <summary>
		///  Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns>
		/// True if the specified object is equal to this instance; otherwise, false.
		/// </returns>
		public bool Equals(ClearIpv6DhcpRelayAgentDestinationParametersRequest other)
		{
			if(other == null) return false;
			
			return DestID.Equals(other.DestID);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// The whole request body is the 16-bit destination ID, 2 bytes.
			writer.Write(DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				// A stream with fewer than 2 bytes is reported as a "DestID" failure.
				throw new MessageUnpackException("DestID");
			}
				
		}

		public virtual int GetByteLength()
		{
			int ret = 0;
			ret += 2;
			return ret;
		}
		
		public ClearIpv6DhcpRelayAgentDestinationParametersRequest Clone()
		{
			ClearIpv6DhcpRelayAgentDestinationParametersRequest ret = new ClearIpv6DhcpRelayAgentDestinationParametersRequest();
			ret.DestID = DestID;
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
	}

}
