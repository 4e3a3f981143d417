/*
 * Holds a single loopback timeout value that can be read from the OLT with TryGet, written back
 * with TrySet, and copied, compared and serialized as two bytes. TryGet stores the response value
 * only on success. TrySet sends the stored value and leaves local state untouched. Get and Set
 * wrap these and throw on errors. The connection must be supplied before any send.
 */
using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class LoopbackTimeoutUtil : PackableNotifyBase, ICloneable, IEquatable<LoopbackTimeoutUtil>
    {
        private OltCommunication olt;
        private UInt16 timeout;

        public LoopbackTimeoutUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);

            // The message docs describe 0 as disabling the loopback protection, so calling Set on
            // a fresh instance without a prior Get sends 0.
            this.timeout = 0;
        }
        public LoopbackTimeoutUtil() : this(null) { }


        public UInt16 Timeout
        {
            get
            {
                return this.timeout;
            }
            set
            {
                // An unchanged value raises no PropertyChanged event.
                if (value == this.Timeout) return;

                this.timeout = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Timeout"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetLoopbackTimeoutRequest.SendResult TryGet()
        {
            GetLoopbackTimeoutRequest request = new GetLoopbackTimeoutRequest();

            GetLoopbackTimeoutRequest.SendResult result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // The field descriptor gives the value in units of 100 ms, so for example 50
                // stands for 5 seconds.
                this.Timeout = result.Response.Timeout;
            }

            return result;
        }
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        public SetLoopbackTimeoutRequest.SendResult TrySet()
        {
            SetLoopbackTimeoutRequest request = new SetLoopbackTimeoutRequest();
            request.Timeout  = this.Timeout;

            // The result is returned without being checked, so a failed set is visible only
            // through the returned result or through Set throwing.
            SetLoopbackTimeoutRequest.SendResult result = request.TrySend(this.olt);

            return result;
        }

        public LoopbackTimeoutUtil Clone()
        {
            // The clone shares the same connection object.
            LoopbackTimeoutUtil clone = new LoopbackTimeoutUtil(this.olt);

            clone.Timeout = this.Timeout;

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(LoopbackTimeoutUtil other)
        {
            if (other == null) return false;
            // Only the timeout is compared, and the connection is ignored.
            return this.Timeout.Equals(other.Timeout);
        }
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 as two little-endian bytes, and Unpack reads it back
            // the same way.
            writer.Write(this.Timeout);
        }
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Timeout = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // A stream with fewer than two bytes left ends up here as a MessageUnpackException
                // naming Timeout.
                throw new MessageUnpackException("Timeout");
            }
        }
    }
}
