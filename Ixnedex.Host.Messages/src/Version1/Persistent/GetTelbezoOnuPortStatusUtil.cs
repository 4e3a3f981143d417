/*
 * Keeps a local copy of one ONU port's enabled state and refreshes it from an OLT. TryGet sends
 * GetTelbezoOnuPortStatusRequest for the current TargetPort over the stored connection. Only on
 * success does it copy the reply's port and Enabled flag into its own properties, raising change
 * notifications. Get does the same but throws on failure. Pack and Unpack persist only the port
 * label and flag, in the same 9-byte layout as GetTelbezoOnuPortStatusResponse; the connection is
 * not serialized.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetTelbezoOnuPortStatusUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuPortStatusUtil>
    {
        
        /// <summary>
        /// Read only by TryGet and left out of Equals, Pack and Unpack. It is null after the
        /// parameterless constructor.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabel targetPort;
        private bool enabled;
        public GetTelbezoOnuPortStatusUtil(OltCommunication olt) 
            :base()
        {
            ReInitializeOltConnection(olt);
            this.targetPort = new TelbezoOnuPortLabel();
            this.enabled = false;
            
        }
        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must supply one before Get or
        /// TryGet.
        /// </summary>
        public GetTelbezoOnuPortStatusUtil() : this(null) { }
        public TelbezoOnuPortLabel TargetPort 
        {
            get
            {
                return targetPort;
            }
            set
            {
                if(value == this.TargetPort) return;
                if(value == null) throw new ArgumentNullException();
                targetPort = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        public bool Enabled 
        {
            get
            {
                return enabled;
            }
            set
            {
                if(value == this.Enabled) return;
                enabled = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
            }
        }

        /// <summary>
        /// Swaps the connection used by later TryGet calls and leaves the stored port state
        /// unchanged.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        public GetTelbezoOnuPortStatusRequest.SendResult TryGet() 
        {
            GetTelbezoOnuPortStatusRequest request = new GetTelbezoOnuPortStatusRequest();
            // The request shares this object's label reference rather than a copy.
            request.TargetPort = TargetPort;
            GetTelbezoOnuPortStatusRequest.SendResult result = request.TrySend(olt);
            // On failure, TargetPort and Enabled keep their previous values and the result carries
            // the error.
            if(result.IsSuccess)
            {
                // The label is replaced by the reply's object, which SendResult has already
                // checked Equals the requested label.
                TargetPort = result.Response.TargetPort;
                Enabled = result.Response.Enabled;
            }
            return result;
        }
        

        public GetTelbezoOnuPortStatusUtil Clone()
        {
            // The clone shares the same connection object but gets its own copy of the label.
            var retval = new GetTelbezoOnuPortStatusUtil(olt);
            retval.TargetPort = this.TargetPort.Clone();
            retval.Enabled = this.Enabled;
            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares stored state only, so two utilities on different connections can still be
        /// Equal.
        /// </summary>
        public bool Equals(GetTelbezoOnuPortStatusUtil other) 
        {
            if (other == null) return false;
            if(!this.TargetPort.Equals(other.TargetPort)) return false;
            return this.Enabled.Equals(other.Enabled);
        }
        
        // ***************************************** Packing / Unpacking and size information
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
            writer.Write(this.Enabled);
        }
        public override void Unpack (BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            try
            {
                this.Enabled = reader.ReadBoolean();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Enabled");
            }
        }
    }
}
