/*
 * Holds the strobe timing settings for one OLT port and converts them to and from a fixed binary
 * layout of 43 bytes. Pack writes the port label, the four strobe structures, then the ranging and
 * unassigned-grant values in one order, and Unpack reads them back in that same order, so Pack,
 * Unpack and GetByteLength must always change together. Each property setter returns early on a
 * value that compares equal and otherwise stores it and raises PropertyChanged; the port label and
 * the four strobe setters also refuse null. SetOltEponStrobesParametersRequest, shown later,
 * inherits this layout unchanged and adds sending and cloning on top of it.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// src message object. This is the raw message structure.
    /// </summary>
    public class GetOltEponStrobesParametersResponseBase : PackableNotifyBase, IEquatable<GetOltEponStrobesParametersResponseBase>
    {  
        ///<summary>
        /// Port
        ///</summary>
        private PortLabel port;
        ///<summary>
        /// AGC
        ///</summary>
        private OltStrobeSingle agc;
        ///<summary>
        /// CDR
        ///</summary>
        private OltStrobeSingle cdr;
        ///<summary>
        /// First Receive
        ///</summary>
        private OltStrobeSingle firstReceive;
        ///<summary>
        /// Second Receive
        ///</summary>
        private OltStrobeSingle secondReceive;
        ///<summary>
        /// Ranging Period
        ///</summary>
        private UInt24 rangingPeriod; 
        ///<summary>
        /// Ranging Offset
        ///</summary>
        private UInt24 rangingOffset; 
        ///<summary>
        /// Ranging Polarity
        ///</summary>
        private OltStrobePolarity rangingPolarity; 
        ///<summary>
        /// Unassigned Grant Offset
        ///</summary>
        private UInt24 unassignedGrantOffset; 
        ///<summary>
        /// Unassigned Grant Polarity
        ///</summary>
        private OltStrobePolarity unassignedGrantPolarity; 

        /// <summary>
        /// Constructor
        /// </summary>
        public GetOltEponStrobesParametersResponseBase()
        {
            // Each member starts as a fresh default instance, so the getters do not return null
            // before anything is set, and Unpack can fill Port and the strobe structures in place
            // without allocating them first.
            this.port = new PortLabel();
            this.agc = new OltStrobeSingle();
            this.cdr = new OltStrobeSingle();
            this.firstReceive = new OltStrobeSingle();
            this.secondReceive = new OltStrobeSingle();
            this.rangingPeriod = new UInt24();
            this.rangingOffset = new UInt24();
            // Both polarities default to ActiveHigh until they are set or unpacked.
            this.rangingPolarity = OltStrobePolarity.ActiveHigh; 
            this.unassignedGrantOffset = new UInt24();
            this.unassignedGrantPolarity = OltStrobePolarity.ActiveHigh; 
        }

        /// <summary>
        /// Construction Constructor
        /// </summary>
        public GetOltEponStrobesParametersResponseBase (PortLabel port, OltStrobeSingle agc, OltStrobeSingle cdr, OltStrobeSingle firstReceive, OltStrobeSingle secondReceive, UInt24 rangingPeriod, UInt24 rangingOffset, OltStrobePolarity rangingPolarity, UInt24 unassignedGrantOffset, OltStrobePolarity unassignedGrantPolarity) : 
                this()
        {
            // The chained this() has already created the defaults. Assigning through the setters
            // means an argument equal to the default raises no PropertyChanged, and a null port or
            // strobe argument throws ArgumentNullException.
            this.Port = port;
            this.Agc = agc;
            this.Cdr = cdr;
            this.FirstReceive = firstReceive;
            this.SecondReceive = secondReceive;
            this.RangingPeriod = rangingPeriod;
            this.RangingOffset = rangingOffset;
            this.RangingPolarity = rangingPolarity;
            this.UnassignedGrantOffset = unassignedGrantOffset;
            this.UnassignedGrantPolarity = unassignedGrantPolarity;
        }

        /// <summary>
        /// GetOltEponStrobesParameters Response Port
        /// <para>Port of the OLT.</para>
        /// <para>Length: 64</para>
        /// </summary>        
        public PortLabel Port
        {
            get
            {
                return port;
            }
            set
            {
                // Assigning the current instance, or one that compares equal with ==, returns here
                // without raising PropertyChanged.
                if ( value == this.Port )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response AGC
        /// <para>Programming for AGC strobe.</para>
        /// </summary>        
        public OltStrobeSingle Agc
        {
            get
            {
                return agc;
            }
            set
            {
                // Same pattern as Port: return on an equal value, reject null, then store it and
                // notify with the property name.
                if ( value == this.Agc )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                agc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Agc"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response CDR
        /// <para>Programming for CDR strobe.</para>
        /// </summary>        
        public OltStrobeSingle Cdr
        {
            get
            {
                return cdr;
            }
            set
            {
                if ( value == this.Cdr )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                cdr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Cdr"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response First Receive
        /// <para>Programming for 1st receive strobe.</para>
        /// </summary>        
        public OltStrobeSingle FirstReceive
        {
            get
            {
                return firstReceive;
            }
            set
            {
                if ( value == this.FirstReceive )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                firstReceive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FirstReceive"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response Second Receive
        /// <para>Programming for 2nd receive strobe.</para>
        /// </summary>        
        public OltStrobeSingle SecondReceive
        {
            get
            {
                return secondReceive;
            }
            set
            {
                if ( value == this.SecondReceive )
                {
                    return;
                }
                if ( value == null )
                {
                    throw new ArgumentNullException();
                }
                secondReceive = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SecondReceive"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response Ranging Period
        /// <para>Ranging strobe period.</para>
        /// </summary>        
        public UInt24 RangingPeriod
        {
            get
            {
                return rangingPeriod;
            }
            set
            {
                // No null check here, unlike the strobe setters; the value is only compared,
                // stored and announced.
                if ( value == this.RangingPeriod )
                {
                    return;
                }
                rangingPeriod = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangingPeriod"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response Ranging Offset
        /// <para>Ranging strobe offset.</para>
        /// </summary>        
        public UInt24 RangingOffset
        {
            get
            {
                return rangingOffset;
            }
            set
            {
                if ( value == this.RangingOffset )
                {
                    return;
                }
                rangingOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangingOffset"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response Ranging Polarity
        /// <para>Ranging strobe polarity.</para>
        /// </summary>        
        public OltStrobePolarity RangingPolarity
        {
            get
            {
                return rangingPolarity;
            }
            set
            {
                // Enum values compare by value, so reassigning the current polarity raises no
                // event.
                if ( value == this.RangingPolarity )
                {
                    return;
                }
                rangingPolarity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangingPolarity"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response Unassigned Grant Offset
        /// <para>Fixed unassigned grant strobe offset.</para>
        /// </summary>        
        public UInt24 UnassignedGrantOffset
        {
            get
            {
                return unassignedGrantOffset;
            }
            set
            {
                if ( value == this.UnassignedGrantOffset )
                {
                    return;
                }
                unassignedGrantOffset = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnassignedGrantOffset"));
            }
        }
        /// <summary>
        /// GetOltEponStrobesParameters Response Unassigned Grant Polarity
        /// <para>Fixed unassigned grant strobe polarity.</para>
        /// </summary>        
        public OltStrobePolarity UnassignedGrantPolarity
        {
            get
            {
                return unassignedGrantPolarity;
            }
            set
            {
                if ( value == this.UnassignedGrantPolarity )
                {
                    return;
                }
                unassignedGrantPolarity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UnassignedGrantPolarity"));
            }
        }

        #region IEquatable<GetOltEponStrobesParametersResponseBase> Members

        /// <summary>
        /// Determines whether the specified <see cref="GetOltEponStrobesParametersResponseBase"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="other">The <see cref="GetOltEponStrobesParametersResponseBase"/> to compare with the current <see cref="object"/>.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
        public bool Equals(GetOltEponStrobesParametersResponseBase other)
        {
            // A null argument counts as unequal rather than as an error.
            if (other == null)
            {
                return false;
            }
            // Members are compared in packing order using each member's own Equals, and the first
            // mismatch returns false. For example, two messages that differ only in
            // UnassignedGrantPolarity pass nine checks and fail the tenth.
            if ( !this.Port.Equals(other.Port) )
            {
                return false;
            }
            if ( !this.Agc.Equals(other.Agc) )
            {
                return false;
            }
            if ( !this.Cdr.Equals(other.Cdr) )
            {
                return false;
            }
            if ( !this.FirstReceive.Equals(other.FirstReceive) )
            {
                return false;
            }
            if ( !this.SecondReceive.Equals(other.SecondReceive) )
            {
                return false;
            }
            if ( !this.RangingPeriod.Equals(other.RangingPeriod) )
            {
                return false;
            }
            if ( !this.RangingOffset.Equals(other.RangingOffset) )
            {
                return false;
            }
            if ( !this.RangingPolarity.Equals(other.RangingPolarity) )
            {
                return false;
            }
            if ( !this.UnassignedGrantOffset.Equals(other.UnassignedGrantOffset) )
            {
                return false;
            }
            if ( !this.UnassignedGrantPolarity.Equals(other.UnassignedGrantPolarity) )
            {
                return false;
            }

            // Reached only when all ten members compare equal.
            return true;
        }

        #endregion
        /// <summary>
        /// Pack the object to a byte array.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // This sequence is the wire format: label, four strobe structures, two values counted
            // as 3 bytes each, a polarity byte, another 3-byte value and a final polarity byte.
            // Unpack and GetByteLength follow the same sequence.
            Port.Pack(writer);
            Agc.Pack(writer);
            Cdr.Pack(writer);
            FirstReceive.Pack(writer);
            SecondReceive.Pack(writer);
            RangingPeriod.Pack(writer);
            RangingOffset.Pack(writer);
            // The enum is narrowed to a single byte, which matches the 1 counted for it in
            // GetByteLength.
            writer.Write((byte)(RangingPolarity));
            UnassignedGrantOffset.Pack(writer);
            writer.Write((byte)(UnassignedGrantPolarity));
        }

        /// <summary>
        /// Unpack the object from a byte array.
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="MessageUnpackException">If there is a problem decoding the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            // Each field is read in its own try block so that a failure names the field that could
            // not be decoded. Reading stops at the first failure, and fields already read keep
            // their new values.
            try
            {
                // Port is decoded into the existing label object instead of being replaced, so no
                // PropertyChanged is raised for it here.
                Port.Unpack(reader);
            }
            catch (Exception)
            {
                // Any exception, such as a BinaryReader running out of bytes, becomes a
                // MessageUnpackException that names Port; the original exception is not attached.
                throw new MessageUnpackException("Port");
            }
            try
            {
                // The strobe structures are also filled in place. Only a MessageUnpackException is
                // caught here; it is rethrown under the name Agc with the nested FailurePath kept,
                // so the path shows which inner field failed. Other exception types pass through
                // unchanged.
                Agc.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Agc", ex.FailurePath);
            }
            try
            {
                Cdr.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Cdr", ex.FailurePath);
            }
            try
            {
                FirstReceive.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("FirstReceive", ex.FailurePath);
            }
            try
            {
                SecondReceive.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("SecondReceive", ex.FailurePath);
            }
            try
            {
            // UInt24.StaticUnpack returns a new value that is assigned through the setter, so
            // unlike the structures above, this can raise PropertyChanged when the decoded value
            // differs from the current one.
            RangingPeriod = UInt24.StaticUnpack(reader);

            }
            catch (Exception)
            {
                // Scalar fields report only their own property name, with no nested path.
                throw new MessageUnpackException("RangingPeriod");
            }
            try
            {
            RangingOffset = UInt24.StaticUnpack(reader);

            }
            catch (Exception)
            {
                throw new MessageUnpackException("RangingOffset");
            }
            try
            {
            // A plain cast accepts any byte, including values that match no named
            // OltStrobePolarity member; no range check is made.
            RangingPolarity = ( OltStrobePolarity)(reader.ReadByte());

            }
            catch (Exception)
            {
                throw new MessageUnpackException("RangingPolarity");
            }
            try
            {
            UnassignedGrantOffset = UInt24.StaticUnpack(reader);

            }
            catch (Exception)
            {
                throw new MessageUnpackException("UnassignedGrantOffset");
            }
            try
            {
            // Last field of the layout; a successful call consumes all 43 bytes by GetByteLength's
            // count, provided the nested Unpack calls read the sizes it assumes.
            UnassignedGrantPolarity = ( OltStrobePolarity)(reader.ReadByte());

            }
            catch (Exception)
            {
                throw new MessageUnpackException("UnassignedGrantPolarity");
            }
        }
        /// <summary>
        /// Returns the byte length of the object once packed.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public virtual int GetByteLength()
        {
            // The length is a fixed sum of per-member constants rather than a query to each
            // member, so it stays correct only while each nested Pack writes exactly these sizes:
            // 8 + 4 × 6 + 3 + 3 + 1 + 3 + 1 = 43 bytes.
            int returnValue = 0; 

            returnValue += 8; //PortLabel
            // Four OltStrobeSingle members at 6 bytes each contribute 24 bytes.
            returnValue += 6; //OltStrobeSingle
            returnValue += 6; //OltStrobeSingle
            returnValue += 6; //OltStrobeSingle
            returnValue += 6; //OltStrobeSingle
            returnValue += 3; //UInt24
            returnValue += 3; //UInt24
            returnValue += 1; //OltStrobePolarity
            returnValue += 3; //UInt24
            returnValue += 1; //OltStrobePolarity
            // The method is virtual so derived messages can add their own bytes; the request class
            // shown returns this total unchanged.
            return returnValue;
        }
    }
}
