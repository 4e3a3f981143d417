/*
 * Defines the reply to message 0x0117: the ONU port label echoed back, followed by the multicast
 * groups reported for that port. On the wire the label comes first and the groups follow back to
 * back with no count. Unpack therefore reads groups until the stream ends, and Pack writes them in
 * list order. GetByteLength sums the same parts, while Clone and Equals copy or compare the label
 * and the group entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastGroupsResponse :
        PackableNotifyBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetTelbezoMulticastGroupsResponse>
    {
        #region Constructors

        public GetTelbezoMulticastGroupsResponse()
            : base()
        {
            this.targetPort = new TelbezoOnuPortLabel21();
            // Starts with an empty list whose MinimumEntries and MaximumEntries become the bounds
            // the Groups setter demands of any replacement list.
            this.groups = new BoundedList<TelbezoMulticastGroupBase>();
        }
        #endregion Constructors

        #region Private Variables
    
        /// <summary>
        ///  Target ONU port
        /// </summary>
        TelbezoOnuPortLabelBase targetPort;
        /// <summary>
        ///  List of multicast groups
        /// </summary>
        BoundedList<TelbezoMulticastGroupBase> groups;
        #endregion Private Variables

        #region Public Properties
        
        /// <summary>
        /// Format: 
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                if (value == this.TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Format: 
        /// List of multicast groups
        /// </summary>
        public BoundedList<TelbezoMulticastGroupBase> Groups
        {
            get
            {
                return this.groups;
            }
            set
            {
                // A value that == reports equal to the current list returns early; groups is never
                // null, so a null value always reaches the next check.
                if (value == this.Groups)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                // The bounds must match exactly, so a list built with other limits is rejected
                // even if its entries would fit.
                if (value.MinimumEntries != this.groups.MinimumEntries ||
                    value.MaximumEntries != this.groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.groups = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Groups"));
            }
        }
        #endregion Public Properties

        #region IMessagePart Implementation

        ushort IMessagePart.MessageID
        {
            get { return 0x0117; }
        }
        #endregion

        #region IEquatable Methods
        public bool Equals(GetTelbezoMulticastGroupsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // Groups are compared with EntriesEqual rather than by reference, so two responses
            // with equal entries in separate lists are equal.
            return (this.TargetPort.Equals(other.TargetPort) &&
                this.Groups.EntriesEqual(other.Groups));
        }
        #endregion IEquatable Methods

        #region Packing/Unpacking

        public override void Pack(BinaryWriter writer)
        {
            targetPort.Pack(writer);

            // Entries are written back to back in list order with no count, matching Unpack, which
            // reads to the end of the stream.
            for (int i = 0; i < this.groups.Count; ++i)
            {
                groups[i].Pack(writer);
            }
            
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort =  TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException(
                    "TargetPort", e.FailurePath);
            }

            try
            {
                // The existing list is reused through Clear and Add, which keeps its bounds and
                // raises no PropertyChanged for Groups.
                this.groups.Clear();

                // Everything after the label is treated as group entries, so the stream must end
                // where this message ends. If nothing follows the label, the list stays empty. If
                // an entry fails to unpack, the entries already added stay in the list.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoMulticastGroupBase entryInList = TelbezoMulticastGroupBase.StaticUnpack(reader);
                    this.groups.Add(entryInList);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException(
                    "Groups", e.FailurePath);
            }
            
        }
        #endregion

        #region IHasByteLength Implementation
        
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            byteCount += this.targetPort.GetByteLength();
            // For example, a 4-byte label and three groups of 6 bytes each give 4 + 3 × 6 = 22.
            for (int i = 0; i < this.groups.Count; ++i)
            {
                byteCount += groups[i].GetByteLength();
            }
            return byteCount;
        }
        #endregion IHasByteLength Implementation

        #region Clone
        
        public GetTelbezoMulticastGroupsResponse Clone()
        {
            GetTelbezoMulticastGroupsResponse clone =
                new GetTelbezoMulticastGroupsResponse();
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            // Uses the list's own Clone; the setter then checks its bounds against the new
            // instance's default list.
            clone.Groups = this.Groups.Clone();
            return clone;
        }
        #endregion Clone

        #region IEquatable Methods
        
        object ICloneable.Clone()
        { 
            return this.Clone();  
        }
        #endregion IEquatable Methods
    }

}
