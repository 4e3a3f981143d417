/*
 * Wraps one OLT connection and issues a restore-defaults request over it. TrySend builds a fresh
 * RestoreOltDefaultsRequest, sends it over the stored connection and returns its SendResult
 * unchanged. Send passes that result to ThrowErrorExceptions instead of returning it. The
 * connection is the only state: the constructor sets it, ReInitializeOltConnection can replace it
 * later, and each send reads it. Pack and Unpack have empty bodies, so the object adds no bytes of
 * its own.
 */
using System;
using System.IO;
using System.Linq;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    #region Persistent.RestoreOltDefaultsUtil sends

    public class RestoreOltDefaultsUtil : MessageFramework.PackableNotifyBase, ICloneable, IEquatable<RestoreOltDefaultsUtil>
    {
        #region Fields

        /// <summary>
        /// Connection used by every send. It is null when the object is built through the
        /// parameterless constructor, and ReInitializeOltConnection swaps the reference rather than
        /// copying it.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        #endregion

        #region Constructors

        public RestoreOltDefaultsUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
        }

        public RestoreOltDefaultsUtil()
            : this(null)
        {

        }

        #endregion

        #region Methods

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        public RestoreOltDefaultsRequest.SendResult TrySend()
        {
            // A new request object is made on each call, so repeated sends share no request state.
            var message = new RestoreOltDefaultsRequest();

            var response = message.TrySend(olt);


            var result = response;
            return result;
        }

        #endregion

        #region ICloneable Members

        public RestoreOltDefaultsUtil Clone()
        {
            // The clone receives the same connection reference, so both instances send over one
            // connection object.
            var result = new RestoreOltDefaultsUtil(olt);

            return result;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<RestoreOltDefaultsUtil> Members

        public bool Equals(RestoreOltDefaultsUtil other)
        {
            // Any non-null instance compares equal, because the connection is not part of the
            // comparison.
            if (other == null)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Appends this object in binary representation to the given stream.
        /// </summary>
        /// <param name="writer">Writer to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Initializes the object from stream.
        /// </summary>
        /// <param name="reader">Reader to read from.</param>
        /// <exception cref="MessageUnpackException">Thrown when stream is missing necessary data, or data is out of bounds.</exception>
        public override void Unpack(BinaryReader reader)
        {
        }

        #endregion
    }

    #endregion
}
