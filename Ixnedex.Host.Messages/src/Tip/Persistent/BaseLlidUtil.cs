#region

using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Manages the connection to a specific OLT and a BaseLlid target
    /// Provides access to the BaseLlid data for the target
    /// </summary>
    public class BaseLlidUtil : PackableNotifyBase, ICloneable, IEquatable<BaseLlidUtil>
    {
        #region Fields

        /// <summary>
        /// OLT connection used to retrive information from the OLT
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Specifies the PON and OLT Port to communicate with.
        /// </summary>
        private PortLabel @default;

        /// <summary>
        /// The base llid used when the system was activated.
        /// </summary>
        private ushort baseLlid;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs this BaseLlidUtil with a connection to an Olt
        /// </summary>
        /// <param name="olt">Connection to Olt to use for get/set</param>
        public BaseLlidUtil(OltCommunication olt)
        {
            // The connection may be null here; it is used only when Get or Set sends a message.
            ReInitializeOltConnection(olt);

            @default = new PortLabel();
            baseLlid = 0;
        }

        /// <summary>
        /// Constructs this BaseLlidUtil with no connection to an Olt
        /// </summary>
        public BaseLlidUtil()
            : this(null)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Specifies the PON and OLT Port to communicate with.
        /// </summary>
        public PortLabel Default
        {
            get { return @default; }
            set
            {
                // Same instance returns early before the null check, so setting null while already
                // null does not throw.
                if (value == Default)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                @default = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Default"));
            }
        }

        /// <summary>
        /// The base llid used when the system was activated.
        /// </summary>
        public ushort BaseLlid
        {
            get { return baseLlid; }
            set
            {
                if (value == BaseLlid)
                {
                    return;
                }
                baseLlid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BaseLlid"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Uses a new OltCommunication connection for any future communications.
        /// </summary>
        /// <param name="olt">OltCommunication to use</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a GetBaseLlidRequest and updates this utility's data with the response.
        /// Throws any exceptions encountered.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a GetBaseLlidRequest and updates this utility's data with the response.
        /// </summary>
        /// <returns>Result of GetBaseLlidRequest</returns>
        public GetBaseLlidRequest.SendResult TryGet()
        {
            var request = new GetBaseLlidRequest();
            // The request and this instance share the same PortLabel object.
            request.Default = Default;
            var result = request.TrySend(olt);
            // On failure nothing is changed. On success the reply's Default replaces the local
            // one, and SendResult has already verified that the two are equal.
            if (result.IsSuccess)
            {
                Default = result.Response.Default;
                BaseLlid = result.Response.BaseLlid;
            }
            return result;
        }

        /// <summary>
        /// Sends this BaseLlid data to the Olt, and throws any exceptions encountered.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends this BaseLlid data to the Olt
        /// </summary>
        /// <returns>Result of SetBaseLlidRequest</returns>
        public SetBaseLlidRequest.SendResult TrySet()
        {
            var request = new SetBaseLlidRequest();
            request.Default = Default;
            request.BaseLlid = BaseLlid;
            var result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // Only the ID field is refreshed after a set; BaseLlid keeps the value that was
                // sent.
                Default = result.Response.Default;
            }
            return result;
        }

        /// <summary>
        /// Gets a copy of this instance and the connection to the olt.
        /// </summary>
        /// <returns>A deep copy of this BaseLlidUtil</returns>
        public BaseLlidUtil Clone()
        {
            var clone = new BaseLlidUtil(olt);
            clone.Default = this.Default.Clone();
            clone.BaseLlid = this.BaseLlid;
            return clone;
        }

        /// <summary>
        /// Provides type unsafe clone method.
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// After calling Get, this will return true of both Utils 
        /// have identical parameters.
        /// </summary>
        /// <param name="other">Util to compare to</param>
        /// <returns>True if all parameters match</returns>
        public bool Equals(BaseLlidUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // Both Default and BaseLlid must match; the connection is ignored.
            if (Default.Equals(other.Default))
            {
                return (BaseLlid.Equals(other.BaseLlid));
            }

            return false;
        }

        /// <summary>
        /// Packs the message contents into the appropriate byte order and writes them into
        /// the provided BinaryWriter
        /// </summary>
        /// <param name="writer">The stream to write the byte array into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order, Default followed by a little-endian ushort, must match Unpack.
            Default.Pack(writer);
            writer.Write(this.BaseLlid);
        }

        /// <summary>
        /// Reconstructs a message from the provided BinaryReader stream
        /// </summary>
        /// <param name="reader">The stream to read a message from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A failure in Default leaves BaseLlid unchanged and reports the error as a field
                // named "Default".
                Default.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Default");
            }
            try
            {
                BaseLlid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BaseLlid");
            }
        }

        #endregion
    }
}
