/*
 * Keeps a local copy of one port's loop timing values and synchronises it with an OltCommunication
 * through GetEponLoopTimingRequest and SetEponLoopTimingRequest. TryGet sends only Port and, on
 * success, copies Port and all four timing values from the reply. TrySet sends all five values
 * and, on success, copies back only Port. Get and Set are these calls followed by
 * ThrowErrorExceptions. Every property setter skips an unchanged value and raises PropertyChanged
 * otherwise, so a Get or an Unpack notifies only the fields whose values actually changed.
 */
using System;

using System.IO;
using System.ComponentModel;

using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class EponLoopTimingUtil : PackableNotifyBase, ICloneable, IEquatable<EponLoopTimingUtil>
    {
        private OltCommunication olt;

        /// <summary>
        /// Never null: the constructor sets it to a new PortLabel and the Port setter rejects null.
        /// </summary>
        private PortLabel port;
        private ushort minPropDelay;
        private ushort maxPropDelay;
        private ushort onuDelay;
        /// <summary>
        /// The only signed value; the three delays are unsigned 16-bit numbers.
        /// </summary>
        private short oltUpDnDelayOffset;

        public EponLoopTimingUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            port = new PortLabel();
            minPropDelay = 0;
            maxPropDelay = 0;
            onuDelay = 0;
            oltUpDnDelayOffset = 0;
        }

        public EponLoopTimingUtil()
            : this(null)
        {
        }

        #region Parameters

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port) return;
                if (value == null) throw new ArgumentNullException();

                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        public ushort MinPropDelay
        {
            get { return minPropDelay; }
            // Any ushort is stored; nothing compares it with MaxPropDelay.
            set
            {
                if (value == MinPropDelay) return;

                minPropDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinPropDelay"));
            }
        }
        public ushort MaxPropDelay
        {
            get { return maxPropDelay; }
            set
            {
                if (value == MaxPropDelay) return;

                maxPropDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxPropDelay"));
            }
        }
        public ushort OnuDelay
        {
            get { return onuDelay; }
            set
            {
                if (value == OnuDelay) return;

                onuDelay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OnuDelay"));
            }
        }
        public short OltUpDnDelayOffset
        {
            get { return oltUpDnDelayOffset; }
            set
            {
                if (value == OltUpDnDelayOffset) return;

                oltUpDnDelayOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OltUpDnDelayOffset"));
            }
        }

        #endregion //Parameters

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        public GetEponLoopTimingRequest.SendResult TryGet()
        {
            GetEponLoopTimingRequest request = new GetEponLoopTimingRequest();
            // Port alone selects what the reply reports; the local timing values are not sent.
            request.Port = Port;

            GetEponLoopTimingRequest.SendResult result = request.TrySend(olt);

            if(result.IsSuccess)
            {
                // Each value goes through its setter, so PropertyChanged fires only for the values
                // this reply changed.
                Port = result.Response.Port;
                MinPropDelay = result.Response.MinPropDelay;
                MaxPropDelay = result.Response.MaxPropDelay;
                OnuDelay = result.Response.OnuDelay;
                OltUpDnDelayOffset = result.Response.OltUpDnDelayOffset;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        public SetEponLoopTimingRequest.SendResult TrySet()
        {
            SetEponLoopTimingRequest request = new SetEponLoopTimingRequest();
            request.Port = Port;
            request.MinPropDelay = MinPropDelay;
            request.MaxPropDelay = MaxPropDelay;
            request.OnuDelay = OnuDelay;
            request.OltUpDnDelayOffset = OltUpDnDelayOffset;

            SetEponLoopTimingRequest.SendResult result = request.TrySend(olt);

            if(result.IsSuccess)
            {
                // The timing values are not refreshed after a set, so they keep the values that
                // were sent.
                Port = result.Response.Port;
            }

            return result;
        }

        #region ICloneable Members

        public new EponLoopTimingUtil Clone()
        {
            // The four timing values are copied directly, Port is cloned, and the connection is
            // carried over.
            EponLoopTimingUtil clone = new EponLoopTimingUtil(olt);
            
            clone.Port = Port.Clone();
            clone.MinPropDelay = MinPropDelay;
            clone.MaxPropDelay = MaxPropDelay;
            clone.OnuDelay = OnuDelay;
            clone.OltUpDnDelayOffset = OltUpDnDelayOffset;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion //ICloneable Members

        #region IEquatable Members

        public bool Equals(EponLoopTimingUtil other)
        {
            if (other == null) return false;
            // Equality covers Port and all four timing values but ignores the connection.
            return (Port.Equals(other.Port) &&
                    MinPropDelay.Equals(other.MinPropDelay) &&
                    MaxPropDelay.Equals(other.MaxPropDelay) &&
                    OnuDelay.Equals(other.OnuDelay) &&
                    OltUpDnDelayOffset.Equals(other.OltUpDnDelayOffset));
        }

        #endregion //IEquatable Members

        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            // After Port come four 2-byte values, little-endian as BinaryWriter writes them:
            // MinPropDelay, MaxPropDelay, OnuDelay, then OltUpDnDelayOffset. A value of 300 goes
            // out as the bytes 2C 01.
            writer.Write(MinPropDelay);
            writer.Write(MaxPropDelay);
            writer.Write(OnuDelay);
            writer.Write(OltUpDnDelayOffset);
        }
        public override void Unpack(BinaryReader reader)
        {
            // Fields are read in the order Pack writes them and go through their setters. A
            // failure names the field in MessageUnpackException, and fields read before it keep
            // their new values.
            try { Port.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Port"); }

            try { MinPropDelay = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MinPropDelay"); }

            try { MaxPropDelay = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxPropDelay"); }

            try { OnuDelay = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("OnuDelay"); }

            // Read as a signed value, so the bytes FF FF give -1 rather than 65535.
            try { OltUpDnDelayOffset = reader.ReadInt16(); }
            catch (Exception) { throw new MessageUnpackException("OltUpDnDelayOffset"); }
        }
    }
}
