/*
 * Exposes the response's FirstReceive strobe value, an OltStrobeSingle, under the internal name
 * "FirstReceive" and the display name "First Receive".
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_FirstReceiveFieldDescriptor : FieldDescriptor<OltStrobeSingle, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_FirstReceiveFieldDescriptor()
            : base("FirstReceive",
               "First Receive",
               @"First receive strobe parameters")
        {
        }

        /// <summary>
        /// Response parent only. ToSetRequest copies this value into the set request as a clone.
        /// </summary>
        public override OltStrobeSingle GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.FirstReceive;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, OltStrobeSingle value)
        {
            parent.FirstReceive = value;
        }
    }
}
