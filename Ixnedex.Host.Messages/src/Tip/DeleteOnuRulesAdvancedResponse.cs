using Ixnedex.Host.MessageFramework;
using System.IO;
using System;

namespace Ixnedex.Host.Messages.Tip        
{
/// <summary>
/// Delete reply with message ID 184; it carries only the ONU port from its base, with no rule data.
/// </summary>
public class DeleteOnuRulesAdvancedResponse : GetOnuRulesAdvancedRequestBase, IMessageResponse, ICloneable, IEquatable<DeleteOnuRulesAdvancedResponse>
{
    public DeleteOnuRulesAdvancedResponse()
    {
    }

    #region IMessagePart Members
    /// <summary>
    /// Must equal the request's 184 for request and reply to pair up.
    /// </summary>
    ushort IMessagePart.MessageID { get { return 184; } }
    #endregion
#region IEquatable<DeleteOnuRulesAdvancedResponse> members
    public bool Equals(DeleteOnuRulesAdvancedResponse other)
    {
        if (other == null) return false;

        if (base.Equals(other))
                    return true;

        return false;
    }
#endregion
#region PackableBase members
    public override void Pack(BinaryWriter writer)
    {
        base.Pack(writer);
    }
#endregion
#region PackableBase members
    public override void Unpack(BinaryReader reader)
    {
        base.Unpack(reader);
    }
#endregion
#region IHasByteLength members
    public override int GetByteLength()
    {
        var result = base.GetByteLength();
        return result;
    }
#endregion
#region ICloneable members

      /// <summary>
      /// Create a new object that is a copy of the current instance.
      /// </summary>
      /// <returns>
      /// A new object that is a copy of this instance.
      /// </returns>
        public DeleteOnuRulesAdvancedResponse Clone()
      {
            DeleteOnuRulesAdvancedResponse result = new DeleteOnuRulesAdvancedResponse();
      // Only the ONU port is copied, because it is the only field this response holds.
      result.OnuPort = this.OnuPort.Clone();
            return result;
      }

        object System.ICloneable.Clone()
        {
          return Clone();
        }
#endregion
                /// <summary>
                /// Creates a corresponding GetOnuRulesAdvancedRequest message and fills in
                /// the fields.
                /// </summary>
                public GetOnuRulesAdvancedRequest ToGetRequest()
                {
                    GetOnuRulesAdvancedRequest result = new GetOnuRulesAdvancedRequest();
                    result.OnuPort = OnuPort.Clone();
                    return result;
                }

                /// <summary>
                /// Creates a corresponding SetOnuRulesAdvancedResponse message and fills in
                /// the fields.
                /// </summary>
                public SetOnuRulesAdvancedResponse ToSetResponse()
                {
                    SetOnuRulesAdvancedResponse result = new SetOnuRulesAdvancedResponse();
                    result.OnuPort = OnuPort.Clone();
                    return result;
                }

    }
}
