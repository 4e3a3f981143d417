using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// TelbezoClearClassificationUtil utility class.
    /// </summary>
    public class TelbezoClearClassificationUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoClearClassificationUtil>
    {
        #region Private member variables
        /// <summary>
        /// May be null when built with the parameterless constructor; TrySend then passes null on
        /// to the request.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabelBase targetPort;
        #endregion

        #region Constructors
        
        // -----------------------------------------------------------------------------
        public TelbezoClearClassificationUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Starts with a TELBEZO 2.1 port label so TargetPort is never null before the first set or
            // unpack.
            targetPort = new TelbezoOnuPortLabel21();
        }

        // -----------------------------------------------------------------------------
        public TelbezoClearClassificationUtil() : this((OltCommunication)(null))
        {}
        #endregion

        #region Persistent Parameter Properties
        /// <summary>
        /// Port whose classification is cleared
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Setting the same reference raises no PropertyChanged event; this check runs
                // before the null check, so assigning null while the port is already null would
                // return quietly, but the constructor never leaves it null.
                if (value == TargetPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
                OnPropertyChanged((new PropertyChangedEventArgs("TargetPort")));
            }
        }
        #endregion

        #region Persistent Parameter Utility Methods
        
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        // -----------------------------------------------------------------------------
        #region Set

        /// <summary>
        /// Set TelbezoClearClassificationUtil with the instance's OltCommunication object, and throw if any errors occur.
        /// </summary>
        public void Send()
        {
             // Any failure status in the send result is turned into an exception here; the result
             // itself is discarded.
             TrySend().ThrowErrorExceptions();
        }
        #endregion
        #region Set With Result Status

        /// <summary>
        /// Set TelbezoClearClassificationUtil with the instance's OltCommunication object, and return set status. This method will not throw any exceptions on failures, be sure to
        /// check the returned (Status property of the send result object.
        /// </summary>
        public TelbezoClearClassificationRequest.SendResult TrySend()
        {
            TelbezoClearClassificationRequest q = new TelbezoClearClassificationRequest();
        
            // The request shares this port object rather than copying it.
            q.TargetPort = this.TargetPort;
            TelbezoClearClassificationRequest.SendResult ret = q.TrySend(this.olt);
            // The returned port is adopted only on success, so a failed send leaves the previous
            // value in place.
            if (ret.IsSuccess)
            {
                this.TargetPort = ret.Response.TargetPort;
            }
            return ret;
        }
        #endregion
        #endregion

        public TelbezoClearClassificationUtil Clone()
        {
            var newMessage = new TelbezoClearClassificationUtil(olt);
            // The port is cloned so the copy does not share a mutable label with this instance;
            // the connection is shared.
            newMessage.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            return newMessage;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(TelbezoClearClassificationUtil other)
        {
            if (other == null) return false;
            // Only the port takes part in equality; the connection is ignored.
            return (TargetPort.Equals(other.TargetPort));
        }


        #region Message-specific overrides
        /// <summary>Serialize the message body into the specified writer.</summary>
        /// <param name="writer">The stream writer to serialze the message body into.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods")]
        public override void Pack(BinaryWriter writer)
        {
            ((PackableBase)TargetPort).Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack decides the concrete label type from the stream and replaces the
                // port object, unlike the MAC-address fields, which are unpacked in place.
                TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Prefixes the failure path with this field name so nested unpack errors show
                // where they happened.
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }
        }
        #endregion
    }
}
