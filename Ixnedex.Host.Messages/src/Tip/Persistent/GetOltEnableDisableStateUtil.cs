/*
 * Keeps a local copy of an OLT's enabled state and refreshes it by querying the device with
 * message 275. TryGet sends a new request over the stored connection and copies Enabled from the
 * reply only on success, so a failed query leaves the previous value. Get does the same and throws
 * on errors. The connection can be replaced with ReInitializeOltConnection and takes no part in
 * equality or serialization, which cover Enabled alone as one byte.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetOltEnableDisableStateUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltEnableDisableStateUtil>
    {
        private OltCommunication olt = null;

        bool enabled;

        public GetOltEnableDisableStateUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            enabled = false;
        }

        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection has to supply one before Get or
        /// TryGet is called.
        /// </summary>
        public GetOltEnableDisableStateUtil()
            : this(null)
        {
        }

        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if (value == Enabled)
                    return;

                enabled = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOltEnableDisableStateRequest.SendResult TryGet()
        {

            GetOltEnableDisableStateRequest request =
               new GetOltEnableDisableStateRequest();

            GetOltEnableDisableStateRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                Enabled = result.Response.Enabled;
            }

            return result;
        }


        /// <summary>
        /// The copy shares the same connection object but has its own Enabled value.
        /// </summary>
        public GetOltEnableDisableStateUtil Clone()
        {
            GetOltEnableDisableStateUtil ret = new GetOltEnableDisableStateUtil(olt);

            ret.Enabled = Enabled;

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(GetOltEnableDisableStateUtil other)
        {
            if (other == null)
                return false;


            if (!Enabled.Equals(other.Enabled))
                return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Enabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Enabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
        }
    }
}
