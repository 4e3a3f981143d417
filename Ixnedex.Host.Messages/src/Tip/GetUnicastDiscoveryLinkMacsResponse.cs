/*
 * Adds message ID 533, cloning and conversion on top of the response base. The base holds the
 * port, the count and the MAC list, and does all packing, sizing and comparison; the overrides
 * here only call through to it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetUnicastDiscoveryLinkMacsResponse : GetUnicastDiscoveryLinkMacsResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetUnicastDiscoveryLinkMacsResponse>
    {
        ushort IMessagePart.MessageID { get { return 533; } }

        


#region Constructors

public GetUnicastDiscoveryLinkMacsResponse()
            : base()
        {
        }



#endregion

#region IEquatable_Members

/// <summary>
/// A null argument gives false; otherwise the field-by-field comparison is left to the base.
/// </summary>
public bool Equals(GetUnicastDiscoveryLinkMacsResponse other)
        {
            if (other == null)
                return false;

            return base.Equals((GetUnicastDiscoveryLinkMacsResponseBase)other);
        }

#endregion

#region IPackable_Members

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

public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

#endregion
#region ICloneable_Members

/// <summary>
/// Deep-copies the port and the MAC list, so both must be non-null. The count isn't copied, since
/// its descriptor marks it as not settable.
/// </summary>
public GetUnicastDiscoveryLinkMacsResponse Clone()
        {
			GetUnicastDiscoveryLinkMacsResponse ret = new GetUnicastDiscoveryLinkMacsResponse();

			ret.OltEponPort = this.OltEponPort.Clone();
			ret.LinkMacs = this.LinkMacs.Clone();

return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

#endregion


	
/// <summary>
/// Builds a Set request from what was read. The clones keep the new request independent of this
/// response, so editing one leaves the other unchanged.
/// </summary>
public SetUnicastDiscoveryLinkMacsRequest ToSetRequest()
        {
            SetUnicastDiscoveryLinkMacsRequest ret = new SetUnicastDiscoveryLinkMacsRequest();

            ret.OltEponPort = this.OltEponPort.Clone();
            ret.LinkMacs = this.LinkMacs.Clone();

            return ret;
        }


    }
}
