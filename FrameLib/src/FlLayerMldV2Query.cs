/*
 * MLDv2 query body. Pack writes a reserved byte, checksum, maximum response delay, a second
 * reserved word, the group address, suppress/robustness and query interval fields, the source
 * count and each source address. Unpack reads them back in the same order and uses the count it
 * read to decide how many sources follow.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace FrameLib
{
    [TypeDescriptionProvider(typeof(Utilities.CustomTypeDescriptionProvider))]
    public class FlLayerMldV2Query : FlLayerMldV2Data
    {
        private ushort checksum;

        /// <summary>
        /// A public field, set from the source list only in the constructor and from the stream in
        /// Unpack, so it must be updated by hand after Sources is edited.
        /// </summary>
        public ushort SourceCount;

        public byte Reserved0 { get; set; }

        public override ushort Checksum
        {
            get { return checksum; }
            set { checksum = value; }
        }

        public ushort MaxResponseDelay { get; set; }

        public ushort Reserved1 { get; set; }

        public Utilities.Ipv6Address Group { get; set; }

        public FlIpmcSupressAndQrv SupressAndQrv { get; set; }

        public FlIpmcQqic Qqic { get; set; }

        public List<Utilities.Ipv6Address> Sources { get; private set; }

        #region Constructor

        public FlLayerMldV2Query() : this(new Utilities.Ipv6Address(), new Utilities.Ipv6Address[0]) { }

        public FlLayerMldV2Query(Utilities.Ipv6Address grp, params Utilities.Ipv6Address[] sources)
        {
            SupressAndQrv = new FlIpmcSupressAndQrv();
            Qqic = new FlIpmcQqic();
            Sources = new List<Utilities.Ipv6Address>();

            MaxResponseDelay = 32767;
            Group = grp;
            Sources.AddRange(sources);
            SourceCount = (ushort)Sources.Count;
        }

        public FlLayerMldV2Query(BinaryReader b) : this()
        {
            Unpack(b);
        }

        #endregion

        #region Methods

        public override void Pack(BinaryWriter b)
        {
            b.Write(Reserved0);
            b.Write(Checksum);
            b.Write(MaxResponseDelay);
            b.Write(Reserved1);
            Group.Pack(b);
            SupressAndQrv.Pack(b);
            Qqic.Pack(b);
            b.Write(SourceCount);

            foreach (Utilities.Ipv6Address ip in Sources)
                ip.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            // Clearing first keeps a reused object from appending to an earlier read's sources.
            Sources.Clear();

            Reserved0 = b.ReadByte();
            Checksum = b.ReadUInt16();
            MaxResponseDelay = b.ReadUInt16();
            Reserved1 = b.ReadUInt16();
            // Group, SupressAndQrv and Qqic are filled in place; the reader constructor runs the
            // default constructor first so they exist.
            Group.Unpack(b);
            SupressAndQrv.Unpack(b);
            Qqic.Unpack(b);
            SourceCount = b.ReadUInt16();

            for (int i = 0; i < SourceCount; ++i)
                Sources.Add(new Utilities.Ipv6Address(b));
        }
        #endregion
    }
}
