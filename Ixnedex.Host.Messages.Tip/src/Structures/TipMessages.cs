/*
 * Defines packable message structures for manual loopback settings, MPCP gate info and multicast
 * group label fields. Each structure is paired with an internal descriptor that exposes its names,
 * category and per-field getters and setters to the message framework. Each structure writes its
 * fields with BinaryWriter in a fixed order in Pack, reads them back in the same order in Unpack,
 * and reports the matching byte count from GetByteLength. The multicast group fields form a
 * classified family: a one-byte Mask leads every packed record, StaticUnpack reads it first to
 * pick the concrete subclass, and each subclass shown pins Mask to its own value. The enum
 * descriptors list the byte values of MdiMode and the two MPCP gate enums.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region ManualLoopbackParams
    /// <summary>
    ///     Structure ManualLoopbackParams
    /// 
    ///     Parameters for manual loopback
    /// </summary>
    public sealed class ManualLoopbackParams : PackableBase, ICustomType, System.ICloneable, IEquatable<ManualLoopbackParams>
    {
        /// <summary>
        /// Starts both fields at the enums' zero values, which is also what the fields hold by
        /// default, so a new instance packs as two zero bytes.
        /// </summary>
        public ManualLoopbackParams()
        {
            this.loc = (LoopbackLocation)0;
            this.dir = (LoopbackDirection)0;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, then assigns through the properties, so
        /// every construction path runs the same initialisation.
        /// </summary>
        public ManualLoopbackParams(LoopbackLocation loc, LoopbackDirection dir) : this()
        {
            this.Loc = loc;
            this.Dir = dir;
        }

        public LoopbackLocation Loc
        {
            get { return this.loc; }
            set { this.loc = value; }
        }
        private LoopbackLocation loc;

        public LoopbackDirection Dir
        {
            get { return this.dir; }
            set { this.dir = value; }
        }
        private LoopbackDirection dir;

        /// <summary>
        /// Compares field by field using the enums' Equals; a null argument yields false rather
        /// than throwing.
        /// </summary>
        public bool Equals(ManualLoopbackParams other)
        {
            if (other == null)
            {
                return false;
            }

            return
                this.Loc.Equals(other.Loc) &&
                this.Dir.Equals(other.Dir);
        }

        /// <summary>
        /// Writes Loc then Dir as one byte each, two bytes in all, matching GetByteLength; Unpack
        /// must read them in this same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Loc);
            writer.Write((byte)this.Dir);
        }

        /// <summary>
        /// Builds a fresh instance and copies both enum values; since they are value types, the
        /// copy shares nothing with this one.
        /// </summary>
        public ManualLoopbackParams Clone()
        {
            ManualLoopbackParams copy = new ManualLoopbackParams();

            copy.Loc = this.Loc;
            copy.Dir = this.Dir;

            return copy;
        }

        /// <summary>
        /// Returns the fixed packed size: one byte for Loc plus one for Dir, 2 in total. Keep this
        /// in step with Pack when fields change.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;


            length += sizeof(byte); // loc
            length += sizeof(byte); // dir

            return length;
        }

        /// <summary>
        /// Reads the two bytes back in Pack's order and casts them to the enums without checking
        /// them, so a byte that names no member still ends up in Loc or Dir. The reader throws
        /// EndOfStreamException if a byte is missing, and in that case Loc may already have been
        /// replaced.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Loc = (LoopbackLocation)reader.ReadByte();
            this.Dir = (LoopbackDirection)reader.ReadByte();
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so callers holding
        /// only an object reference get the same kind of copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

    }
    #endregion // ManualLoopbackParams

    #region ManualLoopbackParamsDescriptor
    /// <summary>
    ///     Structure ManualLoopbackParamsDescriptor
    /// </summary>
    internal sealed class ManualLoopbackParamsDescriptor : StructureDescriptor<ManualLoopbackParams>
    {
        #region StructureDescriptor Members

        /// <summary>
        /// The names and description returned here identify ManualLoopbackParams in the descriptor
        /// metadata.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "ManualLoopbackParams";
            }
        }

        public override string LongName
        {
            get
            {
                return "Manual Loopback Params";
            }
        }

        public override string Description
        {
            get
            {
                return "Parameters for manual loopback";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Loopback;
            }
        }

        /// <summary>
        /// Null reports that this structure carries no length field; its size comes only from its
        /// fixed fields.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Lists the field descriptors in the order Pack writes the fields, Loc then Dir. A new
        /// array and new descriptors are built on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new ManualLoopbackParamsDescriptor.LocFieldDescriptor(),
                new ManualLoopbackParamsDescriptor.DirFieldDescriptor(),
            };

            return fields;
        }

        #endregion

        #region LocFieldDescriptor

        /// <summary>
        /// Gives object-typed access to Loc, so the field can be read or written without the caller
        /// knowing the concrete type.
        /// </summary>
        private class LocFieldDescriptor : FieldDescriptor<LoopbackLocation>
        {
            #region FieldDescriptor<LoopbackLocation> Members

            public override string ShortName
            {
                get
                {
                    return "Loc";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Loc";
                }
            }

            public override string Description
            {
                get
                {
                    return "Loopback location";
                }
            }

            /// <summary>
            /// Rejects a null parent with ArgumentNullException and any parent that is not a
            /// ManualLoopbackParams with ArgumentException; otherwise it returns that parent's Loc.
            /// </summary>
            public override LoopbackLocation GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(ManualLoopbackParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((ManualLoopbackParams)parent).Loc;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Makes the same checks as GetValue, then assigns through the Loc property, so the
            /// value lands in the parent instance that was passed in.
            /// </summary>
            public override void SetValue(object parent, LoopbackLocation value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(ManualLoopbackParams).IsAssignableFrom(parent.GetType()))
                {
                    ((ManualLoopbackParams)parent).Loc = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
        #endregion

        #region DirFieldDescriptor

        /// <summary>
        /// Field descriptor for Dir, built like LocFieldDescriptor but reading and writing the Dir
        /// property.
        /// </summary>
        private class DirFieldDescriptor : FieldDescriptor<LoopbackDirection>
        {
            #region FieldDescriptor<LoopbackDirection> Members

            public override string ShortName
            {
                get
                {
                    return "Dir";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Dir";
                }
            }

            public override string Description
            {
                get
                {
                    return "Loopback direction";
                }
            }

            /// <summary>
            /// Returns the parent's Dir after the null and type checks; a parent of another
            /// structure type throws ArgumentException rather than returning a default.
            /// </summary>
            public override LoopbackDirection GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(ManualLoopbackParams).IsAssignableFrom(parent.GetType()))
                {
                    return ((ManualLoopbackParams)parent).Dir;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes value into the parent's Dir without a range check, so any LoopbackDirection
            /// value is accepted, including ones that name no member.
            /// </summary>
            public override void SetValue(object parent, LoopbackDirection value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(ManualLoopbackParams).IsAssignableFrom(parent.GetType()))
                {
                    ((ManualLoopbackParams)parent).Dir = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
        #endregion
        
    }
    #endregion // ManualLoopbackParamsDescriptor
    #region MdiModeDescriptor
    /// <summary>
    ///     Enumeration MdiMode
    /// </summary>
    internal sealed class MdiModeDescriptor : EnumDescriptor<MdiMode, byte>
    {
        #region EnumDescriptor<MdiMode,byte> Members

        /// <summary>
        /// Describes the MdiMode enumeration, whose values are carried as bytes, as the byte type
        /// argument declares.
        /// </summary>
        public override string ShortName
        {
            get 
            { 
                return "MdiMode";
            }
        }

        public override string LongName
        {
            get 
            { 
                return "Mdi Mode";
            }
        }

        public override string Description
        {
            get 
            {
                return "Mdi Mode";
            }
        }
        
        /// <summary>
        /// Places MdiMode under the PortManagement category.
        /// </summary>
        public override ICategory Category
        {
            get 
            { 
                return Categories.PortManagement;
            }
        }

        /// <summary>
        /// False: the enumeration is described as a set of single values, not as combinable bit
        /// flags.
        /// </summary>
        public override bool Flags
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Returns four entries, None, Auto, Manual and Crossover. Each entry repeats the member
        /// name for its three strings and carries the member's value cast to byte.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None", "None", "None", (byte)MdiMode.None),
                new EnumEntryDescriptor<byte>("Auto", "Auto", "Auto", (byte)MdiMode.Auto),
                new EnumEntryDescriptor<byte>("Manual", "Manual", "Manual", (byte)MdiMode.Manual),
                new EnumEntryDescriptor<byte>("Crossover", "Crossover", "Crossover", (byte)MdiMode.Crossover),
            };

            return entries;
        }

        #endregion
    }
    #endregion // MdiModeDescriptor

    #region MpcpGateInfo
    /// <summary>
    ///     Structure MpcpGateInfo
    /// 
    ///     MPCP gate mode info
    /// </summary>
    public sealed class MpcpGateInfo : PackableBase, ICustomType, System.ICloneable, IEquatable<MpcpGateInfo>
    {
        /// <summary>
        /// Starts with no flags and a zero delay, so a fresh instance packs as the None flags byte
        /// followed by four zero bytes.
        /// </summary>
        public MpcpGateInfo()
        {
            this.flags = MpcpRegGateFlag.None;
            this.usDelayBefore = 0;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then sets both values through their properties.
        /// </summary>
        public MpcpGateInfo(MpcpRegGateFlag flags, uint usDelayBefore) : this()
        {
            this.Flags = flags;
            this.UsDelayBefore = usDelayBefore;
        }

        public MpcpRegGateFlag Flags
        {
            get { return this.flags; }
            set { this.flags = value; }
        }
        private MpcpRegGateFlag flags;

        /// <summary>
        /// Unsigned 32-bit delay value; the property accepts the whole uint range without checks.
        /// </summary>
        public uint UsDelayBefore
        {
            get { return this.usDelayBefore; }
            set { this.usDelayBefore = value; }
        }
        private uint usDelayBefore;


        /// <summary>
        /// Equal when both Flags and UsDelayBefore match; a null argument gives false.
        /// </summary>
        public bool Equals(MpcpGateInfo other)
        {
            if (other == null)
            {
                return false;
            }

            return
                this.Flags.Equals(other.Flags) &&
                this.UsDelayBefore.Equals(other.UsDelayBefore);
        }

        /// <summary>
        /// Writes Flags as one byte, then UsDelayBefore as four little-endian bytes, five bytes in
        /// all. For example, a delay of 1000 (0x3E8) goes out as E8 03 00 00 after the flags byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Flags);
            writer.Write(this.UsDelayBefore);
        }

        /// <summary>
        /// Copies both value-type fields into a new instance, so later changes to either object do
        /// not affect the other.
        /// </summary>
        public MpcpGateInfo Clone()
        {
            MpcpGateInfo copy = new MpcpGateInfo();

            copy.Flags = this.Flags;
            copy.UsDelayBefore = this.UsDelayBefore;

            return copy;
        }

        /// <summary>
        /// Fixed size of 5: one byte for Flags plus four for the uint delay, matching Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;


            length += sizeof(byte); // flags
            length += sizeof(uint); // usDelayBefore

            return length;
        }

        /// <summary>
        /// Reads the flags byte, then a little-endian uint, mirroring Pack. Any byte is accepted as
        /// an MpcpRegGateFlag. If fewer than five bytes remain, the reader throws
        /// EndOfStreamException, and if the failure comes on the delay, Flags has already been
        /// replaced.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.Flags = (MpcpRegGateFlag)reader.ReadByte();
            this.UsDelayBefore = reader.ReadUInt32();
        }

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

    }
    #endregion // MpcpGateInfo

    #region MpcpGateInfoDescriptor
    /// <summary>
    ///     Structure MpcpGateInfoDescriptor
    /// </summary>
    internal sealed class MpcpGateInfoDescriptor : StructureDescriptor<MpcpGateInfo>
    {
        #region StructureDescriptor Members

        /// <summary>
        /// Metadata identifying MpcpGateInfo, placed under OltManagement like the MPCP enum
        /// descriptors below.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "MpcpGateInfo";
            }
        }

        public override string LongName
        {
            get
            {
                return "Mpcp Gate Info";
            }
        }

        public override string Description
        {
            get
            {
                return "MPCP gate mode info";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.OltManagement;
            }
        }

        /// <summary>
        /// Null reports that there is no length field; the five-byte size is fixed.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Returns Flags then UsDelayBefore, the same order Pack and Unpack use.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new MpcpGateInfoDescriptor.FlagsFieldDescriptor(),
                new MpcpGateInfoDescriptor.UsDelayBeforeFieldDescriptor(),
            };

            return fields;
        }

        #endregion

        #region FlagsFieldDescriptor

        /// <summary>
        /// Field descriptor bridging object-typed access to MpcpGateInfo.Flags.
        /// </summary>
        private class FlagsFieldDescriptor : FieldDescriptor<MpcpRegGateFlag>
        {
            #region FieldDescriptor<MpcpRegGateFlag> Members

            public override string ShortName
            {
                get
                {
                    return "Flags";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Flags";
                }
            }

            public override string Description
            {
                get
                {
                    return "Flags to attach to gate";
                }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException and a parent that is not an MpcpGateInfo
            /// throws ArgumentException; otherwise the parent's Flags is returned.
            /// </summary>
            public override MpcpRegGateFlag GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MpcpGateInfo).IsAssignableFrom(parent.GetType()))
                {
                    return ((MpcpGateInfo)parent).Flags;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Assigns Flags on the given parent after the same checks; the value is stored as
            /// given, without checking it against the enum's members.
            /// </summary>
            public override void SetValue(object parent, MpcpRegGateFlag value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MpcpGateInfo).IsAssignableFrom(parent.GetType()))
                {
                    ((MpcpGateInfo)parent).Flags = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
        #endregion

        #region UsDelayBeforeFieldDescriptor

        /// <summary>
        /// Field descriptor for UsDelayBefore, typed as System.UInt32 to match the property.
        /// </summary>
        private class UsDelayBeforeFieldDescriptor : FieldDescriptor<System.UInt32>
        {
            #region FieldDescriptor<System.UInt32> Members

            public override string ShortName
            {
                get
                {
                    return "UsDelayBefore";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Us Delay Before";
                }
            }

            public override string Description
            {
                get
                {
                    return "Delay before sending this gate in the sequence";
                }
            }

            /// <summary>
            /// Returns the parent's delay after checking that the parent is a non-null
            /// MpcpGateInfo.
            /// </summary>
            public override System.UInt32 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MpcpGateInfo).IsAssignableFrom(parent.GetType()))
                {
                    return ((MpcpGateInfo)parent).UsDelayBefore;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Stores value into the parent's delay; every uint is accepted.
            /// </summary>
            public override void SetValue(object parent, System.UInt32 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MpcpGateInfo).IsAssignableFrom(parent.GetType()))
                {
                    ((MpcpGateInfo)parent).UsDelayBefore = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
        #endregion
        
    }
    #endregion // MpcpGateInfoDescriptor

    #region MpcpRegGateFlagDescriptor
    /// <summary>
    ///     Enumeration MpcpRegGateFlag
    /// </summary>
    internal sealed class MpcpRegGateFlagDescriptor : EnumDescriptor<MpcpRegGateFlag, byte>
    {
        #region EnumDescriptor<MpcpRegGateFlag,byte> Members

        /// <summary>
        /// Describes MpcpRegGateFlag with a byte as its carried form, matching the byte cast in
        /// MpcpGateInfo.Pack.
        /// </summary>
        public override string ShortName
        {
            get 
            { 
                return "MpcpRegGateFlag";
            }
        }

        public override string LongName
        {
            get 
            { 
                return "Mpcp Reg Gate Flag";
            }
        }

        public override string Description
        {
            get 
            {
                return "MPCP register gate flags";
            }
        }
        
        public override ICategory Category
        {
            get 
            { 
                return Categories.OltManagement;
            }
        }

        /// <summary>
        /// Reported as a plain enumeration rather than as a bit-flag set.
        /// </summary>
        public override bool Flags
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Lists the two members, None and ForceReport, each with its value cast to byte.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("None", "None", "No flags set", (byte)MpcpRegGateFlag.None),
                new EnumEntryDescriptor<byte>("ForceReport", "Force Report", "Force report", (byte)MpcpRegGateFlag.ForceReport),
            };

            return entries;
        }

        #endregion
    }
    #endregion // MpcpRegGateFlagDescriptor
    #region MpcpRegGateModeDescriptor
    /// <summary>
    ///     Enumeration MpcpRegGateMode
    /// </summary>
    internal sealed class MpcpRegGateModeDescriptor : EnumDescriptor<MpcpRegGateMode, byte>
    {
        #region EnumDescriptor<MpcpRegGateMode,byte> Members

        /// <summary>
        /// Describes the MpcpRegGateMode enumeration with byte values, grouped under OltManagement
        /// like the other MPCP types.
        /// </summary>
        public override string ShortName
        {
            get 
            { 
                return "MpcpRegGateMode";
            }
        }

        public override string LongName
        {
            get 
            { 
                return "Mpcp Reg Gate Mode";
            }
        }

        public override string Description
        {
            get 
            {
                return "MPCP register gate modes";
            }
        }
        
        public override ICategory Category
        {
            get 
            { 
                return Categories.OltManagement;
            }
        }

        /// <summary>
        /// Reported as single values, not combinable flags.
        /// </summary>
        public override bool Flags
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Returns the Ixnedex and Custom members with their byte values.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] entries = new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Ixnedex", "Ixnedex", "Ixnedex MPCP registration mode", (byte)MpcpRegGateMode.Ixnedex),
                new EnumEntryDescriptor<byte>("Custom", "Custom", "Non-Ixnedex MPCP registration mode", (byte)MpcpRegGateMode.Custom),
            };

            return entries;
        }

        #endregion
    }
    #endregion // MpcpRegGateModeDescriptor

    #region MulticastGroupFieldBase
    /// <summary>
    ///     Structure MulticastGroupFieldBase
    /// 
    ///     Base structure for fields within multicast group labels
    /// </summary>
    public abstract class MulticastGroupFieldBase : PackableBase, ICustomType, System.ICloneable, IEquatable<MulticastGroupFieldBase>
    {
        /// <summary>
        /// Sets the mask to the enum's zero value; each subclass constructor shown then stores its
        /// own classifier through base.Mask.
        /// </summary>
        public MulticastGroupFieldBase()
        {
            this.mask = (MulticastGroupType)0;
        }

        #region Fields

        /// <summary>
        /// Virtual so a subclass can override the setter to pin its classifier; this base
        /// implementation stores any value.
        /// </summary>
        public virtual MulticastGroupType Mask
        {
            get { return this.mask; }
            set { this.mask = value; }
        }
        private MulticastGroupType mask;

        #endregion // Fields


        /// <summary>
        /// Compares only Mask. The subclasses shown override this to also check the concrete type
        /// and their own data, and call it through base to reuse the mask test.
        /// </summary>
        public virtual bool Equals(MulticastGroupFieldBase other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Mask.Equals(other.Mask);
        }

        /// <summary>
        /// Writes the one-byte mask that leads each packed record; the subclass overrides shown
        /// call this first and then append their own data.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)this.Mask);
        }

        /// <summary>
        /// Reads the mask into Mask, then the subclass-specific data. On MulticastGroupFieldDomain
        /// or MulticastGroupFieldIPv4DA, a mask byte for another type throws
        /// MessageFrameworkOperationException before any specific data is read.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.UnpackCommonFields(reader);
            this.UnpackClassifiedFields(reader);
        }
        /// <summary>
        /// Consumes exactly one byte, the mask, and assigns it through the virtual Mask property so
        /// that subclass checks apply.
        /// </summary>
        protected void UnpackCommonFields(BinaryReader reader)
        {
            this.Mask = (MulticastGroupType)reader.ReadByte();
        }
        /// <summary>
        /// Reads a record whose concrete type is not known in advance. It reads the mask byte,
        /// creates the matching subclass, and has it read only its specific data, since the mask is
        /// already consumed. Calling Unpack on the new object instead would read the mask a second
        /// time.
        /// </summary>
        public static MulticastGroupFieldBase StaticUnpack(BinaryReader reader)
        {
            MulticastGroupType classifier = (MulticastGroupType)0;

            classifier = (MulticastGroupType)reader.ReadByte();

            // Example: a leading byte equal to MulticastGroupType.DomainID creates a
            // MulticastGroupFieldDomain, which then reads a two-byte domain ID; the whole record
            // takes three bytes.
            if (classifier == MulticastGroupType.DomainID)
            {
                MulticastGroupFieldDomain obj = new MulticastGroupFieldDomain();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }

            if (classifier == MulticastGroupType.Vid)
            {
                MulticastGroupFieldVid obj = new MulticastGroupFieldVid();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }

            if (classifier == MulticastGroupType.IPv4SA)
            {
                MulticastGroupFieldIPv4SA obj = new MulticastGroupFieldIPv4SA();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }

            if (classifier == MulticastGroupType.IPv4DA)
            {
                MulticastGroupFieldIPv4DA obj = new MulticastGroupFieldIPv4DA();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }

            if (classifier == MulticastGroupType.IPv6SA)
            {
                MulticastGroupFieldIPv6SA obj = new MulticastGroupFieldIPv6SA();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }

            if (classifier == MulticastGroupType.IPv6DA)
            {
                MulticastGroupFieldIPv6DA obj = new MulticastGroupFieldIPv6DA();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }

            if (classifier == MulticastGroupType.MacDA)
            {
                MulticastGroupFieldMacDA obj = new MulticastGroupFieldMacDA();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }

            {
                // A mask byte that matches none of the checks above lands here, so an unrecognised
                // record still comes back as an object rather than an error, and the byte that was
                // read is handed to its Mask property.
                MulticastGroupFieldUnknown obj = new MulticastGroupFieldUnknown();
                obj.Mask = classifier;
                obj.UnpackClassifiedFields(reader);

                return obj;
            }
        }
        /// <summary>
        /// Implemented by each subclass to read the bytes that follow the mask; it is called after
        /// the mask has been consumed, by Unpack or by StaticUnpack.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Size of the part shared by each record: the single mask byte.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int length = 0;

            length += sizeof(byte); // mask

            return length;
        }
        /// <summary>
        /// Implemented by each subclass to count its own bytes after the mask.
        /// </summary>
        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Total packed size is the mask byte plus the subclass's own bytes, for example 1 + 2 = 3
        /// for a domain ID record and 1 + 4 = 5 for an IPv4 destination record.
        /// </summary>
        public int GetByteLength()
        {
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }

        /// <summary>
        /// Left abstract so each subclass returns a copy of its own concrete type.
        /// </summary>
        public abstract object Clone();

    }
    #endregion // MulticastGroupFieldBase

    #region MulticastGroupFieldBaseDescriptor
    /// <summary>
    ///     Structure MulticastGroupFieldBaseDescriptor
    /// </summary>
    internal sealed class MulticastGroupFieldBaseDescriptor : ClassifiedStructureDescriptor<MulticastGroupFieldBase, MulticastGroupType>
    {
        #region ClassifiedStructureDescriptor<MulticastGroupFieldBase, MulticastGroupType> Members

        /// <summary>
        /// Metadata for the classified multicast group field family, grouped under Igmp.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "MulticastGroupFieldBase";
            }
        }

        public override string LongName
        {
            get
            {
                return "Multicast Group Field Base";
            }
        }

        public override string Description
        {
            get
            {
                return "Base structure for fields within multicast group labels";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Igmp;
            }
        }

        /// <summary>
        /// Null reports that there is no length field; the record size depends on which subclass
        /// the mask selects.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Names Mask as the field whose value selects the concrete subclass; a new descriptor
        /// instance is returned on each read.
        /// </summary>
        public override FieldDescriptor<MulticastGroupType> ClassifierField
        {
            get
            {
                return new MulticastGroupFieldBaseDescriptor.MaskFieldDescriptor();
            }
        }

        /// <summary>
        /// Fields shared by every subclass: only the mask.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new MulticastGroupFieldBaseDescriptor.MaskFieldDescriptor(),
            };

            return fields;
        }

        /// <summary>
        /// Maps each MulticastGroupType classifier to its subclass, the same pairs StaticUnpack
        /// tests. MulticastGroupFieldUnknown is registered without a classifier value, in line with
        /// its role as StaticUnpack's fallback for unmatched masks.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<MulticastGroupType>> GetSubStructures()
        {
			SubStructureDescriptor<MulticastGroupType>[] subStructures = new SubStructureDescriptor<MulticastGroupType>[]
			{
                new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldUnknown)),
				new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldDomain), MulticastGroupType.DomainID),
				new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldVid), MulticastGroupType.Vid),
				new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv4SA), MulticastGroupType.IPv4SA),
				new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv4DA), MulticastGroupType.IPv4DA),
				new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv6SA), MulticastGroupType.IPv6SA),
				new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldIPv6DA), MulticastGroupType.IPv6DA),
				new SubStructureDescriptor<MulticastGroupType>(typeof(MulticastGroupFieldMacDA), MulticastGroupType.MacDA),
			};

			return subStructures;
        }

        #endregion

        #region MaskFieldDescriptor

        /// <summary>
        /// Exposes the shared Mask on any MulticastGroupFieldBase, including its subclasses.
        /// </summary>
        private class MaskFieldDescriptor : FieldDescriptor<MulticastGroupType>
        {
            #region FieldDescriptor<MulticastGroupType> Members

            public override string ShortName
            {
                get
                {
                    return "Mask";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Mask";
                }
            }

            public override string Description
            {
                get
                {
                    return "Mask defining which fields are present in the label";
                }
            }

            /// <summary>
            /// Accepts any parent derived from MulticastGroupFieldBase and returns its Mask; a null
            /// parent or a parent of another type throws.
            /// </summary>
            public override MulticastGroupType GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MulticastGroupFieldBase).IsAssignableFrom(parent.GetType()))
                {
                    return ((MulticastGroupFieldBase)parent).Mask;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes through the virtual Mask property, so on a subclass that pins its classifier
            /// a different value throws MessageFrameworkOperationException and the same value
            /// changes nothing.
            /// </summary>
            public override void SetValue(object parent, MulticastGroupType value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MulticastGroupFieldBase).IsAssignableFrom(parent.GetType()))
                {
                    ((MulticastGroupFieldBase)parent).Mask = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
        #endregion
        
    }
    #endregion // MulticastGroupFieldBaseDescriptor

    #region MulticastGroupFieldDomain
    /// <summary>
    ///     Structure MulticastGroupFieldDomain
    /// 
    ///     Multicast group field -- domain ID
    /// </summary>
    public sealed class MulticastGroupFieldDomain : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldDomain>
    {
        /// <summary>
        /// Calls the base constructor, then stores the DomainID classifier through base.Mask;
        /// assigning this.Mask would go through the override below, which stores nothing.
        /// </summary>
        public MulticastGroupFieldDomain() : base()
        {
            this.domainID = 0;
            base.Mask = MulticastGroupType.DomainID;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the mask is set before the domain ID is
        /// assigned.
        /// </summary>
        public MulticastGroupFieldDomain(ushort domainID) : this()
        {
            this.DomainID = domainID;
        }

        public ushort DomainID
        {
            get { return this.domainID; }
            set { this.domainID = value; }
        }
        private ushort domainID;

        /// <summary>
        /// Pins the classifier. Reading returns the stored mask; setting accepts only DomainID,
        /// which leaves the stored value as is, and throws for any other value. This lets
        /// StaticUnpack and Unpack assign the mask without effect, while a mismatched mask byte
        /// fails.
        /// </summary>
        public override MulticastGroupType Mask
        {
            get
            {
                return base.Mask;
            }
            set
            {
                if (value != MulticastGroupType.DomainID)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from DomainID");
                }
            }
        }

        /// <summary>
        /// Checks null, then the shared mask, then the domain ID; all must match for true.
        /// </summary>
        public bool Equals(MulticastGroupFieldDomain other)
        {
            if (other == null)
            {
                return false;
            }

            // base.Equals calls the base version directly rather than the override below, so it
            // compares only the masks and cannot recurse.
            if (!base.Equals(other))
            {
                return false;
            }

            if (!this.DomainID.Equals(other.DomainID))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Bridges the base-typed comparison: true only when other is a MulticastGroupFieldDomain,
        /// since the class is sealed, and the typed Equals agrees. A domain record therefore never
        /// equals a record of another subclass.
        /// </summary>
        public override bool Equals(MulticastGroupFieldBase other)
        {
            return ((other != null) && typeof(MulticastGroupFieldDomain).IsAssignableFrom(other.GetType()) && this.Equals((MulticastGroupFieldDomain)other));
        }

        /// <summary>
        /// Writes the mask byte, then the domain ID as two little-endian bytes; for example, ID
        /// 0x0102 follows the mask as 02 01, three bytes in all, matching GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(this.DomainID);
        }

        /// <summary>
        /// The new instance's constructor already sets the DomainID mask, so only the domain ID
        /// needs copying.
        /// </summary>
        public MulticastGroupFieldDomain CloneSpecific()
        {
            MulticastGroupFieldDomain copy = new MulticastGroupFieldDomain();

            copy.DomainID = this.DomainID;

            return copy;
        }

        /// <summary>
        /// Two bytes for the ushort domain ID, added to the mask byte by GetByteLength.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            length += sizeof(ushort); // domainID

            return length;
        }

        /// <summary>
        /// Reads the two-byte domain ID that follows the mask; the mask must already have been
        /// consumed.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.DomainID = reader.ReadUInt16();
        }

        /// <summary>
        /// Returns the typed copy from CloneSpecific as object.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    #region MulticastGroupFieldDomainDescriptor
    /// <summary>
    ///     Structure MulticastGroupFieldDomainDescriptor
    /// </summary>
    internal sealed class MulticastGroupFieldDomainDescriptor : StructureDescriptor<MulticastGroupFieldDomain>
    {
        #region StructureDescriptor Members

        /// <summary>
        /// Metadata for MulticastGroupFieldDomain, grouped under Igmp with the rest of the family.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "MulticastGroupFieldDomain";
            }
        }

        public override string LongName
        {
            get
            {
                return "Multicast Group Field Domain";
            }
        }

        public override string Description
        {
            get
            {
                return "Multicast group field -- domain ID";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Igmp;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Only DomainID is listed; the mask is described by the base descriptor's common fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new MulticastGroupFieldDomainDescriptor.DomainIDFieldDescriptor(),
            };

            return fields;
        }

        #endregion

        #region DomainIDFieldDescriptor

        /// <summary>
        /// Field descriptor giving object-typed access to DomainID as a System.UInt16.
        /// </summary>
        private class DomainIDFieldDescriptor : FieldDescriptor<System.UInt16>
        {
            #region FieldDescriptor<System.UInt16> Members

            public override string ShortName
            {
                get
                {
                    return "DomainID";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Domain I D";
                }
            }

            public override string Description
            {
                get
                {
                    return "The domain ID";
                }
            }

            /// <summary>
            /// Returns the domain ID of a MulticastGroupFieldDomain parent; a null parent throws
            /// ArgumentNullException and any other type throws ArgumentException.
            /// </summary>
            public override System.UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MulticastGroupFieldDomain).IsAssignableFrom(parent.GetType()))
                {
                    return ((MulticastGroupFieldDomain)parent).DomainID;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Sets the parent's domain ID; every ushort value is accepted.
            /// </summary>
            public override void SetValue(object parent, System.UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MulticastGroupFieldDomain).IsAssignableFrom(parent.GetType()))
                {
                    ((MulticastGroupFieldDomain)parent).DomainID = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
        #endregion
        
    }
    #endregion // MulticastGroupFieldDomainDescriptor
    #endregion // MulticastGroupFieldDomain

    #region MulticastGroupFieldIPv4DA
    /// <summary>
    ///     Structure MulticastGroupFieldIPv4DA
    /// 
    ///     Multicast group field -- IPv4 Destination Address
    /// </summary>
    public sealed class MulticastGroupFieldIPv4DA : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldIPv4DA>
    {
        /// <summary>
        /// Starts with a new IpAddress object so that Da is never null, then stores the IPv4DA
        /// classifier through base.Mask so that the pinning override is bypassed.
        /// </summary>
        public MulticastGroupFieldIPv4DA() : base()
        {
            this.da = new IpAddress();
            base.Mask = MulticastGroupType.IPv4DA;
        }

        /// <summary>
        /// Replaces the default address with the given one; a null argument throws from the Da
        /// setter.
        /// </summary>
        public MulticastGroupFieldIPv4DA(IpAddress da) : this()
        {
            this.Da = da;
        }

        /// <summary>
        /// The setter rejects null with ArgumentNullException and stores the caller's object
        /// itself, not a copy, so later changes to that object show up here.
        /// </summary>
        public IpAddress Da
        {
            get { return this.da; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else
                {
                    this.da = value;
                }
            }
        }
        private IpAddress da;

        /// <summary>
        /// Pins the classifier to IPv4DA in the same way as the domain field: other values throw,
        /// and the same value changes nothing.
        /// </summary>
        public override MulticastGroupType Mask
        {
            get
            {
                return base.Mask;
            }
            set
            {
                if (value != MulticastGroupType.IPv4DA)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IPv4DA");
                }
            }
        }

        /// <summary>
        /// Checks null, then the mask through the base version, then the address using
        /// IpAddress.Equals.
        /// </summary>
        public bool Equals(MulticastGroupFieldIPv4DA other)
        {
            if (other == null)
            {
                return false;
            }

            if (!base.Equals(other))
            {
                return false;
            }

            if (!this.Da.Equals(other.Da))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only for another MulticastGroupFieldIPv4DA whose mask and address both match.
        /// </summary>
        public override bool Equals(MulticastGroupFieldBase other)
        {
            return ((other != null) && typeof(MulticastGroupFieldIPv4DA).IsAssignableFrom(other.GetType()) && this.Equals((MulticastGroupFieldIPv4DA)other));
        }

        /// <summary>
        /// Writes the mask byte, then has the address object pack itself.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            this.Da.Pack(writer);
        }

        /// <summary>
        /// The copy gets the result of Da.Clone rather than the same reference; its mask comes from
        /// its constructor.
        /// </summary>
        public MulticastGroupFieldIPv4DA CloneSpecific()
        {
            MulticastGroupFieldIPv4DA copy = new MulticastGroupFieldIPv4DA();

            copy.Da = this.Da.Clone();

            return copy;
        }

        /// <summary>
        /// Counts four bytes for the address, the size of an IPv4 address. This must agree with
        /// what Da.Pack writes for GetByteLength to match the packed record of 1 + 4 = 5 bytes.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;

            length += 4; // Da

            return length;
        }
        
        /// <summary>
        /// Unpacks into the existing Da object rather than creating a new one, so if Da was set to
        /// an object held elsewhere, that object's contents are overwritten.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Da.Unpack(reader);
        }

        /// <summary>
        /// Returns the typed copy from CloneSpecific as object.
        /// </summary>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    #region MulticastGroupFieldIPv4DADescriptor
    /// <summary>
    ///     Structure MulticastGroupFieldIPv4DADescriptor
    /// </summary>
    internal sealed class MulticastGroupFieldIPv4DADescriptor : StructureDescriptor<MulticastGroupFieldIPv4DA>
    {
        #region StructureDescriptor Members

        /// <summary>
        /// Metadata for MulticastGroupFieldIPv4DA, grouped under Igmp.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "MulticastGroupFieldIPv4DA";
            }
        }

        public override string LongName
        {
            get
            {
                return "Multicast Group Field I Pv4 D A";
            }
        }

        public override string Description
        {
            get
            {
                return "Multicast group field -- IPv4 Destination Address";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Categories.Igmp;
            }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Only Da is listed; the mask is covered by the base descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                new MulticastGroupFieldIPv4DADescriptor.DaFieldDescriptor(),
            };

            return fields;
        }

        #endregion

        #region DaFieldDescriptor

        /// <summary>
        /// Field descriptor giving object-typed access to Da.
        /// </summary>
        private class DaFieldDescriptor : FieldDescriptor<Utilities.IpAddress>
        {
            #region FieldDescriptor<Utilities.IpAddress> Members

            public override string ShortName
            {
                get
                {
                    return "Da";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Da";
                }
            }

            public override string Description
            {
                get
                {
                    return "The destination address";
                }
            }

            /// <summary>
            /// Returns the parent's address object itself, not a copy, so changes made to the
            /// returned object alter the parent.
            /// </summary>
            public override Utilities.IpAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MulticastGroupFieldIPv4DA).IsAssignableFrom(parent.GetType()))
                {
                    return ((MulticastGroupFieldIPv4DA)parent).Da;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Assigns through the Da property, so a null value throws ArgumentNullException from
            /// its setter once the parent checks pass.
            /// </summary>
            public override void SetValue(object parent, Utilities.IpAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(MulticastGroupFieldIPv4DA).IsAssignableFrom(parent.GetType()))
                {
                    ((MulticastGroupFieldIPv4DA)parent).Da = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            #endregion
        }
        #endregion
        
    }
    #endregion // MulticastGroupFieldIPv4DADescriptor
    #endregion // MulticastGroupFieldIPv4DA
}
