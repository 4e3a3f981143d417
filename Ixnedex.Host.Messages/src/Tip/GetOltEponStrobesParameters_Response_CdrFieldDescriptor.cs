/*
 * Exposes the response's Cdr strobe value, an OltStrobeSingle, under the name "Cdr".
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
  internal class GetOltEponStrobesParameters_Response_CdrFieldDescriptor : FieldDescriptor<OltStrobeSingle, GetOltEponStrobesParametersResponseBase>
    {
        public GetOltEponStrobesParameters_Response_CdrFieldDescriptor()
            : base("Cdr",
               "Cdr",
               @"CDR strobe parameters")
        {
        }

        /// <summary>
        /// Reads and writes the property directly. Clone and ToSetRequest copy this value with its
        /// own Clone.
        /// </summary>
        public override OltStrobeSingle GetValue(GetOltEponStrobesParametersResponseBase parent)
        {
            return parent.Cdr;
        }

        public override void SetValue(GetOltEponStrobesParametersResponseBase parent, OltStrobeSingle value)
        {
            parent.Cdr = value;
        }
    }
}
