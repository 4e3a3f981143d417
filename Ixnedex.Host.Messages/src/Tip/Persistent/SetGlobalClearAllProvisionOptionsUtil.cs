using System;
using System.IO;
using Utilities;
using System.ComponentModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Holds the clear-options mask together with a connection so the message can be sent in one
    /// call.
    /// </summary>
    public class SetGlobalClearAllProvisionOptionsUtil
        : PackableNotifyBase
        , ICloneable
        , IEquatable<SetGlobalClearAllProvisionOptionsUtil>
    {
        private OltCommunicationLib.OltCommunication olt;

        /// <summary>
        ///   1=DEL UNI, 2=DEL LLID, 4=DEL LINK LLIDS
        /// </summary>
        private uint options;

        /// <summary>
        /// A null connection is accepted here and only fails once TrySet sends.
        /// </summary>
        public SetGlobalClearAllProvisionOptionsUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            options = 0x0;
        }

        public SetGlobalClearAllProvisionOptionsUtil()
            :this(null)
        {}
        
        /// <summary>
        ///   1=DEL UNI, 2=DEL LLID, 4=DEL LINK LLIDS
        /// </summary>
        public uint Options
        {
            get { return options; }
            set
            {
                if (value == Options)
                    return;
                // The same 0 to 7 bound as the request, so any value stored here can always be
                // copied into a request without throwing.
                if (value < 0x0)
                    throw new ArgumentOutOfRangeException("Options cannot be less than 0");
                if (value > 0x7)
                    throw new ArgumentOutOfRangeException("Options cannot be greater than 7");
                options = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Options"));
            }
        }
                
        /// <summary>
        ///   Takes a new OltCommunication object to work with.
        /// </summary>
        /// <param name="olt"></param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        
        /// <summary>
        ///   Sends the message with the given values.  This method throws exceptions when errors occur.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        ///   Sends the message with the given values.  This method notifies errors using a send result enum.
        /// </summary>
        public SetGlobalClearAllProvisionOptionsRequest.SendResult TrySet()
        {
            SetGlobalClearAllProvisionOptionsRequest request = new SetGlobalClearAllProvisionOptionsRequest();
            request.Options = Options;
            // Nothing is copied back from the reply, because it has no body.
            var olresult = request.TrySend(olt);

            return olresult;
        }

        /// <summary>
        ///   Returns a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public SetGlobalClearAllProvisionOptionsUtil Clone()
        {
            // The clone shares the same connection object.
            SetGlobalClearAllProvisionOptionsUtil ret = new SetGlobalClearAllProvisionOptionsUtil(olt);
            ret.Options = Options;

            return ret;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        

        public bool Equals(SetGlobalClearAllProvisionOptionsUtil other)
        {
            if (other == null)
                return false;
            return (Options.Equals(other.Options));
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write((uint)Options);
        }
        public override void Unpack(BinaryReader reader)
        {
            // An out-of-range value read from the stream is reported as a MessageUnpackException
            // for Options.
            try { Options = (uint)reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Options"); }
        }
    }
}
