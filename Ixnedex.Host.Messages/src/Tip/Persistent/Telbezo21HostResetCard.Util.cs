/*
 * Wraps the TELBEZO 2.1 reset-card request in a reusable object that keeps an OLT connection and a
 * target port between sends. TrySend copies the held port reference into a fresh
 * Telbezo21ResetCardRequest and sends it through the held OltCommunication. On success it takes
 * the port object from the response; Send does the same but throws on error. The connection must
 * be set, by the constructor or ReInitializeOltConnection, before either send is called. Pack,
 * Unpack, Equals and Clone deal with the target port only.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class Telbezo21ResetCardUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21ResetCardUtil>
    {
        /// <summary>
        /// Null when built with the default constructor. request.TrySend calls Send on it directly,
        /// so sending before a connection is set fails.
        /// </summary>
        private OltCommunication olt;

        private TelbezoOnuPortLabelBase targetPort;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="olt">Messages are sent through this object.</param>
        public Telbezo21ResetCardUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            targetPort = new TelbezoOnuPortLabel21();
        }

        /// <summary>
        /// Default constructor: Olt not set.
        /// </summary>
        public Telbezo21ResetCardUtil()
            : this(null)
        {
        }
        
        /// <summary>
        /// TargetPort
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // A value equal by == to the current one returns early, so no change event is
                // raised; null is rejected only after that check.
                if (value == TargetPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }
        

        /// <summary>
        /// Changes the OltCommunication object that Messages are sent through.
        /// </summary>
        /// <param name="olt">New OLT to send through.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Version of the TrySend function that
        /// will throw exceptions if errors occur.
        /// </summary> 
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
        /// <summary>
        /// Sends a message to the connected OLT.
        /// </summary>
        public Telbezo21ResetCardRequest.SendResult TrySend()
        {
            Telbezo21ResetCardRequest request = new Telbezo21ResetCardRequest();
            // The request gets this object's port instance itself, not a copy.
            request.TargetPort = this.TargetPort;
            Telbezo21ResetCardRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The request's SendResult has already thrown IDFieldMismatchException if the
                // response port differed, so this swaps in an equal port object taken from the
                // response.
                TargetPort = result.Response.TargetPort;
            }
            return result;
        }

        public Telbezo21ResetCardUtil Clone()
        {
            // The clone shares the same OltCommunication but gets its own copy of the port.
            Telbezo21ResetCardUtil exemplar = new Telbezo21ResetCardUtil(olt);
            exemplar.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return exemplar;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(Telbezo21ResetCardUtil other)
        {
            if (other == null)
                return false;
            return TargetPort.Equals(other.TargetPort);
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            TargetPort.Pack(writer);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rethrows with TargetPort prepended to the failure path so the caller sees which
                // field failed.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }
    }
}
