/*
 * Sends a firmware restart request over a held OLT connection. TrySend builds an empty request and
 * returns the result without throwing on a failed exchange, and Send throws on a failed result.
 * The message carries no data, so Pack and Unpack read and write nothing. Any two instances
 * compare equal, whatever connection each holds.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class FirmwareRestartUtil : PackableNotifyBase, ICloneable, IEquatable<FirmwareRestartUtil>
    {
        private OltCommunication olt;

        public FirmwareRestartUtil(OltCommunication olt) 
        {
            ReInitializeOltConnection(olt);
        }
        public FirmwareRestartUtil() : this(null)
        {}

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }


        // simplified interface - do the mess required and simply raise exception on failure
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        public FirmwareRestartRequest.SendResult TrySend()
        {
            FirmwareRestartRequest request = new FirmwareRestartRequest();

            // Nothing is copied back from the response, since neither the request nor the response
            // has fields.
            FirmwareRestartRequest.SendResult result = request.TrySend(olt);

            return result;          
        }

        public FirmwareRestartUtil Clone()
        {
            // The clone holds the same connection object as the original.
            FirmwareRestartUtil retval = new FirmwareRestartUtil(olt);
            return retval;
        }
        object ICloneable.Clone() { return this.Clone(); }

        public bool Equals(FirmwareRestartUtil other)
        {
            if (other == null)
                return false;

            return true;
                    
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
    }
}
