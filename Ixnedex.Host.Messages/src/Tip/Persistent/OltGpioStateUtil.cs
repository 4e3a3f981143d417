/*
 * Keeps a local copy of one GPIO's purpose and state together with a connection, and keeps it in
 * step with the device through the get and set messages. TryGet sends a get request for the
 * current Purpose and, on success, copies the reply's Purpose and State into this object. TrySet
 * sends both values and, on success, copies back only the reply's Purpose. Get and Set do the same
 * but throw on error. Packing, equality and cloning cover only Purpose and State; the connection
 * is neither serialized nor compared.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltGpioStateUtil : PackableNotifyBase, ICloneable, IEquatable<OltGpioStateUtil>
    {
        /// <summary>
        /// Connection used by TryGet and TrySet. It is null after the parameterless constructor and
        /// must be supplied through ReInitializeOltConnection before sending.
        /// </summary>
        private OltCommunication olt;
        private OltGpioPurpose purpose;
        private bool state;

        public OltGpioStateUtil(OltCommunication olt)
        {
            // Only stores the reference; nothing is sent during construction.
            this.ReInitializeOltConnection(olt);
            purpose = OltGpioPurpose.Unused;
            state = false;
        }

        public OltGpioStateUtil()
            : this(null)
        {
        }

        public OltGpioPurpose Purpose
        {
            get { return purpose; }
            set
            {
                if (value == this.Purpose) return;

                this.purpose = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Purpose"));
            }
        }

        public bool State
        {
            get { return state; }
            set
            {
                if (value == this.State) return;

                this.state = value;

                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Errors recorded in the result are thrown as exceptions, and the result itself is
            // discarded.
            TryGet().ThrowErrorExceptions();
        }

        public GetOltGpioStateRequest.SendResult TryGet()
        {
            GetOltGpioStateRequest req = new GetOltGpioStateRequest();

            // Purpose selects which GPIO is read, so it must be set before calling.
            req.Purpose = this.Purpose;

            // Send request message
            GetOltGpioStateRequest.SendResult result;
            result = req.TrySend(olt);

            // Update values if command successful
            if (result.IsSuccess)
            {
                this.Purpose = result.Response.Purpose;
                this.State = result.Response.State;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetOltGpioStateRequest.SendResult TrySet()
        {
            SetOltGpioStateRequest req = new SetOltGpioStateRequest();

            // Both values go into the request, so the device receives whatever this object
            // currently holds.
            req.Purpose = this.Purpose;

            req.State = this.State;

            // Send request message
            SetOltGpioStateRequest.SendResult result;
            result = req.TrySend(olt);

            // Update values if command successful
            if (result.IsSuccess)
            {
                // Only Purpose is copied back from the reply; State keeps the value that was sent.
                this.Purpose = result.Response.Purpose;
            }
            return result;
        }

        public OltGpioStateUtil Clone()
        {
            // The clone shares the same connection reference, so both objects send through one
            // connection.
            OltGpioStateUtil other = new OltGpioStateUtil(this.olt);

            other.Purpose = this.Purpose;
            other.State = this.State;

            return other;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// The connection is left out of the comparison, so two objects bound to different
        /// connections can still be equal.
        /// </summary>
        public bool Equals(OltGpioStateUtil other)
        {
            if ((object)other == null) return false;

            if (this.Purpose.Equals(other.Purpose))
                return this.State.Equals(other.State);
            else
                return false;
        }

        /// <summary>
        /// Same two-byte layout as GetOltGpioStateResponseBase: a purpose byte, then a state byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Purpose);
            writer.Write((bool)this.State);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Purpose = (OltGpioPurpose)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Purpose");
            }

            try
            {
                // Any nonzero byte reads as true.
                this.State = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("State");
            }

        }

    }
}
