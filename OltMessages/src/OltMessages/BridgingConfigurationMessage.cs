/*
 * Carries the bridging configuration as one get/set message. Its seven fields are described to the
 * AutoPackMessage base through MessageField attributes, and the type and id set by SetToGetMessage
 * or SetToSetMessage decide whether the message queries the settings or writes them.
 */
using Utilities;
using AutoPacker;
using OltCommunicationLib;

namespace OltMessages {
    public class BridgingConfigurationMessage: AutoPackMessage , IGetMessage, ISetMessage, INoLabel{
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHL )]
        public uint learnedEntryAgeLimit;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHC )]
        public byte downstreamFramesResetAge;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHC )]
        public byte numberOfBridgedVLANS;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHC )]
        public byte allowSimpleBridging;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHC )]
        public byte macLearningOverwrite;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHC )]
        public byte discardUnknownMac;
        
        [MessageField( PackAttributes.ADDRESS_QUERY_KEY|PackAttributes.NTOHC )]
        public byte allowTaggedFramesOnSimpleBridge;
        
        /// <summary>
        /// Starts as a query; fill the fields and call SetToSetMessage to send them as a set
        /// instead.
        /// </summary>
        public BridgingConfigurationMessage() {
            this.SetToGetMessage();
        }

        public void SetToGetMessage() {
            this.SetType( MessageTypes.LOCAL_QUERY, MessageIds.GetBridgingConfiguration);
        }

        public void SetToSetMessage() {
            this.SetType( MessageTypes.LOCAL_SET, MessageIds.SetBridgingConfiguration );
        }
    }
}
