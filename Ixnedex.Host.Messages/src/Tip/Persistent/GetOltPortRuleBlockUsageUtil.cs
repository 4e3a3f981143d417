/*
 * Keeps a local copy of one port's LUE usage and refreshes it from the OLT through message 568.
 * TryGet sends a request that carries the current Target and, only on success, copies the target
 * and both counts back from the response. Get does the same but throws on failure. The connection
 * is held by reference and can be replaced with ReInitializeOltConnection, and the object packs
 * and clones like the response message.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetOltPortRuleBlockUsageUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltPortRuleBlockUsageUtil>
    {
        /// <summary>
        /// The parameterless constructor leaves this null. A connection must be supplied before Get
        /// or TryGet, because TrySend calls Send on it.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private PortLabel target;
        private byte entriesAllocated;
        private byte entriesFree;

        public GetOltPortRuleBlockUsageUtil(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            target = new PortLabel();
            entriesAllocated = 0;
            entriesFree = 0;
        }

        public GetOltPortRuleBlockUsageUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Target OLT port label
        /// </summary>
        public PortLabel Target
        {
            get { return target; }
            set
            {
                if (value == this.Target) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// LUE entries allocated
        /// </summary>
        public byte EntriesAllocated
        {
            get { return entriesAllocated; }
            set
            {
                if (value == this.EntriesAllocated) return;
                entriesAllocated = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntriesAllocated"));
            }
        }

        /// <summary>
        /// LUE entries free
        /// </summary>
        public byte EntriesFree
        {
            get { return entriesFree; }
            set
            {
                if (value == this.EntriesFree) return;
                entriesFree = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EntriesFree"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOltPortRuleBlockUsageRequest.SendResult TryGet()
        {
            var req = new GetOltPortRuleBlockUsageRequest();

			// The request receives this object's label instance, not a copy. On success, Target is
			// then replaced by the response's label, which SendResult has already checked is equal
			// to it.
			req.Target = this.Target;
            var res = req.TrySend(olt);

            // On failure, the previous target and counts stay as they were.
            if (res.IsSuccess)
            {
                this.Target = res.Response.Target;
                this.EntriesAllocated = res.Response.EntriesAllocated;
                this.EntriesFree = res.Response.EntriesFree;
            }

            return res;
        }

        public GetOltPortRuleBlockUsageUtil Clone()
        {
            // The clone shares the same connection reference, so both objects send through it.
            var result = new GetOltPortRuleBlockUsageUtil(this.olt);

            // Takes the label from Target.Clone(); the counts are plain bytes and are copied as
            // they are.
            result.Target = this.Target.Clone();
            result.EntriesAllocated = this.EntriesAllocated;
            result.EntriesFree = this.EntriesFree;

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(GetOltPortRuleBlockUsageUtil other)
        {
            if (other == null) return false;
            return (
                this.Target.Equals(other.Target) &&
				this.EntriesAllocated.Equals(other.EntriesAllocated) &&
				this.EntriesFree.Equals(other.EntriesFree)
                );
        }

        /// <summary>
        /// Uses the same layout as GetOltPortRuleBlockUsageResponse: the label, then the two count
        /// bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.Target.Pack(writer);
			writer.Write(this.EntriesAllocated);
			writer.Write(this.EntriesFree);
        }

        /// <summary>
        /// Values go through the setters, so listeners get PropertyChanged. A failed read keeps any
        /// fields already read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.Target.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Target"); }
			try { this.EntriesAllocated = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("EntriesAllocated"); }
			try { this.EntriesFree = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("EntriesFree"); }
        }
    }
}
