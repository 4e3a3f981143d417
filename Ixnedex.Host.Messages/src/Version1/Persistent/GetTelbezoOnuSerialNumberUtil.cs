/*
 * Keeps a local copy of one ONU's serial-number parameters, keyed by MAC address, and refreshes it
 * from an OLT. TryGet sends GetTelbezoOnuSerialNumberRequest for the current TargetMac over the
 * stored connection. When the exchange succeeds it takes the reply's TargetMac and Param objects.
 * Get does the same and throws on failure. Pack and Unpack write and read the MAC followed by the
 * parameter block, matching the GetTelbezoOnuSerialNumberResponse layout; the connection is not
 * serialized.
 */
using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetTelbezoOnuSerialNumberUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuSerialNumberUtil>
    {
        
        /// <summary>
        /// Null after the parameterless constructor; only TryGet reads it.
        /// </summary>
        private OltCommunication olt;
        private MacAddress targetMac;
        private TelbezoOnuSerialNumberParams param;
        public GetTelbezoOnuSerialNumberUtil(OltCommunication olt) 
            :base()
        {
            ReInitializeOltConnection(olt);
            this.targetMac = new MacAddress();
            this.param = new TelbezoOnuSerialNumberParams();
            
        }
        /// <summary>
        /// This constructor stores a null connection, so ReInitializeOltConnection must be called
        /// with one before Get or TryGet.
        /// </summary>
        public GetTelbezoOnuSerialNumberUtil() : this(null) { }
        public MacAddress TargetMac 
        {
            get
            {
                return targetMac;
            }
            set
            {
                if(value == this.TargetMac) return;
                if(value == null) throw new ArgumentNullException();
                targetMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
        }

        public TelbezoOnuSerialNumberParams Param 
        {
            get
            {
                return param;
            }
            set
            {
                if(value == this.Param) return;
                if(value == null) throw new ArgumentNullException();
                param = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }
        public GetTelbezoOnuSerialNumberRequest.SendResult TryGet() 
        {
            GetTelbezoOnuSerialNumberRequest request = new GetTelbezoOnuSerialNumberRequest();
            // Passes the stored MacAddress object itself to the request.
            request.TargetMac = TargetMac;
            GetTelbezoOnuSerialNumberRequest.SendResult result = request.TrySend(olt);
            // A failed exchange leaves TargetMac and Param as they were.
            if(result.IsSuccess)
            {
                TargetMac = result.Response.TargetMac;
                // Param now refers to the reply's object, not a copy, so the response and this
                // utility share it.
                Param = result.Response.Param;
            }
            return result;
        }
        

        public GetTelbezoOnuSerialNumberUtil Clone()
        {
            // The clone shares the connection, but the MAC and parameter block are cloned so
            // Unpack on one object cannot alter the other.
            var retval = new GetTelbezoOnuSerialNumberUtil(olt);
            retval.TargetMac = this.TargetMac.Clone();
            retval.Param = this.Param.Clone();
            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetTelbezoOnuSerialNumberUtil other) 
        {
            if (other == null) return false;
            // The connection is excluded; equality covers TargetMac and then Param.
            return this.TargetMac.Equals(other.TargetMac)
                     &&  this.Param.Equals(other.Param);
        }
        
        // ***************************************** Packing / Unpacking and size information
        public override void Pack(BinaryWriter writer)
        {
            this.TargetMac.Pack(writer);
            this.Param.Pack(writer);
        }
        public override void Unpack (BinaryReader reader)
        {
            try
            {
                // Any failure reading the MAC is reported as "TargetMac" without an inner path,
                // while a Param failure keeps its FailurePath.
                this.TargetMac.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }
            try
            {
                this.Param.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("Param", e.FailurePath);
            }
        }
    }
}
