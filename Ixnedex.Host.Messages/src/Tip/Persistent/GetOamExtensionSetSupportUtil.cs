/*
 * Keeps a local copy of an extension-set query and its answer for one target, so the values can be
 * bound through property-change events, fetched from the OLT, copied, compared and serialized.
 * TryGet builds a request from Target and RequestOamSets, sends it on the stored connection, and
 * on success copies Target and OamSets back from the response. Get does the same but throws on any
 * error. Pack and Unpack write Target first, then each list as a one-byte count followed by its
 * entries.
 */
using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetOamExtensionSetSupportUtil : PackableNotifyBase, ICloneable, IEquatable<GetOamExtensionSetSupportUtil>
    {
        /// <summary>
        /// Handed straight to TrySend, so it must be set by the constructor or
        /// ReInitializeOltConnection before Get or TryGet is called.
        /// </summary>
        private OltCommunication olt;
        private TaggedLabelBase target;
        private BoundedList<OamExtensionSetInfoTrimmed> requestOamSets;
        private BoundedList<OamExtensionSetInfo> oamSets;

        public GetOamExtensionSetSupportUtil(OltCommunication olt)
        {
            // Fields are assigned directly rather than through the properties, so construction
            // raises no PropertyChanged events and skips the setter checks.
            this.ReInitializeOltConnection(olt);
            this.target = new TaggedLabelUnknown();
            // The bounds given here become permanent, because the list setters reject any
            // replacement list whose MinimumEntries or MaximumEntries differ.
            this.requestOamSets = new BoundedList<OamExtensionSetInfoTrimmed>(-1, 16);
            this.oamSets = new BoundedList<OamExtensionSetInfo>(-1, 16);
        }
        public GetOamExtensionSetSupportUtil() : this(null) { }

        public TaggedLabelBase Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // Assigning the current value again returns early and raises no event.
                if (value == this.Target) return;

                if (value == null) throw new ArgumentNullException();

                this.target = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        public BoundedList<OamExtensionSetInfoTrimmed> RequestOamSets
        {
            get
            {
                return this.requestOamSets;
            }
            set
            {
                if (value == this.RequestOamSets) return;

                if (value == null) throw new ArgumentNullException();

                // For example, a list built as (-1, 16) is accepted, while one built as (0, 16) or
                // (-1, 8) throws ArgumentException.
                if (value.MinimumEntries != this.requestOamSets.MinimumEntries || value.MaximumEntries != this.requestOamSets.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.requestOamSets = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("RequestOamSets"));
            }
        }

        public BoundedList<OamExtensionSetInfo> OamSets
        {
            get
            {
                return this.oamSets;
            }
            set
            {
                if (value == this.OamSets) return;

                if (value == null) throw new ArgumentNullException();

                if (value.MinimumEntries != this.oamSets.MinimumEntries || value.MaximumEntries != this.oamSets.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.oamSets = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("OamSets"));
            }
        }
        /// <summary>
        /// Swapping the connection leaves all stored values as they are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOamExtensionSetSupportRequest.SendResult TryGet()
        {
            GetOamExtensionSetSupportRequest request = new GetOamExtensionSetSupportRequest();
            request.Target = this.Target;
            request.RequestOamSets = this.RequestOamSets;
            GetOamExtensionSetSupportRequest.SendResult result = request.TrySend(this.olt);

            // On failure nothing local is changed, and the result is still returned so the caller
            // can inspect the error.
            if (result.IsSuccess)
            {
                // Going through the setters raises PropertyChanged only for values that differ.
                // The OamSets setter throws ArgumentException if the response list has different
                // bounds. RequestOamSets is left as the caller set it.
                this.Target = result.Response.Target;
                this.OamSets = result.Response.OamSets;
            }

            return result;
        }

        public GetOamExtensionSetSupportUtil Clone()
        {
            // The clone uses the same connection. Its values pass through the setters, so each
            // cloned list must keep the original bounds or the setter throws.
            GetOamExtensionSetSupportUtil clone = new GetOamExtensionSetSupportUtil(this.olt);
            clone.Target = (TaggedLabelBase)this.Target.Clone();
            clone.RequestOamSets = this.RequestOamSets.Clone();
            clone.OamSets = this.OamSets.Clone();

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Lists are compared entry by entry with EntriesEqual rather than by reference, and the
        /// connection is ignored.
        /// </summary>
        public bool Equals(GetOamExtensionSetSupportUtil other)
        {
            if (other == null) return false;

            return this.Target.Equals(other.Target)
                && this.RequestOamSets.EntriesEqual(other.RequestOamSets)
                && this.OamSets.EntriesEqual(other.OamSets);
        }
        /// <summary>
        /// Each list is written as a one-byte count followed by its entries, so Unpack knows where
        /// the query list stops and the answer list starts.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
            // The Byte cast holds any count up to the 16-entry bound set in the constructor.
            writer.Write((Byte)this.RequestOamSets.Count);
            for (int i = 0; i < this.RequestOamSets.Count; i++) this.RequestOamSets[i].Pack(writer);
            writer.Write((Byte)this.OamSets.Count);
            for (int i = 0; i < this.OamSets.Count; i++) this.OamSets[i].Pack(writer);
        }
        /// <summary>
        /// Reads the fields in the same order Pack writes them. Each failure is rethrown as a
        /// MessageUnpackException naming the field, with the inner FailurePath appended when one
        /// exists.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Assigned through the setter, so a changed Target raises PropertyChanged.
                this.Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Target", ex.FailurePath);
            }
            Byte requestOamSetsCount = 0;
            try
            {
                // A stream that ends here, or any other read error, becomes a
                // MessageUnpackException naming the count.
                requestOamSetsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("RequestOamSetsCount");
            }
            try
            {
                // Clearing and refilling the existing list, instead of assigning a new one, keeps
                // its bounds and makes Unpack replace the entries rather than append to them.
                this.RequestOamSets.Clear();
                // Reads as many entries as the count byte before them says.
                while (this.RequestOamSets.Count < requestOamSetsCount)
                {
                    OamExtensionSetInfoTrimmed tmp = new OamExtensionSetInfoTrimmed();
                    tmp.Unpack(reader);
                    this.RequestOamSets.Add(tmp);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("RequestOamSets", ex.FailurePath);
            }
            Byte oamSetsCount = 0;
            try
            {
                oamSetsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("OamSetsCount");
            }
            try
            {
                this.OamSets.Clear();
                // A count of 0 leaves the list empty, and a count of 3 runs three reads in a row.
                while (this.OamSets.Count < oamSetsCount)
                {
                    OamExtensionSetInfo tmp = new OamExtensionSetInfo();
                    tmp.Unpack(reader);
                    this.OamSets.Add(tmp);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("OamSets", ex.FailurePath);
            }
        }
    }
}
