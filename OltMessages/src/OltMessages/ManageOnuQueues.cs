/*
 * Models the ONU queue configuration message: one QueueConfiguration per link and per port, each a
 * count byte followed by that many queue sizes, plus a separate multicast count and size list.
 * Each count field is paired with an array, and the count properties write through SetLength by
 * field name. The constructor indexes linkConfig and portConfig right after setting their counts,
 * so it relies on SetLength to size each array and fill it with instances. The OnuQueue-based
 * constructor builds a set message from a flat list of queues; Clone copies and SameQConfigAs
 * compares configurations entry by entry.
 */
using System;

using Utilities;
using AutoPacker;

namespace OltMessages {
    public class QueueConfiguration : AutoPackable , ICloneable, ICanSetCountAndArrayLength {
        
        [MessageField(PackAttributes.COUNT_FIELD|CountBytes.ONE_BYTE|PackAttributes.NETWORK_HOST_ORDER)]
        public byte _numQueues;
        
        [MessageField(PackAttributes.ARRAY_W_DEFINED_COUNT)]
        public byte[] queueSizes = new byte[ 0 ];

        public void SetLength( System.Reflection.FieldInfo fiToSet, int newLength ) {
            ICanGetSetLengthHelper.SetLength( this, fiToSet, newLength );
        }
        public void SetLength( string countFieldName, int newLength ) {
            ICanGetSetLengthHelper.SetLength( this, countFieldName, newLength );
        }
        public override int GetHashCode() {
            int ret = 0;
            for ( int i = 0; i < numQueues; i++ ) {
                ret *= this.queueSizes[ i ];
            }
            return ret;
        }
        /// <summary>
        /// Null-aware equality: two nulls are equal, one null is not, and otherwise Equals decides.
        /// The casts to object stop these checks from calling the operator itself recursively.
        /// </summary>
        public static bool operator ==( QueueConfiguration a, QueueConfiguration b ) {
            if ( ( (object)a == null ) && ( (object)b == null ) )
                return true;
            
            if ( ( (object)a == null ) || ( (object)b == null ) )
                return false;
                        
            return a.Equals( b );
        }
        public static bool operator !=( QueueConfiguration a, QueueConfiguration b ) {
            if ( ((object)a == null) && ((object)b == null ) )
                return false;
            
            if ( ( (object)a == null ) || ( (object)b == null ) )
                return true;
                  
            return ! a.Equals( b );
        }
        /// <summary>
        /// Equal when obj is a QueueConfiguration with the same numQueues and the same first
        /// numQueues sizes; entries past the count are not compared. For example {2: 4,8} equals
        /// {2: 4,8} but not {2: 4,6}.
        /// </summary>
        public override bool Equals( object obj ) {
            
            QueueConfiguration q = obj as QueueConfiguration;
            if ( q == null )
                return false;
            if ( this.numQueues != q.numQueues )
                return false;
            for ( int i = 0; i < numQueues; i++ ) {
                if ( queueSizes[ i ] != q.queueSizes[ i ] )
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The setter goes through SetLength using the field name _numQueues instead of assigning
        /// directly, so the count and queueSizes are set together.
        /// </summary>
        public byte numQueues {
            set {
                SetLength( "_numQueues", value );
            }
            get {
                return _numQueues;
            }
        }

        /// <summary>
        /// Builds a tab-indented block for MessageData. Appending to the null start works because
        /// C# string concatenation treats null as empty. All sizes go on the one "Q sizes" line,
        /// each preceded by three tabs.
        /// </summary>
        public override string ToString() {
            string ret = null;
            ret += "\t\tNum Qs " + numQueues + "\n";
            ret += "\t\tQ sizes";
            for ( int i = 0; i < numQueues; i++ ) {
                ret += "\t\t\t" + queueSizes[ i ];
            }
            ret += "\n";
            return ret;
        }

        /// <summary>
        /// Deep copy: the count is set first, then queueSizes is replaced with a copy of this
        /// array, so the clone shares no array with the source.
        /// </summary>
        public object Clone() {
            QueueConfiguration ret = new QueueConfiguration();
            ret.numQueues = this.numQueues;
            ret.queueSizes = this.queueSizes.Clone() as byte[];
            return ret;
        }
    }

    /// <summary>
    /// Input for the ManageOnuQueuesMessage constructor: qt picks the link or port list, queueNum
    /// is the index into it, and sizes becomes that entry's queue sizes, stored by reference.
    /// </summary>
    public class OnuQueue {
        public byte[] sizes;
        public byte queueNum;
        public QueueType qt;
        public OnuQueue( byte queueNum, QueueType qt, params byte[] sizes ) {
            this.sizes = sizes;
            this.queueNum = queueNum;
            this.qt = qt;
        }
    }
    public class ManageOnuQueuesMessage: AutoPackMessage, IGetMessage, ISetMessage, ICloneable, ILinkLabel, ICanSetCountAndArrayLength {
        
        [MessageField(PackAttributes.LINK_LABEL)]
        public MacAddress OnuLabel = MacAddress.Default;

        /// <summary>
        /// _linkCount and _portCount count linkConfig and portConfig; change them through linkCount
        /// and portCount so the arrays follow.
        /// </summary>
        [MessageField(PackAttributes.COUNT_FIELD|PackAttributes.NETWORK_HOST_ORDER|CountBytes.ONE_BYTE)]
        public byte _linkCount;

       [MessageField(PackAttributes.COUNT_FIELD|PackAttributes.NETWORK_HOST_ORDER|CountBytes.ONE_BYTE)]
        public byte _portCount;
        
        [MessageField(PackAttributes.PACKABLE_ARRAY_W_DEFINED_COUNT)]
        public QueueConfiguration[] linkConfig = new QueueConfiguration[ 0 ];
        
        [MessageField(PackAttributes.PACKABLE_ARRAY_W_DEFINED_COUNT)]
        public QueueConfiguration[] portConfig = new QueueConfiguration[ 0 ];

        /// <summary>
        /// Starts at one with a one-element array holding 0, so a new message already carries a
        /// single multicast queue of size 0.
        /// </summary>
        [MessageField(PackAttributes.COUNT_FIELD|PackAttributes.NETWORK_HOST_ORDER|CountBytes.ONE_BYTE)]
        public byte _multicastQueueCount = 1;
        
        [MessageField(PackAttributes.ARRAY_W_DEFINED_COUNT)]
        public byte[] multicastQueueSizes = new byte[ 1 ];

        public void SetLength( System.Reflection.FieldInfo fiToSet, int newLength ) {
            ICanGetSetLengthHelper.SetLength( this, fiToSet, newLength );
        }
        public void SetLength( string countFieldName, int newLength ) {
            ICanGetSetLengthHelper.SetLength( this, countFieldName, newLength );
        }

        public ManageOnuQueuesMessage(  ) {
        }

        /// <summary>
        /// Makes two passes over queues. The first counts link and port entries and throws on an
        /// unknown type or when either kind is missing, before anything is changed. The second
        /// sizes both arrays and fills each indexed entry. Each queueNum must be below the count of
        /// its kind (two Link queues use 0 and 1), and a repeated queueNum overwrites the earlier
        /// entry.
        /// </summary>
        public ManageOnuQueuesMessage( MacAddress onu, params OnuQueue[] queues ) {
            int numLink = 0;
            int numPort = 0;
            foreach ( OnuQueue q in queues ) {
                if ( q.qt == QueueType.Link )
                    numLink++;
                else if ( q.qt == QueueType.Port )
                    numPort++;
                else
                    throw new Exception( "Unknown queue type: " + q.qt );
            }
            if ( ( numLink == 0 ) || ( numPort == 0 ) )
                throw new Exception( "Invalid configuration: must have at least one port and link" );
            this.SetToSetMessage();
            this.OnuLabel = onu;
            this.SetLength( "_linkCount", numLink );
            this.SetLength( "_portCount", numPort );
            foreach ( OnuQueue q in queues ) {
                if ( q.qt == QueueType.Link ) {
                    // numQueues is set before queueSizes is replaced by the caller's array, so the
                    // count matches sizes.Length. The byte cast wraps above 255, so 256 sizes
                    // would store a count of 0.
                    linkConfig[ q.queueNum ].numQueues = ( byte ) q.sizes.Length;
                    this.linkConfig[ q.queueNum ].queueSizes = q.sizes;
                } else if ( q.qt == QueueType.Port ) {
                    portConfig[ q.queueNum ].numQueues = ( byte ) q.sizes.Length;
                    this.portConfig[ q.queueNum ].queueSizes = q.sizes;
                } else
                    throw new Exception( "Unknown queue type: " + q.qt );
            }
        }
        
        /// <summary>
        /// Copies through the count properties so each array is resized before its entries are
        /// replaced with cloned QueueConfigurations. SetType is not called here.
        /// </summary>
        public object Clone() {
            ManageOnuQueuesMessage ret = new ManageOnuQueuesMessage();
            ret.OnuLabel = this.OnuLabel.Clone();
            ret.linkCount = this.linkCount;
            for ( int i = 0; i < this.linkCount; i++ ) {
                ret.linkConfig[ i ] = this.linkConfig[ i ].Clone() as QueueConfiguration;
            }
            ret.portCount = this.portCount;
            for ( int i = 0; i < this.portCount; i++ ) {
                ret.portConfig[ i ] = this.portConfig[ i ].Clone() as QueueConfiguration;
            }
            ret.multicastQueueCount = this.multicastQueueCount;
            ret.multicastQueueSizes = this.multicastQueueSizes.Clone() as byte[];
            return ret;
        }

        /// <summary>
        /// Text dump of the label, each link and port configuration in index order, and then the
        /// multicast count and sizes.
        /// </summary>
        public override string MessageData() {
            string ret = null;
            ret += "Onu LBL " + OnuLabel + "\n";
            for ( int i = 0; i < this.linkCount; i++ ) {
                ret += "\tLink " + i + " config:\n";
                ret += this.linkConfig[ i ].ToString();
            }
            for ( int i = 0; i < this.portCount; i++ ) {
                ret += "\tPort " + i + " config:\n";
                ret += this.portConfig[ i ].ToString();
            }
            ret += "\tMulticast q count " + this.multicastQueueCount+"\n";
            ret += "\tSizes:";
            for ( int i = 0; i < this.multicastQueueCount; i++ ) {
                ret += "\t\t" + this.multicastQueueSizes[ i ];
            }
            return ret;
        }
        /// <summary>
        /// Before comparing, if other has two ports and its second port has zero queues,
        /// other.portCount is set to 1, which changes other itself. The counts must then match, and
        /// each link and port entry must be equal by QueueConfiguration ==. Multicast settings are
        /// not compared.
        /// </summary>
        public bool SameQConfigAs( ManageOnuQueuesMessage other ) {
            if ( ( other.portCount == 2 ) && ( other.portConfig[ 1 ].numQueues == 0 ) )
                other.portCount = 1;
            if ( (this.linkCount == other.linkCount ) && ( this.portCount == other.portCount ) ) {
                for ( int i = 0; i< this.linkCount; i++ ) {
                    if ( this.linkConfig[ i ] != other.linkConfig[ i ] )
                        return false;
                }
                for ( int i = 0; i< this.portCount; i++ ) {
                    if ( this.portConfig[ i ] != other.portConfig[ i ] )
                        return false;
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// linkCount, portCount and multicastQueueCount all set through SetLength by field name, so
        /// each count changes together with its array.
        /// </summary>
        public byte linkCount {
            get {
                return _linkCount;
            }
            set {
                SetLength( "_linkCount", value );
            }
        }

        public byte portCount {
            get {
                return _portCount;
            }
            set {
                 SetLength( "_portCount", value );
            }
        }

        public byte multicastQueueCount {
            get {
                return _multicastQueueCount;
            }
            set {
                SetLength( "_multicastQueueCount", value );
            }
        }
        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetOnuQueueConfiguration );

        }
        public void SetToSetMessage() {
            this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetOnuQueueConfiguration );
        }

        public MacAddress LinkLabel {
            get {
                return OnuLabel;
            }
            set {
                this.OnuLabel = value;
            }
        }
    }
}
