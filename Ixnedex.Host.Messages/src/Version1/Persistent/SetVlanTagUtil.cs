using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Utility wrapper around the Set VLAN Tag
    /// messages.
    /// </summary>
    public class SetVlanTagUtil : PackableNotifyBase,
        ICloneable, IEquatable<SetVlanTagUtil>
    {
        private OltCommunication olt;

        /// <summary>
        /// Constructor for Set VLAN Tag.
        /// </summary>
        /// <param name="olt">OLT communication object to use for sending the message</param>
        public SetVlanTagUtil(OltCommunication olt)
        {
            // The connection may be null here, as the parameterless constructor passes null;
            // sending before a connection is set goes to request.TrySend with a null olt.
            ReInitializeOltConnection(olt);
            // Both fields start as new objects, so Clone, Equals and Pack can dereference them
            // without a null check.
            _link = new LogLink();
            _toAdd = new OltVlanTagAndTrans();
        }

        /// <summary>
        /// Constructor for Set VLAN Tag.
        /// </summary>
        public SetVlanTagUtil() : this(null) { }

        private LogLink _link;
        /// <summary>
        /// Link to set VLAN tag for
        /// </summary>
        public LogLink Link
        {
            get { return _link; }
            set
            {
                // Comparing with == before the null check lets a repeated assignment return
                // without raising PropertyChanged.
                if (value == _link) return;
                // Null is rejected so that Link is never null; Equals, Pack and Clone all rely on
                // that.
                if (value == null) throw new ArgumentNullException();
                _link = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        private OltVlanTagAndTrans _toAdd;
        /// <summary>
        /// Tag to add
        /// </summary>
        public OltVlanTagAndTrans ToAdd
        {
            get { return _toAdd; }
            set
            {
                if (value == _toAdd) return;
                if (value == null) throw new ArgumentNullException();
                _toAdd = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ToAdd"));
            }
        }

        /// <summary>
        /// Reinitialize the olt connection.
        /// </summary>
        /// <remarks>
        /// Occasionally, the OLT can be unplugged and a new OLT can be plugged in 
        /// at the same port on the system. When this happens, to restore commuications
        /// with the new OLT, we must re-enumberate the connection. This re-negotiates the
        /// olt parameters, and re-establishes a connection. This method allows you to do that.
        /// </remarks>
        /// <param name="olt">The new OLT communication object to associate this class with.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
    
        /// <summary>
        /// Sets the values in this utility object to the device.
        /// </summary>
        /// <remarks>
        /// Checks the success of the next the send, and if Success
        /// then the properties of this object are updated to match the
        /// response. If the response is unsuccessful, and exception is thrown
        /// and the properties of this class are not updated.
        /// 
        /// To be sure exactly what went wrong in the CLI, use 
        /// off the 'TrySet' varient.
        /// </remarks>
        /// <exception cref="SendErrorException">Thrown if an error occured while attempting to send the message</exception>
        /// <exception cref="ResponseErrorException">Thrown if the response returned indicated failure</exception>
        /// <exception cref="ResponseTimeoutException">Thrown if the response timed out</exception>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the values in this utility object to the device. This method
        /// returns a SendMessageResponse class for getting
        /// low-level information as to the success of the
        /// send.
        /// </summary>
        /// <returns>
        /// SendMessageResponse corresponding to the actual Send result.
        /// </returns>
        public SetVlanTagRequest.SendResult TrySet()
        {
            SetVlanTagRequest request = new SetVlanTagRequest();
            request.Link = Link;
            request.ToAdd = ToAdd;
            // The request copies the current Link and ToAdd references, so changing those objects
            // before the send returns changes what is packed.
            SetVlanTagRequest.SendResult result = request.TrySend(olt);
            // On success only Link is taken from the response, because the response carries no
            // ToAdd; on failure this object is left unchanged.
            if (result.IsSuccess)
            {
                Link = result.Response.Link;
            }
            return result;
        }
    
        /// <summary>
        /// Clone this object.
        /// </summary>
        /// <returns>SetVlanTagUtil copy of the object.</returns>
        public SetVlanTagUtil Clone()
        {
            // The copy shares the same connection object but receives cloned Link and ToAdd
            // values, so editing the copy does not change this instance.
            SetVlanTagUtil copy = new SetVlanTagUtil(olt);
            copy.Link = Link.Clone();
            copy.ToAdd = ToAdd.Clone();
            return copy;
        }
        /// <summary>
        /// Clone this object
        /// </summary>
        /// <returns>Copy of this object</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Equality for object.
        /// </summary>
        /// <param name="other">Object to check equality against.</param>
        /// <returns>True if properties are identical, false otherwise.</returns>
        public bool Equals(SetVlanTagUtil other)
        {
            // Link and ToAdd are never null, so only the other instance needs a null check.
            if(other == null) return false;
            return 
                Link.Equals(other.Link) &&
                ToAdd.Equals(other.ToAdd);
        }
        /// <summary>
        /// Pack and Unpack must use the same field order, Link then ToAdd, or the bytes will not
        /// read back correctly.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            Link.Pack(writer);
            ToAdd.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // Each field's unpack failure is rethrown with that field's name and the inner failure
            // path, so the error shows which field failed.
            try
            {
                Link.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Link", e.FailurePath);
            }
            try
            {
                ToAdd.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("ToAdd", e.FailurePath);
            }
        }
    }
}
