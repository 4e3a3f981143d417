using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Utility wrapper class for <see cref="ResetOlt"/>. If additional
    /// <see cref="ResetOlt"/> parameters are added, this utility will
    /// need to be updated.
    /// </summary>
    public class ResetOltUtil : PackableNotifyBase, ICloneable, IEquatable<ResetOltUtil> {

        #region Private Members

        /// <summary>
        /// Null until a connection is supplied; TrySend passes it straight through to the message.
        /// </summary>
        private OltCommunication olt;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetOltUtil"/> class.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        public ResetOltUtil(OltCommunication olt) {
            // Stores the connection only; no message is sent during construction.
            ReInitializeOltConnection(olt);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ResetOltUtil"/> class.
        /// </summary>
        public ResetOltUtil() : this(null) {}

        #endregion Constructors


        #region Properties
        #endregion Properties

        #region Methods

        /// <summary>
        /// Re-Initialize the messaging infrastructure. Used to switch from one OLT to another. No changes to buffers are made.
        /// </summary>
        /// <param name="olt">The OLT communication object to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// Send the ResetOlt request.
        /// </summary>
        /// <exception cref="OltCommunicationException">Thrown if the last operation could not complete successfully</exception>
        public void Send() {
            // Throws on failure; TrySend returns the result without throwing.
            this.TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempt to send the ResetOlt request.
        /// </summary>
        /// <returns>The result of the send operation.</returns>
        public ResetOltMessage.SendResult TrySend() {
            // build the request
            ResetOltMessage req = new ResetOltMessage();
            // send the request
            ResetOltMessage.SendResult res = req.TrySend(olt);

            // The result holds only the request and status, since the reset returns no response
            // body.
            return res;
        }

        #region Clone Related

        /// <summary>
        /// Creates a deep copy of all internal settings for this object.
        /// </summary>
        /// <returns>A deep-copy of this object</returns>
        public ResetOltUtil Clone() {
            // The copy shares the same OLT connection; there is no other state.
            ResetOltUtil util = new ResetOltUtil(this.olt);

            return util;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>
        /// 	<c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(ResetOltUtil other) {
            // With no data fields, any two non-null instances are equal.
            if (other == null)
                return false;

            return true;
        }

        #endregion Clone Related

        #region Pack Related

        /// <summary>
        /// Packs the message into the supplied stream.
        /// </summary>
        /// <param name="writer">Stream to write to.</param>
        public override void Pack(BinaryWriter writer) {
        }
        
        /// <summary>
        /// Unpacks the message from the supplied stream.
        /// </summary>
        /// <param name="reader">Stream to read from.</param>
        public override void Unpack(BinaryReader reader) {
        }
        
        #endregion Pack Related

        #endregion Methods

    }
}
