using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>Enable OLT</summary>
    public class EnableOltUtil : PackableNotifyBase, ICloneable, IEquatable<Persistent.EnableOltUtil>
    {
        /// <summary>
        /// May be null; set it with ReInitializeOltConnection before sending.
        /// </summary>
        OltCommunication olt;

        /// <summary>Initializes a new instance of the EnableOltUtil class</summary>
        public EnableOltUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
        }
        /// <summary>Initializes a new instance of the EnableOltUtil class</summary>
        public EnableOltUtil() : this(null) { }


        /// <summary>Reinitializes the OLT connection for the send functions</summary>
        /// <param name="olt">Olt connection to use, pass null to clear</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>Sends the send request, retrying if necessary, throws exceptions on error</summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        /// <summary>Attempts to send the send request, automatically handling any retrys</summary>
        /// <returns>The send request result class</returns>
        public EnableOltRequest.SendResult TrySend()
        {
            EnableOltRequest request = new EnableOltRequest();
            // A new empty request is built on each call, since the message carries no state.
            EnableOltRequest.SendResult result = request.TrySend(olt);
            return result;
        }
        /// <summary>Create a deep clone of this object</summary>
        /// <returns>Returns the cloned object</returns>
        public new Persistent.EnableOltUtil Clone()
        {
            // The clone shares the same connection; there is no other state to copy.
            Persistent.EnableOltUtil clonedObj = new Persistent.EnableOltUtil(olt);
            return clonedObj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The Persistent.EnableOltUtil to compare with the current Persistent.EnableOltUtil</param>
        /// <returns>true if the specified Persistent.EnableOltUtil is the same as the current Persistent.EnableOltUtil</returns>
        public bool Equals(Persistent.EnableOltUtil other)
        {
            if (other == null)
                return false;
            // There are no fields to compare, so any non-null instance is equal.
            return true;
       }
        /// <summary>Pack the fields of this object into the writer as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>Unpack the fields of this object from the reader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
        public override void Unpack(BinaryReader reader)
        {
        }

    }
}
