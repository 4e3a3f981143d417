using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get OLT Bridging Configuration 
    /// Returns Bridging configuration settings.
    /// </summary>
    [MessageDescriptor(
    typeof(GetOltBridgingConfigurationDescriptor))]
    public sealed class
        GetOltBridgingConfigurationResponse : PackableBase,
                                    IMessageResponse, IEquatable<GetOltBridgingConfigurationResponse>,
                                    ICloneable
    {
		/// <summary>Initializes a new instance of the class</summary>
        public GetOltBridgingConfigurationResponse()
        {
        
           // All fields start at zero, false or None, so an unfilled response packs to ten zero
           // bytes.
           ageTimeMs = 0;         
           
           downFramesResetAgeTime = false;         
           
           numSharedVlans = 0;         
           
           allowSimpleBridge = false;         
           
           macOverwrite = false;         
           
           discardUnlearned = false;         
           
           flags = OltBridgingConfigParams.None;         
           
        }

		/// <summary>
		/// MAC table aging time.
		/// </summary>
		public uint AgeTimeMs
		{
            get
            {
                return ageTimeMs;
            }
            set
            {
                ageTimeMs = value;
            }			
		}
        uint ageTimeMs;
    
		
		/// <summary>
		/// If true, downstream frames reset the MAC table aging timer for the source MAC address.
		/// </summary>
		public bool DownFramesResetAgeTime
		{
            get
            {
                return downFramesResetAgeTime;
            }
            set
            {
                downFramesResetAgeTime = value;
            }			
		}
        bool downFramesResetAgeTime;
    
		
		/// <summary>
		/// The number of shared VLANs VLANs starting at 1. Disabled if 0.
		/// </summary>
		public byte NumSharedVlans
		{
            get
            {
                return numSharedVlans;
            }
            set
            {
                numSharedVlans = value;
            }			
		}
        byte numSharedVlans;
    
		
		/// <summary>
		/// If true, allow simple bridge mode. When enabled, only frames with VLAN ID 4088 should be bridged, and VLANs 4089-4094 are added to line port group at CNI placement.
		/// </summary>
		public bool AllowSimpleBridge
		{
            get
            {
                return allowSimpleBridge;
            }
            set
            {
                allowSimpleBridge = value;
            }			
		}
        bool allowSimpleBridge;
    
		
		/// <summary>
		/// If true, update the MAC table to reflect source MACs in upstream and downstream frames.
		/// </summary>
		public bool MacOverwrite
		{
            get
            {
                return macOverwrite;
            }
            set
            {
                macOverwrite = value;
            }			
		}
        bool macOverwrite;
    
		
		/// <summary>
		/// If true, upstream frames to unlearned MAC address are discarded. If false, they are forwarded to the network.
		/// </summary>
		public bool DiscardUnlearned
		{
            get
            {
                return discardUnlearned;
            }
            set
            {
                discardUnlearned = value;
            }			
		}
        bool discardUnlearned;
    
		
		/// <summary>
		/// (2) Raw value for the Flags field, this is a bit field that can have the following values: DropTagged, DsIpFilter.
		/// </summary>
		public OltBridgingConfigParams Flags
		{
            get
            {
                return flags;
            }
            set
            {
                flags = value;
            }			
		}
        OltBridgingConfigParams flags;
    
		


        /// <summary>
        /// Message ID for Get OLT Bridging Configuration
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Literal ID that must match the request's ID and the descriptor's.
                return 79;
            }
        }

        /// <summary>
        /// Determine equality between this instance and another instance of the same type for Get OLT Bridging Configuration
        /// </summary>
        /// <returns>Return true if equal</returns>
        public bool Equals(GetOltBridgingConfigurationResponse other)
        {
            if( other == null )
                return false;
            // Field-by-field comparison; Flags is compared by its whole underlying value, not bit
            // by bit.
            return
                this.AgeTimeMs.Equals(other.AgeTimeMs) && 
                this.DownFramesResetAgeTime.Equals(other.DownFramesResetAgeTime) && 
                this.NumSharedVlans.Equals(other.NumSharedVlans) && 
                this.AllowSimpleBridge.Equals(other.AllowSimpleBridge) && 
                this.MacOverwrite.Equals(other.MacOverwrite) && 
                this.DiscardUnlearned.Equals(other.DiscardUnlearned) && 
                this.Flags.Equals(other.Flags);
        }


        /// <summary>
        /// Serialize a Get OLT Bridging Configuration 
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
            // Wire order is fixed, and Unpack must read in this same order: age time as 4 bytes,
            // then six 1-byte fields.
            writer.Write( ( uint )AgeTimeMs );
            
            // BinaryWriter writes a bool as one byte, 1 or 0.
            writer.Write( ( bool )DownFramesResetAgeTime );
            
            writer.Write( ( byte )NumSharedVlans );
            
            writer.Write( ( bool )AllowSimpleBridge );
            
            writer.Write( ( bool )MacOverwrite );
            
            writer.Write( ( bool )DiscardUnlearned );
            
            // Flags goes out as a single byte, so any bits above the low eight are dropped.
            writer.Write( ( byte )Flags );
        }
        
        /// <summary>
        /// De-serialize a Get OLT Bridging Configuration 
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack( BinaryReader reader  )
        {
            // The read order must match Pack exactly, or every later field shifts.
            AgeTimeMs = ( uint )reader.ReadUInt32();
            // ReadBoolean treats any nonzero byte as true, so a value read in and written back can
            // turn into 1.
            DownFramesResetAgeTime = ( bool )reader.ReadBoolean();
            NumSharedVlans = ( byte )reader.ReadByte();
            AllowSimpleBridge = ( bool )reader.ReadBoolean();
            MacOverwrite = ( bool )reader.ReadBoolean();
            DiscardUnlearned = ( bool )reader.ReadBoolean();
            // The byte is cast straight to the enum with no check, so undefined bit patterns are
            // kept as they arrive.
            Flags = ( OltBridgingConfigParams )reader.ReadByte();
        }
        
        
        /// <summary>
        /// Get the length of this message when serialized 
        /// </summary>
        public int GetByteLength()
        {
            // The total is 10 bytes: 4 for the age time and 1 each for the six fields after it;
            // keep it in step with Pack.
            int size=0;
        
            size+=4;
            size+=1;
            size+=1;
            size+=1;
            size+=1;
            size+=1;
            size+=1;
            return size;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        public GetOltBridgingConfigurationResponse Clone()
        {
            GetOltBridgingConfigurationResponse o = new GetOltBridgingConfigurationResponse();
            
            // Every field is a value type, so plain assignment already gives an independent copy.
            o.AgeTimeMs = ( uint )AgeTimeMs;
            
            o.DownFramesResetAgeTime = ( bool )DownFramesResetAgeTime;
            
            o.NumSharedVlans = ( byte )NumSharedVlans;
            
            o.AllowSimpleBridge = ( bool )AllowSimpleBridge;
            
            o.MacOverwrite = ( bool )MacOverwrite;
            
            o.DiscardUnlearned = ( bool )DiscardUnlearned;
            
            o.Flags = ( OltBridgingConfigParams )Flags;
            return o;
        }
        
        /// <summary>
        /// Creates a deep copy of the current instance of this object. 
        /// </summary>
        /// <returns></returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Convert to the set request message
        /// </summary>
        /// <returns>The set request.</returns>
        public SetOltBridgingConfigurationRequest ToSetRequest()
        {
            SetOltBridgingConfigurationRequest o = new SetOltBridgingConfigurationRequest();
            
            // Copies every field so the read configuration can be sent back as a write unchanged.
            o.AgeTimeMs = ( uint )AgeTimeMs;
            
            o.DownFramesResetAgeTime = ( bool )DownFramesResetAgeTime;
            
            o.NumSharedVlans = ( byte )NumSharedVlans;
            
            o.AllowSimpleBridge = ( bool )AllowSimpleBridge;
            
            o.MacOverwrite = ( bool )MacOverwrite;
            
            o.DiscardUnlearned = ( bool )DiscardUnlearned;
            
            o.Flags = ( OltBridgingConfigParams )Flags;
            return o;
        }
        
        
        
    }
}
