/*
 * Carries the notice that a dynamic IP/MAC binding was removed, as a response-only message whose
 * whole body is one AutoIPv6BindParams value. Pack, Unpack, GetByteLength, Equals and Clone each
 * pass straight through to that value, so this message's wire layout and equality are exactly
 * those of the parameters, and IMessagePart reports ID 32797.
 */
using System;
using System.IO;
using Utilities;
using System.Timers;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#region Request Definitions

#endregion

#region Response Definitions

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sent whenever a dynamic IP/MAC binding has been removed.
    /// </summary>
    public sealed class Ipv6DynamicUnbindMessage : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<Ipv6DynamicUnbindMessage>
    {
        /// <summary>
        /// The constructor fills this and the Param setter rejects null, so it is never null and
        /// the pass-through members below can use it without checks.
        /// </summary>
        private AutoIPv6BindParams param;

        public Ipv6DynamicUnbindMessage()
        {
            param = new AutoIPv6BindParams();
        }
        
        /// <summary>
        /// Binding parameters.
        /// </summary>
        public AutoIPv6BindParams Param
        {
            get
            {
                return param;
            }
            
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                param = value;
            }
        }

        public bool Equals(Ipv6DynamicUnbindMessage other)
        {
            // The cast to object makes this a plain reference test that skips any == overload;
            // after it, only Param is compared.
            if ((object)other == null)
            {
                return false;
            }
            
            return Param.Equals(other.Param);
        }
        
        ushort IMessagePart.MessageID
        {
            get { return 32797; }
        }
        
        public override void Pack(BinaryWriter writer)
        {
            Param.Pack(writer);
            
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing Param instance rather than replacing it, so the stream must
            // hold the same layout that Pack writes.
            Param.Unpack(reader);
        }
        
        public int GetByteLength()
        {
            int bytelength = 0;
            
            bytelength += Param.GetByteLength();

            return bytelength;
        }

        public Ipv6DynamicUnbindMessage Clone()
        {
            Ipv6DynamicUnbindMessage result = new Ipv6DynamicUnbindMessage();
            // Assigns a clone of Param through the setter rather than the same reference; the
            // setter still rejects a null result.
            result.Param = Param.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
#endregion
