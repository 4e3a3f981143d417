using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Use to get whether the OLT is currently in WDM Mode, see SetWdmMode for more information.
    /// </summary>
    public class GetWdmModeRequest : GetWdmModeRequestBase, IMessageRequest, IMessagePart, ICloneable, IEquatable<GetWdmModeRequest>
    {
        /// <summary>
        /// Message ID 413 must match GetWdmModeResponse and GetWdmModeDescriptor, because the
        /// request and its reply are paired by this shared ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 413; } }

        
        
        
        
#region Convenience_Methods

/// <summary>
/// The request has no fields of its own, so it packs only what GetWdmModeRequestBase writes.
/// </summary>
public GetWdmModeRequest()
            : base()
        {
        }

        
        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="SocketException"></exception>
        /// <exception cref="ObjectDisposedException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        public SendResult TrySend(OltCommunication olt)

        {
            // A fresh GetWdmModeResponse is passed in for the reply to be unpacked into. TrySend
            // does not throw on a non-successful error code; the caller checks the SendResult.
            return new SendResult(olt.Send(this, new GetWdmModeResponse()) );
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
            // Send differs from TrySend only here: an error code in the result is turned into an
            // exception instead of being returned.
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
            // Same as the untimed overload, but the wait for the reply is bounded. A timeout the
            // connection rejects surfaces as ArgumentOutOfRangeException.
            return new SendResult(olt.Send(this, new GetWdmModeResponse(), timeout));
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
            // Takes the timeout in milliseconds instead of as a TimeSpan. Otherwise it behaves
            // like the TimeSpan overload.
            return new SendResult(olt.Send(this, new GetWdmModeResponse(), timeoutMs));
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
/// A null argument is never equal. Otherwise equality is whatever GetWdmModeRequestBase compares.
/// </summary>
public bool Equals(GetWdmModeRequest other)
        {
            if (other == null)
                return false;

            // The cast selects the base-class Equals overload; calling Equals(other) here would
            // recurse into this method.
            return this.Equals((GetWdmModeRequestBase)other);
        }

#endregion


#region IPackable_Members

/// <summary>
/// Nothing is added after the base fields, so the wire layout is exactly the base layout.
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
/// Must stay in step with Pack: nothing extra is written, so the length is the base length.
/// </summary>
public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

#endregion
#region ICloneable_Members

public GetWdmModeRequest Clone()
        {
			// There are no fields to copy, so a new instance is a full clone.
			GetWdmModeRequest ret = new GetWdmModeRequest();

return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

#endregion


	
/// <summary>
/// Builds the matching Set reply. The Get request carries no values, so the result keeps its
/// defaults.
/// </summary>
public SetWdmModeResponse ToSetResponse()
        {
            SetWdmModeResponse ret = new SetWdmModeResponse();

            

            return ret;
        }


		
/// <summary>
/// Wraps the generic send result so Request and Response come back already cast to this message's
/// types.
/// </summary>
public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }
            /// <summary>
            /// The cast holds as long as the result came from one of this class's TrySend
            /// overloads.
            /// </summary>
            public new GetWdmModeRequest Request { get { return (GetWdmModeRequest)base.Request; } }
            /// <summary>
            /// Holds the GetWdmModeResponse passed to the connection in TrySend.
            /// </summary>
            public new GetWdmModeResponse Response { get { return (GetWdmModeResponse)base.Response; } }
        }
    }
}
