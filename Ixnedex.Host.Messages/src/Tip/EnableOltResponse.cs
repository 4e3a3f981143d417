using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;




namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Empty reply to message 8; success is shown only by its arrival.
    /// </summary>
    public class EnableOltResponse : PackableNotifyBase, IMessageResponse, IEquatable<EnableOltResponse>, ICloneable
    {

        /// <summary>
        /// Constructor for Enable_Olt message.
        /// </summary>
        public EnableOltResponse()
        {
        }

        /// <summary>
        /// Same ID as the request so that the two are paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 8; } }

        /// <summary>
        /// Implements the IEquatable Equals() method
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if values are equal.</returns>
        public bool Equals(EnableOltResponse other)
        {
            // With no fields, any non-null instance is equal.
            if (other == null) return false;

            return true;
        }

        /// <summary>
        /// Packs the object into a stream.
        /// </summary>
        /// <param name="writer">Writer object for the stream.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks a stream into this object.
        /// </summary>
        /// <param name="reader">Reader object for the stream.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Stream content was invalid</exception>
        public override void Unpack(BinaryReader reader)
        {
        }

        /// <summary>
        /// Gets the length of the packed object.
        /// </summary>
        /// <returns>Length of the packed object.</returns>
        public virtual int GetByteLength()
        {
            // Always zero, matching the empty Pack.
            int retVal = 0;
            return retVal;
        }

        /// <summary>
        /// Clone method
        /// </summary>
        /// <returns>Cloned object</returns>
        public EnableOltResponse Clone()
        {
            EnableOltResponse retVal = new EnableOltResponse();
            return retVal;
        }
        /// <summary>
        /// ICloneable Clone() method.
        /// </summary>
        /// <returns>Deep copy of object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
