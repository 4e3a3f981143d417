/*
 * Holds the per-VLAN IGMP frame copy settings: seven OltIgmpFwdConPerDir sub-structures and one
 * OltIgmpPerVlanOpt mode, and converts them to and from a binary stream. Pack writes the
 * sub-structures in a fixed order and then the mode byte, and Unpack reads them back in that same
 * order. GetByteLength gives the matching size of 15 bytes. Property setters raise PropertyChanged
 * only when the value differs by ==, and Clone builds a deep copy through each sub-structure's own
 * Clone.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class OltIgmpOneVlanFrameCopy : PackableNotifyBase, ICustomType, IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, ICloneable, IEquatable<OltIgmpOneVlanFrameCopy>
    {

        /// <summary>
        /// The seven sub-structures are never null after construction, because the constructor
        /// creates each one and the setters reject null.
        /// </summary>
        private OltIgmpFwdConPerDir genReport;
        private OltIgmpFwdConPerDir genLeave;
        private OltIgmpFwdConPerDir genQuery;
        private OltIgmpFwdConPerDir recvReport;
        private OltIgmpFwdConPerDir recvLeave;
        private OltIgmpFwdConPerDir recvQuery;
        private OltIgmpFwdConPerDir recvOther;
        /// <summary>
        /// Packed and unpacked as a single byte.
        /// </summary>
        private OltIgmpPerVlanOpt perVlanMode;

        /// <summary>
        /// Starts from default sub-structures and mode None, which gives Unpack existing objects to
        /// fill.
        /// </summary>
        public OltIgmpOneVlanFrameCopy()
        {
            genReport = new OltIgmpFwdConPerDir();
            genLeave = new OltIgmpFwdConPerDir();
            genQuery = new OltIgmpFwdConPerDir();
            recvReport = new OltIgmpFwdConPerDir();
            recvLeave = new OltIgmpFwdConPerDir();
            recvQuery = new OltIgmpFwdConPerDir();
            recvOther = new OltIgmpFwdConPerDir();
            perVlanMode = OltIgmpPerVlanOpt.None;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so every field is non-null before the
        /// setters compare against it. Each argument then goes through its setter, so a null
        /// sub-structure throws ArgumentNullException.
        /// </summary>
        public OltIgmpOneVlanFrameCopy(
            OltIgmpFwdConPerDir genReport, OltIgmpFwdConPerDir genLeave, OltIgmpFwdConPerDir genQuery, OltIgmpFwdConPerDir recvReport, OltIgmpFwdConPerDir recvLeave, OltIgmpFwdConPerDir recvQuery, OltIgmpFwdConPerDir recvOther, OltIgmpPerVlanOpt perVlanMode) : this()
        {

            GenReport = genReport;
            GenLeave = genLeave;
            GenQuery = genQuery;
            RecvReport = recvReport;
            RecvLeave = recvLeave;
            RecvQuery = recvQuery;
            RecvOther = recvOther;
            PerVlanMode = perVlanMode;

        }

        public OltIgmpFwdConPerDir GenReport
        {
            get
            {
                return genReport;
            }
            set
            {
                // A value that compares equal by == to the current one returns here, so no
                // PropertyChanged is raised. The null check comes after, and because the field is
                // never null, a null value goes on to that check.
                if (value == GenReport)
                {
                    return;
                }

                if (value == null)
                    throw new ArgumentNullException();
                    
                genReport = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GenReport"));
            }
        }

        public OltIgmpFwdConPerDir GenLeave
        {
            get
            {
                return genLeave;
            }
            set
            {
                if (value == GenLeave)
                {
                    return;
                }

                if (value == null)
                    throw new ArgumentNullException();
                    
                genLeave = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GenLeave"));
            }
        }

        public OltIgmpFwdConPerDir GenQuery
        {
            get
            {
                return genQuery;
            }
            set
            {
                if (value == GenQuery)
                {
                    return;
                }

                if (value == null)
                    throw new ArgumentNullException();
                    
                genQuery = value;
                OnPropertyChanged(new PropertyChangedEventArgs("GenQuery"));
            }
        }

        public OltIgmpFwdConPerDir RecvReport
        {
            get
            {
                return recvReport;
            }
            set
            {
                if (value == RecvReport)
                {
                    return;
                }

                if (value == null)
                    throw new ArgumentNullException();
                    
                recvReport = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecvReport"));
            }
        }

        public OltIgmpFwdConPerDir RecvLeave
        {
            get
            {
                return recvLeave;
            }
            set
            {
                if (value == RecvLeave)
                {
                    return;
                }

                if (value == null)
                    throw new ArgumentNullException();
                    
                recvLeave = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecvLeave"));
            }
        }

        public OltIgmpFwdConPerDir RecvQuery
        {
            get
            {
                return recvQuery;
            }
            set
            {
                if (value == RecvQuery)
                {
                    return;
                }

                if (value == null)
                    throw new ArgumentNullException();
                    
                recvQuery = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecvQuery"));
            }
        }

        public OltIgmpFwdConPerDir RecvOther
        {
            get
            {
                return recvOther;
            }
            set
            {
                if (value == RecvOther)
                {
                    return;
                }

                if (value == null)
                    throw new ArgumentNullException();
                    
                recvOther = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecvOther"));
            }
        }

        public OltIgmpPerVlanOpt PerVlanMode
        {
            get
            {
                return perVlanMode;
            }
            set
            {
                // No null check is needed here because the mode is an enum value type.
                if (value == PerVlanMode)
                {
                    return;
                }

                
                perVlanMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PerVlanMode"));
            }
        }

                /// <summary>
                /// Returns false for a null argument. Otherwise it compares each sub-structure by
                /// its own Equals and then the mode, stopping at the first difference.
                /// </summary>
                public bool Equals(OltIgmpOneVlanFrameCopy other)
        {
            if (other == null) return false;
            return (GenReport.Equals(other.GenReport) && GenLeave.Equals(other.GenLeave) && GenQuery.Equals(other.GenQuery) && RecvReport.Equals(other.RecvReport) && RecvLeave.Equals(other.RecvLeave) && RecvQuery.Equals(other.RecvQuery) && RecvOther.Equals(other.RecvOther) && PerVlanMode.Equals(other.PerVlanMode) );
        }

        /// <summary>
        /// Writes the fields in the order Unpack reads them, so changing the order here without
        /// changing Unpack breaks round-tripping. The mode is written as a single byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            GenReport.Pack(writer);
            GenLeave.Pack(writer);
            GenQuery.Pack(writer);
            RecvReport.Pack(writer);
            RecvLeave.Pack(writer);
            RecvQuery.Pack(writer);
            RecvOther.Pack(writer);
            writer.Write((Byte)PerVlanMode);
        }

        /// <summary>
        /// Each sub-structure is cloned rather than shared, so editing the copy leaves this
        /// instance unchanged. The mode is an enum and copies by value.
        /// </summary>
        public OltIgmpOneVlanFrameCopy Clone()
        {
            OltIgmpOneVlanFrameCopy retVal = new OltIgmpOneVlanFrameCopy();
            retVal.GenReport = GenReport.Clone();
            retVal.GenLeave = GenLeave.Clone();
            retVal.GenQuery = GenQuery.Clone();
            retVal.RecvReport = RecvReport.Clone();
            retVal.RecvLeave = RecvLeave.Clone();
            retVal.RecvQuery = RecvQuery.Clone();
            retVal.RecvOther = RecvOther.Clone();
            retVal.PerVlanMode = PerVlanMode;
            return retVal;
        }

        /// <summary>
        /// The size is fixed: two bytes for each of the seven sub-structures plus one mode byte, 7
        /// × 2 + 1 = 15. It must stay in step with Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            length += 2;
            length += 2;
            length += 2;
            length += 2;
            length += 2;
            length += 2;
            length += 1;
            return length;
        }

        /// <summary>
        /// Reads into the existing sub-structures in place, in the same order Pack writes them. A
        /// MessageUnpackException from a sub-structure is rethrown with this field's name and the
        /// inner failure path, so callers can see which field failed. Because the sub-structure
        /// references do not change, those fields raise no PropertyChanged here.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                GenReport.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("GenReport", e.FailurePath);
            }
            
            try
            {
                GenLeave.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("GenLeave", e.FailurePath);
            }
            
            try
            {
                GenQuery.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("GenQuery", e.FailurePath);
            }
            
            try
            {
                RecvReport.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("RecvReport", e.FailurePath);
            }
            
            try
            {
                RecvLeave.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("RecvLeave", e.FailurePath);
            }
            
            try
            {
                RecvQuery.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("RecvQuery", e.FailurePath);
            }
            
            try
            {
                RecvOther.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("RecvOther", e.FailurePath);
            }
     
            try
            {
                // The cast does not check that the byte names a defined member, so any byte value
                // is stored. Any exception from reading, such as end of stream, becomes a
                // MessageUnpackException that names PerVlanMode without an inner path.
                PerVlanMode = (OltIgmpPerVlanOpt) reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PerVlanMode");
            }
        }

        /// <summary>
        /// Satisfies ICloneable by returning the typed deep copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
