/*
 * Keeps a local copy of a MAC address, domain ID and destination ID together with an
 * OltCommunication connection, and refreshes them by sending a request. TryGet builds a
 * GetDestinationInformationForAMacAddressAndDomainIDRequest from the current Mac and DomainID and,
 * on success, copies all three fields back from the response; Get does the same and throws on
 * error. A connection must be supplied, through the constructor or ReInitializeOltConnection,
 * before either is called. Equality, cloning and the 10-byte packed form cover the three fields
 * but not the connection.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    #region GetDestinationInformationForAMacAddressAndDomainIDUtil Class
    public class GetDestinationInformationForAMacAddressAndDomainIDUtil : PackableNotifyBase, ICloneable, IEquatable<GetDestinationInformationForAMacAddressAndDomainIDUtil>
    {
        #region Construction
        public GetDestinationInformationForAMacAddressAndDomainIDUtil(OltCommunication olt)
        {
            // Stores the connection first; the parameterless constructor passes null, leaving it
            // to be set later.
            this.ReInitializeOltConnection(olt);
            this.mac = new MacAddress();
            this.domainID = (UInt16)0;
            this.destID = (UInt16)0;
        }

        public GetDestinationInformationForAMacAddressAndDomainIDUtil() : this(null)
        {
        }
        #endregion

        #region Pre-Init
        OltCommunication olt;
        /// <summary>
        /// Replaces the stored connection, and later Get and TryGet calls use the new one. With
        /// null, the olt.Send call inside the request's TrySend throws NullReferenceException.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        #endregion

        #region Properties
        private MacAddress mac;
        public MacAddress Mac
        {
            get
            {
                return this.mac;
            }
            set
            {
                if (value == this.Mac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.mac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
            }
        }

        private UInt16 domainID;
        public UInt16 DomainID
        {
            get
            {
                return this.domainID;
            }
            set
            {
                if (value == this.DomainID)
                {
                    return;
                }

                this.domainID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
            }
        }

        private UInt16 destID;
        public UInt16 DestID
        {
            get
            {
                return this.destID;
            }
            set
            {
                if (value == this.DestID)
                {
                    return;
                }

                this.destID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        #endregion

        #region Get Methods
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetDestinationInformationForAMacAddressAndDomainIDRequest.SendResult TryGet()
        {
            var req = new GetDestinationInformationForAMacAddressAndDomainIDRequest();

            // The request gets this instance's MacAddress object, not a clone.
            req.Mac = this.Mac;
            req.DomainID = this.DomainID;

            // The SendResult constructor may throw IDFieldMismatchException here, in which case
            // the fields below are not updated.
            var result = req.TrySend(this.olt);

            // On failure the fields keep their old values, so DestID may still hold a previous
            // lookup's result.
            if (result.IsSuccess)
            {
                // Mac is replaced with the response's object, which raises PropertyChanged only if
                // it differs by ==.
                this.Mac = result.Response.Mac;
                this.DomainID = result.Response.DomainID;
                this.DestID = result.Response.DestID;
            }

            return result;
        }
        #endregion

        #region ICloneable<Local> Members
        public GetDestinationInformationForAMacAddressAndDomainIDUtil Clone()
        {
            // The clone shares this instance's connection object, while Mac is copied with its
            // Clone method.
            var obj = new GetDestinationInformationForAMacAddressAndDomainIDUtil(this.olt);

            obj.Mac = this.Mac.Clone();
            obj.DomainID = this.DomainID;
            obj.DestID = this.DestID;

            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region IEquatable<Local> Members
        /// <summary>
        /// The connection is not compared, only the three data fields.
        /// </summary>
        public bool Equals(GetDestinationInformationForAMacAddressAndDomainIDUtil other)
        {
            if ((object)other == null) return false;

            if (!this.Mac.Equals(other.Mac)) return false;
            if (!this.DomainID.Equals(other.DomainID)) return false;
            if (!this.DestID.Equals(other.DestID)) return false;

            return true;
        }
        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Same 10-byte layout as the response: MAC, domain ID, then DestID.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Mac.Pack(writer);
            writer.Write((UInt16)this.DomainID);
            writer.Write((UInt16)this.DestID);
        }

        /// <summary>
        /// Reads in Pack's order and wraps each failure in a MessageUnpackException naming the
        /// field; fields read before a failure keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Mac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mac");
            }
            try
            {
                this.DomainID = (UInt16)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainID");
            }
            try
            {
                this.DestID = (UInt16)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
        }
        #endregion
    }
    #endregion
}
