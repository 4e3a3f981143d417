/*
 * Identifies a queue on an ONU port as a PortLabel plus a two-byte queue index, and packs it as
 * the port label's own bytes followed by the index. Port is never null: the constructor creates an
 * empty PortLabel and the setter rejects null, so Pack, Unpack, Equals and Clone call into it
 * directly. Unpack fills the existing PortLabel in place and then reads the index, and a failure
 * names the field that could not be read. The descriptor classes expose both fields to the message
 * framework.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// ONU Port Queue Label
    /// </summary>
    public class OnuPortQueueLabel : PackableNotifyBase
        , ICustomType
        , IEquatable<OnuPortQueueLabel>
        , ICloneable
    {
        #region Variables
        /// <summary>
        /// Non-null from construction onward. It is replaced only through the Port setter.
        /// </summary>
        private PortLabel         port;
        private ushort            queueIndex;
        #endregion
        
        public OnuPortQueueLabel()
        {
            // Starts with a fresh PortLabel so that Unpack has an object to fill.
            port                    = new PortLabel();
            queueIndex              = 0;
        }
        
        public OnuPortQueueLabel(PortLabel port, ushort queueIndex)
            : this()
        {
            Port                    = port;
            QueueIndex              = queueIndex;
        }


        #region Properties
        /// <summary>
        /// ONU port label
        /// </summary>
        public PortLabel Port 
        {
            get 
            {
                return port;
            }
            set 
            {
                // Assigning the current label does nothing. A null label throws
                // ArgumentNullException, and anything else replaces the label and raises
                // PropertyChanged.
                if (value == Port)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                port                    = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
        
        /// <summary>
        /// Queue index relative to the port
        /// </summary>
        public ushort QueueIndex 
        {
            get 
            {
                return queueIndex;
            }
            set 
            {
                // An equal value returns early, so no event is raised when the index does not
                // change.
                if (value == QueueIndex)
                {
                    return;
                }
                queueIndex              = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QueueIndex"));
            }
        }
        
        #endregion
        
        #region IEquatable<> Explicit Implementation
        /// <summary>
        /// Equates this instance with another of the same type
        /// </summary>
        /// <param name="other">Another instance to match</param>
        /// <returns>true if they match</returns>
        public bool Equals(OnuPortQueueLabel other)
        {
            if ((other == null))
            {
                return false;
            }

            // Delegates the port comparison to PortLabel.Equals, then compares the index.
            if (!this.Port.Equals((other.Port)))
            {
                return false;
            }
            if (!this.QueueIndex.Equals((other.QueueIndex)))
            {
                return false;
            }            
            return true;
        }
        #endregion
        
        #region PackableBase Overrides
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Packs this structure, starting at the current position of the writer
        /// </summary>
        /// <param name="writer">The writer to pack this instance into</param>
        public override void Pack(BinaryWriter  writer)
        {
            // The port label's bytes come first and the two-byte index follows, low byte first.
            // Unpack reads them in the same order.
            Port.Pack(writer);
            writer.Write(this.QueueIndex);
        }
        #endregion
        #endregion
 
        #region Explicit ICustomEquatable Implementation
        /// <summary>
        /// Creates a duplicate of this instance
        /// </summary>
        /// <returns>A deep-copy clone</returns>
        public OnuPortQueueLabel Clone()
        {
            OnuPortQueueLabel clone = new OnuPortQueueLabel();
            // Copies the port through PortLabel.Clone instead of assigning this instance's label.
            clone.Port              = this.Port.Clone();
            clone.QueueIndex        = this.QueueIndex;
            return clone;
        }

        #endregion
        
        #region Fixer Interface Implementation
        /// <summary>
        /// The byte length of this object.
        /// </summary>
        public int GetByteLength()
        {
            int len                 = 0;
            // Counts 8 bytes for the port label and 2 for the index, giving 10 bytes in total.
            len                    += 8; // port
            len                    += sizeof(ushort);
            return len;
        }
        #endregion
 
        #region PackableBase Overrides
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Unpacks this instance from the reader
        /// </summary>
        /// <param name="reader">The reader to unpack from</param>
        public override void Unpack(BinaryReader        reader)
        {
            try
            {
                // Fills the existing PortLabel in place, so the Port setter is not used and no
                // Port change event is raised.
                Port.Unpack(reader);
            }
            catch ( Exception )
            {
                // Any exception while reading the port, including an unpack failure nested inside
                // it, is reported as a MessageUnpackException naming only Port.
                throw new MessageUnpackException("Port");
            }
            
            try
            {
                this.QueueIndex         = reader.ReadUInt16();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("QueueIndex");
            }
        }
        
        #endregion
        #endregion

        #region ICloneable Member

        /// <summary>
        /// The explicit ICloneable implementation returns the typed copy as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        
    }

    #region Field Descriptors
    internal class OnuPortQueueLabelDescriptor
        : StructureDescriptor<OnuPortQueueLabel>
    {
        public OnuPortQueueLabelDescriptor()
            : base("OnuPortQueueLabel", "ONU Port Queue Label", "Identifies an ONU queue on a port", Categories.Misc, null)
        {
            
        }
                
        /// <summary>
        /// Lists Port before QueueIndex, the same order the fields are packed in.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
                new OnuPortQueueLabel_PortFieldDescriptor(), 
                new OnuPortQueueLabel_QueueIndexFieldDescriptor(), 
            };
        }
    }
    
    #region Port
    internal class OnuPortQueueLabel_PortFieldDescriptor
        : FieldDescriptor<PortLabel, OnuPortQueueLabel>
    {
        public OnuPortQueueLabel_PortFieldDescriptor()
            : base("Port", "Port", "ONU port label")
        {
            
        }
        
        public override PortLabel GetValue(OnuPortQueueLabel parent)
        {
            return parent.Port;
        }
        
        public override void SetValue(OnuPortQueueLabel parent, PortLabel value)
        {
            // Goes through the Port setter, so assigning a null label through the descriptor
            // throws ArgumentNullException.
            parent.Port = value;
        }
    }
    #endregion
    #region QueueIndex
    internal class OnuPortQueueLabel_QueueIndexFieldDescriptor
        : FieldDescriptor<ushort, OnuPortQueueLabel>
    {
        public OnuPortQueueLabel_QueueIndexFieldDescriptor()
            : base("QueueIndex", "Queue Index", "Queue index relative to the port")
        {
            
        }
        
        public override ushort GetValue(OnuPortQueueLabel parent)
        {
            return parent.QueueIndex;
        }
        
        public override void SetValue(OnuPortQueueLabel parent, ushort value)
        {
            parent.QueueIndex = value;
        }
    }
    #endregion
    #endregion
}
