/*
 * Describes a loopback test request and its result. The caller picks a port or link label, where
 * to loop, frame count, payload length and pattern, VLAN tag and an options array, and the reply
 * fills the sent, received, corrupted and delay counters. Every constructor sets the query type;
 * the two configured constructors go through ConfigureMessage, which also zeroes the result
 * counters. GetOptionsArray builds a two-byte options value for callers to pass in.
 */
using System;
using Utilities;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages {
    public class LoopbackTestMessage: AutoPackMessage, IGetMessage {
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHUS )]
        public Places placeToLoop;
        public enum Places:byte {
            MAC = 0x01,
            PHY = 0x02
        }
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY )]
        public ushort numberOfFrames;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY )]
        public ushort payloadLength;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY )]
        public PayloadTypes payloadType;
        public enum PayloadTypes:byte{
            Incrementing,
            Random,
            AllOnes,
            AllZeroes
        }
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY )]
        public ushort vlanTag;
        
        /// <summary>
        /// framesSent through avgDelay are result fields; ConfigureMessage zeroes all six before
        /// each configured run.
        /// </summary>
        [MessageField( 0x0080 )]
        public ushort framesSent;
        
        [MessageField( 0x0080 )]
        public ushort framesReceived;
        
        [MessageField( 0x0080 )]
        public ushort corrupedFrames;
        
         [MessageField( 0x0080 )]
         public ushort minDelay;
        
        [MessageField( 0x0080 )]
        public ushort maxDelay;
        
        [MessageField( 0x0080 )]
        public ushort avgDelay;
        
        /// <summary>
        /// This initializer is replaced by OnuTaggedLogicalLinkLabel.Default in the parameterless
        /// constructor and by the caller's label in ConfigureMessage.
        /// </summary>
        [MessageField( PackAttributes.TARGET )]
        public TaggedLabel portOrLinkToTest = new OltTaggedLogicalLinkLabel( MacAddress.Default );
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY )]
        public byte[] options = new byte[ 0 ];

        /// <summary>
        /// Defaults to a PHY loop with an all-zeroes payload; the counts, length and VLAN tag stay
        /// 0 and options stays empty.
        /// </summary>
        public LoopbackTestMessage() {
            this.SetToGetMessage();
            this.portOrLinkToTest = OnuTaggedLogicalLinkLabel.Default;
            this.payloadType = PayloadTypes.AllZeroes;
            this.placeToLoop = Places.PHY;
        }

        /// <summary>
        /// Returns two bytes with only bit 0 of the second byte set when saveDynamicEntries is
        /// true, so true gives {0x00, 0x01} and false gives {0x00, 0x00}.
        /// </summary>
        public static byte[] GetOptionsArray( bool saveDynamicEntries ) {
            byte[] ret = new byte[ 2 ];
            if ( saveDynamicEntries )
                ret[ 1 ] |= 0x01;
            return ret;
        }
        
        public LoopbackTestMessage( 
            TaggedLabel portOrLinkToTest,
            Places placeToTest,
            int numberOfFrames,
            int payloadLength,
            PayloadTypes payloadType,
            ushort vlanTag ) {

            // The int counts are cast to ushort without a range check, so in the default unchecked
            // context values above 65535 wrap; 70000 frames becomes 4464.
            this.ConfigureMessage( portOrLinkToTest, placeToTest, 
                (ushort)numberOfFrames, (ushort)payloadLength, 
                payloadType, vlanTag, new byte[0] );
        }
        
        public LoopbackTestMessage( 
            TaggedLabel portOrLinkToTest,
            Places placeToTest,
            int numberOfFrames,
            int payloadLength,
            PayloadTypes payloadType,
            ushort vlanTag,
            byte[] options ) {
                this.ConfigureMessage( portOrLinkToTest, placeToTest, 
                    (ushort)numberOfFrames, (ushort)payloadLength, payloadType, 
                    vlanTag, options );
        }
        
        /// <summary>
        /// Can be called on an existing instance to reuse it: it resets the type to a query, copies
        /// each input and zeroes the result counters so old results do not show up as a new run's.
        /// The options array is stored by reference, so later changes by the caller show up in this
        /// message.
        /// </summary>
        public void ConfigureMessage( 
            TaggedLabel portOrLinkToTest,
            Places placeToTest,
            ushort numberOfFrames,
            ushort payloadLength,
            PayloadTypes payloadType,
            ushort vlanTag,
            byte[] options ) {
                this.SetToGetMessage();
            this.portOrLinkToTest = portOrLinkToTest;
            this.numberOfFrames = numberOfFrames;
            this.payloadLength = payloadLength;
            this.payloadType = payloadType;
            this.vlanTag = vlanTag;
            this.placeToLoop = placeToTest;
            this.options = options;
            this.framesSent = 0;
            this.framesReceived = 0;
            this.corrupedFrames = 0;
            this.avgDelay = 0;
            this.maxDelay = 0;
            this.minDelay = 0;
        }

        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.LoopbackTestCommand );
        }
    }
}
