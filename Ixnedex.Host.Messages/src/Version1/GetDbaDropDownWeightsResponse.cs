using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>Response to a GetDbaDropDownWeights</summary>
    public class GetDbaDropDownWeightsResponseBase : PackableNotifyBase, IEquatable<GetDbaDropDownWeightsResponseBase>
    {
        /// <summary>List of all drop-down weights (one per level, starting at level 1)</summary>
        private BoundedList<UInt16> weights;
        /// <summary>Initializes a new instance of the GetDbaDropDownWeightsResponseBase class</summary>
        public GetDbaDropDownWeightsResponseBase()
            : base()
        {
            // Fixed at seven entries; the Weights setter rejects any list whose bounds differ from
            // these.
            weights = new BoundedList<UInt16>(7, 7);
        }
        /// <summary>Initializes a new instance of the GetDbaDropDownWeightsResponseBase class</summary>
        /// <param name="weights">Sets the initial value for Weights</param>
        public GetDbaDropDownWeightsResponseBase(IList<UInt16> weights)
            : this()
        {
            // Copies entries into the existing bounded list rather than replacing it, so the
            // seven-entry bounds stay in force.
            Weights.SetEntries(weights);
        }
        
        /// <summary>List of all drop-down weights (one per level, starting at level 1)</summary>
        public BoundedList<UInt16> Weights
        {
            get { return this.weights; }
            set
            {
                // Assigning the same instance is a no-op and raises no change notification.
                if (object.ReferenceEquals(value, Weights))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Only a list with identical bounds is accepted, which keeps Pack and Unpack at
                // exactly seven values.
                if (value.MinimumEntries != this.weights.MinimumEntries || value.MaximumEntries != this.weights.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.weights = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Weights"));
            }
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The GetDbaDropDownWeightsResponseBase to compare with the current GetDbaDropDownWeightsResponseBase</param>
        /// <returns>true if the specified GetDbaDropDownWeightsResponseBase is the same as the current GetDbaDropDownWeightsResponseBase</returns>
        public bool Equals(GetDbaDropDownWeightsResponseBase other)
        {
            if (other == null)
                return false;
            // Compares entry by entry, so two responses with equal weights are equal even when the
            // lists are distinct objects.
            return Weights.EntriesEqual(other.Weights);
       }

        /// <summary>Pack the fields of this object into the writer as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes Count values in list order, level 1 first; a receiver reads them back in the
            // same order.
            for (int x = 0; x < Weights.Count; x++)
            {
                writer.Write(Weights[x]);
            }
        }

        /// <summary>Unpack the fields of this object from the reader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing list in place, so the entry count comes from the bounds,
                // not from the data.
                for (int x = 0; x < Weights.Count; x++)
                {
                    Weights[x] = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                // Any read failure, including a stream that ends before all seven values, is
                // reported as a failure on the Weights field.
                throw new MessageUnpackException("Weights");
            }
        }
        /// <summary>Gets the number of bytes this class will occupy if packed.</summary>
        /// <returns>Returns the total number of bytes.</returns>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            // Seven 16-bit weights: 7 × 2 = 14 bytes.
            byteLength += 14;     //Weights bytes (All Variable Entries)

            return byteLength;
        }
    }
    /// <summary>Response to a GetDbaDropDownWeights</summary>
    public class GetDbaDropDownWeightsResponse : Version1.GetDbaDropDownWeightsResponseBase, IMessageResponse, IEquatable<GetDbaDropDownWeightsResponse>
    {
        /// <summary>Initializes a new instance of the GetDbaDropDownWeightsResponse class</summary>
        public GetDbaDropDownWeightsResponse()
            : base()
        {
        }

        ushort IMessagePart.MessageID
        {
            // Must equal the 0x84 used by the descriptor.
            get { return 0x84; }
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The GetDbaDropDownWeightsResponse to compare with the current GetDbaDropDownWeightsResponse</param>
        /// <returns>true if the specified GetDbaDropDownWeightsResponse is the same as the current GetDbaDropDownWeightsResponse</returns>
        public bool Equals(GetDbaDropDownWeightsResponse other)
        {
            if (other == null)
                return false;
            return base.Equals(other);
        }
        /// <summary>Pack the fields of this message into the given BinaryWriter as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>Unpack the fields of this message from the given BinaryReader as big endian</summary>
        /// <param name="reader">The BinaryReader to use</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>Get the number of bytes that this object would occupy when packed</summary>
        /// <returns>Retuns the number of bytes</returns>
        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }
        /// <summary>Create a deep clone of this object</summary>
        /// <returns>Returns the cloned object</returns>
        public new GetDbaDropDownWeightsResponse Clone()
        {
            GetDbaDropDownWeightsResponse clonedObj = new GetDbaDropDownWeightsResponse();
            // The list is cloned so the copy can be changed without affecting this response.
            clonedObj.Weights = Weights.Clone();
            return clonedObj;
        }   
        object ICloneable.Clone()
        {
            return Clone();
        }
        /// <summary>Create a SetDbaDropDownWeightsRequest object from this response</summary>
        /// <returns>SetDbaDropDownWeightsRequest object</returns>
        public SetDbaDropDownWeightsRequest ToSetRequest()
        {
            SetDbaDropDownWeightsRequest setReq = new SetDbaDropDownWeightsRequest();
            // Cloned so later edits to the set request do not alter this response's weights.
            setReq.Weights = this.Weights.Clone();
            return setReq;
        }
    }
}
