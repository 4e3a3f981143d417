using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.IO;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// A utility class for working with the Olt Priority Copy Policy Mapping Persistent Object.
    /// </summary>
    public class OltPriorityCopyMappingUtil : PackableNotifyBase, ICloneable, IEquatable<OltPriorityCopyMappingUtil>
    {
        #region Variable Declarations
        // communication object that implements the OltCommunication
        private OltCommunication olt;
        // -- Begin SetToZero Definition --
        private BoundedList<byte> setToZero;
        // -- Begin ModeA Definition --
        private PriCopySelect modeA;
        // -- Begin ModeB Definition --
        private PriCopySelect modeB;
        // -- Begin Prec Definition --
        private PriCopyPrec prec;
        // -- Begin DefaultCos Definition --
        private TosCos defaultCos;
        // -- Begin MapA Definition --
        private BoundedList<TosCos> mapA;
        // -- Begin MapB Definition --
        private BoundedList<TosCos> mapB;
        #endregion

        #region Constructors
        /// <summary>
        /// The connection may be null here, as the parameterless constructor passes null; it is
        /// only used when a request is sent.
        /// </summary>
        public OltPriorityCopyMappingUtil(OltCommunication olt)
        {
            // Initialize local Persistent Object Communication object
            this.ReInitializeOltConnection(olt);

            // -- Begin SetToZero Initialization --
            ///<remarks>length of list taken from SetToZero_MaxLength property of SetOltPriorityCopyMappingRequest</remarks>
            this.setToZero = new BoundedList<byte>(10, 10);
            // -- Begin ModeA Initialization --
            this.modeA = 0;
            // -- Begin ModeB Initialization --
            this.modeB = 0;
            // -- Begin Prec Initialization --
            this.prec = 0;
            // -- Begin DefaultCos Initialization --
            this.defaultCos = 0;
            // -- Begin MapA Initialization --
            ///<remarks>an minimum entries value of -1 means that all list entries get printed in the getter response. MaxEntries corresponds to the MapA field in SetOltPriorityCopyMappingRequest</remarks>
            this.mapA = new BoundedList<TosCos>(-1, 8);
            // -- Begin MapB Initialization --
            ///<remarks>an minimum entries value of -1 means that all list entries get printed in the getter response. MaxEntries corresponds to the MapB field in SetOltPriorityCopyMappingRequest</remarks>
            this.mapB = new BoundedList<TosCos>(-1, 8);
        }

        /// <summary>
        /// Builds an object with no connection, so Get and Set cannot be used until
        /// ReInitializeOltConnection supplies one.
        /// </summary>
        public OltPriorityCopyMappingUtil()
            : this(null)
        { }
        #endregion

        #region Variable Accessors

        // -- Begin SetToZero Accessors --
        /// <summary>
        /// Purpose: Not in OLT Software User Guide
        /// </summary>
        public BoundedList<byte> SetToZero
        {
            get { return setToZero; }
            set
            {
                // Assigning the same list instance again is a no-op and raises no PropertyChanged
                // event.
                if (value == this.SetToZero)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // The replacement list must carry the same bounds as the current one, so SetToZero
                // always stays a fixed list of 10 entries and packs to exactly 10 bytes.
                if (value.MinimumEntries != this.setToZero.MinimumEntries || value.MaximumEntries != this.setToZero.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                setToZero = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SetToZero"));
            }
        }

        // -- Begin ModeA Accessors --
        /// <summary>
        /// Purpose: Sets whether precedence, CoS, or the ToS bits is used when they map packets to Priority 0 or Priority 1. Not in OLT Software User Guide. PriCopySelect values are 0=Precedence, 1=CoS, and 2=TosBits.
        /// </summary>
        public PriCopySelect ModeA
        {
            get { return modeA; }
            set
            {
                if (value == this.ModeA) return;
                modeA = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ModeA"));
            }
        }

        // -- Begin ModeB Accessors --
        /// <summary>
        /// Purpose: Sets whether precedence, CoS, or the ToS bits are used to map packets to Priority 2 and 3. PriCopySelect has values of 0=Precedence, 1=CoS, and 2=TosBits.
        /// </summary>
        public PriCopySelect ModeB
        {
            get { return modeB; }
            set
            {
                if (value == this.ModeB) return;
                modeB = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ModeB"));
            }
        }

        // -- Begin Prec Accessors --
        /// <summary>
        /// Purpose: If Mode A or Mode B is set to 0 (precedence), this determines whether a precedence value (or IEEE 802.1q user-priority value) of 0 and a default CoS value of 0 is used to map packets to Priority A or B; or only when there is a precedence value of 0 and a default CoS value of 0 are packets mapped to the first priority of Priority A. Not in OLT Software User Guide. PriCopyPrec values are 0=A, 1=B.
        /// </summary>
        public PriCopyPrec Prec
        {
            get { return prec; }
            set
            {
                if (value == this.Prec) return;
                prec = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Prec"));
            }
        }

        // -- Begin DefaultCos Accessors --
        /// <summary>
        /// Purpose: When there is no precedence, CoS, or the ToS Bits in the ingress Ethernet traffic, this value is associated with all the traffic coming from an ONU. Not in OLT Software User Guide. TosCos is an integer from 0-7.
        /// </summary>
        public TosCos DefaultCos
        {
            get { return defaultCos; }
            set
            {
                if (value == this.DefaultCos) return;
                defaultCos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DefaultCos"));
            }
        }

        // -- Begin MapA Accessors --
        /// <summary>
        /// Purpose: Not in OLT Software User Guide. Auto-generated count variable to count number of items in MapA. This variable goes by the name MapACount in SetOltPriorityCopyMappingRequest. Note that there is an underlying limit to the number of items in MapA set by MaxEntries in the BoundedList variable. In addition, having 0 items in MapA is legal. TosCos is an integer from 0-7.
        /// </summary>
        public byte MapACount
        {
            // The cast to byte fits because MapA holds at most 8 entries, and this count is
            // written as a single byte ahead of the entries.
            get { return ((byte)MapA.Count); }
        }

        // -- Begin MapA Accessors --
        /// <summary>
        /// Purpose: Not in OLT Software User Guide. Corresponds to variables with labels 'mapa#', where # is an integer numerical counter. BoundedList minimum entries value of -1 means that all list entries get printed in the / getter response. TosCos is an integer from 0-7.
        /// </summary>
        public BoundedList<TosCos> MapA
        {
            get { return mapA; }
            set
            {
                if (value == this.MapA)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Requiring matching bounds keeps MapA at a maximum of 8 entries, which keeps
                // MapACount within one byte.
                if (value.MinimumEntries != this.mapA.MinimumEntries || value.MaximumEntries != this.mapA.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                mapA = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MapA"));
            }
        }

        // -- Begin MapB Accessors --
        /// <summary>
        /// Purpose: Not in OLT Software User Guide. Auto-generated count variable to count number of items in MapB. This variable goes by the name MapBCount in SetOltPriorityCopyMappingRequest. Note that there is an underlying limit to the number of items in MapB set by MaxEntries in the BoundedList variable. In addition, having 0 items in MapA is legal. TosCos is an integer from 0-7.
        /// </summary>
        public byte MapBCount
        {
            // The cast to byte fits because MapB holds at most 8 entries, and this count is
            // written as a single byte ahead of the entries.
            get { return ((byte)MapB.Count); }
        }

        // -- Begin MapB Accessors --
        /// <summary>
        /// Purpose: Not in OLT Software User Guide. Corresponds to variables with labels 'mapb#', where # is an integer numerical counter. BoundedList minimum entries value of -1 means that all list entries get printed in the // getter response. TosCos is an integer from 0-7.
        /// </summary>
        public BoundedList<TosCos> MapB
        {
            get { return mapB; }
            set
            {
                if (value == this.MapB)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Requiring matching bounds keeps MapB at a maximum of 8 entries, which keeps
                // MapBCount within one byte.
                if (value.MinimumEntries != this.mapB.MinimumEntries || value.MaximumEntries != this.mapB.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                mapB = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MapB"));
            }
        }
        #endregion

        #region Olt Communication
        /// <summary>
        /// Re-initializes the Olt Communication that is used to send the GetOltPriorityCopyMapping and SetOltPriorityCopyMapping Requests.
        /// </summary>
        /// <param name="olt">New Olt communication object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Get Olt Priority Copy Mapping by sending GetOltPriorityCopyMappingRequest to the Olt.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Get Olt Priority Copy Mapping by sending GetOltPriorityCopyMappingRequest to the Olt.
        /// </summary>
        public GetOltPriorityCopyMappingRequest.SendResult TryGet()
        {
            // SetToZero is copied into the request before sending, so the response's copy replaces
            // ours only after a successful send.
            GetOltPriorityCopyMappingRequest getRequest = new GetOltPriorityCopyMappingRequest();;
            // -- Begin SetToZero Request Fields --
            getRequest.SetToZero = this.SetToZero;

            GetOltPriorityCopyMappingRequest.SendResult result = getRequest.TrySend(olt);
            // On failure the local fields are left exactly as they were, and the caller must check
            // IsSuccess.
            if (!result.IsSuccess)
                return result;

            // -- Begin SetToZero Response Fields --
            this.SetToZero = result.Response.SetToZero;

            // -- Begin ModeA Response Fields --
            this.ModeA = (result.Response.ModeA);

            // -- Begin ModeB Response Fields --
            this.ModeB = (result.Response.ModeB);

            // -- Begin Prec Response Fields --
            this.Prec = (result.Response.Prec);

            // -- Begin DefaultCos Response Fields --
            this.DefaultCos = (result.Response.DefaultCos);

            // -- Begin MapA Response Fields --
            this.MapA = result.Response.MapA;

            // -- Begin MapB Response Fields --
            this.MapB = result.Response.MapB;

           return result;
        }

        /// <summary>
        /// Set Olt Priority Copy Mapping by sending SetOltPriorityCopyMappingRequest to the Olt
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Set Olt Priority Copy Mapping by sending SetOltPriorityCopyMappingRequest to the Olt
        /// </summary>
        public SetOltPriorityCopyMappingRequest.SendResult TrySet()
        {
            // Only SetToZero is read back from the response, so the other local fields keep the
            // values that were sent.
            SetOltPriorityCopyMappingRequest setRequest = new SetOltPriorityCopyMappingRequest(); ;
            // -- Begin SetToZero Request Fields --
            setRequest.SetToZero = this.SetToZero;
            // -- Begin ModeA Request Fields --
            setRequest.ModeA = (PriCopySelect)(this.ModeA);
            // -- Begin ModeB Request Fields --
            setRequest.ModeB = (PriCopySelect)(this.ModeB);
            // -- Begin Prec Request Fields --
            setRequest.Prec = (PriCopyPrec)(this.Prec);
            // -- Begin DefaultCos Request Fields --
            setRequest.DefaultCos = (TosCos)(this.DefaultCos);
            // -- Begin MapA Request Fields --
            setRequest.MapA = this.MapA;
            // -- Begin MapB Request Fields --
            setRequest.MapB = this.MapB;

            SetOltPriorityCopyMappingRequest.SendResult result = setRequest.TrySend(olt);
            // On failure SetToZero is not overwritten, leaving the object in its pre-send state.
            if (!result.IsSuccess)
                return result;

            // -- Begin SetToZero Response Fields --
            this.SetToZero = result.Response.SetToZero;

            return result;
        }
        #endregion

        /// <summary>
        /// Clones the object. Returns a new OltPriorityCopyMappingUtil object that is deep copy of the original. Creates new objects for all fields.
        /// </summary>
        /// <returns>Clone of the OltPriorityCopyMappingUtil object</returns>
        public OltPriorityCopyMappingUtil Clone()
        {
            // The clone shares the same connection object; only the lists are cloned, and the
            // setters accept them because the bounds match.
            OltPriorityCopyMappingUtil clone = new OltPriorityCopyMappingUtil(olt);
            // -- Begin SetToZero Fields --
            clone.SetToZero = this.SetToZero.Clone();

            // -- Begin ModeA Fields --
            clone.ModeA = this.ModeA;

            // -- Begin ModeB Fields --
            clone.ModeB = this.ModeB;

            // -- Begin Prec Fields --
            clone.Prec = this.Prec;

            // -- Begin DefaultCos Fields --
            clone.DefaultCos = this.DefaultCos;

            // -- Begin MapA Fields --
            clone.MapA = this.MapA.Clone();

            // -- Begin MapB Fields --
            clone.MapB = this.MapB.Clone();

            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<OltPriorityCopyMappingUtil> Members

        /// <summary>
        /// Checks for equality among OltPriorityCopyMappingUtil classes by comparing all fields
        /// </summary>
        /// <returns>whether OltPriorityCopyMappingUtil objects have equal field values</returns>
        public bool Equals(OltPriorityCopyMappingUtil other)
        {
            if (other == null) return false;
            // The lists are compared by their entries, not by reference, so two separately
            // unpacked objects with the same data are equal.
            return (
                    // -- Begin SetToZero Members --
                    SetToZero.EntriesEqual(other.SetToZero)
                    // -- Begin ModeA Members --
                    && ModeA.Equals(other.ModeA)
                    // -- Begin ModeB Members --
                    && ModeB.Equals(other.ModeB)
                    // -- Begin Prec Members --
                    && Prec.Equals(other.Prec)
                    // -- Begin DefaultCos Members --
                    && DefaultCos.Equals(other.DefaultCos)
                    // -- Begin MapA Members --
                    && MapA.EntriesEqual(other.MapA)
                    // -- Begin MapB Members --
                    && MapB.EntriesEqual(other.MapB)
                   );
        }

        #endregion

        #region Message Operations

        /// <summary>
        /// Packs the object into a byte array using the passed BinaryWriter. This function is used by the OltCommunicationLib to construct a GetOltPriorityCopyMappingResponse.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // -- Begin SetToZero Fields --
            for (int SetToZeroIterator = 0; SetToZeroIterator < this.SetToZero.Count; SetToZeroIterator++)
                writer.Write(this.SetToZero[SetToZeroIterator]);

            // -- Begin ModeA Fields --
            writer.Write((UInt16)this.ModeA);

            // -- Begin ModeB Fields --
            writer.Write((UInt16)this.ModeB);

            // -- Begin Prec Fields --
            writer.Write((byte)this.Prec);

            // -- Begin DefaultCos Fields --
            writer.Write((byte)this.DefaultCos);

            // -- Begin MapA Fields --
            writer.Write(MapACount);
            // -- Begin MapAIterator for loop over MapA elements
            for (int MapAIterator = 0; MapAIterator < this.MapA.Count; MapAIterator++)
                writer.Write((byte)this.MapA[MapAIterator]);

            // -- Begin MapB Fields --
            writer.Write(MapBCount);
            // -- Begin MapBIterator for loop over MapB elements
            for (int MapBIterator = 0; MapBIterator < this.MapB.Count; MapBIterator++)
                writer.Write((byte)this.MapB[MapBIterator]);
        }

        /// <summary>
        /// Unpacks the object from a byte array using the passed BinaryReader. This function is used by the OltCommunicationLib to deconstruct a GetOltPriorityCopyMappingResponse.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            // -- Begin SetToZero Member --
            int SetToZeroIterator = 0;
            // The reader fills the existing 10 slots in place, so exactly SetToZero.Count bytes
            // are consumed, which matches what Pack writes.
            try
            {
                for (SetToZeroIterator = 0; SetToZeroIterator < this.SetToZero.Count; SetToZeroIterator++)
                    this.SetToZero[SetToZeroIterator] = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("SetToZero");
            }
            // -- Begin ModeA Member --
            try
            {
                // Each field is read in the same order and width as Pack writes it: two UInt16
                // values, then two single bytes. Changing one side means changing the other.
                this.ModeA = (PriCopySelect)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ModeA");
            }
            // -- Begin ModeB Member --
            try
            {
                this.ModeB = (PriCopySelect)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ModeB");
            }
            // -- Begin Prec Member --
            try
            {
                this.Prec = (PriCopyPrec)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Prec");
            }
            // -- Begin DefaultCos Member --
            try
            {
                this.DefaultCos = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DefaultCos");
            }
            // -- Begin MapA Member --
            byte mapACountVariable = 0;
            try
            {
                // A count byte comes first; for example, a count of 3 followed by 3 bytes gives
                // MapA three entries.
                mapACountVariable = ((byte)reader.ReadByte());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MapACount");
            }

            try
            {
                // The list is cleared first so entries from an earlier unpack are not kept. A
                // count above 8 is not checked here, so an oversized count relies on
                // BoundedList.Add to fail, and that failure is reported as "MapA".
                this.MapA.Clear();
                while (this.MapA.Count < mapACountVariable)
                {
                    TosCos mapBVariable = 0;
                    mapBVariable = (TosCos)reader.ReadByte();
                    this.MapA.Add(mapBVariable);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MapA");
            }

            // -- Begin MapB Member --
            byte mapBCountVariable = 0;
            try
            {
                mapBCountVariable = ((byte)reader.ReadByte());
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MapBCount");
            }

            try
            {
                // The list is cleared first so stale entries are dropped; any failure while
                // reading or adding is reported as "MapB".
                this.MapB.Clear();
                while (this.MapB.Count < mapBCountVariable)
                {
                    TosCos mapBVariable = 0;
                    mapBVariable = (TosCos)reader.ReadByte();
                    this.MapB.Add(mapBVariable);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MapB");
            }
        }
        #endregion
    }
}
