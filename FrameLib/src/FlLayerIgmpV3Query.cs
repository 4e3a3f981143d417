/*
 * IGMPv3 membership query body. Pack writes the max response time, checksum, group address,
 * suppress/robustness and query interval fields, a source count and then each source. Unpack reads
 * them in that order and uses the count read from the stream to decide how many addresses follow.
 */
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public class FlLayerIgmpV3Query : FlLayerIgmpV3Data
    {
        private ushort checksum;

        public byte MaxResponseTime { get; set; }

        public override ushort Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }

        public Utilities.IpAddress Group { get; set; }

        public FlIpmcSupressAndQrv SupressAndQrv { get; set; }

        public FlIpmcQqic Qqic { get; set; }

        public ushort SourceCount { get; set; }

        /// <summary>
        /// List of sources
        /// </summary>
        public List<Utilities.IpAddress> Sources { get; private set; }

        #region Constructor

        public FlLayerIgmpV3Query() : this(new Utilities.IpAddress(), new Utilities.IpAddress[0]) { }

        public FlLayerIgmpV3Query(BinaryReader b) : this()
        {
            Unpack(b);
        }

        public FlLayerIgmpV3Query(Utilities.IpAddress grp, Utilities.IpAddress[] sources)
        {
            MaxResponseTime = 127;
            Qqic = new FlIpmcQqic();

            Group = grp;
            SupressAndQrv = new FlIpmcSupressAndQrv();
            Sources = new List<Utilities.IpAddress>();
            Sources.AddRange(sources);
            // SourceCount is set only here and in Unpack; adding to Sources later does not change
            // it, and Pack writes the stored count.
            SourceCount = (ushort)sources.Length;
        }
        #endregion

        #region Methods

        public override void Pack(BinaryWriter b)
        {
            b.Write(MaxResponseTime);
            b.Write(Checksum);
            Group.Pack(b);
            SupressAndQrv.Pack(b);
            Qqic.Pack(b);
            b.Write(SourceCount);

            foreach (Utilities.IpAddress ip in Sources)
                ip.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            // Clearing first keeps a reused object from appending to sources left over from an
            // earlier read.
            Sources.Clear();

            MaxResponseTime = b.ReadByte();
            Checksum = b.ReadUInt16();
            // Group, SupressAndQrv and Qqic are filled in place, so the constructor must already
            // have created them.
            Group.Unpack(b);
            SupressAndQrv.Unpack(b);
            Qqic.Unpack(b);
            SourceCount = b.ReadUInt16();

            for (int i = 0; i < SourceCount; ++i)
                Sources.Add(new Utilities.IpAddress(b));
        }
        #endregion
    }
}
