/*
 * Models the IAD information extended attribute: a MAC address, a VoIP protocol byte, two fixed
 * 32-byte lists and a user count, prefixed on the wire by a width byte. Unpack reads the width,
 * caches it, and reads the fields through a reader limited to that many bytes. Any leftover bytes
 * are kept so that Pack can write them back unchanged. Width is recomputed from the fields and the
 * leftovers unless the cached width is 128 or more; in that case every Has flag is false and the
 * cached value is returned as is.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoExtAttributeValueIadInformation : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueIadInformation>
    {
        private MacAddress iadMac;
        private TelbezoVoipProtocol protocolSupport;
        private BoundedList<byte> iadSoftwareVer;
        private BoundedList<byte> iadSoftwareTime;
        private byte voipUserCount;

        /// <summary>
        /// Holds the last width byte read or assigned. A value of 128 or above switches every field
        /// off and makes Width return this value directly.
        /// </summary>
        private byte widthCache;
        /// <summary>
        /// Bytes found inside the width after the known fields; it starts empty, so a newly built
        /// value packs only its fields.
        /// </summary>
        private ReadOnlyCollection<byte> unparsedBytes = new ReadOnlyCollection<byte>(new byte[] { });

        public TelbezoExtAttributeValueIadInformation()
        {
            iadMac = new MacAddress();
            protocolSupport = TelbezoVoipProtocol.H248;
            // Both lists are built with 32 as both minimum and maximum, and the list setters
            // reject replacements with other bounds.
            iadSoftwareVer = new BoundedList<byte>(32, 32);
            iadSoftwareTime = new BoundedList<byte>(32, 32);
            voipUserCount = 0;
            // Writes the base property directly, because the overriding Leaf setter only validates
            // and never stores.
            base.Leaf = TelbezoLeafExtAttribute.IadInformation;
        }

        public TelbezoExtAttributeValueIadInformation(MacAddress iadMac, TelbezoVoipProtocol protocolSupport, IList<byte> iadSoftwareVer, IList<byte> iadSoftwareTime, byte voipUserCount) : this()
        {
            IadMac = iadMac;
            ProtocolSupport = protocolSupport;
            // SetEntries fills the existing 32-byte lists instead of replacing them, so their
            // bounds stay as built.
            IadSoftwareVer.SetEntries(iadSoftwareVer);
            IadSoftwareTime.SetEntries(iadSoftwareTime);
            VoipUserCount = voipUserCount;
        }

        public MacAddress IadMac
        {
            get { return iadMac; }
            set
            {
                // An equal value returns early with no PropertyChanged event; null then throws.
                if (value == IadMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                iadMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadMac"));
            }
        }

        public bool HasIadMac
        {
            get
            {
                // Every Has property uses this same test, so all fields are present or all are
                // absent together, decided only by the width cache.
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public TelbezoVoipProtocol ProtocolSupport
        {
            get { return protocolSupport; }
            set
            {
                if (value == ProtocolSupport)
                    return;
                protocolSupport = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProtocolSupport"));
            }
        }

        public bool HasProtocolSupport
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public BoundedList<byte> IadSoftwareVer
        {
            get { return iadSoftwareVer; }
            set
            {
                if (value == IadSoftwareVer)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement must keep the current 32/32 bounds, which Width and
                // GetSpecificByteLength rely on by adding a fixed 32.
                if (value.MinimumEntries != iadSoftwareVer.MinimumEntries ||
                    value.MaximumEntries != iadSoftwareVer.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                iadSoftwareVer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadSoftwareVer"));
            }
        }

        public bool HasIadSoftwareVer
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public BoundedList<byte> IadSoftwareTime
        {
            get { return iadSoftwareTime; }
            set
            {
                if (value == IadSoftwareTime)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != iadSoftwareTime.MinimumEntries ||
                    value.MaximumEntries != iadSoftwareTime.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                iadSoftwareTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IadSoftwareTime"));
            }
        }

        public bool HasIadSoftwareTime
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte VoipUserCount
        {
            get { return voipUserCount; }
            set
            {
                if (value == VoipUserCount)
                    return;
                voipUserCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VoipUserCount"));
            }
        }

        public bool HasVoipUserCount
        {
            get
            {
                if (widthCache >= 128)
                    return false;
                return true;
            }
        }

        public byte Width
        {
            get
            {
                // A cached width of 128 or more is returned unchanged, with no field counted.
                if (widthCache >= 128)
                    return widthCache;
                // Starts from the leftover bytes, so re-packing a parsed value reproduces its
                // original width.
                var width = unparsedBytes.Count;
                if (HasIadMac)
                    width += 6;
                if (HasProtocolSupport)
                    width += 1;
                if (HasIadSoftwareVer)
                    width += 32;
                if (HasIadSoftwareTime)
                    width += 32;
                if (HasVoipUserCount)
                    width += 1;
                // Example: all fields together give 6 + 1 + 32 + 32 + 1 = 72. With 56 leftover
                // bytes the width is 128 and is sent as 0; with 57 it is 129 and this throws.
                if (width > 128)
                    throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                if (width == 128)
                    width = 0;
                return (byte) width;
            }
            // Only the cache is set. The getter returns it only when it is at least 128, and it
            // also drives every Has flag.
            set { widthCache = value; }
        }

        public override TelbezoLeafExtAttribute Leaf
        {
            get { return base.Leaf; }
            set
            {
                // Any other leaf throws. Assigning IadInformation is accepted but stores nothing,
                // since the value is already fixed by the constructor.
                if (value != TelbezoLeafExtAttribute.IadInformation)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IadInformation");
            }
        }

        public IList<byte> GetUnparsedBytes()
        {
            return unparsedBytes;
        }

        public bool Equals(TelbezoExtAttributeValueIadInformation other)
        {
            if (other == null)
                return false;
            // Compares each value together with its Has flag, plus whatever the base comparison
            // covers; the lists are compared by entries, not by reference.
            return base.Equals(other) && IadMac.Equals(other.IadMac) && HasIadMac == other.HasIadMac &&
                   ProtocolSupport.Equals(other.ProtocolSupport) && HasProtocolSupport == other.HasProtocolSupport &&
                   IadSoftwareVer.EntriesEqual(other.IadSoftwareVer) && HasIadSoftwareVer == other.HasIadSoftwareVer &&
                   IadSoftwareTime.EntriesEqual(other.IadSoftwareTime) && HasIadSoftwareTime == other.HasIadSoftwareTime &&
                   VoipUserCount.Equals(other.VoipUserCount) && HasVoipUserCount == other.HasVoipUserCount;
        }

        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // IsAssignableFrom lets subclasses through to the typed comparison.
            return other != null && typeof (TelbezoExtAttributeValueIadInformation).IsAssignableFrom(other.GetType()) &&
                   Equals((TelbezoExtAttributeValueIadInformation) other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Width is written before the fields because Unpack reads it first to bound the rest.
            writer.Write(Width);
            if (HasIadMac)
                IadMac.Pack(writer);
            if (HasProtocolSupport)
                writer.Write((byte) ProtocolSupport);
            if (HasIadSoftwareVer)
                for (var i = 0; i < IadSoftwareVer.Count; i++)
                    writer.Write(IadSoftwareVer[i]);
            if (HasIadSoftwareTime)
                for (var i = 0; i < IadSoftwareTime.Count; i++)
                    writer.Write(IadSoftwareTime[i]);
            if (HasVoipUserCount)
                writer.Write(VoipUserCount);
            // Leftover bytes go last, in the same position Unpack found them after all known
            // fields.
            for (var i = 0; i < unparsedBytes.Count; i++)
                writer.Write(unparsedBytes[i]);
        }

        /// <summary>
        /// The lists and MAC are cloned, so the copy shares no mutable state. The width cache and
        /// unparsed bytes are carried over.
        /// </summary>
        public TelbezoExtAttributeValueIadInformation CloneSpecific()
        {
            var ret = new TelbezoExtAttributeValueIadInformation();
            ret.IadMac = IadMac.Clone();
            ret.ProtocolSupport = ProtocolSupport;
            ret.IadSoftwareVer = IadSoftwareVer.Clone();
            ret.IadSoftwareTime = IadSoftwareTime.Clone();
            ret.VoipUserCount = VoipUserCount;
            ret.widthCache = widthCache;
            ret.unparsedBytes = unparsedBytes;
            return ret;
        }

        protected override int GetSpecificByteLength()
        {
            var answer = 0;
            answer += unparsedBytes.Count;
            // Counts the width byte itself, which Width does not; with all fields present and no
            // leftovers this gives 1 + 72 = 73.
            answer += 1;
            if (HasIadMac)
                answer += 6;
            if (HasProtocolSupport)
                answer += 1;
            if (HasIadSoftwareVer)
                answer += 32;
            if (HasIadSoftwareTime)
                answer += 32;
            if (HasVoipUserCount)
                answer += 1;
            return answer;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            byte width = 0;
            // Each step below wraps any failure in a MessageUnpackException that names the field
            // being read.
            try
            {
                width = reader.ReadByte();
                // Replaces the local reader with a new one of the same runtime type over a wrapper
                // stream, so later reads, including the leftover read, go through the wrapper. The
                // limit passed to it is 128 for a width of 0, the width itself for 1 to 127, and 0
                // for 128 and above.
                reader =
                    (BinaryReader)
                        Activator.CreateInstance(reader.GetType(),
                                                 new ConstrainedStream(reader.BaseStream,
                                                                       width == 0 ? 128 : (width < 128 ? width : 0)));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Width");
            }
            // The width is cached only after the width read succeeds. From here on the Has flags
            // follow it, so a width of 128 or more skips every field below.
            widthCache = width;
            try
            {
                if (HasIadMac)
                    IadMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadMac");
            }
            try
            {
                if (HasProtocolSupport)
                    ProtocolSupport = (TelbezoVoipProtocol) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ProtocolSupport");
            }
            try
            {
                // Reads as many bytes as the list currently holds, overwriting its entries in
                // place.
                if (HasIadSoftwareVer)
                    for (var i = 0; i < IadSoftwareVer.Count; i++)
                        IadSoftwareVer[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadSoftwareVer");
            }
            try
            {
                if (HasIadSoftwareTime)
                    for (var i = 0; i < IadSoftwareTime.Count; i++)
                        IadSoftwareTime[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("IadSoftwareTime");
            }
            try
            {
                if (HasVoipUserCount)
                    VoipUserCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("VoipUserCount");
            }
            // Whatever the wrapper stream still reports as remaining after the fields is kept for
            // Pack and Width.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
