using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
#pragma warning disable 1591



using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Operation Group memory test response message.
    /// </summary>
    public class OperationsTestResponse : PackableNotifyBase, IMessageResponse, IEquatable<OperationsTestResponse> {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="OperationsTestResponse"/> class.
        /// </summary>
        public OperationsTestResponse() { }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Must match the request's message ID 577 so the reply is paired with it.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 577; } }

        #endregion Properties

        #region Methods
        #endregion Methods

        #region Related Classes

        #endregion Related Classes
        #region Equality
        
        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="other">The object to compare.</param>
        /// <returns>
        ///     <c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OperationsTestResponse other) {
            // The response carries no fields, so any two non-null instances are equal.
            if (other == null)
                return false;


            return true;
        }
        
        #endregion Equality
        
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
        #region ByteLength Related
        
        /// <summary>
        /// The length of all represented data in bytes
        /// </summary>
        /// <returns>The length of represented data in bytes</returns>
        public virtual int GetByteLength() {
            // Always 0, as the response has no payload; the test result comes only from the send
            // status.
            int length = 0;

            return length;
        }
        #endregion ByteLength Related



        #region Clone Related
        
        /// <summary>
        /// Creates a deep copy of all internal settings for this object.
        /// </summary>
        /// <returns>A deep-copy of this object</returns>
        public OperationsTestResponse Clone() {
            // No state to copy, so a new instance suffices.
            OperationsTestResponse result = new OperationsTestResponse();

            return result;
        }
        
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion Clone Related
    }
}
#pragma warning restore 1591
