using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Class for retrieving and updating a loopback timeout.
    /// </summary>
    public class LoopbackTimeoutUtil : PackableNotifyBase,
        ICloneable, IEquatable<LoopbackTimeoutUtil>
    {
        #region Fields and Constructors

        private OltCommunication olt;

        /// <summary>
        /// UInt16 in 100 ms steps, packed as 2 bytes.
        /// </summary>
        private UInt16 timeout;

        /// <summary>
        /// Create a new instance of a LoopbackTimeout Object
        /// </summary>
        /// <param name="olt">The communication object</param>
        public LoopbackTimeoutUtil(OltCommunication olt)
        {

            // A null connection is allowed here. The object then serves only to hold and pack a
            // stored value.
            ReInitializeOltConnection(olt);

            timeout = 0;
        }

        /// <summary>
        /// Create an empty LoopbackTimeout object that isn't connected to an OLT
        /// </summary>
        public LoopbackTimeoutUtil()
            : this((OltCommunication)null)
        {
        }

        #endregion
        #region Publically Accessable Fields

        /// <summary>
        /// Time to wait before automatically disabling loopback. Units of 100ms
        /// </summary>
        public UInt16 Timeout
        {
            get { return timeout; }
            set
            {
                // An equal value returns early, so PropertyChanged fires only on a real change.
                if (value == this.Timeout)
                    return;
                timeout = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Timeout"));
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
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Get all reported data from the default OLT. No data is updated
        /// if an error occurs.
        /// </summary>
        public GetLoopbackTimeoutRequest.SendResult TryGet()
        {
            GetLoopbackTimeoutRequest request = new GetLoopbackTimeoutRequest();
            GetLoopbackTimeoutRequest.SendResult result = request.TrySend(this.olt);
            // Timeout is updated only when the send succeeded. On failure the stored value is
            // kept.
            if (result.IsSuccess)
            {
                this.Timeout = result.Response.Timeout;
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
        public SetLoopbackTimeoutRequest.SendResult TrySet()
        {
            // Sends the local value. The local field is left alone whatever the OLT replies.
            SetLoopbackTimeoutRequest request = new SetLoopbackTimeoutRequest();
            request.Timeout = this.Timeout;

            SetLoopbackTimeoutRequest.SendResult result = request.TrySend(this.olt);

            return result;
        }


        #endregion

        #region ICloneable Members

        /// <summary>
        /// Create a clone of this object that is identical but does not stay
        /// updated when this object changes.
        /// </summary>
        /// <returns>A clone of this object</returns>
        public LoopbackTimeoutUtil Clone()
        {
            // The copy shares the OLT connection, but its Timeout is its own.
            LoopbackTimeoutUtil result = new LoopbackTimeoutUtil(this.olt);

            result.Timeout = this.Timeout;

            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable<LoopbackTimeoutUtil> Members

        /// <summary>
        /// Test to see if an object is equal to this one.
        /// </summary>
        /// <param name="other">The object to compare to</param>
        /// <returns>True if they are both equivalent, otherwise false.</returns>
        public bool Equals(LoopbackTimeoutUtil other)
        {
            if (other == null)
                return false;
            // Only Timeout is compared. The connection is ignored.
            return this.Timeout.Equals(other.Timeout) 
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
            // BinaryWriter writes a UInt16 as 2 bytes, little-endian.
            writer.Write(this.Timeout);
        }

        /// <summary>
        /// Unpack all properties from binary.
        /// </summary>
        /// <param name="reader">The binary reader to use to read our 
        /// binary data</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            
            try
            {
                // A stream holding fewer than 2 bytes fails here, and the error is reported as the
                // Timeout field.
                this.Timeout = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Timeout");
            }
        }

        #endregion

    }
}
