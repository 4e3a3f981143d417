using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Class for retrieving and updating OAM rate
    /// </summary>
    public class OamRateUtil : PackableNotifyBase,
        ICloneable, IEquatable<OamRateUtil>
    {
        #region Fields and Constructors

        /// <summary>
        /// May be null when built with the parameterless constructor. In that case Get and Set pass
        /// null to the request's TrySend.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// These three bytes are packed in this order: MinRate, MaxRate, OamTimeout. Pack and
        /// Unpack must keep that order, giving 3 bytes in all.
        /// </summary>
        private byte minRate;
        private byte maxRate;
        private byte oamTimeout;

        /// <summary>
        /// Create a new instance of a OamRate Object
        /// </summary>
        /// <param name="olt">The communication object</param>
        public OamRateUtil(OltCommunication olt)
        {

            // The connection is set before the fields so the object can talk to the OLT as soon as
            // it is built. Until Get is called, all values start at zero.
            ReInitializeOltConnection(olt);

            minRate = 0;
            maxRate = 0;
            oamTimeout = 0;
        }

        /// <summary>
        /// Create an empty OamRate object that isn't connected to an OLT
        /// </summary>
        public OamRateUtil()
            : this((OltCommunication)null)
        {
        }

        #endregion
        #region Publically Accessable Fields

        /// <summary>
        /// Number of seconds between OAM heartbeats
        /// </summary>
        public byte MinRate
        {
            get { return minRate; }
            set
            {
                // An equal value returns early, so PropertyChanged fires only on a real change.
                if (value == this.MinRate)
                    return;
                minRate = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MinRate"));
            }
        }

        /// <summary>
        /// Maximum number of OAM frames per second
        /// </summary>
        public byte MaxRate
        {
            get { return maxRate; }
            set
            {
                if (value == this.MaxRate)
                    return;
                maxRate = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
            }
        }

        /// <summary>
        /// When sending OAM to the ONU, how long to wait for the ONU to
        /// respond in seconds
        /// </summary>
        public byte OamTimeout
        {
            get { return oamTimeout; }
            set
            {
                if (value == this.OamTimeout)
                    return;
                oamTimeout = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OamTimeout"));
            }
        }


        #endregion

        #region Network Communication methods

        /// <summary>
        ///  Attempt to communicate using the new OLT connection
        /// </summary>
        /// <param name="olt">The new OLT to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get all reported data. If an exception is thrown, none of the
        /// expected response data has been updated.
        /// </summary>
        public void Get()
        {
            // Throws if the result carries an error. Fields change only on success, so after an
            // exception the old values remain.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Get all reported data from the default OLT. No data is updated
        /// if an error occurs.
        /// </summary>
        public GetOamRateRequest.SendResult TryGet()
        {
            GetOamRateRequest request = new GetOamRateRequest();
            GetOamRateRequest.SendResult result = request.TrySend(this.olt);
            // All three values are copied only when the whole response succeeded, so the object
            // never holds a mix of old and new values.
            if (result.IsSuccess)
            {
                // Each assignment goes through its setter, so only the values that actually differ
                // raise PropertyChanged.
                this.MinRate = result.Response.MinRate;
                this.MaxRate = result.Response.MaxRate;
                this.OamTimeout = result.Response.OamTimeout;
            }

            return result;
        }

        /// <summary>
        /// Attempt to set all new data to the OLT. If an expection is thrown,
        /// no change to the fields of this object is made.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempt to Set all new data to the OLT. If an error occurs no 
        /// update is made.
        /// </summary>
        public SetOamRateRequest.SendResult TrySet()
        {
            // Sends the current local values. The local fields are left untouched whatever the OLT
            // replies.
            SetOamRateRequest request = new SetOamRateRequest();
            request.MinRate = this.MinRate;
            request.MaxRate = this.MaxRate;
            request.OamTimeout = this.OamTimeout;

            SetOamRateRequest.SendResult result = request.TrySend(this.olt);

            return result;
        }


        #endregion

        #region ICloneable Members

        /// <summary>
        /// Create a clone of this object that is identical but does not stay
        /// updated when this object changes.
        /// </summary>
        /// <returns>A clone of this object</returns>
        public OamRateUtil Clone()
        {
            // The clone shares the same OLT connection but has its own copies of the values.
            // Changes to one object are not seen in the other.
            OamRateUtil result = new OamRateUtil(this.olt);

            result.MinRate = this.MinRate;
            result.MaxRate = this.MaxRate;
            result.OamTimeout = this.OamTimeout;

            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable<OamRateUtil> Members

        /// <summary>
        /// Test to see if an object is equal to this one.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>True if they are both equivalent, otherwise false.</returns>
        public bool Equals(OamRateUtil other)
        {
            if (other == null)
                return false;
            // Only the three values are compared. The OLT connection plays no part, so copies tied
            // to different OLTs can still be equal.
            return this.MinRate.Equals(other.MinRate) &&
                this.MaxRate.Equals(other.MaxRate) &&
                this.OamTimeout.Equals(other.OamTimeout) 
                ;

        }

        #endregion

        #region IPackable implementation

        /// <summary>
        /// Pack all properties into binary.
        /// </summary>
        /// <param name="writer">The binary writer to use to write our 
        /// binary data</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter.Write(byte) writes one byte each, 3 bytes in total.
            writer.Write(this.MinRate);
            writer.Write(this.MaxRate);
            writer.Write(this.OamTimeout);
        }

        /// <summary>
        /// Unpack all properties from binary.
        /// </summary>
        /// <param name="reader">The binary reader to use to read our 
        /// binary data</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            
            // Each read is wrapped on its own so the exception names the field that failed, for
            // example a stream of 2 bytes fails at OamTimeout. Any fields read before the failure
            // have already been updated.
            try
            {
                this.MinRate = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinRate");
            }
            
            try
            {
                this.MaxRate = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxRate");
            }
            
            try
            {
                this.OamTimeout = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OamTimeout");
            }
        }

        #endregion

    }
}
