using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class which provides persistence and convenience methods for the Enable_Olt request/response.
    /// </summary>
    public class EnableOltUtil : PackableNotifyBase, IEquatable<EnableOltUtil>, ICloneable
    {
        /// <summary>
        /// Null after the parameterless constructor; it must be set before Send or TrySend.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Constructor Enable_OltUtil
        /// </summary>
        /// <param name="olt">Connected OLT communication object.</param>
        public EnableOltUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
        }
        /// <summary>
        /// No parameter constructor
        /// </summary>
        public EnableOltUtil()
            : this(null)
        {
        }


        /// <summary>
        /// Reinitiailizes the Olt communication connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }


        /// <summary>
        /// Send an EnableOlt message.
        /// </summary>
        /// <exception cref="TimeoutException">Response message timeout expired</exception>
        /// <exception cref="InvalidTypeException">Response wasn't the correct type</exception>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        /// <summary>
        /// Send an EnableOlt message.
        /// </summary>
        public EnableOltRequest.SendResult TrySend()
        {
            EnableOltRequest request = new EnableOltRequest();
            // Uses the default timeout. There is no response data to keep.
            EnableOltRequest.SendResult result = request.TrySend(olt);
            return result;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>Cloned object</returns>
        public EnableOltUtil Clone()
        {
            // The clone shares the connection.
            EnableOltUtil retVal = new EnableOltUtil(olt);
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

        /// <summary>
        /// Implements the IEquatable Equals() method
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if values are equal.</returns>
        public bool Equals(EnableOltUtil other)
        {
            // The connection is ignored, so all non-null instances compare equal.
            if (other == null) return false;
            return true;
        }

        /// <summary>
        /// Packs the object.
        /// </summary>
        /// <param name="writer">Writer to write the contents to.</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Unpacks the message into the class variables.
        /// </summary>
        /// <param name="reader">Reader to retrieve the contents from</param>
        /// <exception cref="MessageUnpackException">Stream content is invalid.</exception>
        public override void Unpack(BinaryReader reader)
        {
        }
    }
}
