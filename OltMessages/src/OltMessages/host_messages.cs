/*
 * Declares host-interface request messages for destination MAC tables, OLT and ONU bridging
 * entries, firmware load information and upgrades, encryption modes, and autonomous message
 * settings. Most classes list their payload as MessageField-marked fields, whose flags (Host,
 * Array, Type6/7/8, Bit8/16, Count16, MacAddress, InbandEth) tell the packer how to encode each
 * one. Classes that implement IGetMessage and ISetMessage set no message type in their constructor
 * and get one from SetToGetMessage or SetToSetMessage. The rest set type and id once in the
 * constructor. Most lists pair a 16-bit entryCount with a Count16 array that starts empty, and the
 * two are set separately.
 */
using System;

using Utilities;

using AutoPacker;

namespace OltMessages {
////////////////////////////////////////////////////////////////

	public class HostIfDestDeleteDynamicEntries: AutoPackMessage
	{
        /// <summary>
        /// The destination is packed with the Array flag. dest is created in the constructor rather
        /// than at its declaration.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;
        /// <summary>
        /// entryCount is packed as a 16-bit value beside the Count16 entries array. The class does
        /// not derive it from entries.Length.
        /// </summary>
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array  | PackAttributes.Type7 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];
        
        /// <summary>
        /// Type and id are set here, so this class needs no SetTo call before sending a delete for
        /// the listed dynamic MAC entries.
        /// </summary>
        public HostIfDestDeleteDynamicEntries()
			:base()
		{
            dest = new DestinationId();
			SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.DeleteDestDynamicEntries);
		}
	}
  
////////////////////////////////////////////////////////////////

	public class HostIfDestAddDynamicEntries: AutoPackMessage {
        /// <summary>
        /// Unlike the delete message above, the add message packs every field with Type6 rather
        /// than Type7.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type6)]
        public DestinationId dest;
        [MessageField (PackAttributes.Host | PackAttributes.Type6 | PackAttributes.Bit16)]
        public ushort entryCount;        
        [MessageField (PackAttributes.Host | PackAttributes.Array  | PackAttributes.Type6 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];
        
        public HostIfDestAddDynamicEntries ()
			: base ()
		{
			dest = new DestinationId ();
			SetType (MessageTypes.Host | MessageTypes.Insert, MessageIds.DestAddDynamicEntries);
		}
	}
   
////////////////////////////////////////////////////////////////
    
	public class HostIfDestAddStaticEntry: AutoPackMessage {
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;
        /// <summary>
        /// The MAC to add starts as MacAddress.Default and is packed with the MacAddress flag, one
        /// entry per message.
        /// </summary>
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress add = MacAddress.Default;
        
        public HostIfDestAddStaticEntry ()
			: base ()
		{
			dest = new DestinationId ();
			SetType (MessageTypes.Host | MessageTypes.Insert, MessageIds.DestAddStaticEntry);
		}
	}

////////////////////////////////////////////////////////////////
    
	public class HostIfDestDeleteStaticEntry: AutoPackMessage {
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;
        /// <summary>
        /// Delete counterpart of HostIfDestAddStaticEntry. It carries one MAC and also starts at
        /// MacAddress.Default.
        /// </summary>
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress delete = MacAddress.Default;

        public HostIfDestDeleteStaticEntry ()
            : base ()
        {
            dest = new DestinationId ();
            SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.DestDeleteStaticEntry);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfDestGetDynamicEntries : AutoPackMessage {
        /// <summary>
        /// Query for a destination's dynamic MAC entries. It uses the same entryCount and entries
        /// layout as the delete message, and entries starts empty.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array  | PackAttributes.Type7 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];

        public HostIfDestGetDynamicEntries ()
            : base ()
        {
            dest = new DestinationId ();
            SetType (MessageTypes.Host | MessageTypes.Get, MessageIds.DestGetDynamicEntries);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfDestGetSpoofedEntries : AutoPackMessage
    {
        /// <summary>
        /// Same layout as the dynamic-entry query, sent under the spoofed-entries id.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array | PackAttributes.Type7 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];

        public HostIfDestGetSpoofedEntries()
            : base()
        {
            dest = new DestinationId();
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetDestSpoofedEntries);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfDestGetStaticEntries: AutoPackMessage {
        /// <summary>
        /// Static-entry query, laid out like the dynamic one and differing only in message id.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array | PackAttributes.Type7 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];

        public HostIfDestGetStaticEntries() 
            : base() {
            dest = new DestinationId();
            SetType (MessageTypes.Host | MessageTypes.Get, MessageIds.DestGetStaticEntries);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfDestClearAllStaticEntries: AutoPackMessage {
        /// <summary>
        /// Clears every static entry for one destination, so dest is its only field.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;

        public HostIfDestClearAllStaticEntries() 
            : base() {
            dest = new DestinationId ();
            SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.DestClearAllStaticEntries);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfDestClearAllDynamicEntries: AutoPackMessage {
        /// <summary>
        /// Dynamic counterpart of the clear-all-static request. The two differ only in message id.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7)]
        public DestinationId dest;

        public HostIfDestClearAllDynamicEntries() 
            : base() {
            dest = new DestinationId ();
            SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.DestClearAllDynamicEntries);
        }      
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfDeleteOltStaticBridgingEntry : AutoPackMessage {
        /// <summary>
        /// The link MAC is packed with the Array flag and the entry MAC is not. Both start as
        /// MacAddress.Default.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress link = MacAddress.Default;         
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress delete = MacAddress.Default; 

	    public HostIfDeleteOltStaticBridgingEntry():base() {		    
		    SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.DeleteOltStaticBridgingEntry);
	    }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfAddOltStaticBridgingEntry: AutoPackMessage {
        /// <summary>
        /// Add form of the OLT static bridging entry. It uses Type6 flags where the delete form
        /// uses Type7.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type6 | PackAttributes.MacAddress)]
        public MacAddress link = MacAddress.Default;         
	    [MessageField (PackAttributes.Host | PackAttributes.Type6 | PackAttributes.MacAddress)]
        public MacAddress add = MacAddress.Default; 

	    public HostIfAddOltStaticBridgingEntry():base() {		    
		    SetType (MessageTypes.Host | MessageTypes.Insert, MessageIds.AddOltStaticBridgingEntry);
	    }
    }

////////////////////////////////////////////////////////////////

    public class HostIfGetOltDynamicBridgingEntries : AutoPackMessage {
        /// <summary>
        /// link has no initializer here, unlike the add and delete bridging messages that start it
        /// at MacAddress.Default, so the caller sets it.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type6 | PackAttributes.MacAddress)]
        public MacAddress link;
        [MessageField (PackAttributes.Host | PackAttributes.Type6 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array | PackAttributes.Type6 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];

        public HostIfGetOltDynamicBridgingEntries()
            : base() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetOltDynamicEntries);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfGetOltStaticBridgingEntries : AutoPackMessage {
        /// <summary>
        /// Static-entry counterpart of the OLT dynamic bridging query, with the same Type6 layout
        /// and an uninitialized link.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type6 | PackAttributes.MacAddress)]
        public MacAddress link;
        [MessageField (PackAttributes.Host | PackAttributes.Type6 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array | PackAttributes.Type6 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];

        public HostIfGetOltStaticBridgingEntries()
            : base() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetOltStaticEntries);
        }      
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfGetOnuDynamicBridgingEntries : AutoPackMessage {
         /// <summary>
         /// ONU queries name a PortLabel rather than a link MAC and use Type8 flags throughout.
         /// </summary>
         [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type8)]
        public PortLabel onuPort;
        [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array | PackAttributes.Type8 | PackAttributes.Count16)]
        public MacAddress[] entries = new MacAddress[0];

        public HostIfGetOnuDynamicBridgingEntries()
            : base() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetOnuDynamicEntries);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfClearAllOltDynamicMacTableForLink: AutoPackMessage {
        /// <summary>
        /// Clears the OLT dynamic MAC table for one link named by MAC, which is the message's only
        /// field.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress link;

        public HostIfClearAllOltDynamicMacTableForLink() 
            : base() {
            SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.ClearAllDynamicEntiresForLink);
        }    
    }

////////////////////////////////////////////////////////////////

    public class HostIfClearAllOltStaticMacTableForLink: AutoPackMessage {
        /// <summary>
        /// Static counterpart of the per-link dynamic clear, with the same single Array-flagged
        /// link field.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress link;

        public HostIfClearAllOltStaticMacTableForLink() 
            : base() {
            SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.ClearAllStaticEntriesForLink);
        }       
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfClearOltDynamicMacTables: AutoPackMessage {
        /// <summary>
        /// Carries no fields: the message type and id alone make up the request to clear the OLT
        /// dynamic MAC tables.
        /// </summary>
        public HostIfClearOltDynamicMacTables() 
            : base() {
            SetType(MessageTypes.Host | MessageTypes.Delete, MessageIds.ClearOltMACTable);
        }      
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfClearOnuDynamicMacTable: AutoPackMessage {
        /// <summary>
        /// Clears one ONU port's dynamic table. The port is named by onuPort with Type8 flags.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type8)]
        public PortLabel onuPort;

        public HostIfClearOnuDynamicMacTable() 
            : base() {
            SetType(MessageTypes.Host | MessageTypes.Delete, MessageIds.ClearOnuMACTable);
        }

    }

////////////////////////////////////////////////////////////////

    public class HostIfGetOnuLoadInformation: AutoPackMessage {
        /// <summary>
        /// The ONU is named by MAC. The remaining fields are version and CRC pairs for the boot,
        /// personality, app0, app1 and diagnostic images, declared in that order, with each version
        /// a 16-bit ushort and each CRC a 32-bit uint.
        /// </summary>
        [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.MacAddress)]
        public MacAddress onu = MacAddress.Default;         
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public ushort bootVersion; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public uint bootCrc;
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public ushort personalityVersion; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public uint personalityCrc;
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public ushort app0Version; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public uint app0Crc;
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public ushort app1Version; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public uint app1Crc; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public ushort diagnosticVersion; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public uint diagnosticCrc;

        public HostIfGetOnuLoadInformation() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetOnuLoadInformation);
        }
    }

////////////////////////////////////////////////////////////////

    public class HostIfGetOltLoadInformation: AutoPackMessage {
	    /// <summary>
	    /// OLT form of the load-information query. It has the same five version and CRC pairs with
	    /// Type7 flags, and no device MAC field.
	    /// </summary>
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public ushort bootVersion; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public uint bootCrc;
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public ushort personalityVersion; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public uint personalityCrc;
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public ushort app0Version; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public uint app0Crc;
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public ushort app1Version; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public uint app1Crc; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public ushort diagnosticVersion; 
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.InbandEth)]
        public uint diagnosticCrc;

        public HostIfGetOltLoadInformation() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetOltLoadInformation);
        }
    }

////////////////////////////////////////////////////////////////

    public class HostIfOltFirmware: AutoPackMessage {
    	/// <summary>
    	/// count is flagged only Pack, while tftpBytes carries Host, Type7, InbandEth and Count16.
    	/// count is not tied to tftpBytes.Length in this class.
    	/// </summary>
    	[MessageField (PackAttributes.Pack)]
        public ushort count;
    	[MessageField (PackAttributes.Host | PackAttributes.Array | PackAttributes.Type7 | PackAttributes.InbandEth | PackAttributes.Count16)]
        public Byte[] tftpBytes = new Byte[0];
        
        public HostIfOltFirmware() 
            : base() {
            SetType(MessageTypes.Host | MessageTypes.Set, MessageIds.UpgradeOltFirmware);
        }
    }

////////////////////////////////////////////////////////////////

    public class HostIfOnuFirmware: AutoPackMessage {
        /// <summary>
        /// The ONU firmware message names its target by MAC. Its tftpBytes array has no Count16
        /// flag and no separate count field, unlike the OLT firmware message.
        /// </summary>
        [MessageField (PackAttributes.Host | PackAttributes.Type8 | PackAttributes.MacAddress)]
        public MacAddress onu = MacAddress.Default;         

        [MessageField(PackAttributes.Host | PackAttributes.Array | PackAttributes.Type8 | PackAttributes.InbandEth)]
        public Byte[] tftpBytes = new Byte[0];
        
        public HostIfOnuFirmware() 
            : base() {
            SetType(MessageTypes.Host | MessageTypes.Set, MessageIds.UpgradeOnuFirmware);
        }
    }
    
////////////////////////////////////////////////////////////////

	public class HostIfDeleteLinkEncryptionMode : AutoPackMessage {
        /// <summary>
        /// Removes a link's own encryption setting. It is sent with the Delete type under the
        /// SetLinkDefaultEncryption id.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress link = MacAddress.Default;  
        
        public HostIfDeleteLinkEncryptionMode()
			:base()
		{			
			SetType (MessageTypes.Host | MessageTypes.Delete, MessageIds.SetLinkDefaultEncryption);
		}
	}
	
////////////////////////////////////////////////////////////////

    public class HostIfEncryptionModeDefault : AutoPackMessage, IGetMessage, ISetMessage {
        /// <summary>
        /// oltEpon starts at PortLabel.Default and is packed with the PortLabel flag. mode is
        /// packed as 8 bits and timer as 16.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7 | PackAttributes.PortLabel)]
        public PortLabel oltEpon = PortLabel.Default;
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit8)]
        public EncryptionMode mode;
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort timer; 

        /// <summary>
        /// The constructor sets no type itself and leaves that to SetToGetMessage or
        /// SetToSetMessage.
        /// </summary>
        public HostIfEncryptionModeDefault()
            : base() { 
        }

        public void SetToGetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Get, MessageIds.GetDefaultEncryptionMode);
        }

        public void SetToSetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Set, MessageIds.SetDefaultEncryptionMode);
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfLinkEncryptionMode : AutoPackMessage, IGetMessage, ISetMessage {
        /// <summary>
        /// Per-link form of the encryption setting. The link is named by MAC instead of a
        /// PortLabel, with the same 8-bit mode and 16-bit timer.
        /// </summary>
        [MessageField (PackAttributes.Array | PackAttributes.Host | PackAttributes.Type7 | PackAttributes.MacAddress)]
        public MacAddress link = MacAddress.Default;  	
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit8)]
        public EncryptionMode mode;
	    [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort timer;

	    /// <summary>
	    /// As with the default-mode message, no type is set until a SetTo method runs.
	    /// </summary>
	    public HostIfLinkEncryptionMode() 
		    : base()
	    {}

        public void SetToGetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Get,MessageIds.GetLinkEncryptionMode);	
        }

        public void SetToSetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Set,MessageIds.SetLinkEncryptionMode);	
        }
    }

////////////////////////////////////////////////////////////////

    public class AutonomousGenerationEntry: PackedClass {
        /// <summary>
        /// Pairs an autonomous message id with its generation setting. Unlike the message classes,
        /// these fields have no MessageField attributes.
        /// </summary>
        public MessageIds autonomousMessage;
	    public AutonomousGeneration generate;        
    }

////////////////////////////////////////////////////////////////

    public class HostIfAutonomousMessageGeneration: AutoPackMessage,  IGetMessage, ISetMessage {
        /// <summary>
        /// entryCount is packed as 16 bits beside the Count16 array of AutonomousGenerationEntry
        /// records, which starts empty. Both are filled separately.
        /// </summary>
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit16)]
        public ushort entryCount;
        [MessageField (PackAttributes.Host | PackAttributes.Array | PackAttributes.Type7 | PackAttributes.Count16)]        
        public AutonomousGenerationEntry[] entries = new AutonomousGenerationEntry[0];

        /// <summary>
        /// No type is set here, so SetToGetMessage or SetToSetMessage chooses the id.
        /// </summary>
        public HostIfAutonomousMessageGeneration() 
            : base() {}

        public void SetToGetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Get,MessageIds.GetAutonomousMessageGeneration);	
        }

        public void SetToSetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Set,MessageIds.SetAutonomousMessageGeneration);	
        }
    }

////////////////////////////////////////////////////////////////
    
    public class HostIfAutonomousMessageControl: AutoPackMessage, IGetMessage, ISetMessage {
        /// <summary>
        /// Two 8-bit controls, one for alarm reports and one for discovery messages, read or
        /// written together in one message.
        /// </summary>
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit8)]
        public ReportAlarmControl alarmReport;
        [MessageField (PackAttributes.Host | PackAttributes.Type7 | PackAttributes.Bit8)]
        public DiscoveryMessageControl discoveryReport;
            
	    /// <summary>
	    /// Like the other get/set messages, the constructor leaves the type to the SetTo methods.
	    /// </summary>
	    public HostIfAutonomousMessageControl() 
		    : base()
	    {}

        public void SetToGetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Get,MessageIds.GetAutonomousMessageControl);	
        }

        public void SetToSetMessage() {
            SetType(MessageTypes.Host | MessageTypes.Set,MessageIds.SetAutonomousMessageControl);	
        }
    }
    
//////////////////////////////////////////////////////////////
} // End namespace OltMessages
