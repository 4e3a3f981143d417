/*
 * Keeps a target ONU port and an OLT connection so that a TelbezoClearMulticastVlansRequest can be
 * sent again from saved state. TrySend builds a new request carrying the current TargetPort, sends
 * it over the stored connection, and on success replaces TargetPort with the port from the
 * response. The port is held as the abstract label type. Unpack therefore lets
 * TelbezoOnuPortLabelBase.StaticUnpack choose the concrete label from the stream and then swaps in
 * the new object. Equals, Pack and Clone use only the port, never the connection.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class TelbezoClearMulticastVlansUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoClearMulticastVlansUtil>
    {
        /// <summary>
        /// The connection is null after the parameterless constructor and has to be set through
        /// ReInitializeOltConnection before TrySend, which calls olt.Send on it.
        /// </summary>
        private OltCommunication olt;

        public TelbezoClearMulticastVlansUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // The port starts as a concrete TelbezoOnuPortLabel21, so the property is never null and
            // Pack, Equals and Clone can use it without checks.
            targetPort = new TelbezoOnuPortLabel21();
            
        }

        public TelbezoClearMulticastVlansUtil()
            : this(null)
        {

        }

        #region Properties

        private TelbezoOnuPortLabelBase targetPort;
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // An equal port returns early without an event, and null throws. Together these
                // keep the property non-null after construction.
                if (value == TargetPort) return;
                if (value == null)
                    throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }


        #endregion

        /// <summary>
        /// This replaces only the connection and leaves TargetPort unchanged.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }


        #region Sending Methods

        public void Send()
        {
            // The SendResult is thrown away after ThrowErrorExceptions has turned any error result
            // into an exception.
            TrySend().ThrowErrorExceptions();
        }

        public TelbezoClearMulticastVlansRequest.SendResult TrySend()
        {
            TelbezoClearMulticastVlansRequest message = new TelbezoClearMulticastVlansRequest();
            message.TargetPort = TargetPort;
            TelbezoClearMulticastVlansRequest.SendResult retVal = message.TrySend(olt);
            if (retVal.IsSuccess)
            {
                // On success the stored port is replaced by the response's port object. On failure
                // the current port stays as it is.
                TargetPort = retVal.Response.TargetPort;
            }
            return retVal;
        }
        #endregion

        #region Data Methods

        public TelbezoClearMulticastVlansUtil Clone()
        {
            var clone = new TelbezoClearMulticastVlansUtil(this.olt);
            // The cast is needed because the label's Clone returns a broader type. It throws
            // InvalidCastException if the returned object is not a TelbezoOnuPortLabelBase.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region Equals

        /// <summary>
        /// Only TargetPort is compared, using the concrete label's Equals. The connection plays no
        /// part.
        /// </summary>
        public bool Equals(TelbezoClearMulticastVlansUtil other)
        {
            if (other == null) return false;
            return TargetPort.Equals(other.TargetPort);
        }


        #endregion
        /// <summary>
        /// The concrete label writes its own bytes, so the packed layout depends on which label
        /// type is stored.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        { 
            TargetPort.Pack(writer);
            
        }
        public override void Unpack(BinaryReader reader)
        { 
            try
            {
                // Unlike an in-place read, StaticUnpack returns a new label object, and assigning
                // it through the setter can raise PropertyChanged. Only a MessageUnpackException
                // is wrapped, with "TargetPort" put in front of its FailurePath; any other
                // exception propagates as it is.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
            
        }
    }
}
