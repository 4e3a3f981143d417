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
    /// TELBEZO VLAN Utility - Acts as a cache for reading and writing multicast VLANs
    /// </summary>
    /// <see cref="GetTelbezoMulticastVlanRequest"/>
    /// <see cref="AddTelbezoMulticastVlanRequest"/>
    /// <see cref="DeleteTelbezoMulticastVlanRequest"/>
    public class TelbezoMulticastVlanUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoMulticastVlanUtil>
    {
        #region Data Members

        /// <summary>
        /// Null until a connection is supplied; the send methods pass it straight to TrySend, so a
        /// util built with the parameterless constructor cannot send until
        /// ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication olt;
        private TelbezoOnuPortLabelBase targetPort;
        private BoundedList<VlanTag> vlanTags;

        #endregion
        #region Constructor

        /// <summary>
        /// TELBEZO VLAN Utility
        /// </summary>
        /// <param name="olt">Communication channel to OLT</param>
        public TelbezoMulticastVlanUtil(OltCommunication olt)
        {
            // Goes through ReInitializeOltConnection so the constructor and later rebinding set
            // the connection the same way.
            ReInitializeOltConnection(olt);
            // Starts with a TelbezoOnuPortLabel21 so TargetPort is never null; Unpack and TryGet
            // replace it with whatever label type the wire or the OLT gives.
            targetPort = new TelbezoOnuPortLabel21();
            vlanTags = new BoundedList<VlanTag>();
        }

        /// <summary>
        /// TELBEZO VLAN Utility (Not bound to an OLT)
        /// </summary>
        public TelbezoMulticastVlanUtil() : this(null) {}

        #endregion
        #region Properties

        /// <summary>
        /// Target Port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // Assigning the same reference is a no-op and raises no PropertyChanged event, so
                // listeners only hear real replacements.
                if (value == TargetPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Vlan Tags
        /// </summary>
        public BoundedList<VlanTag> VlanTags
        {
            get { return vlanTags; }
            set
            {
                if (value == VlanTags)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Only a list with the same entry bounds as the current one is accepted, so the
                // bounds set at construction stay fixed for the life of this instance.
                if (value.MinimumEntries != vlanTags.MinimumEntries || value.MaximumEntries != vlanTags.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                vlanTags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanTags"));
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
        /// Send an TELBEZO VLAN Query
        /// </summary>
        /// <exception cref="NoOltCommunicationException"/>
        /// <exception cref="SendMessageTimeoutException"/>
        /// <exception cref="UnexpectedResponseReceivedException"/>
        /// <exception cref="OltErrorException"/>
        public void Get()
        {
            // Same exchange as TryGet, but any error recorded in the result is rethrown as one of
            // the listed exceptions.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send an TELBEZO VLAN Query, suppress exceptions (Not-Threadsafe, blocking)
        /// </summary>
        public GetTelbezoMulticastVlanRequest.SendResult TryGet()
        {
            var get = new GetTelbezoMulticastVlanRequest();
            get.TargetPort = TargetPort;
            var result = get.TrySend(olt);
            if (result.IsSuccess)
            {
                // The port is copied back from the response so the cache reflects what the OLT
                // answered, not what was asked.
                TargetPort = result.Response.TargetPort;
                // The response's list object is taken over, not copied; the VlanTags setter
                // requires its bounds to match those of the cached list.
                VlanTags = result.Response.VlanTags;
            }
            return result;
        }

        /// <summary>
        /// Send an TELBEZO VLAN Add
        /// </summary>
        /// <exception cref="NoOltCommunicationException"/>
        /// <exception cref="SendMessageTimeoutException"/>
        /// <exception cref="UnexpectedResponseReceivedException"/>
        /// <exception cref="OltErrorException"/>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send an TELBEZO VLAN Add, suppress exceptions (Not-Threadsafe, blocking)
        /// </summary>
        public AddTelbezoMulticastVlanRequest.SendResult TryAdd()
        {
            var add = new AddTelbezoMulticastVlanRequest();
            add.TargetPort = TargetPort;
            add.VlanTags = VlanTags;
            var result = add.TrySend(olt);
            // Add and Delete only refresh the port; the cached VlanTags keep the list that was
            // sent, not a fresh read from the OLT.
            if (result.IsSuccess)
                TargetPort = result.Response.TargetPort;
            return result;
        }

        /// <summary>
        /// Send an TELBEZO VLAN Delete
        /// </summary>
        /// <exception cref="NoOltCommunicationException"/>
        /// <exception cref="SendMessageTimeoutException"/>
        /// <exception cref="UnexpectedResponseReceivedException"/>
        /// <exception cref="OltErrorException"/>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send an TELBEZO VLAN Delete, suppress exceptions (Not-Threadsafe, blocking)
        /// </summary>
        public DeleteTelbezoMulticastVlanRequest.SendResult TryDelete()
        {
            var del = new DeleteTelbezoMulticastVlanRequest();
            del.TargetPort = TargetPort;
            del.VlanTags = VlanTags;
            var result = del.TrySend(olt);
            if (result.IsSuccess)
                TargetPort = result.Response.TargetPort;
            return result;
        }

        #endregion
        #region ICloneable

        /// <summary>
        /// Clone
        /// </summary>
        public TelbezoMulticastVlanUtil Clone()
        {
            // The clone shares the same OLT connection but deep-copies the port and the list, so
            // editing one does not change the other.
            var c = new TelbezoMulticastVlanUtil(olt);
            c.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            c.VlanTags = VlanTags.Clone();
            return c;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
        #region IEquatable<TelbezoMulticastVlanUtil>

        /// <summary>
        /// Strict equality comparison with other TelbezoMulticastVlanUtil instance,
        /// if other is null returns false
        /// </summary>
        /// <param name="other">TelbezoMulticastVlanUtil instance to compare against</param>
        public bool Equals(TelbezoMulticastVlanUtil other)
        {
            if ((object)other == null)
                return false;

            // Entries are compared one by one rather than by list reference; the connection is not
            // part of equality.
            return TargetPort.Equals(other.TargetPort) && VlanTags.EntriesEqual(other.VlanTags);
        }

        #endregion
        #region PackableNotifyBase

        /// <summary>
        /// Pack this instance into the supplied BinaryWriter
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            // No count is written before the tags; the list ends where the message ends, which is
            // why Unpack reads until the stream runs out.
            for (int i = 0; i < VlanTags.Count; i++)
                VlanTags[i].Pack(writer);
        }

        /// <summary>
        /// Unpack this instance from the supplied BinaryReader
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // The static unpack decides the concrete label type, so TargetPort may change type;
            // its failure path is carried up under "TargetPort".
            try { TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
            try
            {
                // Cleared first so a reused instance never keeps tags from an earlier unpack.
                VlanTags.Clear();
                // Reads tags until the end of the stream, so this must be the last field and the
                // stream must hold this message only. A trailing partial tag makes the tag unpack
                // fail, which is reported as a "VlanTags" failure.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    VlanTag temp = new VlanTag();
                    temp.Unpack(reader);
                    VlanTags.Add(temp);
                }
            }
            catch (Exception) { throw new MessageUnpackException("VlanTags"); }
        }

        #endregion
    }
}
