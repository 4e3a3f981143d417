/*
 * Gets or sets the priority copy configuration, packing the body by hand. Both directions start
 * with ten zero bytes that Pack writes and Unpack skips; a set then adds the two priority modes,
 * the precedence, the default CoS and two length-prefixed tables. The get/set choice is read from
 * msgId instead of a separate flag, and Unpack reads the fields back only for a get, logging each
 * through debugString.
 */
using Utilities;

namespace OltMessages {
    public class PriorityCopyMappingMessage : Message, IGetMessage, ISetMessage,INoLabel {
        public enum PriModes : ushort {
            IP_TOS = 0x1545,
            COS = 0x1743
        }
        public PriModes vlanPriModeA;
        public PriModes vlanPriModeB;
        
        /// <summary>
        /// Declared as short but written and read as a single byte, so only values 0 to 255
        /// round-trip; the four members are 0 to 3.
        /// </summary>
        public enum ABPrecidences : short {
            AOnly ,
            Bonly ,
            AoverB ,
            BoverA ,
        }
        
        public byte defaultCOS;
        public ABPrecidences ABPrecidence;
        /// <summary>
        /// Default to eight entries each; Unpack replaces them with arrays of whatever length the
        /// reply gives.
        /// </summary>
        public byte[] priModeATable = new byte[ 8 ];
        public byte[] priModeBTable = new byte[ 8 ];
        
        /// <summary>
        /// Starts as a get with both modes set to COS and precedence AOnly; defaultCOS and the
        /// tables stay zero.
        /// </summary>
        public PriorityCopyMappingMessage() {
            this.vlanPriModeA = this.vlanPriModeB = PriModes.COS;
            this.ABPrecidence = ABPrecidences.AOnly;
            base.msgId = MessageIds.GetPriorityCopyConfiguration;
        }
     public void SetToGetMessage() {
            base.msgId = MessageIds.GetPriorityCopyConfiguration;
        }
        public void SetToSetMessage() {
            base.msgId = MessageIds.SetPriorityCopyConfiguration;
        }

        public override byte[] Pack( ushort corrTag ) {
            this.corrTag = corrTag;
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            BigEndianBinaryWriter output = new BigEndianBinaryWriter( buffer );
            // These ten zero bytes open both get and set bodies, and Unpack skips exactly ten, so
            // the two counts must change together.
            byte[] empty = new byte[ 10 ];
            output.Write( empty );  
            
            // With eight-entry tables a set body is 10 + 2 + 2 + 1 + 1 + (1 + 8) + (1 + 8) = 34
            // bytes.
            if ( msgId == MessageIds.SetPriorityCopyConfiguration ) {
                output.Write( (ushort)this.vlanPriModeA );
                output.Write( (ushort)this.vlanPriModeB );
                output.Write( (byte)this.ABPrecidence );
                output.Write( this.defaultCOS );
                // Each table is written as a one-byte length and then its bytes, so tables must
                // stay at most 255 bytes; 256 entries would write a length of 0 followed by all
                // 256 bytes.
                output.Write( (byte)priModeATable.Length );
                output.Write( priModeATable );
                output.Write( (byte)priModeBTable.Length );
                output.Write( priModeBTable );
            }
            
            return base.Pack( corrTag, buffer.ToArray() );
        }
            
        public override void Unpack( byte[] data ) {
            System.IO.BinaryReader input;
            base.Unpack( data, out input );
            input.ReadBytes( 10 );

            // A set reply is not read past the ten bytes, so the fields keep what was sent.
            if ( msgId == MessageIds.SetPriorityCopyConfiguration )
                return;
            vlanPriModeA = (PriModes)input.ReadUInt16();
            vlanPriModeB = (PriModes)input.ReadUInt16();
            this.ABPrecidence = (ABPrecidences)input.ReadByte();
            this.defaultCOS = input.ReadByte();
            debugString( string.Format( "Pri mode a={0} b={1}", vlanPriModeA, vlanPriModeB ) ); 
            debugString( "a over b precidence is " + ABPrecidence );
            debugString( "Default cos is " + defaultCOS );
            // Each table's length comes from the reply and the array is reallocated to that size;
            // a length byte of 8 reads eight entries.
            byte len = input.ReadByte();
            priModeATable = new byte[ len ];
            debugString( "pri mode a table:" );
            for ( int i = 0; i < len; i++ ) {
                this.priModeATable[ i ] = input.ReadByte();
                debugString( priModeATable[ i ].ToString() );
            }
            len = input.ReadByte();
            priModeBTable = new byte[ len ];
            debugString( "pri mode b table:" );
            for ( int i = 0; i < len; i++ ) {
                this.priModeBTable[ i ] = input.ReadByte();
                debugString( priModeBTable[ i ].ToString() );
            }
        }
    }
}
