/*
 * Holds the reply to message 564 and, through its base class, the DestID that the reply echoes.
 * The request's send methods create a new instance of this type and pass it to olt.Send together
 * with the request; the request's SendResult then compares the two DestID values. Packing, length
 * and equality all defer to the base class, and the clone and conversion methods copy only DestID.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Add dynamic entries for a destination
    /// </summary>
    public class AddDestinationDynamicEntriesResponse :
        GetDestinationDynamicEntriesRequestBase,
        IMessageResponse,
        IMessagePart,
        IBytePackable,
        ICloneable,
        IEquatable<AddDestinationDynamicEntriesResponse>
    {
        public AddDestinationDynamicEntriesResponse()
        {
        }

        #region Send Functions

        /// <summary>
        /// Must stay equal to the request's MessageID and to the 564 registered in the descriptor.
        /// </summary>
        ushort IMessagePart.MessageID
        {
			get { return 564; }
        }

        #endregion

        #region IEquatable<AddDestinationDynamicEntriesResponse> Members

        /// <summary>
        /// Determines whether the specified
        /// AddDestinationDynamicEntriesResponse is equal to the current
        /// AddDestinationDynamicEntriesResponse.
        /// </summary>
        public new bool Equals(AddDestinationDynamicEntriesResponse other)
        {
            // A null argument returns false instead of throwing; any other value is compared by
            // the base class's Equals.
            if ((object)other == null)
            {
                return false;
            }
			
            return base.Equals(other);
        }

        #endregion

        #region PackableNotifyBase Members

        /// <summary>
        /// Pack, Unpack and GetByteLength add nothing to the base class, so the wire layout is
        /// whatever the base class defines.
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

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            int byteCount = base.GetByteLength();
            return byteCount;
        }
        
        #endregion

        #region ICloneable Member

        public new AddDestinationDynamicEntriesResponse Clone()
        {
            AddDestinationDynamicEntriesResponse result =
                new AddDestinationDynamicEntriesResponse();
            
            result.DestID = this.DestID;

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// ToGetRequest and ToDeleteResponse are the methods the descriptor's response converters
        /// call.
        /// </summary>
        public new GetDestinationDynamicEntriesRequest ToGetRequest()
        {
            GetDestinationDynamicEntriesRequest result =
                new GetDestinationDynamicEntriesRequest();
            
            result.DestID = this.DestID;
            
            return result;
        }

        public new DeleteDestinationDynamicEntriesResponse ToDeleteResponse()
        {
            DeleteDestinationDynamicEntriesResponse result =
                new DeleteDestinationDynamicEntriesResponse();
            
            result.DestID = this.DestID;
            
            return result;
        }
        #endregion
    }
}
