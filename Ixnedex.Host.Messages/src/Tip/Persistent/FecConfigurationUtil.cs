using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    #region Declarations

    public partial class FecConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<FecConfigurationUtil>
    {
        /// <summary>
        /// May be null when built through the parameterless constructor; TryGet and TrySet then
        /// pass null into TrySend.
        /// </summary>
        private OltCommunication olt;
        private Utilities.PortLabel eponPort;
        private byte sfecAllowedBitErrors;
        private byte tfecAllowedBitErrors;

        public Utilities.PortLabel EponPort
        {
            get { return eponPort; }
            set { 
                // Comparing before the null check means assigning null while the port is already
                // null returns quietly instead of throwing.
                if (value == EponPort) return;
                if (value == null) throw new ArgumentNullException();
                eponPort = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort")); 
            }
        }

        public byte SfecAllowedBitErrors
        {
            get { return sfecAllowedBitErrors; }
            set { 
                // Skipping equal values keeps PropertyChanged from firing for writes that change
                // nothing.
                if (value == SfecAllowedBitErrors) return;
                sfecAllowedBitErrors = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("SfecAllowedBitErrors")); 
            }
        }

        public byte TfecAllowedBitErrors
        {
            get { return tfecAllowedBitErrors; }
            set { 
                if (value == TfecAllowedBitErrors) return;
                tfecAllowedBitErrors = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("TfecAllowedBitErrors")); 
            }
        }
    }
    #endregion
    #region Functions

    public partial class FecConfigurationUtil
    {
        /// <summary>
        /// Replaces only the connection; the cached port and limits are left as they are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        ///<summary>
        ///Performs a Get on this object, throwing any connection, response or error exceptions that result in an error.
        ///Upon success, all properties get filled in with their new values.
        ///</summary>
        ///<exception cref="ResponseErrorException">There was a non-AckNack as a response to the message</exception>
        ///<exception cref="OltConnectionException">Communications are not connected or not non-was lost during the message transaction</exception>
        ///<exception cref="ResponseErrorException">There was an AckNack rejection as a response to the message</exception>
        public void Get()
        {
            // Throws on any failure; after a failure the properties still hold their earlier
            // values.
            TryGet().ThrowErrorExceptions();
        }

        ///<summary>Performs a Get on this object and checks for connection, response, and error problems. If no error occurred,
        ///all the properties get filled in with their new values</summary>
        public GetFecConfigurationRequest.SendResult TryGet()
        {
            // Only the port is sent; the response supplies both limits.
            var request = new GetFecConfigurationRequest();
            request.EponPort = EponPort;
            var result = request.TrySend(olt);
            // On failure nothing is copied back, so the object keeps its previous state.
            if (result.IsSuccess)
            {
                // Assigning the returned port raises PropertyChanged only if the device reported a
                // different one.
                EponPort = result.Response.EponPort;
                SfecAllowedBitErrors = result.Response.SfecAllowedBitErrors;
                TfecAllowedBitErrors = result.Response.TfecAllowedBitErrors;
            }
            return result;
        }

        ///<summary>
        ///Performs a set on this object, throwing any connection, response or error exceptions that result in an error.
        ///</summary>
        ///<exception cref="ResponseErrorException">There was a non-AckNack as a response to the message</exception>
        ///<exception cref="OltConnectionException">Communications are not connected or not non-was lost during the message transaction</exception>
        ///<exception cref="ResponseErrorException">There was an AckNack rejection as a response to the message</exception>
        ///<include file='Shared.XML' path='//remarks'/>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        ///<summary>
        ///Performs a set on this object and check for connection/error/response problems.
        ///Returns <see cref="OltCommunicationLib.SendRawMessageResponse"/>, with success or exceptions.
        ///Upon success, the properties get set to the response value (in case the OLT applies rounding/limiting/etc).
        ///</summary>
        public SetFecConfigurationRequest.SendResult TrySet()
        {
            var request = new SetFecConfigurationRequest();
            request.EponPort = EponPort;
            request.SfecAllowedBitErrors = SfecAllowedBitErrors;
            request.TfecAllowedBitErrors = TfecAllowedBitErrors;
            // The request carries the local values as they are, with no range check beyond the
            // byte type.
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only the port is taken back from the response; the two limits stay as they were
                // sent.
                EponPort = result.Response.EponPort;
            }
            return result;
        }

        public FecConfigurationUtil()
            : this(null) //initializes everything
        {
        }

        public FecConfigurationUtil(OltCommunication olt) : base()
        {
            ReInitializeOltConnection(olt);
            // Starts with an empty port label so Pack, Equals and Clone never meet a null port on
            // a new object.
            eponPort = new Utilities.PortLabel();
            sfecAllowedBitErrors = 0;
            tfecAllowedBitErrors = 0;
        }

        public FecConfigurationUtil Clone()
        {
            // The clone shares the same connection object rather than a copy of it.
            FecConfigurationUtil result = new FecConfigurationUtil(this.olt);
            // The port is cloned so that unpacking into the copy cannot change the original label.
            result.EponPort = this.EponPort.Clone();
            result.SfecAllowedBitErrors = this.SfecAllowedBitErrors;
            result.TfecAllowedBitErrors = this.TfecAllowedBitErrors;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #region IEquatable
        ///<summary>
        ///Checks this object to see if it is equal to other. Note: this is an exact 
        ///match, so any property that is different will cause the function to fail, 
        ///even if it means the same thing (for example "1900-12-20" and "20-DEC-1900" 
        ///would fail). Expect 0x1234 == 64 to fail and to get false, even if the OLT 
        ///(or this program) treats it as the same value.
        ///</summary>
        public bool Equals(FecConfigurationUtil other)
        {
            if((object)other == null) return false;
            // EponPort is never null here, since the constructor sets it and its setter refuses
            // null.
            if(!(EponPort.Equals(other.EponPort))) return false;
            if(!(SfecAllowedBitErrors.Equals(other.SfecAllowedBitErrors))) return false;
            if(!(TfecAllowedBitErrors.Equals(other.TfecAllowedBitErrors))) return false;
            return true;
        }
        #endregion IEquatable
        #region  byte data transformation functions

        /// <summary>
        /// Wire order is port, then the SFEC byte, then the TFEC byte, so Unpack must read in the
        /// same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
            writer.Write(SfecAllowedBitErrors);
            writer.Write(TfecAllowedBitErrors);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block so the exception names the field where the
            // data ran out or was bad.
            try {
                // The port is unpacked into the existing label instance, so no PropertyChanged
                // event is raised for it.
                EponPort.Unpack(reader);
            } catch(Exception) {
                throw new MessageUnpackException("EponPort");
            }
            try {
                // Going through the property raises PropertyChanged for every byte read that
                // differs from the current value.
                SfecAllowedBitErrors = reader.ReadByte();
            } catch(Exception) {
                throw new MessageUnpackException("SfecAllowedBitErrors");
            }
            try {
                TfecAllowedBitErrors = reader.ReadByte();
            } catch(Exception) {
                throw new MessageUnpackException("TfecAllowedBitErrors");
            }
        }

        #endregion byte data transformation functions

    }
    #endregion Functions
}
