/*
 * Adds message ID 413, cloning and conversion to a Set request on top of GetWdmModeResponseBase.
 * That base owns the WdmModeEnabled flag and its one-byte wire format.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetWdmModeResponse : GetWdmModeResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetWdmModeResponse>
    {
        ushort IMessagePart.MessageID { get { return 413; } }

        


#region Constructors

public GetWdmModeResponse()
            : base()
        {
        }



#endregion

#region IEquatable_Members

/// <summary>
/// A null argument gives false; otherwise the base compares the flag.
/// </summary>
public bool Equals(GetWdmModeResponse other)
        {
            if (other == null)
                return false;

            return base.Equals((GetWdmModeResponseBase)other);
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

/// <summary>
/// This class adds no fields, so the length stays at the base's single byte.
/// </summary>
public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

#endregion
#region ICloneable_Members

public GetWdmModeResponse Clone()
        {
			GetWdmModeResponse ret = new GetWdmModeResponse();

			ret.WdmModeEnabled = this.WdmModeEnabled;

return ret;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

#endregion


	
/// <summary>
/// The flag is a bool, so it is copied by value and the new request shares nothing with this
/// response.
/// </summary>
public SetWdmModeRequest ToSetRequest()
        {
            SetWdmModeRequest ret = new SetWdmModeRequest();

            ret.WdmModeEnabled = this.WdmModeEnabled;

            return ret;
        }


    }
}
