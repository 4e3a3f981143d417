/*
 * Defines the IPv6 dynamic-bind notification, ID 32796, in two parts. Ipv6DynamicBindDescriptor
 * gives the framework the message's names, category and single Param field accessor.
 * Ipv6DynamicBindMessage holds the AutoIPv6BindParams body and packs, unpacks, measures, compares
 * and clones it. The descriptor's ResponseType names the message class and both report the same
 * ID, and the message has no request side. Every message operation passes through to Param, so the
 * wire form is exactly that structure's.
 */
using System;
using System.IO;
using Utilities;
using System.Timers;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

#region Request Definitions

#endregion

#region Response Definitions

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class Ipv6DynamicBindDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Reaches Ipv6DynamicBindMessage.Param from an untyped parent; a null parent throws
        /// ArgumentNullException and a parent of another type throws ArgumentException.
        /// </summary>
        private sealed class ParamResponseFieldDescriptor : FieldDescriptor<AutoIPv6BindParams>
        {
            public override string ShortName
            {
                get
                {
                    return "Param";
                }
            }
    
            public override string LongName
            {
                get
                {
                    return "Param";
                }
            }
    
            public override string Description
            {
                get
                {
                    return "Binding parameters";
                }
            }
    
            public override AutoIPv6BindParams GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                if (parent != null && typeof(Ipv6DynamicBindMessage).IsAssignableFrom(parent.GetType()))
                {
                    return ((Ipv6DynamicBindMessage)parent).@Param;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            public override void SetValue(object parent, AutoIPv6BindParams value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
        
                // A null value gets past this check but then reaches the Param setter, which
                // throws ArgumentNullException.
                if (parent != null && typeof(Ipv6DynamicBindMessage).IsAssignableFrom(parent.GetType()))
                {
                    ((Ipv6DynamicBindMessage)parent).@Param = value;
                    return;
                }
                
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Null because this descriptor has no request message.
        /// </summary>
        public override Type RequestType
        {
            get { return null; }
        }
        
        public override Type ResponseType
        {
            get { return typeof(Ipv6DynamicBindMessage); }
        }
        
        public override ushort MessageID
        {
            get { return 32796; }
        }
        
        public override string ShortName
        {
            get { return "Ipv6DynamicBind"; }
        }
        
        public override string LongName
        {
            get { return "IPv6 Dynamic Bind"; }
        }
        
        public override string Description
        {
            get { return "Sent whenever a dynamic IP/MAC binding has completed"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }
        
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[0]; }
        }
            
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[0]; }
        }
        
        #region Field Enumerators

        /// <summary>
        /// One field only; GetAllFields and GetResponseFields match because the whole message is a
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new ParamResponseFieldDescriptor(),
            };
        }
        
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new ParamResponseFieldDescriptor(),
            };
        }
        #endregion
    }
    
    /// <summary>
    /// Sent whenever a dynamic IP/MAC binding has completed.
    /// </summary>
    public sealed class Ipv6DynamicBindMessage : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<Ipv6DynamicBindMessage>
    {
        /// <summary>
        /// The constructor and the Param setter keep this non-null, so Pack, Unpack, Equals and
        /// Clone use it without checks.
        /// </summary>
        private AutoIPv6BindParams param;

        public Ipv6DynamicBindMessage()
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

        public bool Equals(Ipv6DynamicBindMessage other)
        {
            // Casting to object keeps this a plain reference test. A null other is unequal;
            // otherwise AutoIPv6BindParams.Equals decides.
            if ((object)other == null)
            {
                return false;
            }
            
            return Param.Equals(other.Param);
        }
        
        /// <summary>
        /// Explicit interface member with the same 32796 as the descriptor's MessageID above.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 32796; }
        }
        
        public override void Pack(BinaryWriter writer)
        {
            Param.Pack(writer);
            
        }
        
        /// <summary>
        /// Fills the existing Param in place, so the stream must hold exactly the bytes Pack would
        /// write for that structure.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Param.Unpack(reader);
        }
        
        /// <summary>
        /// The length is just Param's length, since Pack writes nothing else.
        /// </summary>
        public int GetByteLength()
        {
            int bytelength = 0;
            
            bytelength += Param.GetByteLength();

            return bytelength;
        }

        public Ipv6DynamicBindMessage Clone()
        {
            Ipv6DynamicBindMessage result = new Ipv6DynamicBindMessage();
            // Uses Param.Clone() rather than the same reference; the setter still rejects a null
            // result.
            result.Param = Param.Clone();
            return result;
        }

        /// <summary>
        /// Non-generic ICloneable path, which returns the typed copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
#endregion
