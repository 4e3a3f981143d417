using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using System.IO;
using Utilities;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates.Velbenex
{
    [OnuSettings("Velbenex Functions", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuVelbenexFunctionsTemplate : OnuSettingsTemplate
    {
        public OnuVelbenexFunctionsTemplate()
        { }

        /// <summary>
        /// Send a Velbenex Extended OAM PDU to the ONU
        /// </summary>
        /// <param name="opcode">The Code to send</param>
        /// <param name="writeFields">Provide the set parameters we wish to send with the request</param>
        /// <param name="readFields">Provide the set parameters we wish to read from the response</param>
        public bool SendVendorOam(VelbenexOpcode opcode, Action<BigEndianBinaryWriter> writeFields, Action<BigEndianBinaryReader> readFields)
        {
            // Frame layout: the 3-byte OUI, then a 2-byte opcode, then the caller's fields, all
            // big-endian.
            MemoryStream stream = new MemoryStream();
            BigEndianBinaryWriter writer = new BigEndianBinaryWriter(stream);
            writer.Write(Oui.Velbenex.ouiBytes);
            writer.Write((ushort)opcode);
            writeFields(writer);
            TransmitVendorOamPduRequest request = new TransmitVendorOamPduRequest();
            request.Link = this.Onu.Mac;
            request.ToSend.AddRange(stream.ToArray());
            if (readFields != null)
            {
                TransmitVendorOamPduRequest.SendResult result = request.TrySend(Comm.Comm);
                if (result.IsSuccess)
                {
                    MemoryStream response = new MemoryStream(result.Response.ToSend.ToArray());
                    // Skips the 3-byte OUI and 2-byte opcode at the start of the reply, so
                    // readFields begins at the payload.
                    response.Seek(5, SeekOrigin.Begin); //Download and admin response are packaged as Velbenex and OPCODE
                    BigEndianBinaryReader responseReader = new BigEndianBinaryReader(response);
                    readFields(responseReader);
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // When there is no reader, the request is sent with a 0 argument and true is
                // returned whatever the outcome.
                request.TrySend(this.Comm.Comm, 0);
                return true;
            }
        }
    }
}
