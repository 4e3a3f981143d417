/*
 * Defines a two-byte structure that pairs a loopback location with a loopback direction, and the
 * descriptors that expose it to the framework. Pack writes Loc then Dir as one byte each. Unpack
 * reads them back in the same order through the property setters, so changed values raise
 * PropertyChanged. The structure descriptor lists the two field descriptors, and each one gets and
 * sets its value through the matching property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class ManualLoopbackParams : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<ManualLoopbackParams>
    {
        private LoopbackLocation loc;
        private LoopbackDirection dir;
        public ManualLoopbackParams()
        {
            // Both fields start at the enum default, the member with value zero if one exists.
            loc = default(LoopbackLocation);
            dir = default(LoopbackDirection);
        }

        /// <summary>
        /// Chains to the parameterless constructor and then assigns through the setters. An
        /// argument equal to the default therefore raises no change event.
        /// </summary>
        public ManualLoopbackParams(LoopbackLocation loc, LoopbackDirection dir) :
            this()
        {

            Loc = loc;
            Dir = dir;
        }

        public LoopbackLocation Loc
        {
            get
            {
                return this.loc;
            }
            set
            {
                // Enum values are compared by value, so reassigning the current value is silent.
                // Dir below follows the same rule.
                if (value == Loc)
                    return;
                loc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Loc"));
            }
        }

        public LoopbackDirection Dir
        {
            get
            {
                return this.dir;
            }
            set
            {
                if (value == Dir)
                    return;
                dir = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Dir"));
            }
        }

        #region Equality

        public bool Equals(ManualLoopbackParams other)
        {
            if (other == null)
                return false;

            if (!Loc.Equals(other.Loc))
                return false;

            if (!Dir.Equals(other.Dir))
                return false;

            return true;
        }

        #endregion

        #region Packing

        /// <summary>
        /// Each enum is written as a single byte, so the layout is always 2 bytes: location first,
        /// then direction.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Loc);
            writer.Write((byte)Dir);
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Both members are enums, so copying their values gives a fully independent copy.
        /// </summary>
        public ManualLoopbackParams Clone()
        {
            var d = new ManualLoopbackParams();
            d.Loc = Loc;
            d.Dir = Dir;
            return d;
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Always returns 2, one byte each for Loc and Dir, which matches Pack.
        /// </summary>
        public int GetByteLength()
        {
            int total = 0;

            total += 1;
            total += 1;

            return total;
        }
        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Casting a byte to an enum does not check that the value is defined, so any byte from 0
        /// to 255 is accepted. Running out of input makes ReadByte throw, and that becomes a
        /// MessageUnpackException naming the field. If Dir fails, Loc has already been updated.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            try
            {
                Loc = (LoopbackLocation)reader.ReadByte();

            }
            catch (Exception)
            {
                throw new MessageUnpackException("Loc");
            }

            try
            {
                Dir = (LoopbackDirection)reader.ReadByte();

            }
            catch (Exception)
            {
                throw new MessageUnpackException("Dir");
            }
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Registers the structure in the Loopback category and supplies its field list.
    /// </summary>
    internal class ManualLoopbackParamsDescriptor : StructureDescriptor<ManualLoopbackParams>
    {
        public ManualLoopbackParamsDescriptor() :
            base("ManualLoopbackParams", "Manual Loopback Params", "Parameters for manual loopback", Categories.Loopback, null)
        {
        }

        #region IStructureDescriptor Members

        /// <summary>
        /// Returns a new array on each call, with Loc before Dir.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new ManualLoopbackParams_LocFieldDescriptor()
				,new ManualLoopbackParams_DirFieldDescriptor()
                } as IFieldDescriptor[];
        }
        #endregion

    }

    #region ManualLoopbackParams Structure Fields

    #region ManualLoopbackParams_LocFieldDescriptor
    /// <summary>
    /// Reads and writes Loc through the property, so setting an unchanged value raises no event.
    /// </summary>
    internal class ManualLoopbackParams_LocFieldDescriptor : FieldDescriptor<LoopbackLocation, ManualLoopbackParams>
    {
        public ManualLoopbackParams_LocFieldDescriptor() :
            base("Loc", "Loc", "Loopback location")
        {
        }

        #region IFieldDescriptor Members



        public override LoopbackLocation GetValue(ManualLoopbackParams parent)
        {
            return parent.Loc;
        }

        public override void SetValue(ManualLoopbackParams parent, LoopbackLocation value)
        {
            parent.Loc = value;
        }
        #endregion
    }

    #endregion

    #region ManualLoopbackParams_DirFieldDescriptor
    /// <summary>
    /// Reads and writes Dir through the property, so setting an unchanged value raises no event.
    /// </summary>
    internal class ManualLoopbackParams_DirFieldDescriptor : FieldDescriptor<LoopbackDirection, ManualLoopbackParams>
    {
        public ManualLoopbackParams_DirFieldDescriptor() :
            base("Dir", "Dir", "Loopback direction")
        {
        }

        #region IFieldDescriptor Members



        public override LoopbackDirection GetValue(ManualLoopbackParams parent)
        {
            return parent.Dir;
        }

        public override void SetValue(ManualLoopbackParams parent, LoopbackDirection value)
        {
            parent.Dir = value;
        }
        #endregion
    }

    #endregion

    #endregion
}
