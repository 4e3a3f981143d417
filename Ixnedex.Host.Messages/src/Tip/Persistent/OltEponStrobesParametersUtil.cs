/*
 * Keeps a local, editable copy of the EPON strobe settings for one OLT port and moves it to and
 * from the OLT. TryGet sends a GetOltEponStrobesParametersRequest for Port and, on success, copies
 * every field of the reply into the properties. TrySet sends all properties in a
 * SetOltEponStrobesParametersRequest and takes back only the port. Each property setter raises
 * PropertyChanged, so listeners see both local edits and values fetched from the OLT. Pack and
 * Unpack handle the same ten values in one fixed order; the OLT connection is left out of both and
 * out of Equals, and Clone shares it.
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
    public class OltEponStrobesParametersUtil :
        PackableNotifyBase,
        ICloneable,
        IEquatable<OltEponStrobesParametersUtil>
    {
        /// <summary>
        /// Connection used by TryGet and TrySet. It is null after the parameterless constructor
        /// until ReInitializeOltConnection sets one.
        /// </summary>
        private OltCommunication olt;
        private PortLabel port;
        private OltStrobeSingle agc;
        private OltStrobeSingle cdr;
        private OltStrobeSingle firstReceive;
        private OltStrobeSingle secondReceive;
        private UInt24 rangingPeriod;
        private UInt24 rangingOffset;
        private OltStrobePolarity rangingPolarity;
        private UInt24 unassignedGrantOffset;
        private OltStrobePolarity unassignedGrantPolarity;

        /// <summary>
        /// Every object-valued field starts as a new instance, so the getters, Pack, Equals and
        /// Clone can use them without null checks. Offsets and the period start at default(UInt24),
        /// and both polarities start at ActiveHigh.
        /// </summary>
        public OltEponStrobesParametersUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            port = new PortLabel();
            agc = new OltStrobeSingle();
            cdr = new OltStrobeSingle();
            firstReceive = new OltStrobeSingle();
            secondReceive = new OltStrobeSingle();
            rangingPeriod = default(UInt24);
            rangingOffset = default(UInt24);
            rangingPolarity = OltStrobePolarity.ActiveHigh;
            unassignedGrantOffset = default(UInt24);
            unassignedGrantPolarity = OltStrobePolarity.ActiveHigh;
        }

        public OltEponStrobesParametersUtil()
            : this(null)
        { }

        /// <summary>
        /// Returns early when the value matches the current one, so PropertyChanged fires only on a
        /// change. Null is refused because the other members use Port without checking it.
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == Port)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Uses a reference comparison: assigning the same instance does nothing, but a different
        /// instance with equal contents still raises PropertyChanged. Cdr, FirstReceive and
        /// SecondReceive follow the same pattern.
        /// </summary>
        public OltStrobeSingle Agc
        {
            get { return agc; }
            set
            {
                if (object.ReferenceEquals(value, Agc))
                    return;
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                agc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Agc"));
            }
        }

        public OltStrobeSingle Cdr
        {
            get { return cdr; }
            set
            {
                if (object.ReferenceEquals(value, Cdr))
                    return;
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                cdr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cdr"));
            }
        }

        public OltStrobeSingle FirstReceive
        {
            get { return firstReceive; }
            set
            {
                if (object.ReferenceEquals(value, FirstReceive))
                    return;
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                firstReceive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstReceive"));
            }
        }

        public OltStrobeSingle SecondReceive
        {
            get { return secondReceive; }
            set
            {
                if (object.ReferenceEquals(value, SecondReceive))
                    return;
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                secondReceive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondReceive"));
            }
        }

        /// <summary>
        /// These setters have no null check; only the == comparison decides whether the event
        /// fires.
        /// </summary>
        public UInt24 RangingPeriod
        {
            get { return rangingPeriod; }
            set
            {
                if (value == RangingPeriod)
                    return;
                rangingPeriod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangingPeriod"));
            }
        }

        public UInt24 RangingOffset
        {
            get { return rangingOffset; }
            set
            {
                if (value == RangingOffset)
                    return;
                rangingOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangingOffset"));
            }
        }

        public OltStrobePolarity RangingPolarity
        {
            get { return rangingPolarity; }
            set
            {
                if (value == RangingPolarity)
                    return;
                rangingPolarity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangingPolarity"));
            }
        }

        public UInt24 UnassignedGrantOffset
        {
            get { return unassignedGrantOffset; }
            set
            {
                if (value == UnassignedGrantOffset)
                    return;
                unassignedGrantOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnassignedGrantOffset"));
            }
        }

        public OltStrobePolarity UnassignedGrantPolarity
        {
            get { return unassignedGrantPolarity; }
            set
            {
                if (value == UnassignedGrantPolarity)
                    return;
                unassignedGrantPolarity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnassignedGrantPolarity"));
            }
        }

        /// <summary>
        /// Lets an existing instance talk to another connection without rebuilding its values.
        /// Clones made afterwards take the new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throws on any error recorded in the send result, whereas TryGet returns the result
        /// instead.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request gets this object's Port instance, not a copy. On success each field is
        /// replaced by the object from the reply as returned, not cloned, and each changed property
        /// raises PropertyChanged in the order listed. On failure the local values stay as they
        /// were.
        /// </summary>
        public GetOltEponStrobesParametersRequest.SendResult TryGet()
        {
            var request = new GetOltEponStrobesParametersRequest();
            request.Port = Port;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                Port = result.Response.Port;
                Agc = result.Response.Agc;
                Cdr = result.Response.Cdr;
                FirstReceive = result.Response.FirstReceive;
                SecondReceive = result.Response.SecondReceive;
                RangingPeriod = result.Response.RangingPeriod;
                RangingOffset = result.Response.RangingOffset;
                RangingPolarity = result.Response.RangingPolarity;
                UnassignedGrantOffset = result.Response.UnassignedGrantOffset;
                UnassignedGrantPolarity = result.Response.UnassignedGrantPolarity;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the current values for Port. On success only Port is taken from the reply, so the
        /// other fields keep the values that were sent.
        /// </summary>
        public SetOltEponStrobesParametersRequest.SendResult TrySet()
        {
            var request = new SetOltEponStrobesParametersRequest();
            request.Port = Port;
            request.Agc = Agc;
            request.Cdr = Cdr;
            request.FirstReceive = FirstReceive;
            request.SecondReceive = SecondReceive;
            request.RangingPeriod = RangingPeriod;
            request.RangingOffset = RangingOffset;
            request.RangingPolarity = RangingPolarity;
            request.UnassignedGrantOffset = UnassignedGrantOffset;
            request.UnassignedGrantPolarity = UnassignedGrantPolarity;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                Port = result.Response.Port;
            }
            return result;
        }

        /// <summary>
        /// Deep-copies every value through each field's Clone but shares the connection, so the
        /// clone can Get or Set on the same OLT.
        /// </summary>
        public OltEponStrobesParametersUtil Clone()
        {
            var clone = new OltEponStrobesParametersUtil(olt);
            clone.Port = this.Port.Clone();
            clone.Agc = this.Agc.Clone();
            clone.Cdr = this.Cdr.Clone();
            clone.FirstReceive = this.FirstReceive.Clone();
            clone.SecondReceive = this.SecondReceive.Clone();
            clone.RangingPeriod = this.RangingPeriod.Clone();
            clone.RangingOffset = this.RangingOffset.Clone();
            clone.RangingPolarity = this.RangingPolarity;
            clone.UnassignedGrantOffset = this.UnassignedGrantOffset.Clone();
            clone.UnassignedGrantPolarity = this.UnassignedGrantPolarity;
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Compares all ten values field by field and ignores the connection, so two instances with
        /// the same settings on different OLTs are equal.
        /// </summary>
        public bool Equals(OltEponStrobesParametersUtil other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            return Port.Equals(other.Port)
                && Agc.Equals(other.Agc)
                && Cdr.Equals(other.Cdr)
                && FirstReceive.Equals(other.FirstReceive)
                && SecondReceive.Equals(other.SecondReceive)
                && RangingPeriod.Equals(other.RangingPeriod)
                && RangingOffset.Equals(other.RangingOffset)
                && RangingPolarity.Equals(other.RangingPolarity)
                && UnassignedGrantOffset.Equals(other.UnassignedGrantOffset)
                && UnassignedGrantPolarity.Equals(other.UnassignedGrantPolarity);
        }

        /// <summary>
        /// This order is the wire order and must match Unpack exactly. Each polarity is written as
        /// one byte by casting the enum.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            Agc.Pack(writer);
            Cdr.Pack(writer);
            FirstReceive.Pack(writer);
            SecondReceive.Pack(writer);
            RangingPeriod.Pack(writer);
            RangingOffset.Pack(writer);
            writer.Write((byte)RangingPolarity);
            UnassignedGrantOffset.Pack(writer);
            writer.Write((byte)UnassignedGrantPolarity);
        }

        /// <summary>
        /// Port and the four strobes are unpacked into their existing instances, so anyone already
        /// holding those objects sees the new contents, and no PropertyChanged is raised for them.
        /// The UInt24 and polarity values go through their setters and can raise it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // Any failure while reading the port becomes a MessageUnpackException naming Port, and
            // the original exception is dropped.
            try { Port.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Port"); }

            // Only MessageUnpackException is caught here. Its FailurePath is kept under the Agc
            // name, so a failure deep inside a strobe reports the whole path; other exception
            // types pass up unchanged.
            try { Agc.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Agc", e.FailurePath); }

            try { Cdr.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Cdr", e.FailurePath); }

            try { FirstReceive.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("FirstReceive", e.FailurePath); }

            try { SecondReceive.Unpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("SecondReceive", e.FailurePath); }

            // StaticUnpack returns a new value, which replaces the field through its setter.
            try { RangingPeriod = UInt24.StaticUnpack(reader); }
            catch (Exception) { throw new MessageUnpackException("RangingPeriod"); }

            try { RangingOffset = UInt24.StaticUnpack(reader); }
            catch (Exception) { throw new MessageUnpackException("RangingOffset"); }

            // The cast accepts any byte, so this catch only sees read errors such as the end of
            // the stream.
            try { RangingPolarity = (OltStrobePolarity)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("RangingPolarity"); }

            try { UnassignedGrantOffset = UInt24.StaticUnpack(reader); }
            catch (Exception) { throw new MessageUnpackException("UnassignedGrantOffset"); }

            try { UnassignedGrantPolarity = (OltStrobePolarity)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("UnassignedGrantPolarity"); }
        }
    }
}
