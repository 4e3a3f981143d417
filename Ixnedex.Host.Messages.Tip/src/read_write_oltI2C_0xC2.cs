#pragma warning disable 1591

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Read/Write OLT I2C Request - {0xC2}<br/>
    /// Manages read/write requests to the OLT I2C bus
    /// </summary>
    public sealed class ReadWriteOltI2cRequest :
        PackableBase, IMessageRequest, IEquatable<ReadWriteOltI2cRequest>
    {
        byte bus; // 0..1
        byte speed; // 1..2
        /// <summary>
        /// Action sets run from offset 2 to the end of the body; no count is sent, so the list must
        /// be the last field.
        /// </summary>
        BoundedList<OltI2CActionSetBase> actionSets; // 2..n
        
        public ReadWriteOltI2cRequest()
        {
            bus = 0;
            speed = 0;
            // The list is never null; the ActionSets setter keeps it that way.
            actionSets = new BoundedList<OltI2CActionSetBase>();
        }
        
        public ReadWriteOltI2cRequest(byte bus, byte speed, IEnumerable<OltI2CActionSetBase> actionSets)
            : this()
        {
            Bus = bus;
            Speed = speed;
            // The given action sets are appended to the empty list made by the default
            // constructor.
            ActionSets.AddRange(actionSets);
        }
        
        public byte Bus
        {
            get { return bus; }
            set 
            {
                bus = value;
            }
        }
        
        public byte Speed
        {
            get { return speed; }
            set 
            {
                speed = value;
            }
        }
        
        /// <summary>
        /// I2C actions to perform
        /// Unlimited minimum entries
        /// Unlimited maximum entries
        /// </summary>
        public BoundedList<OltI2CActionSetBase> ActionSets
        {
            get { return actionSets; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                // A replacement list must have the same entry limits as the current one, so the
                // bounds fixed at construction cannot be changed by swapping lists.
                if (value.MinimumEntries != actionSets.MinimumEntries || value.MaximumEntries != actionSets.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                actionSets = value;
            }
        }
        
        ushort IMessagePart.MessageID { get { return 0xC2; } }
        
        /// <summary>
        /// Sends this request via the olt synchronously
        /// </summary>
        ///
        /// <param name="olt">OLT object to perform the send with</param>
        public ReadWriteOltI2cRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // The reply is unpacked into a fresh response object.
            return new ReadWriteOltI2cRequest.SendResult(olt.Send(this,new ReadWriteOltI2cResponse()));
        }
        
        /// <summary>
        /// Sends this request via the given OLT synchronously with a timeout
        /// </summary>
        ///
        ///<param name="olt"> OLT to perform the send with</param>
        public ReadWriteOltI2cRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new ReadWriteOltI2cRequest.SendResult(olt.Send(this, new ReadWriteOltI2cResponse(), timeout));}
        /// <summary>
        /// Sends this request via the given OLT synchronously with a timeout
        /// </summary>
        public ReadWriteOltI2cRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new ReadWriteOltI2cRequest.SendResult(olt.Send(this, new ReadWriteOltI2cResponse(), timeoutMs));
        }
        
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Unlike the 0xC3 request, no field of the reply is checked against the request here.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
            }

            new public ReadWriteOltI2cRequest Request{get{return (ReadWriteOltI2cRequest)base.Request;}}

            new public ReadWriteOltI2cResponse Response{get{return (ReadWriteOltI2cResponse)base.Response;}}
        }
        
        public bool Equals(ReadWriteOltI2cRequest other)
        {
            if (other == null) return false;
            
            // Lists are compared entry by entry through EntriesEqual.
            return (Bus.Equals(other.Bus) && Speed.Equals(other.Speed) && ActionSets.EntriesEqual(other.ActionSets));
        }
        
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Bus);
            writer.Write(Speed);
            // Each action set is written with no length prefix or count; the reader relies on the
            // stream ending to know where the list stops.
            for (int _i=0;_i<ActionSets.Count;_i++)
            {
                ActionSets[_i].Pack(writer);
            }
            
        }
        
        public override void Unpack(BinaryReader reader)
        {
            Bus = reader.ReadByte();
            Speed = reader.ReadByte();
            // Cleared first so unpacking into a used object does not append to its old entries.
            ActionSets.Clear();
            // NOTE - This message has a dynamic field specifier, this means that given information in the 
            // packet we will unpack the message in a new way. This loop relates to that capability.
            while (reader.BaseStream.Position<reader.BaseStream.Length)
            {
                OltI2CActionSetBase _actionSetsClass = OltI2CActionSetBase.StaticUnpack(reader);
                ActionSets.Add(_actionSetsClass);
            }
            
        }
        
        public int GetByteLength()
        {
            int _byteLength = 0;
            
            // Bus and Speed take one byte each, so an empty list gives a length of 2.
            _byteLength++; // For Bus
            _byteLength++; // For Speed
            for (int _i=0;_i<ActionSets.Count;_i++)
            {
                _byteLength+=ActionSets[_i].GetByteLength();
            }

            return _byteLength;
        }
        
        /// <summary>
        /// Clones this ReadWriteOltI2cRequest. This is just like
        /// Clone except it returns the new value as a ReadWriteOltI2cRequest
        /// </summary>
        public ReadWriteOltI2cRequest Clone()
        {
            ReadWriteOltI2cRequest _outgoingClone = new ReadWriteOltI2cRequest();
            
            _outgoingClone.Bus = Bus;
            _outgoingClone.Speed = Speed;
            // The list is cloned, not shared, and it keeps the same entry limits, so the setter's
            // bounds check passes.
            _outgoingClone.ActionSets = ActionSets.Clone();

            return _outgoingClone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
    
    /// <summary>
    /// Read/Write OLT I2C Response - {0xC2}<br/>
    /// Manages read/write requests to the OLT I2C bus
    /// </summary>
    public sealed class ReadWriteOltI2cResponse :
        PackableBase, IMessageResponse, IEquatable<ReadWriteOltI2cResponse>
    {
        byte bus; // 0..1
        byte speed; // 1..2
        /// <summary>
        /// As in the request, action sets fill the rest of the body from offset 2 and have no
        /// count.
        /// </summary>
        BoundedList<OltI2CActionSetBase> actionSets; // 2..n
        
        public ReadWriteOltI2cResponse()
        {
            bus = 0;
            speed = 0;
            actionSets = new BoundedList<OltI2CActionSetBase>();
        }
        
        public byte Bus
        {
            get { return bus; }
            set 
            {
                bus = value;
            }
        }
        
        public byte Speed
        {
            get { return speed; }
            set 
            {
                speed = value;
            }
        }
        
        /// <summary>
        /// I2C actions to perform
        /// Unlimited minimum entries
        /// Unlimited maximum entries
        /// </summary>
        public BoundedList<OltI2CActionSetBase> ActionSets
        {
            get { return actionSets; }
            set 
            {
                if (value == null) throw new ArgumentNullException();
                // A replacement list must have the same entry limits as the current one.
                if (value.MinimumEntries != actionSets.MinimumEntries || value.MaximumEntries != actionSets.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                actionSets = value;
            }
        }
        
        ushort IMessagePart.MessageID { get { return 0xC2; } }
        
        public bool Equals(ReadWriteOltI2cResponse other)
        {
            if (other == null) return false;
            
            return (Bus.Equals(other.Bus) && Speed.Equals(other.Speed) && ActionSets.EntriesEqual(other.ActionSets));
        }
        
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Bus);
            writer.Write(Speed);
            for (int _i=0;_i<ActionSets.Count;_i++)
            {
                ActionSets[_i].Pack(writer);
            }
            
        }
        
        public override void Unpack(BinaryReader reader)
        {
            Bus = reader.ReadByte();
            Speed = reader.ReadByte();
            // Cleared first so a reused response does not keep entries from an earlier unpack.
            ActionSets.Clear();
            // NOTE - This message has a dynamic field specifier, this means that given information in the 
            // packet we will unpack the message in a new way. This loop relates to that capability.
            while (reader.BaseStream.Position<reader.BaseStream.Length)
            {
                OltI2CActionSetBase _actionSetsClass = OltI2CActionSetBase.StaticUnpack(reader);
                ActionSets.Add(_actionSetsClass);
            }
            
        }
        
        public int GetByteLength()
        {
            int _byteLength = 0;
            
            // A reply with no action sets is 2 bytes long.
            _byteLength++; // For Bus
            _byteLength++; // For Speed
            for (int _i=0;_i<ActionSets.Count;_i++)
            {
                _byteLength+=ActionSets[_i].GetByteLength();
            }

            return _byteLength;
        }
        
        /// <summary>
        /// Clones this ReadWriteOltI2cResponse. This is just like
        /// Clone except it returns the new value as a ReadWriteOltI2cResponse
        /// </summary>
        public ReadWriteOltI2cResponse Clone()
        {
            ReadWriteOltI2cResponse _outgoingClone = new ReadWriteOltI2cResponse();
            
            _outgoingClone.Bus = Bus;
            _outgoingClone.Speed = Speed;
            // Cloning the list keeps the copy apart from this response and matches the setter's
            // bound check.
            _outgoingClone.ActionSets = ActionSets.Clone();

            return _outgoingClone;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}

#pragma warning restore 1591
