using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Describes the configuration of shaper drop down weights.
    /// </summary>
    public class ShaperDropDownWeightsUtil : PackableNotifyBase, ICloneable, IEquatable<ShaperDropDownWeightsUtil>
    {
        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="ShaperDropDownWeightsUtil"/> class.
        /// </summary>
        /// <param name="olt">Connection to OLT</param>
        public ShaperDropDownWeightsUtil(OltCommunication olt)
        {
            // The connection may be null here; Get and Set then pass a null connection to the
            // request until ReInitializeOltConnection supplies one.
            this.ReInitializeOltConnection(olt);
            this.dir = Direction.Upstream;
            // Minimum and maximum are both 7, so the list always holds seven weights and the
            // Weights setter only accepts lists bounded the same way.
            this.weights = new BoundedList<UInt16>(7, 7);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ShaperDropDownWeightsUtil"/> class.
        /// </summary>
        public ShaperDropDownWeightsUtil() : this(null)
        {}

        #endregion Ctors


        #region Public Properties

        private Direction dir;
        /// <summary>
        /// Shaper direction (upstream or downstream)
        /// </summary>
        public Direction Dir 
        {
            get { return this.dir; }
            set
            {
                // Setting an unchanged value raises no PropertyChanged event.
                if (value == this.Dir) { return; }
                this.dir = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        private BoundedList<UInt16> weights;
        /// <summary>
        /// Drop-down weight for level [N] (one per level, starting at level 1)
        /// </summary>
        public BoundedList<UInt16> Weights 
        {
            get { return this.weights; }
            set
            {
                // A reference check, so assigning the same list instance raises no event, while an
                // equal but distinct list still does.
                if (value == this.Weights) { return; }
                if (value == null) throw new ArgumentNullException();
                // Replacement lists must keep the 7..7 bounds, so Pack and Unpack keep writing and
                // reading exactly seven weights.
                if(value.MinimumEntries != this.weights.MinimumEntries ||
                    value.MaximumEntries != this.weights.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries " +
                        "must match current value");
                }
                this.weights = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Weights"));
            }
        }

        #endregion Public Properties

        private OltCommunication olt;

        /// <summary>
        /// Replace the OLT connection with a new connection for future communication. This is useful if
        /// the old connection was lost for some reason.
        /// </summary>
        /// <param name="olt">The new OLT connection</param>
        public void ReInitializeOltConnection(OltCommunication olt) 
        {
            this.olt = olt;                
        }


        /// <summary>
        /// Routine to retrieve the specified configuration from the OLT. This method throws exceptions as needed.
        /// </summary>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Routine to retrieve the specifed configuration from the OLT. This method populates the Request
        /// and Response properties of the return type if they are available, and populates the Error and ErrorDescription
        /// if they are available.
        /// </summary>
        public GetShaperDropDownWeightsRequest.SendResult TryGet() 
        {                         
            GetShaperDropDownWeightsRequest req = new GetShaperDropDownWeightsRequest();
            req.Dir = this.Dir;
            GetShaperDropDownWeightsRequest.SendResult res = req.TrySend(this.olt);
            
            if(res.IsSuccess)
            {
                // The response overwrites local state only on success; on failure Dir and Weights
                // keep their previous values.
                this.Dir = res.Response.Dir;
                // The response list is assigned as is, so it must carry the same 7..7 bounds or
                // the setter throws.
                this.Weights = res.Response.Weights;
            }

            return res;
        }

        /// <summary>
        /// Routine to configure the specified configuration on the OLT. This method throws exceptions as needed.
        /// </summary>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Routine to configure the specifed configuration on the OLT. This method populates the Request
        /// and Response properties of the return type if they are available, and populates the Error and ErrorDescription
        /// if they are available.
        /// </summary>
        public SetShaperDropDownWeightsRequest.SendResult TrySet() 
        {                         
            SetShaperDropDownWeightsRequest req = new SetShaperDropDownWeightsRequest();
            req.Dir = this.Dir;
            req.Weights = this.Weights;
            SetShaperDropDownWeightsRequest.SendResult res = req.TrySend(this.olt);
            
            if(res.IsSuccess)
            {
                // Only Dir is read back; the set response carries no weights, so the local list
                // stays as sent.
                this.Dir = res.Response.Dir;
            }

            return res;
        }


        /// <summary>
        /// Clone this object so that it is a separate but identical copy.
        /// </summary>
        /// <returns>The clone</returns>
        public ShaperDropDownWeightsUtil Clone()
        {
            ShaperDropDownWeightsUtil ret = new ShaperDropDownWeightsUtil(this.olt);
            ret.Dir = this.Dir;
            // The weights are cloned so the copy does not share its list with this object, while
            // the connection is shared.
            ret.Weights = this.Weights.Clone();
            return ret;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Members

        #region IEquatable<ShaperDropDownWeightsUtil> Members

        /// <summary>
        /// Test this object and another object for equivalency.
        /// 
        /// This method tests whether or not the calling object and the provided object have 
        /// the same values for all fields.
        /// </summary>
        /// <param name="other">Object to be compared to this object</param>
        /// <returns>true if the objects are equal, false otherwise</returns>
        public bool Equals(ShaperDropDownWeightsUtil other)
        {
            if(other == null) { return false; }

            if(!this.Dir.Equals(other.Dir)) { return false; }
            // Compares the weights entry by entry, so two objects holding distinct but equal lists
            // are equal; the connection is not compared.
            if(!this.Weights.EntriesEqual(other.Weights)) { return false; }

            return true;
        }

        #endregion IEquatable<ShaperDropDownWeightsUtil> Members

        #region Pack/Unpack Members

        /// <summary>
        /// Serialize this object so that it can be sent to the OLT.
        /// </summary>
        /// <param name="writer">BinaryWriter object to use to write raw data</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout: one byte for the direction, then one UInt16 per weight, so seven
            // weights give 1 + 7 * 2 = 15 bytes.
            writer.Write((byte) this.Dir);
            for(int i=0; i<this.Weights.Count; i++)
            {
                writer.Write((UInt16) this.Weights[i]);
            }
        }

        /// <summary>
        /// Deserialize this object so that it can be used.
        /// </summary>
        /// <param name="reader">BinaryReader object to use to read raw data</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any byte value is cast to Direction without a range check.
                this.Dir = (Direction) reader.ReadByte();
            }
            catch(Exception)
            {
                // Read failures are rethrown naming the field, so the caller sees which part of
                // the payload was short.
                throw new MessageUnpackException("Dir");
            }
            try
            {
                // The list size drives the read count, so exactly seven weights are consumed and
                // no count prefix is expected on the wire.
                for(int i=0; i<this.Weights.Count; i++)
                {
                    this.Weights[i] = reader.ReadUInt16();
                }
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Weights");
            }
        }

        #endregion Pack/Unpack Members
    }
}
