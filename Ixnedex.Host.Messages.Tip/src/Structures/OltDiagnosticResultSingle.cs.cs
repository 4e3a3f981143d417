/*
 * Holds the result of one OLT diagnostic test: the test type, an error flag and a variable-length
 * list of result bytes. Pack writes them in that order with a UInt16 count before the list, Unpack
 * reads the same layout back, and GetByteLength gives the packed size. The descriptor exposes the
 * four wire fields in packing order; the count field is read-only because it is always taken from
 * the list. The list's entry bounds are fixed when the instance is built, and the ResultInfo
 * setter keeps them so.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltDiagnosticResultSingle : PackableBase, ICustomType, IEquatable<OltDiagnosticResultSingle>
    {
        private OltDiagnosticTestType testType;
        private Boolean error;
        /// <summary>
        /// Owned by this instance and never null: the constructor creates it and the setter refuses
        /// null.
        /// </summary>
        private BoundedList<Byte> resultInfo;
        public OltDiagnosticResultSingle()
        {
            testType = default(OltDiagnosticTestType);
            error = false;
            // The list created here sets the MinimumEntries and MaximumEntries that every later
            // replacement must match.
            resultInfo = new BoundedList<Byte>();
        }
        public OltDiagnosticResultSingle(OltDiagnosticTestType testType, Boolean error, IEnumerable<Byte> resultInfo)
            : this()
        {
            TestType = testType;
            Error = error;
            // Copies the caller's bytes into the instance's own list rather than keeping the
            // caller's sequence.
            ResultInfo.AddRange(resultInfo);
        }

        public OltDiagnosticTestType TestType { get { return testType; } set { testType = value; } }
        public Boolean Error { get { return error; } set { error = value; } }
        /// <summary>
        /// Derived on each read from the list's current Count, so it can't fall out of step with
        /// the entries.
        /// </summary>
        public UInt16 ResultInfoCount { get { return (UInt16)ResultInfo.Count; } }
        public BoundedList<Byte> ResultInfo
        {
            get { return resultInfo; }
            // A replacement list must be non-null and carry the same MinimumEntries and
            // MaximumEntries as the current one, otherwise ArgumentNullException or
            // ArgumentException is thrown and the old list stays.
            set
            {
                if ((Object)value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != resultInfo.MinimumEntries || value.MaximumEntries != resultInfo.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                resultInfo = value;
            }
        }
        public Boolean Equals(OltDiagnosticResultSingle other)
        {
            if ((Object)other == null) return false;
            // Compares the result lists with EntriesEqual instead of by reference, so two
            // instances holding separate lists can still be equal; null gives false.
            return TestType.Equals(other.TestType) && Error.Equals(other.Error) && ResultInfo.EntriesEqual(other.ResultInfo);
        }
        /// <summary>
        /// Layout is 1 byte test type, 1 byte Boolean, 2 byte little-endian count, then the
        /// entries; for example error true and entries 0xAA 0xBB pack as type, 01, 02 00, AA BB.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((Byte)TestType);
            writer.Write(Error);
            writer.Write(ResultInfoCount);
            for (Int32 i = 0; i < ResultInfo.Count; i++)
                writer.Write(ResultInfo[i]);
        }
        public OltDiagnosticResultSingle Clone()
        {
            OltDiagnosticResultSingle retVal = new OltDiagnosticResultSingle();

            retVal.TestType = TestType;
            retVal.Error = Error;
            // Goes through the ResultInfo setter, so the cloned list has to match the bounds of
            // the new instance's default list; the clone then owns its own list instead of sharing
            // this one.
            retVal.ResultInfo = ResultInfo.Clone();

            return retVal;
        }
        /// <summary>
        /// Adds 1 for the test type, 1 for the Boolean, 2 for the count and 1 per entry; three
        /// result bytes give 1 + 1 + 2 + 3 = 7, matching what Pack writes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            retVal += 1;
            retVal += 1;
            retVal += 2;
            retVal += ResultInfo.Count;
            return retVal;
        }
        /// <summary>
        /// Reads fields in the order Pack writes them; a stream that ends early makes BinaryReader
        /// throw EndOfStreamException.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            TestType = (OltDiagnosticTestType)reader.ReadByte();
            // ReadBoolean treats any nonzero byte as true.
            Error = reader.ReadBoolean();
            UInt16 resultInfoCount = reader.ReadUInt16();
            // Clearing first makes the loop below read exactly the count from the stream, whatever
            // the list held before; a count of zero leaves it empty.
            ResultInfo.Clear();
            while (ResultInfo.Count < resultInfoCount)
            {
                Byte entry = reader.ReadByte();
                ResultInfo.Add(entry);
            }
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
    };

    /// <summary>
    /// The descriptor's field order (TestType, Error, ResultInfoCount, ResultInfo) matches the
    /// order Pack writes, so field listings follow the wire layout.
    /// </summary>
    internal sealed class OltDiagnosticResultSingleDescriptor : StructureDescriptor<OltDiagnosticResultSingle>
    {
        public override String ShortName { get { return "OltDiagnosticResultSingle"; } }
        public override String LongName { get { return "OLT Diagnostic Result Single"; } }
        public override String Description { get { return "A single OLT diagnostic test"; } }
        public override ICategory Category { get { return Tip.Categories.OltLowLevel; } }
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TestTypeFieldDescriptor(),
                new ErrorFieldDescriptor(),
                new ResultInfoCountFieldDescriptor(),
                new ResultInfoFieldDescriptor(),
            };
        }
        private class TestTypeFieldDescriptor : FieldDescriptor<OltDiagnosticTestType>
        {
            public override String ShortName { get { return "TestType"; } }
            public override String LongName { get { return "Test Type"; } }
            public override String Description { get { return "Test type"; } }
            public override OltDiagnosticTestType GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticResultSingle).IsAssignableFrom(parent.GetType()))
                    return ((OltDiagnosticResultSingle)parent).TestType;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, OltDiagnosticTestType value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticResultSingle).IsAssignableFrom(parent.GetType()))
                    ((OltDiagnosticResultSingle)parent).TestType = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class ErrorFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName { get { return "Error"; } }
            public override String LongName { get { return "Error"; } }
            public override String Description { get { return "Whether or not an error occurred during the test"; } }
            public override Boolean GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticResultSingle).IsAssignableFrom(parent.GetType()))
                    return ((OltDiagnosticResultSingle)parent).Error;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticResultSingle).IsAssignableFrom(parent.GetType()))
                    ((OltDiagnosticResultSingle)parent).Error = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class ResultInfoCountFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName { get { return "ResultInfoCount"; } }
            public override String LongName { get { return "Result Info Count"; } }
            public override String Description { get { return "Number of elements in Result Info"; } }
            /// <summary>
            /// The count can't be set directly; it only changes when the list changes, so this
            /// descriptor has a getter but no SetValue.
            /// </summary>
            public override Boolean CanSetValue { get { return false; } }
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticResultSingle).IsAssignableFrom(parent.GetType()))
                    return ((OltDiagnosticResultSingle)parent).ResultInfoCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        private class ResultInfoFieldDescriptor : FieldDescriptor<BoundedList<Byte>>
        {
            public override String ShortName { get { return "ResultInfo"; } }
            public override String LongName { get { return "Result Info"; } }
            public override String Description { get { return "Rest-ID specific result information"; } }
            /// <summary>
            /// Passes null for the first two arguments and a fresh ResultInfoFieldDescriptor for
            /// the third.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Byte>(null, null, new ResultInfoFieldDescriptor());
            }
            public override BoundedList<Byte> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticResultSingle).IsAssignableFrom(parent.GetType()))
                    return ((OltDiagnosticResultSingle)parent).ResultInfo;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, BoundedList<Byte> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                // Assigns through the ResultInfo property, so the null and bounds checks there
                // apply to values set via the descriptor as well.
                if (parent != null && typeof(OltDiagnosticResultSingle).IsAssignableFrom(parent.GetType()))
                    ((OltDiagnosticResultSingle)parent).ResultInfo = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    };
}
