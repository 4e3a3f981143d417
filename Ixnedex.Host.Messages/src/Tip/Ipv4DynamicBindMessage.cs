namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using OltCommunicationLib;
    using Utilities;
    using System.IO;
    using Messages.Tip.Structures;

    /// <summary>
    /// Sent whenever a dynamic IP/MAC binding has completed
    /// </summary>
    public class Ipv4DynamicBindMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<Ipv4DynamicBindMessage>
    {
        private Ixnedex.Host.Messages.Tip.Structures.AutoIPv4BindParams param;

        /// <summary>
        /// Gets or sets the Binding parameters
        /// </summary>
        public Ixnedex.Host.Messages.Tip.Structures.AutoIPv4BindParams Param
        {
            get
            {
                return param;
            }

            set
            {
                // Assigning the same reference raises no change event. Null throws
                // ArgumentNullException, so Pack and Equals can use Param directly.
                if (object.ReferenceEquals(value, this.Param))
                {   // Published, no action
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                param = value; 
                OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public Ipv4DynamicBindMessage()
        {
            this.param = new Ixnedex.Host.Messages.Tip.Structures.AutoIPv4BindParams();
        }

        /// <summary>
        /// ID of the message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // 32798 is 0x801E and must match the ID given in Ipv4DynamicBindDescriptor.
                return 32798;
            }
        }

    /// <summary>
    /// Tests for structure equality
    /// </summary>
    public bool Equals(Ipv4DynamicBindMessage other)
    {
        if (other == null) 
        {
            return false;
        }

        return Param.Equals(other.Param);
    }

        /// <summary>
        /// Packs the data structure using the binary format.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks the data structure from the binary format.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Param is unpacked in place. Nested failures are rethrown under the name Param
                // with the inner failure path.
                Param.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Param", ex.FailurePath);
            }
        }

        /// <summary>
        /// Gets the byte length of the data structure
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // The length is a constant 24 bytes for the binding parameters, not computed from
            // Param. The method is virtual so a derived message can change it.
            byteLength += 24;
            return byteLength;
        }

        /// <summary>
        /// Clone this structure
        /// </summary>
        public Ipv4DynamicBindMessage Clone()
        {
            Ipv4DynamicBindMessage clone = new Ipv4DynamicBindMessage();
            // Param is cloned so the copy does not share the binding parameters object.
            clone.Param = Param.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
    }
}
