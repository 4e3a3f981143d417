using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class representing the mandatory fields in the <see cref="MessageConstantsTip.TipGetDiscoveryParametersResponse">TipGetDiscoveryParametersResponse (0x16C)</see> response message.
    /// <para />
    /// <see href="GetDiscoveryParametersResponse.html">View help for MessageGetDiscoveryParams</see>
    /// </summary>
    public class GetDiscoveryParametersResponse : GetDiscoveryParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetDiscoveryParametersResponse>
    {
        #region Constructors
        /// <summary>
        /// Initialize a new instance of the GetDiscoveryParametersResponse class.
        /// </summary>
        public GetDiscoveryParametersResponse()
            : base()
        {
        }
        #endregion
        
        ushort IMessagePart.MessageID
        {
            // Same ID as the request, 364 (0x16C).
            get { return 364;}
        }

        public bool Equals(GetDiscoveryParametersResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // All fields live in the base class, so equality is delegated to it.
            return base.Equals(other);
      
            }


        public override void Pack(BinaryWriter writer)
        {
            // No extra fields are written here; the base class defines the wire layout.
            base.Pack(writer);

        
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
   
        }
        
              
        public override int GetByteLength()
        {
            int sizeBytes = base.GetByteLength();
                
            return sizeBytes;
        }


        /// <summary>
        /// Make a deep copy
        /// </summary>
        public GetDiscoveryParametersResponse Clone()
        {
            GetDiscoveryParametersResponse value = new GetDiscoveryParametersResponse();
            // Port is a reference that must be cloned; Period and GrantLength are copied by plain
            // assignment.
            value.Port = this.Port.Clone();
            value.Period = this.Period;
            value.GrantLength = this.GrantLength;

            return value;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Convert a GetDiscoveryParametersResponse instance into a SetDiscoveryParametersRequest instance
        /// by copying the parameters with the same names in both. This can be useful
        /// when using a message in a GET and SET command set method.
        /// </summary>
        public SetDiscoveryParametersRequest ToSetRequest()
        {
            // Builds a Set request holding the values just read, so a read-modify-write cycle
            // needs no manual copying.
            SetDiscoveryParametersRequest result = new SetDiscoveryParametersRequest();
            result.Port = this.Port.Clone();
            result.Period = this.Period;
            result.GrantLength = this.GrantLength;
            return result;
        }

    }
}
