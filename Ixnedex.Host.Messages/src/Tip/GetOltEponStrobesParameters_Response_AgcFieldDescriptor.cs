/*
 * Exposes the response's Agc strobe value, an OltStrobeSingle, to the framework under the name
 * "Agc".
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_AgcFieldDescriptor : FieldDescriptor<OltStrobeSingle, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_AgcFieldDescriptor()
            : base("Agc",
               "Agc",
               @"AGC strobe parameters")
        {
        }

        /// <summary>
        /// This descriptor has a response parent only, so it appears in the response list and the
        /// all-field list but not in the request list.
        /// </summary>
        public override OltStrobeSingle GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.Agc;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, OltStrobeSingle value)
        {
            parent.Agc = value;
        }
    }
}
