using System;
using System.Linq;

using Utilities;
using OltCommunicationLib;
using OltCommunicationLib.Exceptions;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Utility for resetting the OLT.
    /// </summary>
    public class ResetOltUtil : PackableNotifyBase, ICloneable, IEquatable<ResetOltUtil>
    {
        #region Members/Properties
        /// <summary>
        /// The session may be null, both from the default constructor and from
        /// ReInitializeOltConnection(null); Send passes it on unchecked.
        /// </summary>
        private OltCommunication olt;
        #endregion

        #region Construction
        /// <summary>
        /// Value constructor
        /// </summary>
        /// <param name="olt">The OLT communications instance to use.</param>
        public ResetOltUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
        }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResetOltUtil()
            : this(null)
        {

        }
        #endregion



        #region Connection handling

        /// <summary>
        /// Reinitialize the OLT connection
        /// </summary>
        /// <param name="olt">The OLT communications instance</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only the reference is replaced; the previous session is not closed or disposed here.
            this.olt = olt;
        }
        #endregion

        #region Sending
        /// <summary>
        /// Sends a request for reset.
        /// </summary>
        /// <exception cref="CommunicationsException">raised if communications fails</exception>
        /// <exception cref="IllegalArgumentsException">raised if there is a problem with the request arguments</exception>
        /// <exception cref="ErrorResponseException">raised if communications is received but indicates an error condition</exception>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to send a request for reset.
        /// </summary>
        /// <returns>The result</returns>
        public ResetOltMessage.SendResult TrySend()
        {
            // A new message is built for each call; it has no fields, so nothing needs to be kept
            // between sends.
            var sendOperation = new ResetOltMessage();

            var result = sendOperation.TrySend(olt);

            return result;
        }

        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        public ResetOltUtil Clone()
        {
            // The copy shares the same session reference; the session itself is not cloned.
            var other = new ResetOltUtil(olt);
            return other;
        }

        /// <summary>
        /// Creates a duplicate of this instance.
        /// </summary>
        /// <returns>A copy of this instance</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable<ResetOltUtil> Members

        /// <summary>
        /// Test for equality
        /// </summary>
        /// <param name="other">The object to test against</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(ResetOltUtil other)
        {
            if (other == null) return false;
            // The session is not part of equality, so two utilities bound to different sessions
            // still compare equal.
            return true;
        }

        #endregion

        #region Packing/Unpacking
        /// <summary>
        /// Packs the message instance into the binary writer.
        /// </summary>
        /// <param name="writer">The binary writer to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks the message instance from the binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to retrieve the data from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
        }
        #endregion
    }
}
