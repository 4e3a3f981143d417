/*
 * Exposes the DiagCrc value of a load information response as a readable and writable uint field,
 * shown in hexadecimal. Get and set pass straight through to the response's property, so the
 * descriptor itself keeps no state.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {
    internal class GetOnuLoadInformation_Response_DiagCrcFieldDescriptor : 
            FieldDescriptor<uint, GetOnuLoadInformationResponse> {

        public GetOnuLoadInformation_Response_DiagCrcFieldDescriptor () : 
                base ("DiagCrc", "Diag Crc", "CRC of the diagnostic load") {
            //empty            
        }


        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hex;
            }
        }

        public override uint GetValue (GetOnuLoadInformationResponse parent) {
            return parent.DiagCrc;
        }

        public override void SetValue (
                GetOnuLoadInformationResponse parent,
                uint value) {
            parent.DiagCrc = value;
        }
    }
}
