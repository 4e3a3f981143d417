/*
 * Holds the per-domain multicast bandwidth figures last read from the OLT and can serialize them.
 * TryGet sends a GetOltIPMulticastDomainBandwidthInUseRequest with no fields set and, on success,
 * replaces PerDomain with the response's list; Get does the same and throws on failure. Pack and
 * Unpack use a ushort entry count followed by each entry's own encoding.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetOltIPMulticastDomainBandwidthInUseUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltIPMulticastDomainBandwidthInUseUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        private MessageFramework.BoundedList<Structures.OltFifoBandwidthPerDomain> perDomain;


        //Constructor
        public GetOltIPMulticastDomainBandwidthInUseUtil(OltCommunicationLib.OltCommunication olt) 
        {
            ReInitializeOltConnection(olt);
            // The bounds of this initial list fix the MinimumEntries and MaximumEntries that every
            // later list assigned through PerDomain must match.
            this.perDomain = new MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OltFifoBandwidthPerDomain>();
        }

        public GetOltIPMulticastDomainBandwidthInUseUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Number of Entries in PerDomain. (Read-only)
        /// </summary>
        public ushort PerDomainCount
        {
            // Cast to ushort to match the wire count, so a list of 65536 entries would report 0.
            get { return (ushort)this.perDomain.Count; }
        }

   
        /// <summary>
        /// Bandwidth in use for a given multicast domain
        /// </summary>
        public MessageFramework.BoundedList<Structures.OltFifoBandwidthPerDomain> PerDomain
        {
            get { return perDomain; }
            set
            {
                if (object.ReferenceEquals(value, this.PerDomain)) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                // Lists with different bounds are rejected with ArgumentException, and this also
                // applies to the response list assigned in TryGet.
                if (value.MinimumEntries != perDomain.MinimumEntries || value.MaximumEntries != perDomain.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                perDomain = value; OnPropertyChanged(new PropertyChangedEventArgs("PerDomain"));
            }
        }


        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends over a olt communication object.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        public GetOltIPMulticastDomainBandwidthInUseRequest.SendResult TryGet()
        {
            GetOltIPMulticastDomainBandwidthInUseRequest request = new GetOltIPMulticastDomainBandwidthInUseRequest();
            GetOltIPMulticastDomainBandwidthInUseRequest.SendResult result = request.TrySend(olt);
            
            if (result.IsSuccess)
            {
                // Stores the response's list instance itself, so later edits through either object
                // show in the other.
                this.PerDomain = result.Response.PerDomain;
            }

            return result;
        }
        public GetOltIPMulticastDomainBandwidthInUseUtil Clone()
        {
            // The clone shares the OLT connection; its list goes through the PerDomain setter, so
            // the cloned list must keep the same bounds.
            GetOltIPMulticastDomainBandwidthInUseUtil clone = new GetOltIPMulticastDomainBandwidthInUseUtil(this.olt);
            clone.PerDomain = this.PerDomain.Clone();
            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
    

        public bool Equals(GetOltIPMulticastDomainBandwidthInUseUtil other)
        {
            if (other == null) { return false; }
            // Only the entries are compared; olt is ignored.
            if (this.PerDomain.EntriesEqual(other.PerDomain))
            {
                return true;
            }
            return false;
        }

        public override void Pack(BinaryWriter writer)
        {
            // Element count for a variable length list
            writer.Write((ushort)this.PerDomainCount);
            // Example: three entries write the count 3 as two bytes, then each entry's bytes in
            // list order.
            for (int i = 0; i < this.PerDomain.Count; i++)
            {
                PerDomain[i].Pack(writer);
                
            }
            
        }
        public override void Unpack(BinaryReader reader)
        {
            ushort count_PerDomain = 0;
            try
            {
                count_PerDomain = reader.ReadUInt16();
            }
            catch (Exception) { throw new MessageFramework.MessageUnpackException("PerDomainCount"); }

            try
            {
                // The existing list is cleared and refilled in place, so no PropertyChanged is
                // raised; only MessageUnpackException is wrapped, and entries read before a
                // failure stay in the list.
                this.PerDomain.Clear();
                while (this.PerDomain.Count < count_PerDomain)
                {
                    Structures.OltFifoBandwidthPerDomain item = new Structures.OltFifoBandwidthPerDomain();
                    item.Unpack(reader);
                    this.PerDomain.Add(item);
                }
            }
            catch (MessageFramework.MessageUnpackException ex) { throw new MessageFramework.MessageUnpackException("PerDomain", ex.FailurePath); }
        }
    }

    
}
