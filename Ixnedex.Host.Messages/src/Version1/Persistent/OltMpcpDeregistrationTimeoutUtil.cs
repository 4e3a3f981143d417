using System;
using System.ComponentModel;
using System.Linq;
using System.IO;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// A utility class for working with the Olt Mpcp Deregistration Timeout Persistent Object.
    /// </summary>
    public class OltMpcpDeregistrationTimeoutUtil : PackableNotifyBase, ICloneable, IEquatable<OltMpcpDeregistrationTimeoutUtil>
    {
        #region Variable Declarations
        // communication object that implements the OltCommunication
        private OltCommunication olt;
        // -- Begin WaitTime Definition --
        private UInt32 waitTime;
        #endregion

        #region Constructors
        /// <summary>
        /// The connection may be null; it is only used by Get and Set.
        /// </summary>
        public OltMpcpDeregistrationTimeoutUtil(OltCommunication olt)
        {
            // Initialize local Persistent Object Communication object
            this.ReInitializeOltConnection(olt);

            // -- Begin WaitTime Initialization --
            this.waitTime = 0;
        }

        public OltMpcpDeregistrationTimeoutUtil()
            : this(null)
        { }
        #endregion

        #region Variable Accessors

        // -- Begin WaitTime Accessors --
        /// <summary>
        /// Purpose: Not in OLT Software User Guide. Milliseconds to wait before deregistering ONU. Set to zero to immediately deregister
        /// </summary>
        public UInt32 WaitTime
        {
            get { return waitTime; }
            set
            {
                // Setting the same value raises no PropertyChanged event.
                if (value == this.WaitTime) return;
                waitTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WaitTime"));
            }
        }
        #endregion

        #region Olt Communication
        /// <summary>
        /// Re-initializes the Olt Communication that is used to send the GetOltMpcpDeregistrationTimeout and SetOltMpcpDeregistrationTimeout Requests.
        /// </summary>
        /// <param name="olt">New Olt communication object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get Olt Mpcp Deregistration Timeout by sending GetOltMpcpDeregistrationTimeoutRequest to the Olt.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Get Olt Mpcp Deregistration Timeout by sending GetOltMpcpDeregistrationTimeoutRequest to the Olt.
        /// </summary>
        public GetOltMpcpDeregistrationTimeoutRequest.SendResult TryGet()
        {
            GetOltMpcpDeregistrationTimeoutRequest getRequest = new GetOltMpcpDeregistrationTimeoutRequest();;

            GetOltMpcpDeregistrationTimeoutRequest.SendResult result = getRequest.TrySend(olt);
            // On failure WaitTime keeps its previous value.
            if (!result.IsSuccess)
                return result;

            // -- Begin WaitTime Response Fields --
            this.WaitTime = result.Response.WaitTime;

           return result;
        }

        /// <summary>
        /// Set Olt Mpcp Deregistration Timeout by sending SetOltMpcpDeregistrationTimeoutRequest to the Olt
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Set Olt Mpcp Deregistration Timeout by sending SetOltMpcpDeregistrationTimeoutRequest to the Olt
        /// </summary>
        public SetOltMpcpDeregistrationTimeoutRequest.SendResult TrySet()
        {
            SetOltMpcpDeregistrationTimeoutRequest setRequest = new SetOltMpcpDeregistrationTimeoutRequest(); ;
            // -- Begin WaitTime Request Fields --
            setRequest.WaitTime = this.WaitTime;

            // Nothing is read back from the set response, so WaitTime keeps the value that was
            // sent, whether or not the send succeeded.
            SetOltMpcpDeregistrationTimeoutRequest.SendResult result = setRequest.TrySend(olt);
            return result;
        }
        #endregion

        /// <summary>
        /// Clones the object. Returns a new OltMpcpDeregistrationTimeoutUtil object that is deep copy of the original. Creates new objects for all fields.
        /// </summary>
        /// <returns>Clone of the OltMpcpDeregistrationTimeoutUtil object</returns>
        public OltMpcpDeregistrationTimeoutUtil Clone()
        {
            OltMpcpDeregistrationTimeoutUtil clone = new OltMpcpDeregistrationTimeoutUtil(olt);
            // -- Begin WaitTime Fields --
            clone.WaitTime = this.WaitTime;

            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<OltMpcpDeregistrationTimeoutUtil> Members

        /// <summary>
        /// Checks for equality among OltMpcpDeregistrationTimeoutUtil classes by comparing all fields
        /// </summary>
        /// <returns>whether OltMpcpDeregistrationTimeoutUtil objects have equal field values</returns>
        public bool Equals(OltMpcpDeregistrationTimeoutUtil other)
        {
            if (other == null) return false;
            return (
                    // -- Begin WaitTime Members --
                    WaitTime.Equals(other.WaitTime)
                   );
        }

        #endregion

        #region Message Operations

        /// <summary>
        /// Packs the object into a byte array using the passed BinaryWriter. This function is used by the OltCommunicationLib to construct a GetOltMpcpDeregistrationTimeoutResponse.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // -- Begin WaitTime Fields --
            writer.Write(this.WaitTime);
        }

        /// <summary>
        /// Unpacks the object from a byte array using the passed BinaryReader. This function is used by the OltCommunicationLib to deconstruct a GetOltMpcpDeregistrationTimeoutResponse.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // -- Begin WaitTime Member --
            try
            {
                // Too few bytes in the stream cause the read to throw, which is reported as
                // "WaitTime".
                this.WaitTime = ((UInt32)reader.ReadUInt32());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("WaitTime");
            }
        }
        #endregion
    }
}
