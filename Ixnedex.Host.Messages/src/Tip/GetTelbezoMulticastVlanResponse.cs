/*
 * Defines the reply to the Get Multicast VLAN request: the ONU port that was queried and the list
 * of multicast VLAN tags on it. The base class holds both fields with change notification,
 * equality and binary packing. The derived class adds message ID 276, cloning and conversion to
 * Add and Delete requests. On the wire the port label comes first and the tags follow with no
 * count, so unpacking reads tags until the stream ends. The request's TrySend creates an empty
 * instance and passes it to OltCommunication.Send.
 */
using System.ComponentModel;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezoMulticastVlanResponseBase : PackableNotifyBase, System.IEquatable<GetTelbezoMulticastVlanResponseBase>
    {
        #region Data Members
        private TelbezoOnuPortLabelBase targetPort;
        /// <summary>
        /// This list is never null. Any replacement must have the same MinimumEntries and
        /// MaximumEntries as the list created in the constructor.
        /// </summary>
        private BoundedList<VlanTag> vlanTags;
        #endregion

        #region Constructor
        public GetTelbezoMulticastVlanResponseBase()
        {
            targetPort = new TelbezoOnuPortLabel21();
            vlanTags = new BoundedList<VlanTag>();
        }

        /// <summary>
        /// TargetPort is set through the setter, so null throws. The tags are appended to the
        /// default list rather than replacing it, so the list's entry bounds stay as constructed.
        /// </summary>
        public GetTelbezoMulticastVlanResponseBase(TelbezoOnuPortLabelBase targetPort, System.Collections.Generic.IEnumerable<VlanTag> vlanTags)
            : this()
        {
            TargetPort = targetPort;
            VlanTags.AddRange(vlanTags);
        }

        public GetTelbezoMulticastVlanResponseBase(TelbezoOnuPortLabelBase targetPort, params VlanTag[] vlanTags)
            : this()
        {
            TargetPort = targetPort;
            // The array is passed on as a sequence, taking the same AddRange path the other
            // constructor uses.
            VlanTags.AddRange((System.Collections.Generic.IEnumerable<VlanTag>) vlanTags);
        }
        #endregion

        #region Properties
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return targetPort;
            }
            set
            {
                if (value == TargetPort)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }


        public BoundedList<VlanTag> VlanTags
        {
            get
            {
                return vlanTags;
            }
            set
            {
                if (value == VlanTags)
                    return;

                if (value == null)
                    throw new System.ArgumentNullException();

                // This check keeps an outside list from changing the entry limits the field was
                // created with. Clone, ToAddRequest and ToDeleteRequest all assign cloned lists
                // through setters like this one, so a clone must keep those bounds or the
                // assignment throws.
                if (value.MinimumEntries != vlanTags.MinimumEntries || value.MaximumEntries != vlanTags.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");

                vlanTags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanTags"));
            }
        }
        #endregion

        #region IEquatable<GetTelbezoMulticastVlanResponseBase> Members
        public bool Equals(GetTelbezoMulticastVlanResponseBase other)
        {
            if (null == other)
            {
                return false;
            }
            if(!(this.TargetPort.Equals(other.TargetPort)))
            {
                return false;
            }

            // Tag lists are compared through EntriesEqual, not by reference.
            if (!VlanTags.EntriesEqual(other.VlanTags))
                return false;

            return true;
        }
        #endregion

        #region Packing/Unpacking
        /// <summary>
        /// The tags are written back to back after the label, with no count in front. A reader can
        /// tell how many there are only from where the message ends.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);

            for (int i = 0; i < VlanTags.Count; i++)
            {
                VlanTags[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }

            try
            {
                // Clearing the list first keeps tags from an earlier Unpack out of the result.
                VlanTags.Clear();
                // Reading stops at the end of the stream, so VlanTags must be the last field and
                // the stream must hold only this message. For example, if 6 bytes remain after the
                // label and each tag reads the 2 bytes GetByteLength counts for it, the loop adds
                // 3 tags.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    VlanTag value = new VlanTag();
                    value.Unpack(reader);
                    VlanTags.Add(value);
                }
            }
            catch (System.Exception)
            {
                // Any failure while reading tags, including a MessageUnpackException from a tag,
                // is reported as "VlanTags" with no inner failure path.
                throw new MessageUnpackException("VlanTags");
            }
        }
        #endregion

        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int length = 0;

            length += TargetPort.GetByteLength();


            // Each tag is counted as 2 bytes, so a label of length L with 3 tags gives L + 6.
            length += 2 * VlanTags.Count;

            return length;
        }
        #endregion
    }

    public class GetTelbezoMulticastVlanResponse : GetTelbezoMulticastVlanResponseBase, IMessageResponse, System.ICloneable, System.IEquatable<GetTelbezoMulticastVlanResponse>
    {
        #region Constructor
        public GetTelbezoMulticastVlanResponse()
            : base()
        {
        }
        #endregion

        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get
            {
                return 276;
            }
        }
        #endregion

        #region IEquatable<GetTelbezoMulticastVlanResponse> Members
        public bool Equals(GetTelbezoMulticastVlanResponse other)
        {
            if (null == other)
                return false;
            if (!base.Equals(other))
                return false;

            return true;
        }
        #endregion


        #region Packing/Unpacking
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }
        #endregion


        #region ICloneable Members
        /// <summary>
        /// Creates a copy of the items containing the same data in both
        /// </summary>
        public new GetTelbezoMulticastVlanResponse Clone()
        {
            GetTelbezoMulticastVlanResponse clone = new GetTelbezoMulticastVlanResponse();

            // The clone gets its own cloned label and tag list, and the tag list must pass the
            // VlanTags bounds check.
            clone.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            clone.VlanTags = VlanTags.Clone();

            return clone;
        }

        /// <summary>
        /// Creates a copy of the items containing the same data in both
        /// </summary>
        object System.ICloneable.Clone()
        {
            return Clone();
        }
        #endregion


        #region Generating Requests
        /// <summary>
        /// This turns the reported tags into an Add request for the same port, copying both fields
        /// as clones. ToDeleteRequest does the same for a Delete request.
        /// </summary>
        public AddTelbezoMulticastVlanRequest ToAddRequest()
        {
            AddTelbezoMulticastVlanRequest retval = new AddTelbezoMulticastVlanRequest();

            retval.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            retval.VlanTags = VlanTags.Clone();

            return retval;
        }

        public DeleteTelbezoMulticastVlanRequest ToDeleteRequest()
        {
            DeleteTelbezoMulticastVlanRequest retval = new DeleteTelbezoMulticastVlanRequest();

            retval.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            retval.VlanTags = VlanTags.Clone();

            return retval;
        }
        #endregion
    }
}
