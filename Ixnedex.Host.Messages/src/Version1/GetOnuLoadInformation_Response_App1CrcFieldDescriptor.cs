/*
 * Exposes the App1Crc value of a load information response as a readable and writable uint field,
 * shown in hexadecimal. Get and set pass straight through to the response's property, so the
 * descriptor holds no value of its own.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OltCommunication;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1 {
    internal class GetOnuLoadInformation_Response_App1CrcFieldDescriptor : 
            FieldDescriptor<uint, GetOnuLoadInformationResponse> {

        public GetOnuLoadInformation_Response_App1CrcFieldDescriptor () : 
                base ("App1Crc", "App1 Crc", "CRC of the second app load") {
            //empty            
        }


        public override FieldDisplayMode DisplayMode {
            get {
                return FieldDisplayMode.Hex;
            }
        }

        public override uint GetValue (GetOnuLoadInformationResponse parent) {
            return parent.App1Crc;
        }

        public override void SetValue (
                GetOnuLoadInformationResponse parent,
                uint value) {
            parent.App1Crc = value;
        }
    }
}
