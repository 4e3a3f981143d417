/*
 * Reads or writes the configuration state for one OUI. SetToGetMessage and SetToSetMessage pair
 * the request type with TelbezoGetConfig or TelbezoSetConfig. oui starts at Oui.Default, and
 * reserved is packed as a byte like the other fields.
 */
using OltCommunicationLib;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region HostIfTelbezoConfiguration
    public class HostIfTelbezoConfiguration : AutoPackMessage, IGetMessage, ISetMessage
    {
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Get, MessageIds.TelbezoGetConfig);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Request | MessageTypes.Set, MessageIds.TelbezoSetConfig);
        }

        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.HideFromCliPrintout)]
        public Oui oui = Oui.Default;
        [MessageField(PackAttributes.Pack_4_Bytes)]
        public TelbezoConfigurationState state;
        [MessageField(PackAttributes.Pack_4_Bytes | PackAttributes.CliPrintoutIsOnelinePrefix)]
        public byte reserved;
    }
    #endregion
}
