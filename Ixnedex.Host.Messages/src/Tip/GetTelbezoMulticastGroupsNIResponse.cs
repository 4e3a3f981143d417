using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get a list of multicast groups for an ONU - Response
    /// </summary>
    public class GetTelbezoMulticastGroupsNIResponse :
        PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoMulticastGroupsNIResponse>
    {
        #region Constructors

        /// <summary>
        /// Get a list of multicast groups for an ONU - Response
        /// </summary>
        public GetTelbezoMulticastGroupsNIResponse()
        {
            targetOnu = new MacAddress();
            // A new list uses BoundedList's default bounds; the Groups setter later accepts only
            // lists with the same bounds.
            groups = new BoundedList<TelbezoMulticastGroupListAndLength>();
        }

        #endregion
        #region Data Members/Properties

        private MacAddress targetOnu;

        /// <summary>
        /// Target ONU
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                if (value == TargetOnu)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        private BoundedList<TelbezoMulticastGroupListAndLength> groups;

        /// <summary>
        /// List of multicast groups
        /// </summary>
        public BoundedList<TelbezoMulticastGroupListAndLength> Groups
        {
            get { return groups; }
            set
            {
                if (value == Groups)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement must keep the current min/max entry bounds, so the bounds chosen
                // in the constructor never change.
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        #endregion
        #region IMessagePart Members

        UInt16 IMessagePart.MessageID
        {
            get { return 0x0143; }
        }

        #endregion
        #region IEquatable<GetTelbezoMulticastGroupsNIResponse> Members

        /// <summary>
        /// Strict equality comparison with other GetTelbezoMulticastGroupsNIResponse instance,
        /// if other is null returns false
        /// </summary>
        /// <param name="other">GetTelbezoMulticastGroupsNIResponse instance to compare against</param>
        public bool Equals(GetTelbezoMulticastGroupsNIResponse other)
        {
            if ((object)other == null)
                return false;

            // Groups are compared entry by entry, not by list reference.
            return TargetOnu.Equals(other.TargetOnu) && groups.EntriesEqual(other.Groups);
        }

        #endregion
        #region PackableNotifyBase Overrides

        /// <summary>
        /// Pack this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            targetOnu.Pack(writer);

            // Groups follow the address with no count before them; a reader finds the end of the
            // list only from the end of the message.
            for (int i = 0; i < groups.Count; i++)
                groups[i].Pack(writer);
        }

        /// <summary>
        /// Unpack this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try { targetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
            try
            {
                groups.Clear();
                // Reads groups until the end of the stream, so this must be the last field and the
                // stream must hold exactly one message.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoMulticastGroupListAndLength temp = new TelbezoMulticastGroupListAndLength();
                    temp.Unpack(reader);
                    groups.Add(temp);
                }
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Groups", ex.FailurePath); }
        }

        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of this instance once it has been packed.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            // 6 bytes for the address plus each group's own length. For example, two groups of 10
            // bytes each give 6 + 20 = 26.
            length += 6;
            for (int i = 0; i < Groups.Count; i++)
                length += Groups[i].GetByteLength();

            return length;
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// Clone
        /// </summary>
        public GetTelbezoMulticastGroupsNIResponse Clone()
        {
            var c = new GetTelbezoMulticastGroupsNIResponse();
            c.TargetOnu = TargetOnu.Clone();
            c.Groups = Groups.Clone();
            return c;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
