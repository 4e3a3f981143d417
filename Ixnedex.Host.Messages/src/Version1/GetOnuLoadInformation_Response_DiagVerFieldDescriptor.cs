/*
 * Exposes the DiagVer value of a load information response as a readable and writable ushort
 * field. It is shown in hexadecimal like the CRC fields. Get and set pass straight through to the
 * response's property without keeping a value.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {
    internal class GetOnuLoadInformation_Response_DiagVerFieldDescriptor : 
            FieldDescriptor<ushort, GetOnuLoadInformationResponse> {

        public GetOnuLoadInformation_Response_DiagVerFieldDescriptor () : 
                base ("DiagVer", "Diag Ver", "Version number of the diagnostic load") {
            //empty            
        }


        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hex;
            }
        }

        public override ushort GetValue (GetOnuLoadInformationResponse parent) {
            return parent.DiagVer;
        }

        public override void SetValue (
                GetOnuLoadInformationResponse parent,
                ushort value) {
            parent.DiagVer = value;
        }
    }
}
