/*
 * Exposes the response's SecondReceive strobe value, an OltStrobeSingle, under the internal name
 * "SecondReceive" and the display name "Second Receive".
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_SecondReceiveFieldDescriptor : FieldDescriptor<OltStrobeSingle, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_SecondReceiveFieldDescriptor()
            : base("SecondReceive",
               "Second Receive",
               @"Second receive strobe parameters")
        {
        }

        /// <summary>
        /// Response parent only. The value is cloned when the response is copied or converted to a
        /// set request.
        /// </summary>
        public override OltStrobeSingle GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.SecondReceive;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, OltStrobeSingle value)
        {
            parent.SecondReceive = value;
        }
    }
}
