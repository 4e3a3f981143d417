using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Utilities;
namespace FrameLib
{
    /// <summary>
    /// This class describes a PPPoE Discovery frame. The fields have been stored as their native data type.
    /// <para />
    /// This class was based off the documentation found at:
    ///  http://www.ietf.org/rfc/rfc2516.txt
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlLayerPppoeDiscovery : FlLayer
    {
        /// <summary>
        /// PPPoE Version and Type, is 0x11 for PPPoE Discovery frames. See section 5 of RFC 2516 for other VAT types.
        /// </summary>
        public FlPppoeVat Vat { get; set; }
        /// <summary>
        /// The code field describes what type of operation is being performed during Discover.
        /// </summary>
        public FlPppoeCode Code { get; set; }
        /// <summary>
        /// Equal to 0x0000 in PPPoE Discovery frames.
        /// <para />
        /// During the PPPoE session stage of the interaction, this field defines a unique session
        /// id for each session, which is also transmitted after the session has been established.
        /// </summary>
        public UInt16 SessionId { get; set; }
        /// <summary>
        /// Describes the length of the PPPoE tags that follow. This value should be equal to the
        /// combined length of all the tags stored in <see cref="FlLayerPppoeDiscovery.Tags"/>.
        /// </summary>
        public UInt16 Length { get; set; }
        /// <summary>
        /// PPPoE tags that were found in the frame. The number of tags will differ depending on the
        /// code field. Refer to RFC 2516 section 5 for more information on possible combinations.
        /// </summary>
        [Editor(typeof(CustomCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<FlPppoeTag> Tags
        {
            get;
            private set;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlLayerPppoeDiscovery()
        {
            Vat = new FlPppoeVat();
            Tags = new List<FlPppoeTag>();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b">BinaryReader to read from</param>
        public FlLayerPppoeDiscovery(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        /// <summary>
        /// Packs the FlLayerPppoeDiscovery into the given BinaryWriter
        /// </summary>
        /// <param name="b">BinaryWriter</param>
        public override void Pack(BinaryWriter b)
        {
            this.Vat.Pack(b);
            b.Write((Byte)this.Code);
            b.Write(this.SessionId);
            // Length is written as stored; call FillDynamicFields first so that it matches the
            // tags.
            b.Write(this.Length);

            foreach (FlPppoeTag tag in Tags)
                tag.Pack(b);
        }

        /// <summary>
        /// Unpacks the FlLayerPppoeDiscovery buffer from the the BinaryReader strem
        /// </summary>
        /// <param name="b">BinaryReader of the buffer that stores the FlLayerPppoeDiscovery frame</param>
        public override void Unpack(BinaryReader b)
        {
            this.Vat.Unpack(b);
            this.Code = (FlPppoeCode)b.ReadByte();
            this.SessionId = b.ReadUInt16();
            this.Length = b.ReadUInt16();

            // Counts down the declared length by each parsed tag's packed size until it is used
            // up.
            Int32 byteAfter = this.Length;
            this.Tags.Clear();

            while (byteAfter > 0)
            {
                Tags.Add(FlPppoeTag.UnpackTag(b));
                // The tag's size is measured by repacking it, so it counts the four-byte header
                // plus its value.
                byteAfter -= Tags[Tags.Count - 1].GetLength();
            }

            // The loop exits when the count reaches zero or goes negative; a negative result means
            // the last tag ran past the declared length.
            if (byteAfter != 0)
                throw new ApplicationException("Length does not match length of combined options");
        }

        /// <summary>
        /// Fills dynamic fields needed for networking 
        /// </summary>
        public void FillDynamicFields()
        {
            int length = 0;
            foreach (FlPppoeTag tag in Tags)
                length += tag.GetLength();

            // Counts only tag bytes, not the six-byte discovery header.
            Length = (ushort) length;
        }
    }
}
