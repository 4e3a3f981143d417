using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// IGMP One Group Leave
    /// </summary>
    /// <remarks>
    /// Single IGMP group info for leave operation
    /// </remarks>
    public class IgmpOneGroupLeave : PackableNotifyBase, ICustomType, IEquatable<IgmpOneGroupLeave>
    {
        #region Constructors / de-serializers. Add code directly above this line.
        /// <summary>
        /// The field sits in the constructor region but holds the only state of this structure.
        /// </summary>
        private bool generateLeave;


        public IgmpOneGroupLeave()
        {
            // Initialize all member variables
            generateLeave = false;
        }

        /// <summary>
        /// Goes through the property so the value is set the same way as any later assignment; from
        /// the default false, passing true raises one PropertyChanged.
        /// </summary>
        public IgmpOneGroupLeave(bool generateLeave) : this()
        {
            GenerateLeave = generateLeave;
        }

        #endregion

        #region Public methods / properties. Add code directly above this line.
        /// <summary>
        /// Generate leave for only this group
        /// </summary>
        public bool GenerateLeave
        {
            get { return generateLeave; }
            set
            {
                if (value == GenerateLeave)
                {
                    return;
                }

                generateLeave = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GenerateLeave"));
            }
        }
        #endregion

        #region Utility generated methods.
        public bool Equals(IgmpOneGroupLeave other)
        {
            if (other == null)
            {
                return false;
            }
            return
                GenerateLeave.Equals(other.GenerateLeave);
        }

        /// <summary>
        /// BinaryWriter writes a bool as a single byte, 1 for true and 0 for false, which matches
        /// the length of 1 in GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(GenerateLeave);
        }

        /// <summary>
        /// Overloaded Clone() method to do a deep copy of this message (copies via value rather than reference when possible).
        /// </summary>
        /// <returns>A IgmpOneGroupLeave with its member variables copied from this one.</returns>
        public IgmpOneGroupLeave Clone()
        {
            IgmpOneGroupLeave clone = new IgmpOneGroupLeave();
            clone.GenerateLeave = GenerateLeave;
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Fixed size: always one byte for GenerateLeave.
        /// </summary>
        public int GetByteLength()
        {
            int totalLen = 0;
            totalLen++; // GenerateLeave
            return totalLen;
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // ReadBoolean treats any nonzero byte as true, so re-packing a value read from a
                // byte such as 2 writes back 1.
                GenerateLeave = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("GenerateLeave");
            }
        }

        #endregion
    }

    /// <summary>
    /// This is the IgmpOneGroupLeave structure's field, description, and attribute definitions.
    /// It inherits from a base type that the descriptor engine provides common and shared functionality
    /// and adds implementations of descriptors that are specific to this structure.  Override or add
    /// to the glue code as needed.
    /// </summary>
    internal class IgmpOneGroupLeaveDescriptor : StructureDescriptor<IgmpOneGroupLeave>
    {
        /// <summary>
        /// Builds a IgmpOneGroupLeave structure descriptor object
        /// </summary>
        public IgmpOneGroupLeaveDescriptor()
            : base("IgmpOneGroupLeave", "IGMP One Group Leave", "Single IGMP group info for leave operation", Categories.Igmp, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new IgmpOneGroupLeave_GenerateLeaveFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// All of the metadata that describes the [GenerateLeave] field.
    /// </summary>
    internal class IgmpOneGroupLeave_GenerateLeaveFieldDescriptor : FieldDescriptor<bool, IgmpOneGroupLeave>
    {
        public IgmpOneGroupLeave_GenerateLeaveFieldDescriptor()
            : base("GenerateLeave", "Generate Leave", "Do we want to generate a leave frame?")
        {
        }

        public override bool GetValue(IgmpOneGroupLeave parent)
        {
            return parent.GenerateLeave;
        }

        public override void SetValue(IgmpOneGroupLeave parent, bool value)
        {
            parent.GenerateLeave = value;
        }
    }
}
