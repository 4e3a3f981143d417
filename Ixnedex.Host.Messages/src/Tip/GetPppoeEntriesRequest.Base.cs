using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request to query OLT PPPoE table. Since 2.3.0 plan.
    /// </summary>
    public class GetPppoeEntriesRequestBase : PackableNotifyBase, IEquatable<GetPppoeEntriesRequestBase>
    {
        /// <summary>
        /// The only field: a 2-byte destination ID.
        /// </summary>
        private ushort destID;

        /// <summary>
        /// Default constructor for a Request to query OLT PPPoE table. Since 2.3.0 plan.
        /// </summary>
        public GetPppoeEntriesRequestBase() : base()
        {
            this.destID = 0;
        }

        /// <summary>
        /// Constructor for a Request to query OLT PPPoE table. Since 2.3.0 plan.
        /// </summary>
        public GetPppoeEntriesRequestBase(ushort destID)
            : this()
        {
            this.DestID = destID;
        }

        #region Generated Properties

        /// <summary>
        /// Identifies the target that receives this message
        /// </summary>
        /// <remarks>
        /// 0x00 - 0x7FFF: Logic Target ID, 0x8000 - 0xFFFF: Physical Target ID
        /// </remarks>
        public ushort DestID
        {
            get
            {
                return this.destID;
            }

            set
            {
                if (value == this.DestID)
                {
                    // No change
                    return;
                }
                this.destID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        #endregion

        #region Generated Equals

        /// <summary>
        /// Indicates if the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(GetPppoeEntriesRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Only DestID is compared, since this type has no other fields.
            return this.DestID.Equals(other.DestID);
        }
        #endregion

        #region Generated Pack

        /// <summary>
        /// Packs the current message part into an instance of <see cref="BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack the message part into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Packs to exactly 2 bytes, as GetByteLength reports.
            writer.Write(this.DestID); // DestID
        }
        #endregion

        #region Generated Unpack

        /// <summary>
        /// Extracts the current message part from an instance of type <see cref="BinaryReader"/>.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> that contains the information of the message part.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A stream with fewer than 2 bytes left throws here, and the error is reported
                // under DestID.
                this.DestID = reader.ReadUInt16(); // DestID
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
        }
        #endregion

        #region Generated GetByteLength

        /// <summary>
        /// Returns the number of bytes required to pack the current message part.
        /// </summary>
        /// <returns>The number of bytes required to pack the current message part.</returns>
        public virtual int GetByteLength()
        {
            int ret = 0;
            ret += 2; // DestID
            return ret;
        }
        #endregion
    }
}
