using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Use to read MAC addresses from the link MAC table from a specific OLT EPON port.
    /// </summary>
    public class GetUnicastDiscoveryLinkMacsRequest : GetUnicastDiscoveryLinkMacsRequestBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<GetUnicastDiscoveryLinkMacsRequest>
    {
        /// <summary>
        /// Message ID 533 must match GetUnicastDiscoveryLinkMacsResponse and the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 533; } }

        
        
        
        
#region Convenience_Methods

/// <summary>
/// Leaves OltEponPort at the base default. Set it before sending, since it selects the port that is
/// read.
/// </summary>
public GetUnicastDiscoveryLinkMacsRequest()
            : base()
        {
        }

        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="FormatException"></exception>
        /// <exception cref="OverflowException"></exception>
        public GetUnicastDiscoveryLinkMacsRequest(PortLabel oltEponPort) : this()
        {
            // OltEponPort is the ID field; the reply must echo it back, or SendResult throws.
            this.OltEponPort = oltEponPort;
        }

        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="SocketException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        public SendResult TrySend(OltCommunication olt)

        {
            // A fresh response object is passed in for the reply to be unpacked into. Error codes
            // are returned, not thrown.
            return new SendResult(olt.Send(this, new GetUnicastDiscoveryLinkMacsResponse()) );
        }

        /// <exception cref="TipOltErrorException">The response had a non-successful error code and this call properly detected and threw this error.</exception>
        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="SocketException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        public SendResult Send(OltCommunication olt)

        {
            // Error codes in the result are thrown after the port echo check in SendResult has
            // already run.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="SocketException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)

        {
            // Bounded wait for the reply. Out-of-range timeouts surface as
            // ArgumentOutOfRangeException.
            return new SendResult(olt.Send(this, new GetUnicastDiscoveryLinkMacsResponse(), timeout));
        }

        /// <exception cref="TipOltErrorException">The response had a non-successful error code and this call properly detected and threw this error.</exception>
        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="SocketException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)

        {
            // Throws on an error code in the same way as the untimed Send.
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="SocketException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)

        {
            // Timeout is given in milliseconds; otherwise this is the same as the TimeSpan
            // overload.
            return new SendResult(olt.Send(this, new GetUnicastDiscoveryLinkMacsResponse(), timeoutMs));
        }

        /// <exception cref="TipOltErrorException">The response had a non-successful error code and this call properly detected and threw this error.</exception>
        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="SocketException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)

        {
            // Throws on an error code in the same way as the other Send overloads.
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

#region IEquatable_Members

/// <summary>
/// A null argument is never equal. The cast selects the base comparison and avoids recursion.
/// </summary>
public bool Equals(GetUnicastDiscoveryLinkMacsRequest other)
        {
            if (other == null)
                return false;

            return this.Equals((GetUnicastDiscoveryLinkMacsRequestBase)other);
        }

#endregion


#region IPackable_Members

/// <summary>
/// Adds nothing after the base fields.
/// </summary>
public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
}

public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

}

#endregion
#region IHasByteLength_Members

/// <summary>
/// Must match Pack: the length is exactly the base length.
/// </summary>
public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

#endregion
#region ICloneable_Members

public GetUnicastDiscoveryLinkMacsRequest Clone()
        {
			GetUnicastDiscoveryLinkMacsRequest ret = new GetUnicastDiscoveryLinkMacsRequest();

			// The port label is cloned so that the copy and the original do not share a PortLabel
			// object.
			ret.OltEponPort = this.OltEponPort.Clone();	
	

return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

#endregion


	
/// <summary>
/// Copies only the port into the Set reply; the request carries no MAC list to copy.
/// </summary>
public SetUnicastDiscoveryLinkMacsResponse ToSetResponse()
        {
            SetUnicastDiscoveryLinkMacsResponse ret = new SetUnicastDiscoveryLinkMacsResponse();

            ret.OltEponPort = this.OltEponPort.Clone();

            return ret;
        }


		
/// <summary>
/// Adds a check that the reply belongs to the port that was asked about.
/// </summary>
public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                
                // The check runs only on success; a failed reply may not carry a meaningful port.
                if (base.IsSuccess)
                {
                   // A reply for a different port throws IDFieldMismatchException from the
                   // constructor, so TrySend throws too, instead of returning.
                   if(!Request.OltEponPort.Equals(Response.OltEponPort))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}",Request.OltEponPort, Response.OltEponPort));
                    
                }

            }
            /// <summary>
            /// The cast holds when the result came from this class's TrySend overloads.
            /// </summary>
            public new GetUnicastDiscoveryLinkMacsRequest Request { get { return (GetUnicastDiscoveryLinkMacsRequest)base.Request; } }
            public new GetUnicastDiscoveryLinkMacsResponse Response { get { return (GetUnicastDiscoveryLinkMacsResponse)base.Response; } }
        }
    }
}
