using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Utility wrapper class for <see cref="OperationsTest"/>. If additional
    /// <see cref="OperationsTest"/> parameters are added, this utility will
    /// need to be updated.
    /// </summary>
    public class OperationsTestUtil : PackableNotifyBase, ICloneable, IEquatable<OperationsTestUtil> {

        #region Private Members

        /// <summary>
        /// Null until a connection is supplied.
        /// </summary>
        private OltCommunication olt;

        #endregion Private Members

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationsTestUtil"/> class.
        /// </summary>
        /// <param name="olt">The OLT communication object.</param>
        public OperationsTestUtil(OltCommunication olt) {
            // Stores the connection only; no test runs during construction.
            ReInitializeOltConnection(olt);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OperationsTestUtil"/> class.
        /// </summary>
        public OperationsTestUtil() : this(null) {}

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
        /// Send the operationsTest request.
        /// </summary>
        /// <exception cref="OltCommunicationException">Thrown if the last operation could not complete successfully</exception>
        public void Send() {
            // Throws on failure; call TrySend to inspect the result instead.
            this.TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempt to send the operationsTest request.
        /// </summary>
        /// <returns>The result of the send operation.</returns>
        public OperationsTestRequest.SendResult TrySend() {
            // build the request
            OperationsTestRequest req = new OperationsTestRequest();
            // send the request
            OperationsTestRequest.SendResult res = req.TrySend(olt);

            // Uses the default-timeout overload; callers needing a custom timeout must use
            // OperationsTestRequest directly.
            return res;
        }

        #region Clone Related

        /// <summary>
        /// Creates a deep copy of all internal settings for this object.
        /// </summary>
        /// <returns>A deep-copy of this object</returns>
        public OperationsTestUtil Clone() {
            // The copy shares the OLT connection; there is no other state.
            OperationsTestUtil util = new OperationsTestUtil(this.olt);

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
        public bool Equals(OperationsTestUtil other) {
            if (other == null)
                return false;

            // With no data fields, any two non-null instances are equal.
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
