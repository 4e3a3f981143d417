/*
 * Keeps a TelbezoOnuPortLabel target and an OltCommunication connection together, so a caller can
 * set the target once and send message 310 repeatedly. TrySend builds a new
 * TelbezoOnuClearClassificationRequest from the stored target, sends it, and on success stores the
 * reply's target; Send adds ThrowErrorExceptions. Packing, unpacking, cloning and equality use
 * only the target port; the connection is not serialized or compared.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class TelbezoOnuClearClassificationUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuClearClassificationUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor; set it with ReInitializeOltConnection before
        /// sending, since the request calls olt.Send on whatever is stored here.
        /// </summary>
        private OltCommunication olt;

        public TelbezoOnuClearClassificationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.targetPort = new Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel();
        }

        public TelbezoOnuClearClassificationUtil() : this(null) { }
        private Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel targetPort;
        public Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuPortLabel TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                // An equal value by == returns without an event; null is refused with
                // ArgumentNullException.
                if (value == this.TargetPort)
                { return; }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }
        public TelbezoOnuClearClassificationRequest.SendResult TrySend()
        {
            TelbezoOnuClearClassificationRequest request = new TelbezoOnuClearClassificationRequest();
            request.TargetPort = this.TargetPort;
            // If the reply's TargetPort differs, the SendResult constructor throws
            // IDFieldMismatchException and this method does not catch it.
            var result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // The reply's label already equals the request's by Equals, so this keeps the same
                // value but takes the reply's object.
                this.TargetPort = result.Response.TargetPort;
            }
            return result;
        }

        public TelbezoOnuClearClassificationUtil Clone()
        {
            // The connection is shared with the clone, and the label is copied through its own
            // Clone.
            TelbezoOnuClearClassificationUtil clone = new TelbezoOnuClearClassificationUtil(this.olt);
            clone.TargetPort = this.TargetPort.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(TelbezoOnuClearClassificationUtil other)
        {

            if (other == null)
            {
                return false;
            }
            // Connections are ignored; only the target labels decide equality.
            return this.TargetPort.Equals(other.TargetPort);
        }



        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the current label object in place, bypassing the setter, so no
                // PropertyChanged is raised.
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("TargetPort", ex.FailurePath);
            }

        }
    }
}
