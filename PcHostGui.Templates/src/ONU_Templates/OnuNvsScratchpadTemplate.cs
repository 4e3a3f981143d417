/*
 * Keeps an ONU's NVS scratchpad as a byte list. Apply always writes a fixed 128-byte block built
 * from that list, and revert replaces the list with the bytes the device returns.
 */
using System;
using System.Collections.Generic;

using OltCommunicationLib;

using PcHostGui.Templates;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("NVS Scratchpad", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuNvsScratchpadTemplate : OnuSettingsTemplate
    {
        public List<Byte> Data { get; set; }

        public OnuNvsScratchpadTemplate()
        {
            Data = new List<Byte>();
        }

        protected override bool ApplySingleInner()
        {
            // Data is padded with zeros or cut to fit: 5 bytes are sent as those 5 plus 123 zeros,
            // and for 200 bytes only the first 128 are sent.
            Byte[] data = new Byte[128]; //max size of nvs scratchpad

            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (i < Data.Count) ? Data[i] : (byte)0;
            }

            SetOnuNvsScratchpadRequest req = new SetOnuNvsScratchpadRequest();
            req.Onu = Onu.Mac;
            req.Data.AddRange(data);
            return req.TrySend(Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            GetOnuNvsScratchpadRequest req = new GetOnuNvsScratchpadRequest();
            req.Onu = Onu.Mac;
            GetOnuNvsScratchpadRequest.SendResult res = req.TrySend(Comm.Comm);
            if (!res.IsSuccess)
                return false;

            // Data is replaced by a new list rather than refilled in place, so a list reference
            // taken earlier no longer follows the template.
            Data = new List<Byte>(res.Response.Data);
            return true;
        }
    }
}
