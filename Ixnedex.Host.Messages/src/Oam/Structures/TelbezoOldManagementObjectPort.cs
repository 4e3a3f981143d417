using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// <para>Represents the TelbezoManagementObjectPort structure in MIB Description</para>
    /// <para>The structure is defined as follows:</para>
    /// <para>Field| Type    | Length | Default Value</para>
    /// <para>-----|---------|--------|--------------</para>
    /// <para> N/A | Leaf    |   1    |      N/A     </para>
    /// <para> N/A | Length  |   1    | 0x24         </para>
    /// <para>Port | Integer |   1    |    N/A       </para>
    /// </summary>
    public class TelbezoOldManagementObjectPort : TelbezoOldManagementObjectBase, IEquatable<TelbezoOldManagementObjectPort>
    {
        /// <summary>
        /// Backing value for Port; the setter skips the change notification when the value is
        /// unchanged.
        /// </summary>
        private Byte port;

        /// <summary>
        /// Port
        /// </summary>
        public Byte Port
        {
            get { return port; }
            set
            {
                // Setting the same value returns early, so PropertyChanged is raised only for real
                // changes.
                if (value == this.Port)
                {
                    return;
                }

                port = value;
                
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Whether the object <see cref="TelbezoOldManagementObjectPort.Port">Port</see> exists in the structure.
        /// </summary>
        /// <remarks>
        /// If <see cref="TelbezoOldManagementObjectPort.HasPort">HasPort</see> is true, the object <see cref="TelbezoOldManagementObjectPort.Port">Port</see> exists in the structure, and should be valid.
        /// If <see cref="TelbezoOldManagementObjectPort.HasPort">HasPort</see> is false, <see cref="TelbezoOldManagementObjectPort.Port">Port</see> does not exist in the structure.
        /// <see cref="TelbezoOldManagementObjectPort.HasPort">HasPort</see> is true when the structure is generated locally.  
        /// When the structure is loaded via <see cref="TelbezoOldManagementObjectPort.StaticUnpack(BinaryReader, long)">StaticUnpack</see>, it may be false.
        /// </remarks>
        public Boolean HasPort
        {
            // Presence depends only on the base length cache. A cached length of 128 or more marks
            // the Port byte as absent, so Pack and GetSpecificByteLength leave it out.
            get { return lengthCache < 128; }
        }


        /// <summary>
        /// The TELBEZO defined leaf value of the Ext Attribute.
        /// </summary>
        public override TelbezoLeafOldManagementObject Leaf
        {
            get { return base.Leaf; }
            // The leaf is fixed for this type. Assigning Port again is accepted and changes
            // nothing; any other leaf throws.
            set
            {
                if (value != TelbezoLeafOldManagementObject.Port)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Port");
                }
            }
        }

        /// <summary>
        /// Creates a new TelbezoOldManagementObjectPort describing the Port structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoOldManagementObjectPort.HasPort">HasPort</see> properties will be true.
        /// HasPort properties to optional structures are only false in structures received via <see cref="TelbezoOldManagementObjectPort.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoOldManagementObjectPort()
        { 
            port = 0;

            // Goes through base.Leaf because the overridden setter here never stores a value.
            base.Leaf = TelbezoLeafOldManagementObject.Port;
        }

        /// <summary>
        /// Creates a new TelbezoOldManagementObjectPort describing the Port structure from MIB description.
        /// </summary>
        /// <remarks>
        /// When this constructor is used, all appropriate <see cref="TelbezoOldManagementObjectPort.HasPort">HasPort</see> properties will be true.
        /// HasPort properties to optional structures are only false in structures received via <see cref="TelbezoOldManagementObjectPort.StaticUnpack(BinaryReader, long)">StaticUnpack</see>.
        /// </remarks>
        public TelbezoOldManagementObjectPort(Byte port)
            : this()
        {
            Port = port;
        }

        /// <summary>
        /// Determines whether two TelbezoOldManagementObjectPort objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoOldManagementObjectPort"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public bool Equals(TelbezoOldManagementObjectPort other)
        {
            // A null other is never equal, which keeps the later member accesses from
            // dereferencing null.
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (this.Port.Equals(other.Port))
                {
                    // Presence takes part in equality, so a received object without Port never
                    // equals a locally built one with the same Port value.
                    if (this.HasPort == other.HasPort)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Determines whether two TelbezoOldManagementObjectBase objects are equivelent.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoOldManagementObjectBase"/> object to compare to.</param>
        /// <returns>true if the objects have the same values. false otherwise</returns>
        public override bool Equals(TelbezoOldManagementObjectBase other)
        {
            // Accepts any instance assignable to this type, so a derived instance can compare
            // equal through this overload.
            return !ReferenceEquals(other, null)
                && typeof(TelbezoOldManagementObjectPort).IsAssignableFrom(other.GetType())
                && Equals((TelbezoOldManagementObjectPort)other);
        }

        /// <summary>
        /// Stores this object as a byte array.
        /// </summary>
        /// <param name="writer">The <see cref="System.IO.BinaryWriter"/> to write to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // When Port is absent, only the base fields are written, which matches the zero length
            // reported by GetSpecificByteLength.
            if (HasPort)
            {
                writer.Write(Port);
            }
        }

        /// <summary>
        /// Retrieves the length of the unpacked TelbezoOldManagementObjectPort object.  
        /// </summary>
        /// <returns>The number of bytes it takes to express this object as part of the OAM Framework message.</returns>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Must stay in step with Pack: one byte for Port only when it is present.
            if (HasPort) { length += 1; }
            return length;
        }

        /// <summary>
        /// Unpacks the a <see cref="System.IO.BinaryReader"/> containing the byte representation of this structure.  
        /// </summary>
        /// <remarks>Can handle partial structures Post TELBEZO version 1.1.  Throws a MessageFrameworkException in any other condition.</remarks>
        /// <param name="reader">The <see cref="System.IO.BinaryReader"/> containing the structure.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any read failure, such as a stream ending before the Port byte, is reported as
                // an unpack failure of the Port field.
                if (this.HasPort) { this.Port = reader.ReadByte(); }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }

            // Whatever follows the known fields, up to the end of the reader's stream, is kept as
            // unparsed bytes instead of being dropped.
            this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a clone of this TelbezoOldManagementObjectPort object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public TelbezoOldManagementObjectPort CloneSpecific()
        {
            // The clone is built with the default constructor, so it copies only Port. Its
            // presence flag comes from a fresh object and not from this one.
            TelbezoOldManagementObjectPort clone = new TelbezoOldManagementObjectPort();
            clone.Port = this.Port;
            return clone;
        }

        /// <summary>
        /// Creates a clone of this TelbezoOldManagementObjectPort object.  
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    /// <summary>
    /// Contains the structural information for the <see cref="TelbezoOldManagementObjectPort"/> class.
    /// </summary>
    [StructureDescriptorExport(Name = "TELBEZO Old Management Object Port")]
    internal class TelbezoOldManagementObjectPortDescriptor : StructureDescriptor<TelbezoOldManagementObjectPort>
    {

        public TelbezoOldManagementObjectPortDescriptor()
            : base("TelbezoOldManagementObjectPort", "TELBEZO Old Management Object Port", "", Categories.Misc)
        {

        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Only Port is described; leaf and length are handled by the base structure.
            return new IFieldDescriptor[] 
            { 
				new TelbezoOldManagementObjectPort_PortFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// <para>Class descriptor for the field Port.</para>
    /// </summary>
    internal class TelbezoOldManagementObjectPort_PortFieldDescriptor : FieldDescriptor<Byte, TelbezoOldManagementObjectPort>
    {
        public TelbezoOldManagementObjectPort_PortFieldDescriptor()
            : base("Port", "Port", "")
        {
        }

        public override Byte GetValue(TelbezoOldManagementObjectPort parent)
        {
            return parent.Port;
        }

        public override void SetValue(TelbezoOldManagementObjectPort parent, Byte value)
        {
           parent.Port = value;
        }

		/// <summary>
		/// Reports whether Port is present on the wire, and not the value itself.
		/// </summary>
		public override bool GetHasValue(TelbezoOldManagementObjectPort parent)
        {
            return parent.HasPort;
        }
    }
}
