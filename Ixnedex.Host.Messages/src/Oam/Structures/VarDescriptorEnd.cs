using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The End Branch descriptor
    /// </summary>
    public class VarDescriptorEnd : VarDescriptorBase, IEquatable<VarDescriptorEnd>
    {
        /// <summary>
        /// Holds whatever bytes follow the End branch header; this class does not interpret them.
        /// </summary>
        private BoundedList<byte> unknown;

        /// <summary>
        /// Initializes a new instance of the VarDescriptorEnd class.
        /// </summary>
        public VarDescriptorEnd()
        {
            unknown = new BoundedList<byte>();
            // Goes through the overridden Branch setter, which accepts only End, so the value
            // reaches the base by some other route and this call only confirms it.
            Branch = VarBranch.End;
        }

        /// <summary>
        /// Initializes a new instance of the VarDescriptorEnd class.
        /// </summary>
        /// <param name="unknown">IEnumerable object with values to initialize Unknown.</param>
        public VarDescriptorEnd(IEnumerable<byte> unknown) : this()
        {
            Unknown.AddRange(unknown);
        }

        /// <summary>
        /// Initializes a new instance of the VarDescriptorEnd class.
        /// </summary>
        /// <param name="unknown">Values to initialize Unknown.</param>
        public VarDescriptorEnd(params byte[] unknown) : this()
        {
            Unknown.AddRange((IEnumerable<byte>)unknown);
        }

        /// <summary>
        /// Gets or sets the Unknown field
        /// </summary>
        public BoundedList<byte> Unknown
        {
            get
            {
                return unknown;
            }

            set
            {
                // Assigning the list already held is a no-op and raises no PropertyChanged.
                if (value == Unknown)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list must have the same entry bounds as the current one, so a
                // caller cannot widen or narrow the limits by swapping lists.
                if (value.MinimumEntries != unknown.MinimumEntries ||
                    value.MaximumEntries != unknown.MaximumEntries)
                {
                    throw new ArgumentException(
                        "MinimumEntries and MaximumEntries must match current value");
                }

                unknown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
            }
        }

        /// <summary>
        /// Gets or sets the branch of the Var
        /// </summary>
        public override VarBranch Branch
        {
            get
            {
                return base.Branch;
            }

            set
            {
                if (value != VarBranch.End)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from End");
                }
            }
        }

        /// <summary>
        /// Determines whether this instance and another specific VarDescriptorEnd object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The esired comparysin.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public bool Equals(VarDescriptorEnd other)
        {
            if (other == null)
            {
                return false;
            }

            // The base comparison runs first; the byte lists are compared entry by entry, not by
            // reference.
            if (base.Equals(other))
            {
                if (Unknown.EntriesEqual(other.Unknown))
                {
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance and another specific VarDescriptorBase object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The desired comparsion.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public override bool Equals(VarDescriptorBase other)
        {
            // Accepts VarDescriptorEnd and any subclass, so a subclass compares equal here when
            // the base fields and bytes match.
            return (other != null) && typeof(VarDescriptorEnd).IsAssignableFrom(other.GetType()) 
                && Equals((VarDescriptorEnd)other);
        }

        /// <summary>
        /// Packs the data for this object into a stream.
        /// </summary>
        /// <param name="writer">The stream to pack the data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Bytes are written after the base header with no length prefix, so the reader must
            // rely on the stream end to find where they stop.
            for(var i = 0; i < Unknown.Count; i++)
            {
                writer.Write(Unknown[i]);
            }
        }

        /// <summary>
        /// Clones this instance to VarDescriptorEnd object.
        /// </summary>
        /// <returns>A VarDescriptorEnd that is a clone of this instance.</returns>
        public VarDescriptorEnd CloneSpecific()
        {
            VarDescriptorEnd rtn = new VarDescriptorEnd();
            // Cloning the list keeps the clone independent, and because Clone should keep the same
            // bounds it passes the bounds check in the setter.
            rtn.Unknown = Unknown.Clone();
            return rtn;
        }

        /// <summary>
        /// Computes the byte length of this object.
        /// </summary>
        /// <returns>Byte length of this object.</returns>
        protected override int GetSpecificByteLength()
        {
            int specificLength = 0;

            // One byte per entry in Unknown; the base header is counted elsewhere.
            specificLength += Unknown.Count;
            return specificLength;
        }

        /// <summary>
        /// Unpacks data from a stream.
        /// </summary>
        /// <param name="reader">The data stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Clear first so a reused instance does not keep bytes from an earlier unpack.
                Unknown.Clear();
                // Reads until the end of the stream, so this descriptor takes every remaining
                // byte; an empty remainder leaves Unknown empty.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte val;
                    val = reader.ReadByte();
                    Unknown.Add(val);
                }
            }
            catch (Exception)
            {
                // Any read failure is reported under the field name, and the original exception is
                // dropped.
                throw new MessageUnpackException("Unknown");
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A VarDescriptorEnd that is a clone of this instance.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class VarDescriptorEndDescriptor : StructureDescriptor<VarDescriptorEnd>
    {
        public VarDescriptorEndDescriptor()
            : base("VarDescriptorEnd", 
            "Var Descriptor End", 
            "", 
            Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new VarDescriptorEnd_UnknownFieldDescriptor()
            };
        }
    }

    internal class VarDescriptorEnd_UnknownFieldDescriptor 
        : FieldDescriptor<BoundedList<byte>, VarDescriptorEnd>
    {
        public VarDescriptorEnd_UnknownFieldDescriptor() 
            : base("Unknown", 
                  "Unknown", 
                  "")
        {
        }

        /// <summary>
        /// Tells editing tools the field is a list of bytes.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>();
        }

        public override BoundedList<byte> GetValue(VarDescriptorEnd parent)
        {
            return parent.Unknown;
        }

        public override void SetValue(VarDescriptorEnd parent, BoundedList<byte> value)
        {
            parent.Unknown = value;
        }
    }
}
