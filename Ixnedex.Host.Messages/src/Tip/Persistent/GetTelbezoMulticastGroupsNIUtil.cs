using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Get Multicast Groups Utility - Acts as a cache for Getting Multicast Groups
    /// </summary>
    /// <see cref="GetTelbezoMulticastGroupsNIRequest"/>
    public class GetTelbezoMulticastGroupsNIUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoMulticastGroupsNIUtil>
    {
        #region Data Members

        /// <summary>
        /// Null until a connection is given; TryGet passes it straight to TrySend.
        /// </summary>
        private OltCommunication olt;
        private MacAddress targetOnu;
        private BoundedList<TelbezoMulticastGroupListAndLength> groups;

        #endregion
        #region Constructor

        /// <summary>
        /// Get Multicast Groups Utility
        /// </summary>
        /// <param name="olt">Communication channel to OLT</param>
        public GetTelbezoMulticastGroupsNIUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // Never-null defaults so Pack and Equals work before any query has been made.
            targetOnu = new MacAddress();
            groups = new BoundedList<TelbezoMulticastGroupListAndLength>();
        }

        /// <summary>
        /// Get Multicast Groups Utility (Not bound to an OLT)
        /// </summary>
        public GetTelbezoMulticastGroupsNIUtil() : this(null) {}

        #endregion
        #region Properties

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

        /// <summary>
        /// List of Multicast Groups for the specified ONU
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
                // The list's min/max bounds must stay the same, including when the response's list
                // is adopted in TryGet.
                if (value.MinimumEntries != groups.MinimumEntries || value.MaximumEntries != groups.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }

        #endregion
        #region Methods

        /// <summary>
        /// Re-initialize the current instance
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send an GetTelbezoMulticastGroupsNIRequest
        /// </summary>
        /// <exception cref="NoOltCommunicationException"/>
        /// <exception cref="SendMessageTimeoutException"/>
        /// <exception cref="UnexpectedResponseReceivedException"/>
        /// <exception cref="OltErrorException"/>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send an GetTelbezoMulticastGroupsNIRequest suppressing exceptions (Not-Threadsafe, blocking)
        /// </summary>
        public GetTelbezoMulticastGroupsNIRequest.SendResult TryGet()
        {
            var get = new GetTelbezoMulticastGroupsNIRequest();
            // The request and this cache share the same address object; nothing is cloned here.
            get.TargetOnu = TargetOnu;
            
            var result = get.TrySend(olt);
            if (result.IsSuccess)
            {
                // Copied back after the ID check in SendResult has already confirmed that it
                // matches the address that was sent.
                TargetOnu = result.Response.TargetOnu;
                // The response's list is taken over by reference, so the cache and
                // result.Response.Groups are the same object.
                Groups = result.Response.Groups;
            }

            return result;
        }

        #endregion
        #region ICloneable

        /// <summary>
        /// Clone
        /// </summary>
        public GetTelbezoMulticastGroupsNIUtil Clone()
        {
            // Shares the connection; the address and groups are deep-copied.
            var c = new GetTelbezoMulticastGroupsNIUtil(olt);
            c.TargetOnu = TargetOnu.Clone();
            c.Groups = Groups.Clone();
            return c;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region IEquatable<GetTelbezoMulticastGroupsNIUtil>

        /// <summary>
        /// Strict equality comparison with other GetTelbezoMulticastGroupsNIUtil instance,
        /// if other is null returns false
        /// </summary>
        /// <param name="other">GetTelbezoMulticastGroupsNIUtil instance to compare against</param>
        public bool Equals(GetTelbezoMulticastGroupsNIUtil other)
        {
            if ((object)other == null)
                return false;

            // Compares the cached data only; the connection is left out of equality.
            return TargetOnu.Equals(other.TargetOnu) && Groups.EntriesEqual(other.Groups);
        }

        #endregion
        #region PackableNotifyBase

        /// <summary>
        /// Pack this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            for (int i = 0; i < Groups.Count; i++)
                Groups[i].Pack(writer);
        }

        /// <summary>
        /// Unpack this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
            try
            {
                // Cleared first so groups from an earlier unpack are not kept.
                Groups.Clear();
                // Reads to the end of the stream, so Groups must be the last field.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoMulticastGroupListAndLength temp = new TelbezoMulticastGroupListAndLength();
                    temp.Unpack(reader);
                    Groups.Add(temp);
                }
            }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("Groups", ex.FailurePath); }
        }

        #endregion
    }
}
