/*
 * Keeps a local copy of one port's MPCP deregistration timeout and synchronises it with the OLT
 * over a stored OltCommunication. TryGet sends a get request for the current Port and, on success,
 * copies the reply's Port and WaitTime into this object. TrySet sends Port and WaitTime in a set
 * request and, on success, takes back only the reply's Port. Get and Set make the same calls and
 * then call ThrowErrorExceptions. Pack and Unpack use the response base's layout, Port then
 * WaitTime, and leave the connection out.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.IO;

using JetBrains.Annotations;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    [PublicAPI]
    public class MpcpDeregistrationTimeoutUtil : PackableNotifyBase, ICloneable, IEquatable<MpcpDeregistrationTimeoutUtil>
    {
        private OltCommunication olt;
        private PortLabel        port;
        private UInt32           waitTime;

        public MpcpDeregistrationTimeoutUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            port                = new PortLabel();
            waitTime            = 0;

        }

        /// <summary>
        /// The parameterless form stores a null connection, so ReInitializeOltConnection must
        /// supply one before any get or set is sent.
        /// </summary>
        public MpcpDeregistrationTimeoutUtil() : this(null as OltCommunication) { }

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if(value == Port) return;
                if(value == null) throw new ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public UInt32 WaitTime
        {
            get { return waitTime; }
            set
            {
                if(value.Equals(WaitTime)) return;

                waitTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WaitTime"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetMpcpDeregistrationTimeoutRequest.SendResult TryGet()
        {
            // The request is given this instance's PortLabel object itself, not a clone.
            var request = new GetMpcpDeregistrationTimeoutRequest();

            // ID Fields
            request.Port = Port;

            var result = request.TrySend(olt);

            // On failure the local Port and WaitTime are left as they were, so a failed read does
            // not clear earlier values.
            if (result.IsSuccess)
            {
                Port     = result.Response.Port;
                WaitTime = result.Response.WaitTime;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetMpcpDeregistrationTimeoutRequest.SendResult TrySet()
        {
            var request = new SetMpcpDeregistrationTimeoutRequest();

            // ID Fields
            request.Port = Port;

            request.WaitTime = WaitTime;

            var result = request.TrySend(olt);

            // Only Port is taken from the reply; WaitTime keeps the value that was sent.
            if (result.IsSuccess)
            {
                Port = result.Response.Port;
            }

            return result;
        }

        public MpcpDeregistrationTimeoutUtil Clone()
        {
            // The clone shares the same connection object while Port is cloned, so both instances
            // talk to the same OLT.
            var newObj = new MpcpDeregistrationTimeoutUtil(olt);
            
            newObj.Port     = Port.Clone();
            newObj.WaitTime = WaitTime;
            return newObj;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Equality ignores the connection and compares only Port and WaitTime.
        /// </summary>
        public bool Equals(MpcpDeregistrationTimeoutUtil other)
        {
            if(other == null) return false;

            if(!Port.Equals(other.Port))  return false;
            if(!WaitTime.Equals(other.WaitTime))  return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(WaitTime);
        }

        /// <summary>
        /// Port is unpacked in place, so only a changed WaitTime raises PropertyChanged here.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Port.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Port");
            }

            try
            {
                WaitTime = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("WaitTime");
            }
        }
    }
}
