/*
 * Holds the reply to message 0x184: the link's MAC address, its bridging type, a MAC table entry
 * limit, and three queue labels for downstream, upstream and multicast. Pack and Unpack handle
 * these fields in one fixed order, and GetByteLength adds up their sizes in that same order.
 * Equals and Clone cover all six fields. ToSetRequest copies them into a
 * SetOltBridgingModeRequest, so a value read from an OLT can be sent back as a set command.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Tip {
    public sealed class GetOltBridgingModeResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltBridgingModeResponse> {
        /// <summary>
        /// The link and the three queue labels are not null once constructed: the constructor
        /// assigns each one and their setters reject null.
        /// </summary>
        private MacAddress link;
        private OltBridgingType bridgingType;
        private ushort macTableEntryLimit;
        private OltQueueLabel downstreamQueue;
        private OltQueueLabel upstreamQueue;
        private OltQueueLabel mcastQueue;

        public GetOltBridgingModeResponse() {
            link = new MacAddress();
            // Until Unpack runs, a new response reports SimpleBridged with a MAC table entry limit
            // of 0.
            bridgingType = OltBridgingType.SimpleBridged;
            macTableEntryLimit = 0;
            downstreamQueue = new OltQueueLabel();
            upstreamQueue = new OltQueueLabel();
            mcastQueue = new OltQueueLabel();
        }
        
        public MacAddress Link {
            get {
                return link;
            }
            set {
                if (value == null) {
                    throw new System.ArgumentNullException();
                }
                link = value;
            }
        }                                                   

        public OltBridgingType BridgingType {
            get {
                return bridgingType;
            }
            set {
                bridgingType = value;
            }
        }                                                   

        public ushort MacTableEntryLimit {
            get {
                return macTableEntryLimit;
            }
            set {
                macTableEntryLimit = value;
            }
        }                                                   

        public OltQueueLabel DownstreamQueue {
            get {
                return downstreamQueue;
            }
            set {
                if (value == null) {
                    throw new System.ArgumentNullException();
                }
                downstreamQueue = value;
            }
        }                                                   

        public OltQueueLabel UpstreamQueue {
            get {
                return upstreamQueue;
            }
            set {
                if (value == null) {
                    throw new System.ArgumentNullException();
                }
                upstreamQueue = value;
            }
        }                                                   

        public OltQueueLabel McastQueue {
            get {
                return mcastQueue;
            }
            set {
                if (value == null) {
                    throw new System.ArgumentNullException();
                }
                mcastQueue = value;
            }
        }                                                   
        
        /// <summary>
        /// Shares 0x184 with the request, which ties the reply to GetOltBridgingModeDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return ((ushort)0x184);
            }
        }

        /// <summary>
        /// Compares all six fields. The bridging type is boxed to object before comparing, which
        /// still compares enum values. A null argument gives false.
        /// </summary>
        public bool Equals(GetOltBridgingModeResponse other) {
            if ((other == null)) {
                return false;
            }
            return ((((((Link.Equals(other.Link) 
                        && ((object)(BridgingType)).Equals((object)(other.BridgingType))) 
                        && MacTableEntryLimit.Equals(other.MacTableEntryLimit)) 
                        && DownstreamQueue.Equals(other.DownstreamQueue)) 
                        && UpstreamQueue.Equals(other.UpstreamQueue)) 
                        && McastQueue.Equals(other.McastQueue)));
        }

        /// <summary>
        /// Wire order: link, bridging type as one byte, limit as a two-byte little-endian value
        /// from BinaryWriter, then the downstream, upstream and multicast labels. Unpack must read
        /// in this exact order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            Link.Pack(writer);
            writer.Write(((byte)(BridgingType)));
            writer.Write(MacTableEntryLimit);
            DownstreamQueue.Pack(writer);
            UpstreamQueue.Pack(writer);
            McastQueue.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            Link.Unpack(reader);
            // The byte is cast to OltBridgingType without checking that it is a defined member, so
            // an unknown byte value is kept as it is.
            BridgingType = ((OltBridgingType)(reader.ReadByte()));
            MacTableEntryLimit = reader.ReadUInt16();
            DownstreamQueue.Unpack(reader);
            UpstreamQueue.Unpack(reader);
            McastQueue.Unpack(reader);
        }
        
        /// <summary>
        /// Adds 6 for the MAC address, 1 for the bridging type byte and 2 for the UInt16, then each
        /// queue label's own length. For example, if each label is 4 bytes, the total is 9 + 12 =
        /// 21.
        /// </summary>
        public int GetByteLength() {
            int length = 0;
            length += 6;
            length += 1;
            length += 2;
            length += DownstreamQueue.GetByteLength();
            length += UpstreamQueue.GetByteLength();
            length += McastQueue.GetByteLength();
            return length;
        }

        /// <summary>
        /// Deep copy: the link and the labels are cloned, while the enum and the ushort are copied
        /// as values.
        /// </summary>
        public GetOltBridgingModeResponse Clone() {
            var result = new GetOltBridgingModeResponse();
            result.Link = Link.Clone();
            result.BridgingType = BridgingType;
            result.MacTableEntryLimit = MacTableEntryLimit;
            result.DownstreamQueue = DownstreamQueue.Clone();
            result.UpstreamQueue = UpstreamQueue.Clone();
            result.McastQueue = McastQueue.Clone();
            return result;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        

        /// <summary>
        /// Copies all six fields, cloning the reference types, so the new Set request shares no
        /// mutable objects with this response.
        /// </summary>
        public SetOltBridgingModeRequest ToSetRequest() {
            var result = new SetOltBridgingModeRequest();
            result.Link = this.Link.Clone();
            result.BridgingType = this.BridgingType;
            result.MacTableEntryLimit = this.MacTableEntryLimit;
            result.DownstreamQueue = this.DownstreamQueue.Clone();
            result.UpstreamQueue = this.UpstreamQueue.Clone();
            result.McastQueue = this.McastQueue.Clone();
            return result;
        }
    }
}
