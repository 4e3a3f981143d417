using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Persistent class helper object for Restore ONU defaults.
    /// </summary>
    public class RestoreOnuDefaultsUtil : PackableNotifyBase, ICloneable, IEquatable<RestoreOnuDefaultsUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        private MacAddress toRestore;
        
        /// <summary>
        /// Initializes a new instance of the RestoreOnuDefaultsUtil class.
        /// </summary>
        /// <param name="olt">
        /// The communications layer to use for this persistent object.
        /// </param>
        public RestoreOnuDefaultsUtil(OltCommunicationLib.OltCommunication olt)
        {
            // The connection may be null from the parameterless constructor; TrySend then passes
            // null on to the request.
            ReInitializeOltConnection(olt);
            toRestore = new MacAddress();
        }
        /// <summary>
        /// Initializes a new instance of the RestoreOnuDefaultsUtil class.
        /// </summary>
        public RestoreOnuDefaultsUtil()
            : this(null)
        {
        }
        /// <summary>
        /// Gets or sets the ONU to restore defaults (erase NVS) on.
        /// </summary>
        public MacAddress ToRestore
        {
            get
            {
                return toRestore;
            }
            set
            {
                // An unchanged value returns before the null check, so no change event fires.
                if (value == ToRestore)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                toRestore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToRestore"));
            }
        }

        /// <summary>
        /// Replaces the communication layer used by this persistent object with another.
        /// </summary>
        /// <param name="olt">
        /// The new mediator to replace this object's communication layer.
        /// </param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends the message and throws an exception if it was not successful.
        /// </summary>
        public void Send()
        {
            // Throws on failure instead of returning the result as TrySend does.
            TrySend().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Sends the message in a persistent fashion.
        /// 
        /// If successful, the local values will be updated to align with the remote values.
        /// </summary>
        /// <returns>
        /// Returns a SendResult object that gives the result status of the send operation,
        /// and any associated error message should it have failed.
        /// </returns>
        public RestoreOnuDefaultsRequest.SendResult TrySend()
        {
            RestoreOnuDefaultsRequest req = new RestoreOnuDefaultsRequest();
            // The request shares this object's MacAddress instance rather than a copy.
            req.ToRestore = ToRestore;
            RestoreOnuDefaultsRequest.SendResult res = req.TrySend(olt);
            if (res.IsSuccess)
            {
                // Only a successful reply updates the local value, and SendResult has already
                // required it to equal the request's address.
                ToRestore = res.Response.ToRestore;
            }
            return res;
        }
        /// <summary>
        /// Creates a deep copy of the object.
        /// </summary>
        /// <returns>
        /// A copy of the object.
        /// </returns>
        public RestoreOnuDefaultsUtil Clone()
        {
            // The copy keeps the same connection object, so only the address is duplicated.
            RestoreOnuDefaultsUtil result = new RestoreOnuDefaultsUtil(olt);
            result.ToRestore = ToRestore.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Check to see if this object is equal to some other.
        /// </summary>
        /// <param name="other"> 
        /// The object to compare against.
        /// </param>
        /// <returns>
        /// True if the objects are equal
        /// </returns>
        public bool Equals(RestoreOnuDefaultsUtil other)
        {
            if (other == null)
            {
                return false;
            }

            // The connection is not compared; two helpers on different connections are equal if
            // they target the same ONU.
            return ToRestore.Equals(other.ToRestore);
        }

        /// <summary>
        /// Writes the object to a BinaryWriter using the standard EPON serialization.
        /// </summary>
        /// <param name="writer">
        /// The BinaryWriter to write the serialization to.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
            // Only the address is packed; the connection is not part of the serialized form.
            ToRestore.Pack(writer);
        }

        /// <summary>
        /// Reads the object from a BinaryReader using the standard EPON serialization.
        /// </summary>
        /// <param name="reader">
        /// The BinaryReader to read the serialization from.
        /// </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                ToRestore.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ToRestore");
            }
        }
    }
}
