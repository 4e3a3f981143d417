/*
 * Holds the Get TFTP session parameters reply: a session ID, an options object and a bounded list
 * of tagged device labels. On the wire it writes the session ID (two bytes), the options' own
 * packed form, a two-byte device count, then each device in list order. Unpack reads the same
 * sequence, and GetByteLength sums the same parts. The Options and Devices setters reject null.
 * The Devices setter also requires a new list to keep the current list's entry bounds, and Clone
 * and ToSetRequest depend on this when they assign cloned lists.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetTftpSessionParametersResponse : PackableBase, IMessageResponse, IEquatable<GetTftpSessionParametersResponse>
    {
        /// <summary>
        /// Target TFTP session ID.
        /// </summary>
        private ushort sessionID;

        /// <summary>
        /// TFTP session options.
        /// </summary>
        private TftpSessionOptionsBase options;

        /// <summary>
        /// Private backing field for <see cref="Devices"/>.
        /// </summary>
        private BoundedList<TaggedLabelBase> devices;


        /// <summary>
        /// Starts with session 0, a TftpSessionOptionsUnknown object and an empty list, so Options
        /// and Devices are not null after construction. The list created here fixes the
        /// MinimumEntries and MaximumEntries that every replacement list must match.
        /// </summary>
        public GetTftpSessionParametersResponse()
        {
            this.sessionID = 0;
            this.options = new TftpSessionOptionsUnknown();
            this.devices = new BoundedList<TaggedLabelBase>();
        }

        #region Properties
        public ushort SessionID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }

        public TftpSessionOptionsBase Options
        {
            get { return options; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                options = value;
            }
        }

        /// <summary>
        /// Derived, not stored: the cast narrows the list count to the two-byte width that Pack
        /// writes.
        /// </summary>
        public ushort DevicesCount
        {
            get { return (ushort)this.Devices.Count; }
        }

        public BoundedList<TaggedLabelBase> Devices
        {
            get { return devices; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                // Example: if the current list allows 0 to 10 entries, assigning a list that
                // allows 0 to 20 throws ArgumentException even when it holds only three items.
                if (value.MinimumEntries != devices.MinimumEntries || value.MaximumEntries != devices.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                devices = value;
            }
        }
        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 554; }
        }

        #endregion

        #region IEquatable<GetTftpSessionParametersResponse> Members

        /// <summary>
        /// SessionID is compared first, so different IDs return false without comparing the rest.
        /// Options use their own Equals and devices use EntriesEqual.
        /// </summary>
        public bool Equals(GetTftpSessionParametersResponse other)
        {
            if (other == null)
                return false;

            return
                this.SessionID.Equals(other.SessionID) &&
                this.Options.Equals(other.Options) &&
                this.Devices.EntriesEqual(other.Devices);
        }

        #endregion

        #region IPackable

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.SessionID);
            this.Options.Pack(writer);
            // The count comes before the devices so Unpack knows how many entries to read; it is
            // taken from the same list the loop writes.
            writer.Write(this.DevicesCount);
            for (int i = 0; i < this.Devices.Count; i++)
            {
                this.Devices[i].Pack(writer);
            }
        }


        public override void Unpack(BinaryReader reader)
        {
            this.SessionID = reader.ReadUInt16();
            {
                // Assigning through the Options property means a null result from StaticUnpack
                // raises ArgumentNullException.
                this.Options = TftpSessionOptionsBase.StaticUnpack(reader);
            }
            {
                ushort count = reader.ReadUInt16();
                // Clearing first makes Unpack replace, not append to, any devices already held,
                // and the list's bounds stay because the same list object is reused.
                this.Devices.Clear();
                // Reads exactly count entries, each through TaggedLabelBase.StaticUnpack; a count
                // of 0 leaves the list empty.
                while (this.Devices.Count < count)
                {
                    TaggedLabelBase next = TaggedLabelBase.StaticUnpack(reader);
                    this.Devices.Add(next);
                }
            }
        }
        #endregion

        #region IHasByteLength
        /// <summary>
        /// Mirrors Pack: 2 for the ID, the options' length, 2 for the count, plus each device.
        /// Example: options of 6 bytes and three 4-byte devices give 2 + 6 + 2 + 12 = 22.
        /// </summary>
        public int GetByteLength()
        {
            int ret = 0;
            ret += 2;
            ret += this.Options.GetByteLength();
            ret += 2;
            for (int i = 0; i < this.Devices.Count; i++)
            {
                ret += this.Devices[i].GetByteLength();
            }
            return ret;
        }
        #endregion

        #region ICloneable<GetTftpSessionParametersResponse> Members

        public GetTftpSessionParametersResponse Clone()
        {
            GetTftpSessionParametersResponse clone = new GetTftpSessionParametersResponse();
            clone.SessionID = this.SessionID;
            clone.Options = (TftpSessionOptionsBase)this.Options.Clone();
            // Options and Devices get their own Clone results rather than the same references, and
            // this assignment goes through the setter's bounds check.
            clone.Devices = this.Devices.Clone();
            return clone;

        }

        #endregion

        #region ICloneable Members

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Converts the Response to a Request.
        /// </summary>
        /// <returns>A new Request that contains the same information as the Response.</returns>
        public SetTftpSessionParametersRequest ToSetRequest()
        {
            // Produces a Set request with the same session, options and devices, so the values
            // read can be sent back; the descriptor's response converter calls this.
            SetTftpSessionParametersRequest setRequest = new SetTftpSessionParametersRequest();
            setRequest.SessionID = this.SessionID;
            setRequest.Options = (TftpSessionOptionsBase)this.Options.Clone();
            setRequest.Devices = this.Devices.Clone();

            return setRequest;
        }
    }
}
