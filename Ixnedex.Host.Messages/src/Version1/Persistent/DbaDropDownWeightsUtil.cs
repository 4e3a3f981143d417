using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>Get DBA Drop-down Weights</summary>
    public class DbaDropDownWeightsUtil : PackableNotifyBase, ICloneable, IEquatable<Persistent.DbaDropDownWeightsUtil>
    {
        /// <summary>
        /// May be null; sends then go to whatever TrySend does with a null connection.
        /// </summary>
        OltCommunication olt;
        /// <summary>List of all drop-down weights (one per level, starting at level 1)</summary>
        private BoundedList<UInt16> weights;

        /// <summary>Initializes a new instance of the DbaDropDownWeightsUtil class</summary>
        public DbaDropDownWeightsUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Seven entries, the same bounds as the response, so a received list passes the
            // Weights setter checks.
            weights = new BoundedList<UInt16>(7, 7);
        }
        /// <summary>Initializes a new instance of the DbaDropDownWeightsUtil class</summary>
        public DbaDropDownWeightsUtil() : this(null) { }

        /// <summary>List of all drop-down weights (one per level, starting at level 1)</summary>
        public BoundedList<UInt16> Weights
        {
            get { return this.weights; }
            set
            {
                if (object.ReferenceEquals(value, Weights))
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != this.weights.MinimumEntries || value.MaximumEntries != this.weights.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.weights = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Weights"));
            }
        }

        /// <summary>Reinitializes the OLT connection for the send functions</summary>
        /// <param name="olt">Olt connection to use, pass null to clear</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>Sends the get request, retrying if necessary, throws exceptions on error</summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>Attempts to send the get request, automatically handling any retrys</summary>
        /// <returns>The get request result class</returns>
        public GetDbaDropDownWeightsRequest.SendResult TryGet()
        {
            GetDbaDropDownWeightsRequest request = new GetDbaDropDownWeightsRequest();
            GetDbaDropDownWeightsRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Takes the response's list object itself, not a copy, so later changes to either
                // are seen by both.
                this.Weights = result.Response.Weights;
            }
            return result;
        }

        /// <summary>Sends the set request, retrying if necessary, throws exceptions on error</summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        /// <summary>Attempts to send the set request, automatically handling any retrys</summary>
        /// <returns>The set request result class</returns>
        public SetDbaDropDownWeightsRequest.SendResult TrySet()
        {
            Version1.SetDbaDropDownWeightsRequest request = new Version1.SetDbaDropDownWeightsRequest();
            // Passes this object's list by reference; the request is built and sent immediately,
            // before it can diverge.
            request.Weights = this.Weights;
            SetDbaDropDownWeightsRequest.SendResult result = request.TrySend(olt);
            return result;
        }
        /// <summary>Create a deep clone of this object</summary>
        /// <returns>Returns the cloned object</returns>
        public new Persistent.DbaDropDownWeightsUtil Clone()
        {
            // The clone shares the same connection but gets its own copy of the weights.
            Persistent.DbaDropDownWeightsUtil clonedObj = new Persistent.DbaDropDownWeightsUtil(olt);
            clonedObj.Weights = Weights.Clone();
            return clonedObj;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>Determines whether the specified Object is equal to the current Object</summary>
        /// <param name="other">The Persistent.DbaDropDownWeightsUtil to compare with the current Persistent.DbaDropDownWeightsUtil</param>
        /// <returns>true if the specified Persistent.DbaDropDownWeightsUtil is the same as the current Persistent.DbaDropDownWeightsUtil</returns>
        public bool Equals(Persistent.DbaDropDownWeightsUtil other)
        {
            if (other == null)
                return false;
            return Weights.EntriesEqual(other.Weights);
       }
        /// <summary>Pack the fields of this object into the writer as big endian</summary>
        /// <param name="writer">The BinaryWriter to use</param>
        public override void Pack(BinaryWriter writer)
        {
            // Same wire layout as the response: seven 16-bit values, level 1 first.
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
                for (int x = 0; x < Weights.Count; x++)
                {
                    // Overwrites the existing seven entries in place.
                    Weights[x] = reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Weights");
            }
        }

    }
}
