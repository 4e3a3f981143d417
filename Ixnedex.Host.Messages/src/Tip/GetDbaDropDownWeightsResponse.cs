/*
 * Holds the reply that carries one port and seven 16-bit weights, sharing message ID 352 with its
 * request. The base class owns Port and Weights, their change events, equality and a fixed 22-byte
 * wire form. The derived response adds the message ID, cloning, and ToSetRequest, which turns a
 * received reply into a SetDbaDropDownWeightsRequest holding copies of the same port and weights.
 * Unpack fills the existing Port and Weights objects in place, so the list bounds set by the
 * constructor carry over to every reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetDbaDropDownWeightsResponseBase : PackableNotifyBase, IEquatable<GetDbaDropDownWeightsResponseBase>
    {
        public GetDbaDropDownWeightsResponseBase()
        {
            port = new PortLabel();
            // Created with bounds 7 and 7; the Weights setter only accepts lists whose
            // MinimumEntries and MaximumEntries match these.
            weights = new BoundedList<UInt16>(7, 7);
        }

        public GetDbaDropDownWeightsResponseBase(PortLabel port, IList< UInt16> weights)
            : this()
        {
            this.Port = port;
            // SetEntries fills the existing bounded list instead of replacing it, so the 7/7
            // bounds stay in force whatever list is passed in.
            this.Weights.SetEntries(weights);
        }

        #region Properties
        private PortLabel port;
        public PortLabel Port
        {
            get
            {
                return this.port;
            }
            set
            {
                if (value == this.Port)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        private BoundedList<UInt16> weights;
        public BoundedList<UInt16> Weights
        {
            get
            {
                return this.weights;
            }
            set
            {
                // Compared by reference, unlike Port, so assigning the current list again is a
                // no-op with no event.
                if ((object)value == (object)this.Weights)
                {
                    return;
                }

                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement must report the same bounds as the current list. A list with other
                // bounds throws ArgumentException and leaves the field unchanged.
                if (value.MinimumEntries != this.weights.MinimumEntries || value.MaximumEntries != this.weights.MaximumEntries)
                {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.weights = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Weights"));
            }
        }
        #endregion

        #region IEquatable<Grouping> Members
        public bool Equals(GetDbaDropDownWeightsResponseBase other)
        {
            if ((object)other == null) return false;

            if (!this.Port.Equals(other.Port)) return false;
            // EntriesEqual compares entries, so two responses holding distinct list objects with
            // the same values are equal.
            if (!this.Weights.EntriesEqual(other.Weights)) return false;

            return true;
        }
        #endregion

        #region IBytePackable Members
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            // Each weight follows the port as a UInt16, which BinaryWriter stores as 2
            // little-endian bytes.
            for (int i0 = 0; i0 < this.Weights.Count; i0++)
            {
                 writer.Write((UInt16)this.Weights[i0]); 
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
            try
            {
                // Reads as many values as the list already holds and overwrites them in place; the
                // count never changes here. A short stream fails inside the loop and is reported
                // as a "Weights" unpack error, possibly after some entries were already
                // overwritten.
                for (int i0 = 0; i0 < this.Weights.Count; i0++)
                {
                    this.Weights[i0] = (UInt16)reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Weights");
            }
        }
        #endregion

        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            byteLength += 8; // Port
            // Seven UInt16 entries at 2 bytes each gives 7 × 2 = 14, so the total is 8 + 14 = 22
            // bytes. This holds only while Weights.Count is 7, since Pack and Unpack loop over
            // Count.
            byteLength += 14; // Weights
            return byteLength;
        }
        #endregion
    }

    public class GetDbaDropDownWeightsResponse : GetDbaDropDownWeightsResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetDbaDropDownWeightsResponse>
    {
        public GetDbaDropDownWeightsResponse() : base()
        {
        }

        #region Properties
        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)352; }
        }
        #endregion

        #region IEquatable<Local> Members
        public bool Equals(GetDbaDropDownWeightsResponse other)
        {
            if ((object)other == null) return false;

            if (!base.Equals(other)) return false;

            return true;
        }
        #endregion

        #region IBytePackable Members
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
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion

        #region ICloneable<Local> Members
        public GetDbaDropDownWeightsResponse Clone()
        {
            var obj = new GetDbaDropDownWeightsResponse();

            obj.Port = this.Port.Clone();
            // Assigned through the setter, so the cloned list must report the same minimum and
            // maximum entries as the new object's 7/7 list, or the assignment throws.
            obj.Weights = this.Weights.Clone();

            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region ToSetRequest Method
        /// <summary>
        /// Copies the port and weights into a SetDbaDropDownWeightsRequest through that type's own
        /// setters, so its rules on those values apply.
        /// </summary>
        public SetDbaDropDownWeightsRequest ToSetRequest()
        {
            var req = new SetDbaDropDownWeightsRequest();

            req.Port = this.Port.Clone();
            req.Weights = this.Weights.Clone();

            return req;
        }
        #endregion
    }
}
